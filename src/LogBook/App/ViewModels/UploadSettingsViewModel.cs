/*
 * Backs the upload settings screen for several online logbook services. The constructor copies
 * saved upload settings into observable fields, the screen edits them, and Save writes them back,
 * stores or deletes credentials, then asks the upload controller to reapply settings and refresh
 * counts. Stored credentials are never loaded into the text fields: typed values live only in
 * memory, and the _toClear set records which stored secrets the user asked to erase. Has, Hint, Pw
 * and Save all consult that set, so a clear request shows at once on screen and in tests but
 * reaches the secret store only when Save runs.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.App.Views;
using LogBook.Core.Diagnostics;
using LogBook.Core.Localization;
using LogBook.Online;

namespace LogBook.App.ViewModels;

public sealed partial class UploadSettingsViewModel : ObservableObject
{
    /// <summary>
    /// Looks up a localized string by key through AppServices.Loc.
    /// </summary>
    private static string L(string key) => AppServices.Loc[key];

    [ObservableProperty] private string _qrzKey = "";
    [ObservableProperty] private string _qrzResult = "";

    [ObservableProperty] private bool _resendEdited;
    [ObservableProperty] private bool _qrzOn;
    [ObservableProperty] private bool _qrzAuto;

    /// <summary>
    /// Secret names marked for erasing in this session; entries are only added, never removed, and
    /// a value typed later still wins because Keep checks typed text first.
    /// </summary>
    private readonly HashSet<string> _toClear = [];

    /// <summary>
    /// A secret counts as present only if the store has it and it is not marked for clearing, so a
    /// cleared secret already reads as absent before Save deletes it.
    /// </summary>
    private bool Has(string secret) =>
        !_toClear.Contains(secret) && AppServices.Secrets.Get(secret) is not null;

    /// <summary>
    /// Chooses among three hint keys: kept when a stored secret is still in force, cleared when it
    /// was marked for erasing, otherwise the plain password prompt.
    /// </summary>
    private string Hint(string secret) =>
        L(Has(secret) ? "online.passwordKept"
            : _toClear.Contains(secret) ? "online.passwordCleared" : "online.password");

    [RelayCommand]
    private void ClearSecret(string secret)
    {
        // Marking first means the hint properties raised below already read the new state.
        _toClear.Add(secret);
        // Maps the secret name to the field holding its typed value; an unknown name is still
        // added to the set but empties no field.
        switch (secret)
        {
            case "QRZ.logbook": QrzKey = ""; break;
            case "eQSL": EqslPassword = ""; break;
            case "LoTW": LotwPassword = ""; break;
            case "ClubLog": ClubPassword = ""; break;
            case "ClubLog.api": ClubApiKey = ""; break;
            case "HRDLog": HrdCode = ""; break;
        }
        // All six hints are raised whichever secret changed, since they are computed properties
        // with no generated notifications of their own.
        foreach (string name in (string[])["QrzKeyHint", "EqslPasswordHint", "LotwPasswordHint",
                     "ClubPasswordHint", "ClubApiHint", "HrdCodeHint"])
            OnPropertyChanged(name);
    }

    public UploadSettingsViewModel()
    {
        // Backing fields are assigned directly rather than through the generated properties, so no
        // change notifications fire during construction.
        var s = AppServices.Settings.Upload;
        _qrzOn = s.Qrz.Enabled;
        _qrzAuto = s.Qrz.Auto;
        _eqslOn = s.Eqsl.Enabled;
        _eqslAuto = s.Eqsl.Auto;
        _eqslUser = s.EqslUser;
        _eqslQth = s.EqslQthNickname;
        _lotwOn = s.Lotw.Enabled;
        _lotwAuto = s.Lotw.Auto;
        // An empty saved path falls back to what Lotw.FindTqsl returns, or to empty if that is
        // null.
        _tqslPath = s.TqslPath.Length == 0 ? Lotw.FindTqsl() ?? "" : s.TqslPath;
        _lotwLocation = s.LotwLocation;
        _lotwUser = s.LotwUser;
        _fillFromLotw = s.FillFromLotw;
        _resendEdited = s.ResendEdited;
        _clubOn = s.ClubLog.Enabled;
        _clubAuto = s.ClubLog.Auto;
        _clubEmail = s.ClubLogEmail;
        _clubCall = s.ClubLogCallsign;
        _hrdOn = s.HrdLog.Enabled;
        _hrdAuto = s.HrdLog.Auto;
        _hrdCall = s.HrdLogCallsign;
        _hamOn = s.HamQth.Enabled;
        _hamAuto = s.HamQth.Auto;
        foreach (string loc in Lotw.StationLocations())
            LotwLocations.Add(loc);
        // With no saved location and exactly one available, that one is preselected; with two or
        // more, the user must pick.
        if (_lotwLocation.Length == 0 && LotwLocations.Count == 1)
            _lotwLocation = LotwLocations[0];
    }

    /// <summary>Nominativo in uso.</summary>
    public string OwnCall => StationBarViewModel.Instance.OwnCallsign ?? "";

    /// <summary>
    /// Computed from the collection count and raises no change notification itself.
    /// </summary>
    public bool HasLotwLocations => LotwLocations.Count > 0;

    [RelayCommand]
    private async Task TestQrzAsync()
    {
        // The testing message is set before the await so it shows while the check runs; only
        // OnlineServiceException is caught, so other failures leave the command.
        QrzResult = L("cat.testing");
        try
        {
            // Pw supplies the typed key or else the stored one, so a key can be tested before
            // saving.
            var qrz = new QrzLogbook(UploadController.Http, Pw(QrzKey, "QRZ.logbook"));
            string visible = await qrz.StatusAsync();
            QrzResult = AppServices.Loc.Format("upload.qrzOk", visible);
        }
        catch (OnlineServiceException ex)
        {
            QrzResult = ex.Message;
        }
    }

    [ObservableProperty] private bool _eqslOn;
    [ObservableProperty] private bool _eqslAuto;
    [ObservableProperty] private string _eqslUser;
    [ObservableProperty] private string _eqslPassword = "";
    [ObservableProperty] private string _eqslQth;
    [ObservableProperty] private string _eqslResult = "";

    [RelayCommand]
    private async Task TestEqslAsync()
    {
        EqslResult = L("cat.testing");
        try
        {
            var eqsl = new Eqsl(UploadController.Http, EqslUser, Pw(EqslPassword, "eQSL"), EqslQth);
            await eqsl.TestAsync();
            EqslResult = L("upload.loginOk");
        }
        catch (OnlineServiceException ex)
        {
            EqslResult = ex.Message;
        }
    }

    [ObservableProperty] private bool _lotwOn;
    [ObservableProperty] private bool _lotwAuto;
    [ObservableProperty] private string _tqslPath;
    [ObservableProperty] private string _lotwLocation;
    [ObservableProperty] private string _lotwUser;
    [ObservableProperty] private string _lotwPassword = "";
    [ObservableProperty] private bool _fillFromLotw;
    [ObservableProperty] private string _lotwResult = "";
    public ObservableCollection<string> LotwLocations { get; } = [];

    [RelayCommand]
    private async Task TestLotwAsync()
    {
        // A missing TQSL file stops the test; with the file present but a blank user, only the
        // found message is shown and no network call is made.
        if (!File.Exists(TqslPath))
        {
            LotwResult = L("upload.tqslMissing");
            return;
        }
        if (LotwUser.Trim().Length == 0)
        {
            LotwResult = L("upload.tqslFound");
            return;
        }
        LotwResult = L("cat.testing");
        try
        {
            // Verifica le credenziali leggendo solo gli ultimi confermati.
            var lotw = new Lotw(UploadController.Http, TqslPath, LotwLocation, LotwUser,
                Pw(LotwPassword, "LoTW"));
            await lotw.DownloadAsync(DateTime.UtcNow.AddDays(1));
            // Success combines both messages, separated by a space.
            LotwResult = L("upload.tqslFound") + " " + L("upload.loginOk");
        }
        catch (OnlineServiceException ex)
        {
            LotwResult = ex.Message;
        }
    }

    // La password digitata in memoria basta anche prima del salvataggio.
    private string Pw(string typed, string secret) =>
        typed.Length > 0 ? typed
        : _toClear.Contains(secret) ? ""
        : AppServices.Secrets.Get(secret) ?? "";

    [ObservableProperty] private bool _clubOn;
    [ObservableProperty] private bool _clubAuto;
    [ObservableProperty] private string _clubEmail;
    [ObservableProperty] private string _clubPassword = "";
    [ObservableProperty] private string _clubCall;
    [ObservableProperty] private string _clubApiKey = "";

    [ObservableProperty] private bool _hrdOn;
    [ObservableProperty] private bool _hrdAuto;
    [ObservableProperty] private string _hrdCall;
    [ObservableProperty] private string _hrdCode = "";

    [ObservableProperty] private bool _hamOn;
    [ObservableProperty] private bool _hamAuto;

    /// <summary>
    /// Each hint is recomputed on every read; ClearSecret raises their change notifications.
    /// </summary>
    public string QrzKeyHint => Hint("QRZ.logbook");
    public string EqslPasswordHint => Hint("eQSL");
    public string LotwPasswordHint => Hint("LoTW");
    public string ClubPasswordHint => Hint("ClubLog");
    public string ClubApiHint => Hint("ClubLog.api");
    public string HrdCodeHint => Hint("HRDLog");

    /// <summary>
    /// Settings are written first, then credentials, then ApplySettings runs before
    /// RefreshCountsAsync.
    /// </summary>
    public void Save()
    {
        // I dati di accesso campo per campo: un campo vuoto conserva il dato
        // salvato, se non chiedi di cancellarlo.
        void Keep(string typed, string secret)
        {
            // Trimmed typed text takes precedence over a clear request; a blank field with no
            // clear request leaves the stored secret untouched.
            if (typed.Trim().Length > 0)
                AppServices.Secrets.Set(secret, typed.Trim());
            else if (_toClear.Contains(secret))
            {
                AppServices.Secrets.Delete(secret);
                // The log line records only the secret name, not its value.
                Diag.Info("Invii", $"Dato di accesso cancellato: {secret}");
            }
        }

        var s = AppServices.Settings.Upload;
        s.Qrz.Enabled = QrzOn;
        s.Qrz.Auto = QrzAuto;
        s.Eqsl.Enabled = EqslOn;
        s.Eqsl.Auto = EqslAuto;
        s.EqslUser = EqslUser.Trim();
        s.EqslQthNickname = EqslQth.Trim();
        s.Lotw.Enabled = LotwOn;
        s.Lotw.Auto = LotwAuto;
        s.TqslPath = TqslPath.Trim();
        // Unlike the other strings, LotwLocation is null-checked and saves as empty when null.
        s.LotwLocation = LotwLocation?.Trim() ?? "";
        s.LotwUser = LotwUser.Trim();
        s.FillFromLotw = FillFromLotw;
        s.ResendEdited = ResendEdited;
        s.ClubLog.Enabled = ClubOn;
        s.ClubLog.Auto = ClubAuto;
        s.ClubLogEmail = ClubEmail.Trim();
        // Callsigns are trimmed and upper-cased invariantly, so " ab1cd " is saved as "AB1CD".
        s.ClubLogCallsign = ClubCall.Trim().ToUpperInvariant();
        s.HrdLog.Enabled = HrdOn;
        s.HrdLog.Auto = HrdAuto;
        s.HrdLogCallsign = HrdCall.Trim().ToUpperInvariant();
        s.HamQth.Enabled = HamOn;
        s.HamQth.Auto = HamAuto;
        Keep(QrzKey, "QRZ.logbook");
        Keep(EqslPassword, "eQSL");
        Keep(LotwPassword, "LoTW");
        Keep(ClubPassword, "ClubLog");
        Keep(ClubApiKey, "ClubLog.api");
        Keep(HrdCode, "HRDLog");
        UploadController.Instance.ApplySettings();
        // The returned task is not awaited, so Save returns before the refresh finishes.
        UploadController.Instance.RefreshCountsAsync();
    }
}
