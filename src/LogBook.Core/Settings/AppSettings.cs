using LogBook.Core.Cabrillo;
using LogBook.Core.Contest;
using LogBook.Core.Diagnostics;

namespace LogBook.Core.Settings;

/// <summary>Light or dark colours, or the system's choice; the combo index is the enum value.</summary>
public enum ThemeMode { System, Light, Dark }

/// <summary>Everything the program keeps between runs, stored as settings.json in the data folder.</summary>
public class AppSettings
{
    public bool FirstRunCompleted { get; set; }
    /// <summary>Null until chosen: the system language is then used where a pack exists.</summary>
    public string? Language { get; set; }
    public ThemeMode Theme { get; set; }
    public DistanceUnit DistanceUnit { get; set; }
    public DiagLevel DiagnosticLevel { get; set; } = DiagLevel.Normal;
    public double UiScale { get; set; } = 1.0;
    /// <summary>File name of the saved dock layout.</summary>
    public string LayoutProfile { get; set; } = "Default";
    public WindowPlacement? MainWindow { get; set; }
    public bool MapDetached { get; set; }
    /// <summary>"X,Y,W,H" of the detached map window.</summary>
    public string MapWindowBounds { get; set; } = "";
    public bool ShowContactStats { get; set; } = true;
    public bool ShowProgramBar { get; set; } = true;
    /// <summary>How often a shared log is read again, in seconds (5–300).</summary>
    public int SharedRefreshSeconds { get; set; } = 30;

    public DatabaseKind DatabaseKind { get; set; }
    /// <summary>Null or empty: the default database in the data folder.</summary>
    public string? SqlitePath { get; set; }
    public RemoteDatabaseSettings RemoteDatabase { get; set; } = new();
    public List<LogbookEntry> Logbooks { get; set; } = [];

    public AwardSettings Awards { get; set; } = new();
    public BackupSettings Backup { get; set; } = new();
    public CatSettings Cat { get; set; } = new();
    public ClusterSettings Cluster { get; set; } = new();
    public LinkSettings Links { get; set; } = new();
    public LogViewSettings LogView { get; set; } = new();
    public LookupSettings Lookup { get; set; } = new();
    public ResourceSettings Resources { get; set; } = new();
    public RotatorSettings Rotator { get; set; } = new();
    public UploadSettings Upload { get; set; } = new();
    public ContestSettings Contest { get; set; } = new();
    public CabrilloHeader CabrilloHeader { get; set; } = new();
    public CabrilloOptions CabrilloOptions { get; set; } = new();
}

/// <summary>Where the main window was and how big, in pixels.</summary>
public class WindowPlacement
{
    public int X { get; set; }
    public int Y { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public bool Maximized { get; set; }
}
