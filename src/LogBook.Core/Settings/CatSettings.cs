namespace LogBook.Core.Settings;

/// <summary>How the radio is reached.</summary>
public enum CatBackend { None, Icom, Hamlib, OmniRig }

/// <summary>The radio connection (CAT) and the built-in rigctl server.</summary>
public class CatSettings
{
    public CatBackend Backend { get; set; }
    public string Port { get; set; } = "";
    /// <summary>0: found automatically.</summary>
    public int Baud { get; set; }
    public bool Dtr { get; set; }
    public bool Rts { get; set; }
    /// <summary>The radio model's name (Icom list or Hamlib).</summary>
    public string Model { get; set; } = "";
    public int CivAddress { get; set; } = 0x94;
    public int ControllerAddress { get; set; } = 0xE0;
    public int HamlibModel { get; set; }
    /// <summary>OmniRig's rig 1 or 2.</summary>
    public int OmniRigNumber { get; set; } = 1;
    public int PollMs { get; set; } = 500;
    public bool AutoConnect { get; set; }
    /// <summary>The digital mode logged when the radio is in a data mode.</summary>
    public string DigitalMode { get; set; } = "FT8";
    public bool ServerEnabled { get; set; }
    public int ServerPort { get; set; } = 4532;
    public bool ServerAllowNetwork { get; set; }
}

/// <summary>The rotator, driven over UDP in the PstRotator convention.</summary>
public class RotatorSettings
{
    public bool HoldWhileTransmitting { get; set; } = true;
    public bool SaveAntennaAzimuth { get; set; } = true;
    public bool TurnOnSpotClick { get; set; }
    public int UdpPort { get; set; } = 12000;
}
