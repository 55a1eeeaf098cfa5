/*
 * Turns a Cabrillo header, options and ADIF records into the text of a Cabrillo 3.0 log. Write
 * adds the non-empty header tags, then builds one fixed-column QSO line per record, using
 * Frequency for the frequency field and QsoMode for the mode code. Frequency reads band edges and
 * band names through BandPlan. The public lists hold contest names and category values, and Write
 * does not check the header against them.
 */
using System.Globalization;
using System.Text;
using LogBook.Core.Adif;
using LogBook.Core.Domain;

namespace LogBook.Core.Cabrillo;

/// <summary>Writes a contest log in Cabrillo 3.0, and lists the contest names and category values
/// the format knows.</summary>
public static class CabrilloWriter
{
    public static IReadOnlyList<string> Contests { get; } =
    [
        "AP-SPRINT", "ARRL-10", "ARRL-160", "ARRL-222", "ARRL-DIGI", "ARRL-DX-CW", "ARRL-DX-SSB", "ARRL-FD",
        "ARRL-RTTY", "ARRL-SS-CW", "ARRL-SS-SSB", "ARRL-UHF-AUG", "ARRL-VHF-JAN", "ARRL-VHF-JUN", "ARRL-VHF-SEP",
        "BARTG-RTTY", "CQ-160-CW", "CQ-160-SSB", "CQ-VHF", "CQ-WPX-CW", "CQ-WPX-RTTY", "CQ-WPX-SSB", "CQ-WW-CW",
        "CQ-WW-RTTY", "CQ-WW-SSB", "DARC-WAEDC-CW", "DARC-WAEDC-RTTY", "DARC-WAEDC-SSB", "DL-DX-RTTY", "IARU-HF",
        "JIDX-CW", "JIDX-SSB", "NAQP-CW", "NAQP-RTTY", "NAQP-SSB", "NA-SPRINT-CW", "NA-SPRINT-SSB", "OCEANIA-DX-CW",
        "OCEANIA-DX-SSB", "RDXC", "RSGB-IOTA", "SAC-CW", "SAC-SSB", "STEW-PERRY",
    ];
    public static IReadOnlyList<string> Operator { get; } = ["SINGLE-OP", "MULTI-OP", "CHECKLOG"];
    public static IReadOnlyList<string> Assisted { get; } = ["ASSISTED", "NON-ASSISTED"];
    public static IReadOnlyList<string> Band { get; } =
    [
        "ALL", "160M", "80M", "40M", "20M", "15M", "10M", "6M", "4M", "2M", "222", "432", "902",
        "1.2G", "2.3G", "3.4G", "5.7G", "10G", "24G", "47G", "75G", "122G", "134G", "241G", "LIGHT", "VHF-3-BAND", "VHF-FM-ONLY",
    ];
    public static IReadOnlyList<string> Mode { get; } = ["CW", "DIGI", "FM", "RTTY", "SSB", "MIXED"];
    public static IReadOnlyList<string> Power { get; } = ["HIGH", "LOW", "QRP"];
    public static IReadOnlyList<string> Station { get; } =
        ["FIXED", "MOBILE", "PORTABLE", "ROVER", "ROVER-LIMITED", "ROVER-UNLIMITED", "EXPEDITION", "HQ", "SCHOOL", "DISTRIBUTED", "EXPLORER"];
    public static IReadOnlyList<string> Transmitter { get; } = ["ONE", "TWO", "LIMITED", "UNLIMITED", "SWL"];
    /// <summary>
    /// The leading empty entry stands for no overlay, which writes no CATEGORY-OVERLAY tag.
    /// </summary>
    public static IReadOnlyList<string> Overlay { get; } = ["", "CLASSIC", "ROOKIE", "TB-WIRES", "YOUTH", "NOVICE-TECH", "OVER-50"];

    // From 50 MHz up a QSO line names the band instead of the frequency.
    private static readonly Dictionary<string, string> VhfBands = new(StringComparer.OrdinalIgnoreCase)
    {
        ["6m"] = "50", ["4m"] = "70", ["2m"] = "144", ["1.25m"] = "222", ["70cm"] = "432", ["33cm"] = "902",
        ["23cm"] = "1.2G", ["13cm"] = "2.3G", ["9cm"] = "3.4G", ["6cm"] = "5.7G", ["3cm"] = "10G",
    };

    /// <summary>The log: START-OF-LOG, the header tags that have a value, one QSO line per record
    /// and END-OF-LOG, lines joined with CRLF.</summary>
    public static string Write(CabrilloHeader header, IReadOnlyList<AdifRecord> records, CabrilloOptions options)
    {
        var lines = new List<string> { "START-OF-LOG: 3.0" };
        // Splits on line feeds and trims each piece, which also removes a trailing carriage
        // return, then drops blank pieces. So a two-line value with a blank line between writes
        // two tags, and an empty value writes none.
        void Tag(string tag, string value)
        {
            foreach (var line in value.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0))
                lines.Add($"{tag}: {line}");
        }
        // Trimmed and upper-cased once, then used both for CALLSIGN and as the sent call on every
        // QSO line.
        var my = header.Callsign.Trim().ToUpperInvariant();
        Tag("CONTEST", header.Contest.ToUpperInvariant());
        Tag("CALLSIGN", my);
        Tag("LOCATION", header.Location);
        Tag("CATEGORY-OPERATOR", header.CategoryOperator);
        Tag("CATEGORY-ASSISTED", header.CategoryAssisted);
        Tag("CATEGORY-BAND", header.CategoryBand);
        Tag("CATEGORY-MODE", header.CategoryMode);
        Tag("CATEGORY-POWER", header.CategoryPower);
        Tag("CATEGORY-STATION", header.CategoryStation);
        Tag("CATEGORY-TRANSMITTER", header.CategoryTransmitter);
        Tag("CATEGORY-OVERLAY", header.CategoryOverlay);
        Tag("GRID-LOCATOR", header.GridLocator);
        Tag("CLAIMED-SCORE", header.ClaimedScore);
        Tag("CLUB", header.Club);
        Tag("NAME", header.Name);
        Tag("ADDRESS", header.Address);
        Tag("ADDRESS-CITY", header.AddressCity);
        Tag("ADDRESS-POSTALCODE", header.AddressPostalCode);
        Tag("ADDRESS-COUNTRY", header.AddressCountry);
        Tag("EMAIL", header.Email);
        Tag("OPERATORS", header.Operators);
        Tag("SOAPBOX", header.Soapbox);
        Tag("CREATED-BY", options.CreatedBy);
        foreach (var r in records)
        {
            // A missing date becomes 0000-00-00; the slices below expect the eight-digit ADIF
            // form.
            var date = r.Get("QSO_DATE") ?? "00000000";
            // With a fixed exchange, every line sends the same trimmed text. Otherwise the
            // record's STX_STRING is used, else STX, else nothing.
            var sent = options.SentKind == SentExchangeKind.Fixed ? options.SentFixed.Trim() : r.Get("STX_STRING") ?? r.Get("STX") ?? "";
            var rcvd = r.Get("SRX_STRING") ?? r.Get("SRX") ?? "";
            // The fields are: frequency right-aligned in five, the mode code, the date as
            // year-month-day, the first four digits of TIME_ON (143512 gives 1435, missing gives
            // 0000), and the own call padded to thirteen.
            var line = new StringBuilder($"QSO: {Frequency(r),5} {QsoMode(r.Get("MODE"))} {date[..4]}-{date[4..6]}-{date[6..8]} {(r.Get("TIME_ON") ?? "0000")[..4]} {my,-13} ");
            // A missing RST still takes three spaces, so the columns stay aligned.
            if (!options.NoRst) line.Append($"{r.Get("RST_SENT"),-3} ");
            line.Append($"{sent.ToUpperInvariant(),-6} {r.Get("CALL")?.ToUpperInvariant(),-13} ");
            if (!options.NoRst) line.Append($"{r.Get("RST_RCVD"),-3} ");
            // TrimEnd drops the padding left when the received exchange is empty.
            lines.Add(line.Append(rcvd.ToUpperInvariant()).ToString().TrimEnd());
        }
        lines.Add("END-OF-LOG:");
        // A CRLF also follows END-OF-LOG.
        return string.Join("\r\n", lines) + "\r\n";
    }

    /// <summary>kHz below 30 MHz, the band name from 50 MHz up.</summary>
    private static string Frequency(AdifRecord r)
    {
        // A band name in VhfBands wins over FREQ: band 2m gives 144.
        var band = r.Get("BAND") ?? "";
        if (VhfBands.TryGetValue(band, out var name)) return name;
        // FREQ is read as MHz in the invariant culture. If it is absent or unparsable, the lower
        // edge of the ADIF band is used, and 0 for an unknown band.
        var mhz = double.TryParse(r.Get("FREQ"), NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f
            : (BandPlan.Find(band)?.LowHz ?? 0) / 1e6;
        // From 50 MHz up, the frequency maps to its band and then to that band's label, or to
        // empty when it lies in no band. Below that, MHz becomes whole kHz: 14.074 gives 14074,
        // and band 20m without FREQ gives 14000.
        return mhz >= 50 ? VhfBands.GetValueOrDefault(BandPlan.FromFrequency((long)(mhz * 1e6)) ?? "", "")
            : Math.Round(mhz * 1000).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// SSB and AM write PH and RTTY writes RY; null and any mode not listed, such as FT8, write DG.
    /// </summary>
    private static string QsoMode(string? mode) => mode?.ToUpperInvariant() switch
    {
        "CW" => "CW",
        "SSB" or "AM" => "PH",
        "FM" => "FM",
        "RTTY" => "RY",
        _ => "DG",
    };
}
