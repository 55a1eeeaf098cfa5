using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using LogBook.Core.Domain;

namespace LogBook.Cluster;
using static System.Globalization.CultureInfo;


/// <summary>
/// One evaluated spot: somebody heard somebody on a frequency. Mode is best
/// guess only - taken from the comment when it says, otherwise from the
/// FT8/FT4/CW frequency tables.
/// </summary>
public sealed record Spot(string Spotter, long FrequencyHz, string Callsign,
                          string Comment, DateTime TimeUtc, string? SpotterLocator)
{
    public string? Band => BandPlan.FromFrequency(FrequencyHz);

    /// <summary>
    /// Mode from the comment, falling back to the well-worked FT8/FT4/CW
    /// slice tables and, for whatever is left, the band's sideband.
    /// </summary>
    public string Mode => SpotParser.GuessMode(Comment, FrequencyHz);
}

/// <summary>
/// Cluster lines arrive in the de-facto fixed format
///   DX de &lt;spotter&gt;:    14025.0  &lt;call&gt;       CW 12 dB  1452Z
/// sometimes with a trailing grid square, and nobody trusts the length of the
/// Comment field. The regex is permissive about spacing and optional fields.
/// </summary>
public static partial class SpotParser
{
    /// <summary>
    /// The lazy comment group gives way to the trailing HHMMZ time. Lowercase lines still match,
    /// and the fields are upper-cased later.
    /// </summary>
    [GeneratedRegex(@"^DX de\s+(?<spotter>[A-Z0-9/\-#]+):?\s+(?<freq>\d+(?:\.\d+)?)\s+(?<call>[A-Z0-9/]+)\s+(?<comment>.*?)\s*(?<time>\d{4})Z(?:\s+(?<loc>[A-R]{2}\d{2}))?\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)]
    private static partial Regex DxLine();

    public static Spot? Parse(string line, DateTime? nowUtc = null)
    {
        var m = DxLine().Match(line.Trim());
        if (!m.Success) return null;
        // Invariant culture makes "14025.0" parse the same in every locale. Zero or negative
        // frequencies yield no spot.
        if (!double.TryParse(m.Groups["freq"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var khz) || khz <= 0) return null;

        var now  = nowUtc ?? DateTime.UtcNow;
        var hhmm = m.Groups["time"].Value;
        var hh   = int.Parse(hhmm[..2], System.Globalization.CultureInfo.InvariantCulture);
        var mn   = int.Parse(hhmm[2..], System.Globalization.CultureInfo.InvariantCulture);
        // The regex only ensures four digits, so times like 2575Z are rejected here.
        if (hh > 23 || mn > 59) return null;

        // The cluster gives no date. Assume today; if that lands notably in
        // the future, it was yesterday evening in UTC.
        var when = DateTime.SpecifyKind(now.Date.AddHours(hh).AddMinutes(mn), DateTimeKind.Utc);
        // The 10-minute grace allows for a spotter clock running ahead. Example: now 00:05, spot
        // 2358Z gives today 23:58, which is past 00:15, so it becomes yesterday 23:58.
        if (when > now.AddMinutes(10)) when = when.AddDays(-1);

        return new Spot(
            Spotter:        m.Groups["spotter"].Value.TrimEnd('-', '#').ToUpperInvariant(),
            FrequencyHz:    (long)Math.Round(khz * 1000),
            Callsign:       m.Groups["call"].Value.ToUpperInvariant(),
            Comment:        m.Groups["comment"].Value.Trim(),
            TimeUtc:        when,
            SpotterLocator: m.Groups["loc"].Success ? m.Groups["loc"].Value.ToUpperInvariant() : null);
    }

    /// <summary>
    /// The first listed word found wins, so bare "PSK" sits after the specific PSK variants.
    /// </summary>
    static readonly (string Word, string Mode)[] Words =
    {
        ("FT8","FT8"), ("FT4","FT4"), ("JS8","JS8"), ("Q65","Q65"), ("FST4","FST4"),
        ("JT65","JT65"), ("JT9","JT9"), ("MSK144","MSK144"),
        ("PSK31","PSK31"), ("BPSK31","PSK31"), ("PSK63","PSK63"), ("PSK","PSK31"),
        ("RTTY","RTTY"), ("OLIVIA","OLIVIA"), ("SSTV","SSTV"),
        ("CW","CW"), ("SSB","SSB"), ("USB","USB"), ("LSB","LSB"), ("AM","AM"), ("FM","FM"),
    };

    // Well-worked sub-band segments (kHz) - crude but right most of the time.
    static readonly int[] Ft8 = { 1840,3573,5357,7074,10136,14074,18100,21074,24915,28074,50313,50323,70154,144174,432174,1296174 };
    static readonly int[] Ft4 = { 3575,7047,10140,14080,18104,21140,24919,28180,50318,144170 };
    static readonly (int Lo, int Hi, int Cw)[] CwSegments =
    {
        (1800,2000,1838), (3500,4000,3570), (5351,5367,5354), (7000,7300,7040),
        (10100,10150,10130), (14000,14350,14070), (18068,18168,18095),
        (21000,21450,21070), (24890,24990,24915), (28000,29700,28070),
        (50000,54000,50100), (144000,148000,144150), (430000,440000,432100),
        (1240000,1300000,1296150),
    };

    public static string GuessMode(string comment, long hz)
    {
        // Tokens are whole alphanumeric runs, so "CW,12dB" yields "CW" but "CWOP" does not. An
        // empty comment matches nothing and falls through to frequency.
        var tokens = Regex.Split(comment.ToUpperInvariant(), @"[^A-Z0-9]+");
        foreach (var (word, mode) in Words)
            if (tokens.Contains(word))
                return mode is "SSB" ? ModeCatalog.SidebandFor(hz) : mode;   // intent wins; SSB said but not said which

        var khz = hz / 1000.0;
        // Each entry opens a 3 kHz window, so 14075.5 kHz counts as FT8.
        if (Ft8.Any(f => khz >= f && khz <= f + 3)) return "FT8";
        if (Ft4.Any(f => khz >= f && khz <= f + 3)) return "FT4";
        foreach (var (lo, hi, cw) in CwSegments)
            if (khz >= lo && khz <= hi) return khz < cw ? "CW" : ModeCatalog.SidebandFor(hz);
        return ModeCatalog.SidebandFor(hz);
    }
}
