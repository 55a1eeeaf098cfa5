/*
 * Holds one callsign lookup result: a required callsign and source label, a UTC fetch time, and
 * optional person, address, location, QSL and miscellaneous fields. Derived name and address
 * properties are built by the private Join helper, which drops blank parts and yields null when
 * nothing remains. LogName chains those nulls to pick a name. CallbookException carries an error
 * message and an optional inner exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LogBook.Lookup;

/// <summary>
/// Normalized callsign data, shared across providers.
/// </summary>
public sealed record CallsignInfo
{
    public required string Callsign { get; init; }
    public required string Source { get; init; }
    /// <summary>
    /// Set when the record is created unless an initializer supplies it; a with-copy keeps the
    /// source value rather than re-reading the clock.
    /// </summary>
    public DateTime FetchedUtc { get; init; } = DateTime.UtcNow;

    // Person
    public string? FirstName { get; init; }
    public string? LastName { get; init; }
    public string? Nickname { get; init; }

    // Address
    public IReadOnlyList<string> Street { get; init; } = [];
    public string? City { get; init; }
    public string? Zip { get; init; }
    public string? State { get; init; }
    public string? County { get; init; }
    public string? Country { get; init; }

    // Location
    public int? Dxcc { get; init; }
    public string? Grid { get; init; }
    public double? Latitude { get; init; }
    public double? Longitude { get; init; }
    public int? CqZone { get; init; }
    public int? ItuZone { get; init; }
    public string? Continent { get; init; }
    public string? Iota { get; init; }

    // QSL
    public string? QslVia { get; init; }
    public bool? Eqsl { get; init; }
    public bool? Lotw { get; init; }
    public bool? PaperQsl { get; init; }
    public bool? DirectQsl { get; init; }

    // Misc
    public string? Email { get; init; }
    public string? Web { get; init; }
    public string? ImageUrl { get; init; }
    public string? LicenseClass { get; init; }
    public int? BornYear { get; init; }
    public int? LicensedYear { get; init; }
    public string? TimeZone { get; init; }
    public double? UtcOffset { get; init; }
    public string? Aliases { get; init; }
    public string? PreviousCall { get; init; }
    public string? Notice { get; init; }

    // Derived
    public string? FullName => Join(" ", FirstName, LastName);

    /// <summary>Multi-line postal address. Location and country are omitted if not present.</summary>
    public string? PostalAddress => Join("\n",
        [.. Street, Join(" ", Zip, City), State, Country]);

    /// <summary>Preferred name for ADIF/QSO logging.</summary>
    public string? LogName(bool fullName)
        => fullName ? (FullName ?? Nickname) : (FirstName ?? Nickname ?? FullName);

    /// <summary>
    /// Example: Join(" ", " Ann ", null, "Lee") gives "Ann Lee". In PostalAddress, a null inner
    /// Join, such as Zip and City both missing, is skipped like any other blank part.
    /// </summary>
    private static string? Join(string sep, params string?[] parts)
    {
        // Filtering before trimming keeps whitespace-only parts from leaving doubled separators.
        string s = string.Join(sep, parts.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p!.Trim()));
        // Returning null for an empty result lets LogName fall back from FullName to Nickname.
        return s.Length == 0 ? null : s;
    }
}

public sealed class CallbookException : Exception
{
    public CallbookException(string message, Exception? inner = null) : base(message, inner) { }
}
