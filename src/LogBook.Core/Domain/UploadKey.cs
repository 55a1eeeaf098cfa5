using LogBook.Core.Domain;

namespace LogBook.Core.Domain;

/// <summary>Canonical upload key for a QSO. LoTW dedups on its own: QSO_DATE+TIME_ON+CALL+BAND
/// (+MODE+SUBMODE). We align with a normalized key (case/space-safe) used to check whether a station
/// is in `upload_history` and to dedup. It is NOT key-on-time-only: two QSOs with the same station
/// in the same minute but on different bands are different QSOs.</summary>
public static class UploadKey
{
    /// <summary>
    /// Time is cut to the minute, so seconds never split a QSO. A null submode still leaves the
    /// trailing '|', so every key has five fields.
    /// </summary>
    public static string Of(Qso q) =>
        $"{q.Callsign.Trim().ToUpperInvariant()}|{q.QsoStartUtc:yyyyMMddHHmm}|{q.Band.Trim().ToUpperInvariant()}|{q.Mode.Trim().ToUpperInvariant()}|{q.Submode?.Trim().ToUpperInvariant()}";

    /// <summary>CALL YYYY-MM-DD HH:mm band MODE/SUBMODE — for exception lists.</summary>
    public static string Describe(string key)
    {
        var p = key.Split('|');
        // Anything not shaped like a key is returned unchanged.
        if (p.Length < 4 || p[1].Length != 12) return key;
        // An empty submode falls back to the mode.
        var mode = p.Length > 4 && p[4].Length > 0 ? p[4] : p[3];
        return $"{p[0]} {p[1][..4]}-{p[1].Substring(4, 2)}-{p[1].Substring(6, 2)} {p[1].Substring(8, 2)}:{p[1][10..]} {p[2]} {mode}";
    }
}
