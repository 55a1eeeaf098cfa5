using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace LogBook.Core.Validation;

/// <summary>Amateur callsign check: a prefix with a digit and a suffix ending in a letter, with an
/// optional country prefix before a slash and designators (/P, /MM, /QRP…) after it.</summary>
public static partial class CallsignValidator
{
    [GeneratedRegex(@"^([A-Z0-9]{1,4}/)?[A-Z0-9]{1,3}[0-9][A-Z0-9]{0,4}[A-Z](/[A-Z0-9]{1,4})*$")]
    private static partial Regex Pattern();

    /// <summary>Trimmed and upper-cased.</summary>
    public static string Normalize(string call) => call.Trim().ToUpperInvariant();

    public static bool IsValid([NotNullWhen(true)] string? call) =>
        !string.IsNullOrWhiteSpace(call) && Pattern().IsMatch(Normalize(call));
}
