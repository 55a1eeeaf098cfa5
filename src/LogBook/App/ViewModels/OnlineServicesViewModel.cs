/*
 * Edits the settings for the QRZ.com and HamQTH lookup providers and the lookup cache. The
 * constructor copies values from AppServices.Settings.Lookup and checks only whether a password is
 * stored, without loading it. The test commands log in with the typed password, or the stored one
 * if none was typed, and write the outcome into result strings. Save writes the values back,
 * stores only passwords that were typed, saves upload settings, persists the settings and then
 * resets the callbook controller.
 */
namespace LogBook.App.ViewModels;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Core.Settings;
using LogBook.Lookup;

/// <summary>Online services: lookup providers, uploads, and the lookup cache.</summary>
public sealed partial class OnlineServicesViewModel : ObservableObject
{
    public UploadSettingsViewModel Uploads { get; } = new();

    [ObservableProperty]
    private int _selectedTab;

    [ObservableProperty]
    private bool _qrzEnabled;

    [ObservableProperty]
    private string _qrzUser;

    // empty = keep the stored password
    [ObservableProperty]
    private string _qrzPassword = "";

    [ObservableProperty]
    private string _qrzResult = "";

    [ObservableProperty]
    private bool _hamEnabled;

    [ObservableProperty]
    private string _hamUser;

    [ObservableProperty]
    private string _hamPassword = "";

    [ObservableProperty]
    private string _hamResult = "";

    [ObservableProperty]
    private bool _hamFirst;

    [ObservableProperty]
    private bool _fillForm;

    [ObservableProperty]
    private bool _fullName;

    [ObservableProperty]
    private decimal _cacheDays;

    [ObservableProperty]
    private string _cacheResult = "";

    /// <summary>Passwords are write-only – the stored one can't be shown, only replaced.</summary>
    public bool QrzHasPassword { get; }
    public bool HamHasPassword { get; }
    public string QrzPasswordHint => L(QrzHasPassword ? "online.passwordKept" : "online.password");
    public string HamPasswordHint => L(HamHasPassword ? "online.passwordKept" : "online.password");

    private static string L(string key) => AppServices.Loc[key];

    public OnlineServicesViewModel()
    {
        var l = AppServices.Settings.Lookup;
        _qrzEnabled = l.QrzEnabled;
        _qrzUser = l.QrzUser;
        _hamEnabled = l.HamQthEnabled;
        _hamUser = l.HamQthUser;
        _hamFirst = l.HamQthFirst;
        _fillForm = l.FillForm;
        _fullName = l.FullName;
        _cacheDays = l.CacheDays;
        // This only checks whether a secret exists, so the password boxes start empty and an empty
        // box later means "keep the stored one".
        QrzHasPassword = AppServices.Secrets.Get("QRZ.com") is not null;
        HamHasPassword = AppServices.Secrets.Get("HamQTH") is not null;
    }

    /// <summary>The typed password, or the stored one if none was typed.</summary>
    private string Pw(string typed, string secret)
        => typed.Length > 0 ? typed : AppServices.Secrets.Get(secret) ?? "";

    [RelayCommand]
    private async Task TestQrzAsync()
    {
        // A testing message is shown first, so something is displayed while the awaited login
        // runs.
        QrzResult = L("cat.testing");
        try
        {
            // The user name is trimmed and Pw falls back to the stored secret, so a test works
            // with an empty box when a password is stored. Only CallbookException is caught here,
            // and any other exception leaves the command.
            var client = new QrzClient(CallbookController.Http, QrzUser.Trim(), Pw(QrzPassword, "QRZ.com"), CallbookController.Agent);
            await client.LoginAsync(default);
            var sub = client.Subscription;
            // A null subscription, or one containing "non" in any letter case, counts as no
            // subscription. For example, "non-subscriber" gives the no-subscription message, and
            // any other value is formatted into the success message.
            QrzResult = sub is null || sub.Contains("non", StringComparison.OrdinalIgnoreCase) ? L("online.qrzNoSub") : AppServices.Loc.Format("online.qrzOk", sub);
        }
        catch (CallbookException ex)
        {
            QrzResult = ex.Message;
        }
    }

    [RelayCommand]
    private async Task TestHamAsync()
    {
        HamResult = L("cat.testing");
        try
        {
            var client = new HamQthClient(CallbookController.Http, HamUser.Trim(), Pw(HamPassword, "HamQTH"), CallbookController.Agent);
            await client.LoginAsync(default);
            // Reaching this line means LoginAsync returned without throwing.
            HamResult = L("online.hamOk");
        }
        catch (CallbookException ex)
        {
            HamResult = ex.Message;
        }
    }

    [RelayCommand]
    private void ClearCache()
    {
        // The cache is cleared in the store's callbook folder before the confirmation text is set.
        CallbookService.ClearCache(AppServices.Store.CallbookFolder);
        CacheResult = L("online.cacheCleared");
    }

    public void Save()
    {
        var l = AppServices.Settings.Lookup;
        l.QrzEnabled = QrzEnabled;
        l.QrzUser = QrzUser.Trim();
        l.HamQthEnabled = HamEnabled;
        l.HamQthUser = HamUser.Trim();
        l.HamQthFirst = HamFirst;
        l.FillForm = FillForm;
        l.FullName = FullName;
        // The decimal from the numeric box is clamped to 1–365 and then truncated by the cast. For
        // example, 0 becomes 1, 500 becomes 365, and 30.7 becomes 30.
        l.CacheDays = (int)Math.Clamp(CacheDays, 1, 365);

        // an empty box keeps the stored password – it is write-only
        if (QrzPassword.Length > 0)
        {
            AppServices.Secrets.Set("QRZ.com", QrzPassword);
        }

        if (HamPassword.Length > 0)
        {
            AppServices.Secrets.Set("HamQTH", HamPassword);
        }

        // Upload settings are saved before AppServices.SaveSettings runs.
        Uploads.Save();
        AppServices.SaveSettings();
        // The reset runs last, after the new settings and secrets are in place.
        CallbookController.Reset();
    }
}
