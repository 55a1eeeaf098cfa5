/*
 * Reads values from XElement trees by local name, ignoring namespaces and letter case, and
 * converts them to strings, numbers, flags and normalized URLs. The value readers I, D and B all
 * build on S, so a blank or missing element comes back as null.
 */
using System.Globalization;
using System.Xml.Linq;

namespace LogBook.Lookup;

/// <summary>Helper XML namespace-agnostic.</summary>
internal static class Xml
{
    public static string? S(XElement? parent, string name)
        => parent?.Elements().FirstOrDefault(e => e.Name.LocalName.Equals(name, StringComparison.OrdinalIgnoreCase))?.Value.Trim() is { Length: > 0 } v ? v : null;

    /// <summary>
    /// A parsed 0 is reported as null just like a missing value, so "0" and an absent element give
    /// the same result; D has no such rule.
    /// </summary>
    public static int? I(XElement? parent, string name)
        => int.TryParse(S(parent, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) && v != 0 ? v : null;

    public static double? D(XElement? parent, string name)
        => double.TryParse(S(parent, name), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : null;

    public static bool? B(XElement? parent, string name) =>
        S(parent, name)?.ToUpperInvariant() switch
        {
            "Y" or "1" or "YES" => true,
            "N" or "0" or "NO" => false,
            _ => null
        };

    public static XElement? Child(XElement? parent, string name)
        => parent?.Elements().FirstOrDefault(e => e.Name.LocalName.Equals(name, StringComparison.OrdinalIgnoreCase));

    /// <summary>URL normalizzato (https:// se manca), o null se non valido.</summary>
    public static string? Url(string? u)
    {
        if (u == null) return null;
        if (!u.Contains("://", StringComparison.Ordinal)) u = "https://" + u;
        return Uri.TryCreate(u, UriKind.Absolute, out Uri? uri) && uri.Scheme is "http" or "https" ? uri.ToString() : null;
    }
}
