using System.Globalization;
using LogBook.Core.Domain;

namespace LogBook.Core.Domain;

/// <summary>Frequency handling. It lives in one place so the live poll, the number box and the
/// by-band filter never disagree.</summary>
public static class Frequency
{
    /// <summary>Free text → Hz, or null. "10120" → 10120 kHz; "28.470" / "28.470,000" → 28470 kHz —
    /// with both marks the dot groups and the comma is decimal, so 3.625,5 is 3625500 Hz.</summary>
    public static long? ParseToHz(string? text)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        var t = text.Trim();
        // Example: "3.625,5" becomes "3625.5", which is at least 1000 and so reads as kHz, giving
        // 3625500 Hz.
        t = t.Contains('.') && t.Contains(',')
            ? t.Replace(".", "").Replace(',', '.')      // .,  read as group + decimal mark
            : t.Replace(',', '.');                      // ',' alone is the decimal mark
        if (!decimal.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) || v <= 0) return null;
        // "14.074" gives 14074000 Hz and "7074" gives 7074000 Hz, the same frequency written as
        // MHz and kHz.
        var hz = v >= 1000        // a >= 1000 figure is a bare kHz number
            ? v * 1000
            : v * 1_000_000;      // < 1000 reads as MHz
        // Math.Round on a decimal rounds halves to even. Zero and anything at or beyond 300 GHz
        // become null.
        return hz is > 0 and < 300_000_000_000m ? (long)Math.Round(hz) : null;
    }

    /// <summary>Hz → "10.120,000" — MHz, a dot, kHz, a comma, then Hz zero-padded.</summary>
    public static string FormatDisplay(long hz)
    {
        if (hz <= 0) return "";
        // 14074000 Hz splits into 14, 074 and 000, giving "14.074,000".
        long mhz = hz / 1_000_000L, khz = hz / 1000L % 1000L, h = hz % 1000L;
        return $"{mhz}.{khz:000},{h:000}";
    }

    /// <summary>Hz → a valid ADIF Number (dot decimal, no group).</summary>
    public static string FormatMHz(long hz)
    {
        decimal mhz = hz / 1_000_000m;
        // at most six decimals; fewer than three are padded back to three
        var s = mhz.ToString("0.000000", CultureInfo.InvariantCulture).TrimEnd('0');
        var dot = s.IndexOf('.');
        // 14074000 gives "14.074", 14000000 gives "14.000" after padding, and 14074500 gives
        // "14.0745".
        if (dot >= 0 && s.Length - dot - 1 < 3) s = mhz.ToString("0.000", CultureInfo.InvariantCulture);
        return s;
    }
}
