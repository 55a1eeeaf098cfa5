using System.Globalization;

namespace LogBook.Core.Contest;

/// <summary>One contest QSO: ModeClass as WorkedStats.ModeClass gives it, Exchange as received.</summary>
public sealed record ContestQso(string Callsign, string Band, string ModeClass, DateTime Utc, string? Exchange, int? Dxcc, int? CqZone);

/// <summary>What a call would be: a dupe, a new multiplier (with its key), and the bands it was
/// already worked on.</summary>
public sealed record ContestCheck(bool IsDupe, bool NewMultiplier, string? MultiplierKey, IReadOnlyCollection<string> WorkedBands);

/// <summary>The QSOs of the running contest, judged by the settings as they are at each call, so
/// a rule changed in the window applies at once.</summary>
public sealed class ContestSession(ContestSettings settings)
{
    private readonly List<ContestQso> _qsos = [];

    public IReadOnlyList<ContestQso> Qsos => _qsos;

    /// <summary>A serial as it is sent: at least three digits, 7 → "007".</summary>
    public static string Serial(int n) => n.ToString("000", CultureInfo.InvariantCulture);

    public void Load(IEnumerable<ContestQso> qsos)
    {
        _qsos.Clear();
        _qsos.AddRange(qsos);
    }

    public void Add(ContestQso qso) => _qsos.Add(qso);

    /// <summary>The distinct multipliers among the QSOs.</summary>
    public int Multipliers => _qsos.Select(Key).OfType<string>().Distinct().Count();

    /// <summary>QSOs in the last minutes before now.</summary>
    public int Rate(DateTime now, int minutes) => _qsos.Count(q => q.Utc > now.AddMinutes(-minutes) && q.Utc <= now);

    public IEnumerable<(string Band, int Qsos)> PerBand() => _qsos.GroupBy(q => q.Band).Select(g => (g.Key, g.Count()));

    public ContestCheck Check(ContestQso qso)
    {
        var same = _qsos.Where(q => string.Equals(q.Callsign, qso.Callsign, StringComparison.OrdinalIgnoreCase)).ToList();
        var dupe = same.Any(q => settings.Dupes switch
        {
            DupeRule.BandMode => q.Band == qso.Band && q.ModeClass == qso.ModeClass,
            DupeRule.Band => q.Band == qso.Band,
            _ => true,
        });
        var key = Key(qso);
        return new ContestCheck(dupe, key is not null && !_qsos.Any(q => Key(q) == key), key,
            same.Select(q => q.Band).Distinct().ToList());
    }

    /// <summary>The multiplier a QSO counts for under the current settings, with the band when
    /// multipliers count per band; null when it has none.</summary>
    private string? Key(ContestQso q)
    {
        var key = settings.Multiplier switch
        {
            MultiplierKind.Dxcc => q.Dxcc?.ToString(CultureInfo.InvariantCulture),
            MultiplierKind.Zone => q.CqZone?.ToString(CultureInfo.InvariantCulture),
            MultiplierKind.Wpx => Wpx(q.Callsign),
            MultiplierKind.Exchange => string.IsNullOrWhiteSpace(q.Exchange) ? null : q.Exchange.Trim().ToUpperInvariant(),
            _ => null,
        };
        return key is not null && settings.MultiplierPerBand ? key + " " + q.Band : key;
    }

    /// <summary>The CQ-WPX prefix: letters and digits up to the last digit (WB8IMY → WB8), "0"
    /// added when there is none (RAEM → RA0); a prefix before or after the slash wins (PA/N8BJQ →
    /// PA0, N8BJQ/KH6 → KH6), a lone digit replaces the call area (N8BJQ/4 → N4); /P, /M, /MM,
    /// /AM, /QRP and /A are ignored.</summary>
    private static string? Wpx(string call)
    {
        var parts = call.Trim().ToUpperInvariant().Split('/', StringSplitOptions.RemoveEmptyEntries)
            .Where(p => p is not ("P" or "M" or "MM" or "AM" or "QRP" or "A")).ToList();
        if (parts.Count == 0) return null;
        var home = parts.MaxBy(p => p.Length)!;
        var other = parts.Count > 1 ? parts.First(p => !ReferenceEquals(p, home)) : null;
        if (other is { Length: 1 } && char.IsDigit(other[0])) return Prefix(home).TrimEnd("0123456789".ToCharArray()) + other;
        return Prefix(other ?? home);
    }

    private static string Prefix(string call)
    {
        var i = call.LastIndexOfAny("0123456789".ToCharArray());
        return i < 0 ? call[..Math.Min(2, call.Length)] + "0" : call[..(i + 1)];
    }
}
