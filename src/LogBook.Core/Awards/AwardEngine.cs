using LogBook.Core.Domain;
using LogBook.Core.Dxcc;
using LogBook.Core.Stats;

namespace LogBook.Core.Awards;

/// <summary>One QSO as the awards see it: the fields the award keys come from, the other
/// station's IOTA/SOTA/POTA/WWFF references and the services that confirmed it.</summary>
public sealed record AwardQso(string Callsign, string Band, string Mode, int? Dxcc, string? Country, int? CqZone,
    string? Continent, string? State, string? Gridsquare, IReadOnlyList<string> Iota,
    IReadOnlySet<ConfirmationService> Confirmations, string? PropMode,
    IReadOnlyList<string> Sota, IReadOnlyList<string> Pota, IReadOnlyList<string> Wwff);

/// <summary>Which QSOs count: the mode class, the services whose confirmations count, and whether
/// QSOs made through the internet (PROP_MODE INTERNET, ECH, IRL) are left out.</summary>
public sealed record AwardFilter(AwardModeClass ModeClass, IReadOnlySet<ConfirmationService> ValidConfirmations, bool ExcludeInternet);

/// <summary>An award: the keys a QSO counts for, the full list of keys where the award has one
/// (its Total), the row label of a key and the target. TargetCountsWorked: the target is reached
/// by worked rather than confirmed keys.</summary>
public sealed record AwardDefinition(string Id, string Name, Func<AwardQso, IEnumerable<string>> Keys,
    IReadOnlyList<string>? AllKeys, Func<string, string> Label, int? Target, bool TargetCountsWorked = false)
{
    public string DescriptionKey => "award.desc." + Id.ToLowerInvariant();
}

/// <summary>One key of an award: its state, its QSOs and its state on each of AwardEngine.Bands.</summary>
public sealed record AwardRow(string Key, string Label, WorkedState State, int Qsos, IReadOnlyList<WorkedState> Bands);

/// <summary>An award computed over the log: keys worked and confirmed, the total where known,
/// the rows and, per AwardEngine.Bands band, the keys worked and confirmed there.</summary>
public sealed record AwardResult(int Worked, int Confirmed, int? Total, IReadOnlyList<AwardRow> Rows,
    IReadOnlyList<(int Total, int Confirmed)> ByBand);

/// <summary>The standard awards and their computation.</summary>
public static class AwardEngine
{
    /// <summary>The band columns of the award board.</summary>
    public static IReadOnlyList<string> Bands => WorkedStats.GridBands;

    private static readonly string[] States =
    [
        "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS", "KY",
        "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC", "ND",
        "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY",
    ];

    private static readonly Dictionary<string, string> Continents = new()
    {
        ["AF"] = "Africa", ["AS"] = "Asia", ["EU"] = "Europe",
        ["NA"] = "North America", ["OC"] = "Oceania", ["SA"] = "South America",
    };

    private static IEnumerable<string> One(string? key) => string.IsNullOrWhiteSpace(key) ? [] : [key.Trim().ToUpperInvariant()];
    private static IEnumerable<string> Refs(IReadOnlyList<string> refs) => refs.SelectMany(One);

    /// <summary>DXCC (entities and names from the country file, when it has ADIF numbers), WAS, WAZ,
    /// WAC, grid squares, IOTA, SOTA, POTA and WWFF.</summary>
    public static IEnumerable<AwardDefinition> Standard(CtyDatabase? cty)
    {
        var entities = (cty?.Entities ?? []).Where(e => e.Dxcc is not null).DistinctBy(e => e.Dxcc).OrderBy(e => e.Name)
            .Select(e => (Key: e.Dxcc!.Value.ToString(), e.Name)).ToList();
        var names = entities.ToDictionary(e => e.Key, e => e.Name);
        yield return new("DXCC", "DXCC", q => q.Dxcc is > 0 ? [q.Dxcc.Value.ToString()] : [],
            entities.Count > 0 ? entities.Select(e => e.Key).ToList() : null, k => names.GetValueOrDefault(k, k), 100);
        // The 50 states count from the USA, Alaska and Hawaii.
        yield return new("WAS", "WAS", q => q.Dxcc is 291 or 6 or 110 ? One(q.State) : [], States, k => k, 50);
        yield return new("WAZ", "WAZ", q => q.CqZone is >= 1 and <= 40 ? [q.CqZone.Value.ToString()] : [],
            Enumerable.Range(1, 40).Select(z => z.ToString()).ToList(), k => k, 40);
        yield return new("WAC", "WAC", q => One(q.Continent), ["AF", "AS", "EU", "NA", "OC", "SA"],
            k => Continents.GetValueOrDefault(k, k), 6);
        yield return new("GRID", "Grid", q => q.Gridsquare is { Length: >= 4 } g ? One(g[..4]) : [], null, k => k, 100);
        yield return new("IOTA", "IOTA", q => Refs(q.Iota), null, k => k, 100);
        yield return new("SOTA", "SOTA", q => Refs(q.Sota), null, k => k, 100, true);
        yield return new("POTA", "POTA", q => Refs(q.Pota), null, k => k, 10, true);
        yield return new("WWFF", "WWFF", q => Refs(q.Wwff), null, k => k, 44, true);
    }

    private static bool Counts(AwardQso q, AwardFilter f) =>
        (f.ModeClass == AwardModeClass.Mixed || WorkedStats.ModeClass(q.Mode) == f.ModeClass switch
        {
            AwardModeClass.Phone => "PH",
            AwardModeClass.Cw => "CW",
            _ => "DG",
        }) && !(f.ExcludeInternet && q.PropMode?.ToUpperInvariant() is "INTERNET" or "ECH" or "IRL");

    private static WorkedState State(IEnumerable<AwardQso> qsos, AwardFilter f) =>
        WorkedStats.State(qsos, q => q.Confirmations.Overlaps(f.ValidConfirmations));

    /// <summary>Every key of the award with its state; an award with a full list shows the keys not
    /// worked too and counts only its own keys.</summary>
    public static AwardResult Compute(AwardDefinition def, IReadOnlyList<AwardQso> qsos, AwardFilter filter)
    {
        var byKey = qsos.Where(q => Counts(q, filter))
            .SelectMany(q => def.Keys(q).Select(k => (k, q)))
            .ToLookup(x => x.k, x => x.q);
        var keys = def.AllKeys ?? byKey.Select(g => g.Key).Order(StringComparer.Ordinal).ToList();
        var rows = keys.Select(k => new AwardRow(k, def.Label(k), State(byKey[k], filter), byKey[k].Count(),
            Bands.Select(b => State(byKey[k].Where(q => string.Equals(q.Band, b, StringComparison.OrdinalIgnoreCase)), filter)).ToList())).ToList();
        var byBand = Bands.Select((_, i) => (rows.Count(r => r.Bands[i] != WorkedState.NotWorked),
            rows.Count(r => r.Bands[i] == WorkedState.Confirmed))).ToList();
        return new AwardResult(rows.Count(r => r.State != WorkedState.NotWorked), rows.Count(r => r.State == WorkedState.Confirmed),
            def.AllKeys?.Count, rows, byBand);
    }
}
