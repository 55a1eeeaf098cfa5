using LogBook.Core.Domain;

namespace LogBook.Core.Domain;

/// <summary>Mode/Submode chain and the ADIF Report token per mode. LotW requires the correct MODE/SUBMODE
/// on an UploadQSO, otherwise the row is considered invalid.</summary>
public static class ModeCatalog
{
    /// <summary>
    /// Selects the default signal report; see DefaultRst.
    /// </summary>
    public enum ReportKind { Phone, Cw, Digital }

    /// <summary>DefaultRst is the plausible report for the entry's report kind: 59 for phone, 599 for
    /// CW-style reports, -10 for digital.</summary>
    public sealed record ModeEntry(string Display, string Mode, string? Submode, ReportKind Report)
    {
        /// <summary>
        /// RTTY, PSK31, PSK63 and OLIVIA are filed as Cw, so they default to "599" rather than
        /// "-10".
        /// </summary>
        public string DefaultRst => Report switch
        {
            ReportKind.Phone => "59",
            ReportKind.Cw => "599",
            _ => "-10",
        };
    }

    /// <summary>
    /// Display values must stay unique: Find and Normalize both take the first match. Normalize
    /// compares Display exactly against an uppercased mode, so Display values with a submode must
    /// be written in uppercase.
    /// </summary>
    public static IReadOnlyList<ModeEntry> Modes { get; } = new[]
    {
        new ModeEntry("USB", "SSB", "USB", ReportKind.Phone),
        new ModeEntry("LSB", "SSB", "LSB", ReportKind.Phone),
        new ModeEntry("CW", "CW", null, ReportKind.Cw),
        new ModeEntry("FT8", "FT8", null, ReportKind.Digital),
        new ModeEntry("FT4", "MFSK", "FT4", ReportKind.Digital),
        new ModeEntry("RTTY", "RTTY", null, ReportKind.Cw),
        new ModeEntry("PSK31", "PSK", "PSK31", ReportKind.Cw),
        new ModeEntry("PSK63", "PSK", "PSK63", ReportKind.Cw),
        new ModeEntry("FM", "FM", null, ReportKind.Phone),
        new ModeEntry("AM", "AM", null, ReportKind.Phone),

        // the WSJT-X / JS8Call mode set
        new ModeEntry("JS8", "MFSK", "JS8", ReportKind.Digital),
        new ModeEntry("Q65", "MFSK", "Q65", ReportKind.Digital),
        new ModeEntry("FST4", "MFSK", "FST4", ReportKind.Digital),
        new ModeEntry("JT65", "JT65", null, ReportKind.Digital),
        new ModeEntry("JT9", "JT9", null, ReportKind.Digital),
        new ModeEntry("MSK144", "MSK144", null, ReportKind.Digital),
        new ModeEntry("OLIVIA", "OLIVIA", null, ReportKind.Cw),

        // slow-scan television
        new ModeEntry("SSTV", "SSTV", null, ReportKind.Phone),

        // the digital-voice family: MODE=DIGITALVOICE + one submode each, and D-STAR as its own mode
        new ModeEntry("DMR", "DIGITALVOICE", "DMR", ReportKind.Phone),
        new ModeEntry("C4FM", "DIGITALVOICE", "C4FM", ReportKind.Phone),
        new ModeEntry("FREEDV", "DIGITALVOICE", "FREEDV", ReportKind.Phone),
        new ModeEntry("DSTAR", "DSTAR", null, ReportKind.Phone),
    };

    /// <summary>
    /// Case-insensitive; returns null for any label not in the table.
    /// </summary>
    public static ModeEntry? Find(string display) =>
        Modes.FirstOrDefault(m => string.Equals(m.Display, display, StringComparison.OrdinalIgnoreCase));

    /// <summary>Display label for mode/submode: the submode if present, otherwise the mode.</summary>
    public static string DisplayName(string mode, string? submode) => string.IsNullOrEmpty(submode) ? mode : submode;

    /// <summary>SSB sideband by band convention: LSB below 10 MHz except on 60 m (5–5.5 MHz), USB
    /// there and above 10 MHz.</summary>
    public static string SidebandFor(long frequencyHz) =>
        frequencyHz > 0 && frequencyHz < 5_000_000 || frequencyHz > 5_500_000 && frequencyHz < 10_000_000 ? "LSB" : "USB";

    /// <summary>Resolves an ADIF spelling to the supported (mode, submode) pair. A submode given as
    /// MODE with no SUBMODE (FT4, JS8…) resolves to its parent mode.</summary>
    public static (string Mode, string? Submode) Normalize(string mode, string? submode)
    {
        // A null mode becomes an empty string rather than throwing.
        var m = (mode ?? "").Trim().ToUpperInvariant();
        var sm = string.IsNullOrWhiteSpace(submode) ? null : submode.Trim().ToUpperInvariant();
        if (sm is null)
        {
            // Only entries that carry a submode match. "FT4" alone becomes ("MFSK", "FT4") and
            // "USB" becomes ("SSB", "USB"), while "FT8" has no submode and stays ("FT8", null).
            var bare = Modes.FirstOrDefault(e => e.Display == m && e.Submode is not null);
            if (bare is not null) return (bare.Mode, bare.Submode);
        }
        // A given submode, or an unknown mode, passes through uppercased without being checked
        // against the table.
        return (m, sm);
    }
}
