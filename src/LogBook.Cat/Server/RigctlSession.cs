namespace LogBook.Cat.Server;

/// <summary>Stato di un client collegato al server rigctl.</summary>
public sealed class RigctlSession
{
    /// <summary>Il client ha chiesto il VFO davanti a ogni comando (set_vfo_opt 1).</summary>
    public bool VfoOpt { get; set; }
    /// <summary>Frequenza letta e impostata sul VFO B (set_vfo VFOB).</summary>
    public bool VfoB { get; set; }
}
