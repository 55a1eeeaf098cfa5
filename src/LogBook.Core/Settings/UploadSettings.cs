namespace LogBook.Core.Settings;

/// <summary>The online logbooks: which are used and the accounts; passwords are in the secret
/// store.</summary>
public class UploadSettings
{
    public ServiceUploadSetting Qrz { get; set; } = new();
    public ServiceUploadSetting Eqsl { get; set; } = new();
    public ServiceUploadSetting Lotw { get; set; } = new();
    public ServiceUploadSetting ClubLog { get; set; } = new();
    public ServiceUploadSetting HrdLog { get; set; } = new();
    public ServiceUploadSetting HamQth { get; set; } = new();
    /// <summary>Send a QSO again after it is edited.</summary>
    public bool ResendEdited { get; set; } = true;
    public bool FillFromLotw { get; set; }
    public string EqslUser { get; set; } = "";
    public string EqslQthNickname { get; set; } = "";
    public string LotwUser { get; set; } = "";
    public string LotwLocation { get; set; } = "";
    /// <summary>Empty: tqsl is looked for in the usual places.</summary>
    public string TqslPath { get; set; } = "";
    public string ClubLogEmail { get; set; } = "";
    /// <summary>Empty: the station's own callsign.</summary>
    public string ClubLogCallsign { get; set; } = "";
    public string HrdLogCallsign { get; set; } = "";
}

/// <summary>One online logbook: used or not, sent after each QSO or by hand.</summary>
public class ServiceUploadSetting
{
    public bool Enabled { get; set; }
    public bool Auto { get; set; }
    public DateTime? LastDownloadUtc { get; set; }
}

/// <summary>The callbooks (QRZ.com, HamQTH) and their cache.</summary>
public class LookupSettings
{
    public bool QrzEnabled { get; set; }
    public string QrzUser { get; set; } = "";
    public bool HamQthEnabled { get; set; }
    public string HamQthUser { get; set; } = "";
    public bool HamQthFirst { get; set; }
    /// <summary>Fill empty fields of the QSO form from the callbook.</summary>
    public bool FillForm { get; set; } = true;
    public bool FullName { get; set; }
    public int CacheDays { get; set; } = 30;
}
