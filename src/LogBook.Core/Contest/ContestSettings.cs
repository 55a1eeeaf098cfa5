namespace LogBook.Core.Contest;

/// <summary>When a second contact with a station is a dupe: on the same band and mode, on the
/// same band, or anywhere.</summary>
public enum DupeRule { BandMode, Band, Once }

/// <summary>What counts as a multiplier.</summary>
public enum MultiplierKind { None, Dxcc, Zone, Wpx, Exchange }

/// <summary>The contest being logged, kept in the settings.</summary>
public class ContestSettings
{
    public string Contest { get; set; } = "";
    public bool FixedExchange { get; set; }
    public string SentFixed { get; set; } = "";
    public string ReceivedLabel { get; set; } = "";
    public int NextSerial { get; set; } = 1;
    public DateTime? StartUtc { get; set; }
    public DupeRule Dupes { get; set; }
    public MultiplierKind Multiplier { get; set; }
    public bool MultiplierPerBand { get; set; }
}
