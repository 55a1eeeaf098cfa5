namespace LogBook.Core.Stats;

/// <summary>What a spotted station means for the log. The lower-case name is the tail of the
/// "need." language key.</summary>
public enum SpotNeed { NewOne, NewBand, NewMode, NotConfirmed, Confirmed, Dupe }

/// <summary>The log's QSOs grouped by country, to judge cluster spots quickly.</summary>
public sealed class WorkedIndex
{
    /// <summary>One QSO: Mode is the ADIF mode; Confirmed when any service confirmed it.</summary>
    public sealed record Entry(string Callsign, string? Country, string Band, string Mode, bool Confirmed);

    private readonly Dictionary<string, List<Entry>> _byCountry = new(StringComparer.OrdinalIgnoreCase);

    // Without a country the call stands for itself.
    private static string Key(string call, string? country) => country ?? "=" + call.ToUpperInvariant();
    private static bool Same(string? a, string? b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    public static WorkedIndex Build(IEnumerable<Entry> entries)
    {
        var index = new WorkedIndex();
        foreach (var e in entries)
        {
            var key = Key(e.Callsign, e.Country);
            if (!index._byCountry.TryGetValue(key, out var list)) index._byCountry[key] = list = [];
            list.Add(e);
        }
        return index;
    }

    /// <summary>Dupe when the call was worked on this band and mode; otherwise the country is a new
    /// one, new on the band, new in the mode, worked but not confirmed, or confirmed.</summary>
    public SpotNeed Judge(string call, string? country, string? band, string mode)
    {
        if (!_byCountry.TryGetValue(Key(call, country), out var list)) return SpotNeed.NewOne;
        if (list.Any(e => Same(e.Callsign, call) && Same(e.Band, band) && Same(e.Mode, mode))) return SpotNeed.Dupe;
        if (band is not null && !list.Any(e => Same(e.Band, band))) return SpotNeed.NewBand;
        if (!list.Any(e => Same(e.Mode, mode))) return SpotNeed.NewMode;
        return list.Any(e => e.Confirmed) ? SpotNeed.Confirmed : SpotNeed.NotConfirmed;
    }
}
