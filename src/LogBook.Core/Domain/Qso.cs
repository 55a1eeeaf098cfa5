/*
 * Holds one logged contact as a mutable entity, linked to its station profile and carrying lists
 * of confirmations and references. A new instance gets its id and its creation and modification
 * times when constructed, so none of them has to be set before use.
 */
namespace LogBook.Core.Domain;

/// <summary>One contact in the log — the qso table. Fields other than these travel in
/// ExtraFieldsJson, a JSON object of ADIF field → value.</summary>
public class Qso
{
    /// <summary>
    /// A version 7 GUID begins with a timestamp, so ids roughly follow creation order.
    /// </summary>
    public Guid Id { get; set; } = Guid.CreateVersion7();
    public Guid? StationProfileId { get; set; }
    public StationProfile? StationProfile { get; set; }
    public string Callsign { get; set; } = "";
    public DateTime QsoStartUtc { get; set; }
    public DateTime? QsoEndUtc { get; set; }
    /// <summary>
    /// Stored as a long because the higher bands exceed the int range: 10 GHz is 10,000,000,000 Hz.
    /// </summary>
    public long FrequencyHz { get; set; }
    public long? FrequencyRxHz { get; set; }
    public string Band { get; set; } = "";
    public string? BandRx { get; set; }
    public string Mode { get; set; } = "";
    public string? Submode { get; set; }
    public string? RstSent { get; set; }
    public string? RstRcvd { get; set; }
    public double? TxPowerW { get; set; }
    public string? Name { get; set; }
    public string? Qth { get; set; }
    public string? Gridsquare { get; set; }
    public string? Country { get; set; }
    public int? Dxcc { get; set; }
    public int? CqZone { get; set; }
    public int? ItuZone { get; set; }
    public string? Continent { get; set; }
    public string? State { get; set; }
    public string? Email { get; set; }
    public string? QslVia { get; set; }
    public string? Operator { get; set; }
    public string StationCallsign { get; set; } = "";
    public string? MyGridsquare { get; set; }
    public string? ContestId { get; set; }
    public string? SrxString { get; set; }
    public string? StxString { get; set; }
    public string? PropMode { get; set; }
    public string? SatName { get; set; }
    public string? SatMode { get; set; }
    public string? Comment { get; set; }
    public string? Notes { get; set; }
    public string? ExtraFieldsJson { get; set; }
    /// <summary>
    /// Both start as the UTC time of construction.
    /// </summary>
    public DateTime CreatedUtc { get; set; } = DateTime.UtcNow;
    public DateTime ModifiedUtc { get; set; } = DateTime.UtcNow;
    /// <summary>Concurrency token, renewed on every save of a modified QSO.</summary>
    public Guid RowVersion { get; set; }
    /// <summary>
    /// Both lists start empty, so a new QSO never has null lists.
    /// </summary>
    public List<QsoConfirmation> Confirmations { get; set; } = new();
    public List<QsoReference> References { get; set; } = new();
}
