using System.Globalization;
using System.Xml.Linq;

namespace LogBook.Core.Dxcc;

/// <summary>Club Log's country data (cty.xml): the calls whose entity differs from their prefix
/// for a period, and the operations that don't count, each with optional start and end dates.</summary>
public sealed class ClubLogCty
{
    /// <summary>One dated exception: the call counts for this entity (ADIF number, 0 = none).
    /// Longitude is east-positive.</summary>
    public sealed record CallException(int Adif, string Entity, int CqZone, string Continent,
        double Latitude, double Longitude, DateTime? Start, DateTime? End);

    private readonly Dictionary<string, List<CallException>> _exceptions = new();
    private readonly Dictionary<string, List<(DateTime? Start, DateTime? End)>> _invalid = new();

    public int ExceptionCount => _exceptions.Values.Sum(l => l.Count);
    public int InvalidCount => _invalid.Values.Sum(l => l.Count);

    public static ClubLogCty LoadFile(string path)
    {
        var cty = new ClubLogCty();
        foreach (var e in XDocument.Load(path).Descendants())
        {
            string V(string name) => e.Elements().FirstOrDefault(c => c.Name.LocalName == name)?.Value.Trim() ?? "";
            double D(string name) => double.TryParse(V(name), CultureInfo.InvariantCulture, out var d) ? d : 0;
            DateTime? T(string name) => DateTime.TryParse(V(name), CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var t) ? t : null;
            var call = V("call").ToUpperInvariant();
            if (call.Length == 0) continue;
            if (e.Name.LocalName == "exception")
                Add(cty._exceptions, call, new CallException((int)D("adif"), V("entity"), (int)D("cqz"), V("cont"),
                    D("lat"), D("long"), T("start"), T("end")));
            else if (e.Name.LocalName == "invalid")
                Add(cty._invalid, call, (T("start"), T("end")));
        }
        return cty;
    }

    private static void Add<T>(Dictionary<string, List<T>> map, string call, T item)
    {
        if (!map.TryGetValue(call, out var list)) map[call] = list = [];
        list.Add(item);
    }

    private static bool Within(DateTime? start, DateTime? end, DateTime when) =>
        (start is null || when >= start) && (end is null || when <= end);

    /// <summary>The exception that applies to the call at that time, if any.</summary>
    public CallException? Find(string call, DateTime when) =>
        _exceptions.GetValueOrDefault(call)?.FirstOrDefault(x => Within(x.Start, x.End, when));

    public bool IsInvalid(string call, DateTime when) =>
        _invalid.GetValueOrDefault(call)?.Any(x => Within(x.Start, x.End, when)) ?? false;
}
