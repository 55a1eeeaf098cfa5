namespace LogBook.Core.Settings;

/// <summary>QSOs received from other programs, and the programs started from here.</summary>
public class LinkSettings
{
    public LinkPortSetting AdifUdp { get; set; } = new() { Port = 2240 };
    public LinkPortSetting Wsjtx { get; set; } = new() { Port = 2237 };
    public LinkPortSetting N1mm { get; set; } = new() { Port = 12060 };
    public LinkPortSetting Tcp { get; set; } = new() { Port = 1100 };
    /// <summary>Listen on this computer only.</summary>
    public bool LocalOnly { get; set; } = true;
    public bool LookupReceived { get; set; }
    public bool FollowInForm { get; set; } = true;
    public List<ExternalProgram> Programs { get; set; } = [];
}

/// <summary>One listener: on or off, and its port.</summary>
public class LinkPortSetting
{
    public bool Enabled { get; set; }
    public int Port { get; set; }
}

/// <summary>A program the user starts from the logbook.</summary>
public class ExternalProgram
{
    public string Name { get; set; } = "";
    public string Path { get; set; } = "";
    public string Arguments { get; set; } = "";
    public bool AutoStart { get; set; }
}
