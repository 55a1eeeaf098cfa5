/*
 * Holds what CabrilloWriter.Write needs besides the records. CabrilloHeader gives the header tag
 * values, and CabrilloOptions shapes each QSO line and the CREATED-BY tag. An empty value writes
 * no tag, and a value with several lines writes one tag line for each non-blank line.
 */
namespace LogBook.Core.Cabrillo;

/// <summary>The header tags of a Cabrillo 3.0 log.</summary>
public class CabrilloHeader
{
    public string Contest { get; set; } = "";
    public string Callsign { get; set; } = "";
    public string Location { get; set; } = "";
    /// <summary>
    /// Each default is an entry of the matching CabrilloWriter list.
    /// </summary>
    public string CategoryOperator { get; set; } = "SINGLE-OP";
    public string CategoryAssisted { get; set; } = "NON-ASSISTED";
    public string CategoryBand { get; set; } = "ALL";
    public string CategoryMode { get; set; } = "MIXED";
    public string CategoryPower { get; set; } = "LOW";
    public string CategoryStation { get; set; } = "FIXED";
    public string CategoryTransmitter { get; set; } = "ONE";
    public string CategoryOverlay { get; set; } = "";
    public string GridLocator { get; set; } = "";
    public string ClaimedScore { get; set; } = "";
    public string Club { get; set; } = "";
    public string Name { get; set; } = "";
    public string Address { get; set; } = "";
    public string AddressCity { get; set; } = "";
    public string AddressPostalCode { get; set; } = "";
    public string AddressCountry { get; set; } = "";
    public string Email { get; set; } = "";
    public string Operators { get; set; } = "";
    public string Soapbox { get; set; } = "";
}

/// <summary>What the sent exchange is: a serial number or a fixed text.</summary>
public enum SentExchangeKind { Serial, Fixed }

/// <summary>How the QSO lines are written.</summary>
public class CabrilloOptions
{
    /// <summary>
    /// Defaults to Serial, which takes the sent exchange from each record; SentFixed is read only
    /// for Fixed.
    /// </summary>
    public SentExchangeKind SentKind { get; set; }
    public string SentFixed { get; set; } = "";
    /// <summary>
    /// When set, both RST columns are left out of every QSO line.
    /// </summary>
    public bool NoRst { get; set; }
    public string CreatedBy { get; set; } = "";
}
