namespace LogBook.Core.Settings;

/// <summary>The DX cluster: node, filters, columns and the user's own nodes.</summary>
public class ClusterSettings
{
    /// <summary>The spot list's columns when none are chosen (SpotColumn names).</summary>
    public static IEnumerable<string> DefaultColumns => ["Time", "Frequency", "Callsign", "Country", "Need"];

    public string Node { get; set; } = "";
    /// <summary>Empty: all bands.</summary>
    public string Band { get; set; } = "";
    public bool OnlyNeeded { get; set; }
    public bool ConnectAtStart { get; set; }
    public bool OneLine { get; set; } = true;
    public List<string> Columns { get; set; } = [.. DefaultColumns];
    public int MaxSpots { get; set; } = 500;
    /// <summary>Commands sent after login, one per line.</summary>
    public string InitCommands { get; set; } = "";
    public List<ClusterNodeSetting> CustomNodes { get; set; } = [];
}

/// <summary>A cluster node added by the user.</summary>
public class ClusterNodeSetting
{
    public string Name { get; set; } = "";
    public string Host { get; set; } = "";
    public int Port { get; set; } = 23;
}
