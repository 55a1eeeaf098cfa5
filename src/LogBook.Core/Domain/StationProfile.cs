using LogBook.Core.Domain;

namespace LogBook.Core.Domain;

/// <summary>A station profile — the station/operator block written into the ADIF on save (MY_CALL,
/// MY_GRIDSQUARE, MY_STATION_INFO, MY_CQ_ZONE, MY_ITU_ZONE, STATION_CALLSIGN…).</summary>
public class StationProfile
{
    /// <summary>
    /// A version 7 GUID embeds a timestamp, so ids sort roughly in creation order.
    /// </summary>
    public Guid Id { get; set; } = Guid.CreateVersion7();

    /// <summary>The operator's own name for it — "Home LIG", "Portable/QRP"…</summary>
    public string ProfileName { get; set; } = "";

    /// <summary>
    /// Callsign and Gridsquare default to empty, never null; the fields below them are nullable and
    /// may be absent.
    /// </summary>
    public string Callsign { get; set; } = "";
    public string? OperatorName { get; set; }
    public string? Email { get; set; }
    public string Gridsquare { get; set; } = "";
    public string? City { get; set; }
    public string? Country { get; set; }

    /// <summary>Rig / transceiver — MY_RIG.</summary>
    public string? Rig { get; set; }

    /// <summary>Antenna / aerial — MY_ANTENNA.</summary>
    public string? Antenna { get; set; }

    /// <summary>Transmit power, W — MY_TX_PWR.</summary>
    public double? PowerW { get; set; }

    /// <summary>LoTW "station location" — the label on the callsign certificate. LoTW names a
    /// certificate by (callsign, location), so a different location here is a different
    /// certificate.</summary>
    public string? LotwStationLocation { get; set; }

    /// <summary>
    /// The shown code does not stop several profiles being default at once.
    /// </summary>
    public bool IsDefault { get; set; }
    /// <summary>
    /// Stamped in UTC when the object is constructed.
    /// </summary>
    public DateTime CreatedUtc { get; set; } = DateTime.UtcNow;
}
