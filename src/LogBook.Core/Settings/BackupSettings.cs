namespace LogBook.Core.Settings;

/// <summary>The log backup and the result of its last run.</summary>
public class BackupSettings
{
    /// <summary>Empty: the backup folder in the data folder.</summary>
    public string Folder { get; set; } = "";
    /// <summary>How many backups of each kind are kept (1–100).</summary>
    public int Keep { get; set; } = 10;
    public bool AutoAtStart { get; set; } = true;
    public bool WithAdif { get; set; }
    public bool WithConfig { get; set; }
    public DateTime? LastUtc { get; set; }
    public string LastFile { get; set; } = "";
    public string LastError { get; set; } = "";
}
