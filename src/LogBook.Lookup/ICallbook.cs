namespace LogBook.Lookup;

/// <summary>Abstraction over a callsign database (HamQTH / QRZ.com).</summary>
public interface ICallbook
{
    /// <summary>
    /// Each client returns the same text it writes as Source.
    /// </summary>
    string Name { get; } // "HamQTH" | "QRZ.com"

    /// <summary>Looks up a callsign; null when the service has no data.</summary>
    Task<CallsignInfo?> LookupAsync(string callsign, CancellationToken ct);
}
