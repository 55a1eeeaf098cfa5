/*
 * Converts one N1MM+ contactinfo XML datagram into an ADIF record. It returns null for malformed
 * XML, for a root element other than contactinfo, and for a missing call or an unparseable
 * timestamp. Child elements are matched by local name, ignoring case. Blank values and the value
 * "0" produce no field, and frequencies go from tens of Hz to MHz strings through Mhz.
 */
using System.Globalization;
using System.Xml.Linq;
using LogBook.Core.Adif;

namespace LogBook.Links;

/// <summary>
/// N1MM+ networked broadcast: the contactinfo XML of one contact.
/// Frequencies are in tens of Hz. Other packet types give no record.
/// </summary>
public static class N1mmMessage
{
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static AdifRecord? Parse(string xml)
    {
        XElement root;
        // The byte-order mark is stripped so that XElement.Parse accepts the text.
        try { root = XElement.Parse(xml.Trim().TrimStart('\uFEFF')); }
        catch (System.Xml.XmlException) { return null; }
        if (!root.Name.LocalName.Equals("contactinfo", StringComparison.OrdinalIgnoreCase))
            return null;

        // Takes the first matching child and trims it; an empty value becomes null.
        string? Get(string name) => root.Elements()
            .FirstOrDefault(e => e.Name.LocalName.Equals(name, StringComparison.OrdinalIgnoreCase))
            ?.Value.Trim() is { Length: > 0 } v ? v : null;
        // Skipping "0" keeps unset numeric elements, such as serial numbers, out of the record.
        void Put(Dictionary<string, string> r, string k, string? v)
        { if (!string.IsNullOrWhiteSpace(v) && v != "0") r[k] = v; }

        var call = Get("call");
        // A timestamp without a zone is taken as UTC and kept in UTC, so QSO_DATE and TIME_ON are
        // UTC.
        if (call is null || !DateTime.TryParse(Get("timestamp"), Inv,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var when))
            return null;

        var r = new AdifRecord();
        r["CALL"] = call.ToUpperInvariant();
        r["QSO_DATE"] = when.ToString("yyyyMMdd", Inv);
        r["TIME_ON"] = when.ToString("HHmmss", Inv);
        // FREQ prefers txfreq and falls back to rxfreq.
        Put(r, "FREQ", Mhz(Get("txfreq")) ?? Mhz(Get("rxfreq")));
        var rx = Mhz(Get("rxfreq"));
        // FREQ_RX is added only when it differs: tx and rx both 1407400 give "14.074000" twice, so
        // it is omitted, and an rx-only packet never gets it.
        if (rx != r.GetValueOrDefault("FREQ")) Put(r, "FREQ_RX", rx);
        Put(r, "MODE", Get("mode"));
        Put(r, "RST_SENT", Get("snt"));
        Put(r, "RST_RCVD", Get("rcv"));
        Put(r, "GRIDSQUARE", Get("gridsquare"));
        Put(r, "NAME", Get("name"));
        Put(r, "QTH", Get("qth"));
        Put(r, "COMMENT", Get("comment"));
        Put(r, "STATION_CALLSIGN", Get("mycall")?.ToUpperInvariant());
        Put(r, "OPERATOR", Get("operator")?.ToUpperInvariant());
        Put(r, "STX", Get("sntnr"));
        Put(r, "SRX", Get("rcvnr"));
        Put(r, "SRX_STRING", Get("exchange1"));
        Put(r, "TX_PWR", Get("power"));
        // A contest name of "DX", in any case, means no contest.
        if (Get("contestname") is { } contest && !contest.Equals("DX", StringComparison.OrdinalIgnoreCase))
            Put(r, "CONTEST_ID", contest);
        Put(r, "APP_N1MM_ID", Get("ID"));
        return r;
    }

    /// <summary>N1MM's tens-of-Hz number as an ADIF MHz string.</summary>
    internal static string? Mhz(string? tens)
    {
        // Null, non-numeric, zero or negative input gives null.
        if (!long.TryParse(tens, Inv, out var hz) || hz <= 0) return null;
        // Example: 1407400 / 100000 = 14.074, formatted as "14.074000".
        return ((decimal)hz / 100_000).ToString("0.000000", Inv);
    }
}
