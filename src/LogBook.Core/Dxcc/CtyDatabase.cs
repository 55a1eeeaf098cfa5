using System.Globalization;
using System.Text.RegularExpressions;

namespace LogBook.Core.Dxcc;

/// <summary>A DXCC entity of the country file. Dxcc is its ADIF number, which only cty.csv carries.</summary>
public sealed record CtyEntity(int? Dxcc, string Name);

/// <summary>What a callsign resolves to: the entity with the zones, continent and position that
/// apply to it. Longitude is east-positive.</summary>
public sealed record CtyMatch(CtyEntity Entity, int CqZone, int ItuZone, string Continent, double Latitude, double Longitude);

/// <summary>The country file (cty.csv or cty.dat): exact calls and prefixes with their overrides,
/// and the Club Log exceptions on top when they are set.</summary>
public sealed partial class CtyDatabase
{
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    private readonly Dictionary<string, CtyMatch> _exact = new(), _prefix = new();
    private readonly Dictionary<int, CtyMatch> _byDxcc = new();
    private readonly List<CtyEntity> _entities = [];

    /// <summary>The DXCC entities, in file order; WAE-only entries (prefix "*") are left out.</summary>
    public IReadOnlyList<CtyEntity> Entities => _entities;
    public int EntityCount => _entities.Count;

    /// <summary>Club Log's dated exceptions and invalid operations; null when not in use.</summary>
    public ClubLogCty? ClubLog { get; set; }

    // An alias: "=" for an exact call, then (cq) [itu] <lat/lon> {continent} ~utc offset~ overrides.
    [GeneratedRegex(@"^(=?)([^(\[<{~]+)(?:\((\d+)\)|\[(\d+)\]|<([-\d.]+)/([-\d.]+)>|\{(\w+)\}|~[^~]*~)*$")]
    private static partial Regex Alias();

    /// <summary>Reads cty.csv, or cty.dat for any other extension.</summary>
    public static CtyDatabase Load(string path) =>
        Parse(File.ReadAllText(path), path.EndsWith(".csv", StringComparison.OrdinalIgnoreCase));

    /// <summary>cty.csv: prefix,name,ADIF,continent,cq,itu,lat,lon,utc,aliases; one line each.
    /// cty.dat: name:cq:itu:continent:lat:lon:utc:prefix: then comma-separated aliases up to ";".</summary>
    public static CtyDatabase Parse(string text, bool csv)
    {
        var db = new CtyDatabase();
        if (csv)
        {
            foreach (var line in text.Split('\n'))
                if (line.Split(',', 10) is { Length: 10 } f)
                    db.Add(f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[9]);
        }
        else
        {
            foreach (var record in text.Split(';'))
                if (record.Split(':') is { Length: 9 } f)
                    db.Add(f[7], f[0], null, f[3], f[1], f[2], f[4], f[5], f[8]);
        }
        return db;
    }

    private void Add(string prefix, string name, string? dxcc, string cont, string cq, string itu, string lat, string lon, string aliases)
    {
        var entity = new CtyEntity(int.TryParse(dxcc, Inv, out var n) ? n : null, name.Trim());
        // The files give longitude west-positive.
        var main = new CtyMatch(entity, Int(cq), Int(itu), cont.Trim(), Num(lat), -Num(lon));
        if (!prefix.Trim().StartsWith('*'))
        {
            _entities.Add(entity);
            if (entity.Dxcc is { } d) _byDxcc.TryAdd(d, main);
        }
        foreach (var alias in aliases.Split([' ', ',', ';', '\r', '\n', '\t'], StringSplitOptions.RemoveEmptyEntries))
        {
            if (Alias().Match(alias) is not { Success: true } m) continue;
            var g = m.Groups;
            (g[1].Length > 0 ? _exact : _prefix)[g[2].Value] = main with
            {
                CqZone = g[3].Success ? Int(g[3].Value) : main.CqZone,
                ItuZone = g[4].Success ? Int(g[4].Value) : main.ItuZone,
                Latitude = g[5].Success ? Num(g[5].Value) : main.Latitude,
                Longitude = g[6].Success ? -Num(g[6].Value) : main.Longitude,
                Continent = g[7].Success ? g[7].Value : main.Continent,
            };
        }
    }

    private static int Int(string s) => int.Parse(s.Trim(), Inv);
    private static double Num(string s) => double.Parse(s.Trim(), Inv);

    /// <summary>The entity of a call at a date (now when none is given): a Club Log exception, an
    /// exact call, then the longest prefix. A slash call takes its prefix from the shorter part
    /// (PA/K1ABC, K1ABC/KH6); /P, /M, /QRP, /A and a call-area digit are ignored; /MM and /AM have
    /// no entity.</summary>
    public CtyMatch? Lookup(string call, DateTime? when = null)
    {
        call = call.Trim().ToUpperInvariant();
        if (ClubLog?.Find(call, when ?? DateTime.UtcNow) is { } ex)
            return ex.Adif == 0 ? null : _byDxcc.TryGetValue(ex.Adif, out var known)
                ? known with { CqZone = ex.CqZone, Continent = ex.Continent, Latitude = ex.Latitude, Longitude = ex.Longitude }
                : new CtyMatch(new CtyEntity(ex.Adif, ex.Entity), ex.CqZone, 0, ex.Continent, ex.Latitude, ex.Longitude);
        if (_exact.TryGetValue(call, out var hit)) return hit;
        var parts = call.Split('/', StringSplitOptions.RemoveEmptyEntries)
            .Where(p => p is not ("P" or "M" or "QRP" or "A") && !(p.Length == 1 && char.IsDigit(p[0]))).ToList();
        if (parts.Count == 0 || parts.Any(p => p is "MM" or "AM")) return null;
        var shortest = parts.MinBy(p => p.Length)!;
        if (parts.Count > 1) return Longest(shortest);
        return _exact.TryGetValue(shortest, out hit) ? hit : Longest(shortest);
    }

    private CtyMatch? Longest(string s)
    {
        for (var n = s.Length; n > 0; n--)
            if (_prefix.TryGetValue(s[..n], out var m)) return m;
        return null;
    }

    /// <summary>True when Club Log lists the call as an invalid operation today.</summary>
    public bool IsInvalidOperation(string call) =>
        ClubLog?.IsInvalid(call.Trim().ToUpperInvariant(), DateTime.UtcNow) ?? false;
}
