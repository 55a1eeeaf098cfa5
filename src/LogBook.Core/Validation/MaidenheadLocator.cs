using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace LogBook.Core.Validation;

/// <summary>Maidenhead locators of 2, 4, 6 or 8 characters: field AA–RR, square 00–99,
/// subsquare aa–xx, extended square 00–99.</summary>
public static partial class MaidenheadLocator
{
    [GeneratedRegex("^[A-R]{2}([0-9]{2}([A-X]{2}([0-9]{2})?)?)?$", RegexOptions.IgnoreCase)]
    private static partial Regex Pattern();

    public static bool IsValid([NotNullWhen(true)] string? locator) =>
        !string.IsNullOrWhiteSpace(locator) && Pattern().IsMatch(locator.Trim());

    /// <summary>"jn45AB" → "JN45ab": field and square upper case, subsquare lower case.</summary>
    public static string Normalize(string locator)
    {
        var t = locator.Trim();
        return t.Length <= 4 ? t.ToUpperInvariant() : t[..4].ToUpperInvariant() + t[4..].ToLowerInvariant();
    }

    /// <summary>The centre of the square, latitude north-positive and longitude east-positive.</summary>
    public static (double Lat, double Lon) ToCoordinates(string locator)
    {
        var l = locator.Trim().ToUpperInvariant();
        double lon = -180 + (l[0] - 'A') * 20, lat = -90 + (l[1] - 'A') * 10;
        double w = 20, h = 10;
        if (l.Length >= 4) { w = 2; h = 1; lon += (l[2] - '0') * w; lat += (l[3] - '0') * h; }
        if (l.Length >= 6) { w /= 24; h /= 24; lon += (l[4] - 'A') * w; lat += (l[5] - 'A') * h; }
        if (l.Length >= 8) { w /= 10; h /= 10; lon += (l[6] - '0') * w; lat += (l[7] - '0') * h; }
        return (lat + h / 2, lon + w / 2);
    }
}
