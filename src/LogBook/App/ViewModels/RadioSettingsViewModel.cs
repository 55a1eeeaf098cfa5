/*
 * Backs the radio (CAT) settings form. It loads the stored CatSettings into observable properties,
 * offers the choice lists (backend, baud, Icom model, OmniRig slot, digital mode, serial ports and
 * a filterable Hamlib model list) and writes the form back. Build turns the form into a cloned
 * CatSettings, or sets a failure message and returns null; both TestAsync and Save go through it.
 * TestAsync stops the running radio service, opens a radio from the built settings, reads once and
 * reports the result, while Save stores the settings and then connects or disconnects. Change
 * hooks keep the dependent flags and the CI-V address in step with the chosen backend and model.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Cat;
using LogBook.Cat.Hamlib;
using LogBook.Cat.Icom;
using LogBook.Cat.OmniRig;
using LogBook.Cat.Serial;
using LogBook.Core.Domain;
using LogBook.Core.Settings;

namespace LogBook.App.ViewModels;

public sealed partial class RadioSettingsViewModel : ObservableObject
{
    /// <summary>
    /// Looks up a localized text by key from the shared localizer.
    /// </summary>
    static string L(string key) => AppServices.Loc[key];

    public IReadOnlyList<Choice<CatBackend>> Backends { get; }
    public IReadOnlyList<Choice<int>> Bauds { get; }
    public IReadOnlyList<string> IcomModelNames { get; } =
        IcomModels.All.Select(m => m.Name).ToList();
    public IReadOnlyList<int> OmniRigNumbers { get; } = [1, 2];
    public IReadOnlyList<string> DigitalModes { get; }
    public ObservableCollection<string> Ports { get; } = [];
    public ObservableCollection<HamlibModel> HamlibModels { get; } = [];

    /// <summary>
    /// Full Hamlib model list from LoadHamlib; HamlibModels holds only the subset matching
    /// HamlibFilter.
    /// </summary>
    IReadOnlyList<HamlibModel> _allHamlib = Array.Empty<HamlibModel>();
    [ObservableProperty] string _hamlibFilter = "";

    /// <summary>
    /// Changing Backend raises notifications for the listed flags and the hint; ShowCivAddress is
    /// raised separately in OnBackendChanged.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsIcom), nameof(IsHamlib), nameof(IsOmniRig),
        nameof(NeedsPort), nameof(IsNone), nameof(BackendHint))]
    Choice<CatBackend> _backend;
    [ObservableProperty] string _icomModel;
    [ObservableProperty] string _civAddress;
    [ObservableProperty] string _controllerAddress;
    [ObservableProperty] string _port;
    [ObservableProperty] Choice<int> _baud;
    [ObservableProperty] bool _dtr, _rts;
    [ObservableProperty] int _omniRigNumber;
    [ObservableProperty] decimal _pollMs;
    [ObservableProperty] bool _autoConnect;
    [ObservableProperty] string _digitalMode;
    [ObservableProperty] bool _serverEnabled;
    [ObservableProperty] decimal _serverPort;
    [ObservableProperty] bool _serverAllowNetwork;
    [ObservableProperty] HamlibModel? _hamlibModel;
    [ObservableProperty] bool _testOk;
    /// <summary>
    /// While true, CanTest returns false, so the test command is disabled during a running test.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(TestCommand))]
    bool _testing;
    [ObservableProperty] string _testResult = "";

    public string ServerStatus => RadioController.Instance.ServerStatusText;
    public string ServerHowTo => AppServices.Loc.Format("cat.server.howto",
        ((int)ServerPort).ToString(System.Globalization.CultureInfo.InvariantCulture));

    /// <summary>
    /// Saved Hamlib model id, used by LoadHamlib to restore the selection; it is only updated when
    /// a non-null model is picked, so losing the selection does not erase it.
    /// </summary>
    int _hamlibModelId;

    public RadioSettingsViewModel()
    {
        var c = AppServices.Settings.Cat;
        Backends =
        [
            new(CatBackend.None, L("cat.backend.none")),
            new(CatBackend.Icom, L("cat.backend.icom")),
            new(CatBackend.Hamlib, L("cat.backend.hamlib")),
            new(CatBackend.OmniRig, L("cat.backend.omnirig")),
        ];
        Bauds = new[] { new Choice<int>(0, L("cat.baudAuto")) }
            .Concat(new[] { 4800, 9600, 19200, 38_400, 57_600, 115_200 }
                .Select(b => new Choice<int>(b, b.ToString(
                    System.Globalization.CultureInfo.InvariantCulture)))).ToArray();
        DigitalModes = [.. ModeCatalog.Modes.Select(m => m.Display)
            .Where(RadioModes.IsSoundcardDigital)];

        // The stored backend must match one of the four choices, otherwise First throws.
        _backend = Backends.First(b => b.Value == c.Backend);
        // Falls back to IC-7300 when the stored model is not a known Icom name.
        _icomModel = IcomModels.All.Select(m => m.Name).FirstOrDefault(n => n == c.Model)
                     ?? "IC-7300";
        // Addresses are edited as two-digit uppercase hex, e.g. 148 is shown as "94".
        _civAddress = c.CivAddress.ToString("X2", System.Globalization.CultureInfo.InvariantCulture);
        _controllerAddress = c.ControllerAddress
            .ToString("X2", System.Globalization.CultureInfo.InvariantCulture);
        // An unknown stored baud falls back to the first entry, Auto (value 0).
        _baud = Bauds.FirstOrDefault(b => b.Value == c.Baud) ?? Bauds[0];
        _dtr = c.Dtr; _rts = c.Rts;
        // Any stored value other than 2 maps to rig 1.
        _omniRigNumber = c.OmniRigNumber == 2 ? 2 : 1;
        _pollMs = c.PollMs;
        _autoConnect = c.AutoConnect;
        _digitalMode = DigitalModes.Contains(c.DigitalMode) ? c.DigitalMode : "FT8";
        _hamlibModelId = c.HamlibModel;
        _serverEnabled = c.ServerEnabled;
        // Clamped to 1024–65535, so a stored 80 shows as 1024.
        _serverPort = Math.Clamp(c.ServerPort, 1024, 65535);
        _serverAllowNetwork = c.ServerAllowNetwork;

        // At this point _port is still unset, so RefreshPorts only fills the detected ports and
        // leaves Port alone.
        RefreshPorts();
        // A non-empty saved port is always kept; an empty one falls back to the first detected
        // port, or "" when none is found.
        _port = Ports.Contains(c.Port) || c.Port.Length > 0 ? c.Port : Ports.FirstOrDefault() ?? "";
        if (_port.Length > 0 && !Ports.Contains(_port)) Ports.Insert(0, _port);
        // Runs after the CI-V address is set, because LoadHamlib restores that address after
        // selecting the saved model.
        LoadHamlib();
    }

    // ---- bindable helpers (generated property names are Backend, IcomModel …)
    public bool IsNone => Backend.Value == CatBackend.None;
    public bool IsIcom => Backend.Value == CatBackend.Icom;
    public bool IsHamlib => Backend.Value == CatBackend.Hamlib;
    public bool IsOmniRig => Backend.Value == CatBackend.OmniRig;
    public bool NeedsPort => IsIcom || IsHamlib;
    public bool HamlibAvailable { get; private set; }

    /// <summary>CI-V address only applies to Icom, or Hamlib running an Icom
    /// model.</summary>
    public bool ShowCivAddress => IsIcom ||
        (IsHamlib && RadioService.IsIcomHamlib(HamlibModel?.Id ?? 0));

    /// <summary>
    /// ShowCivAddress also depends on Backend but is not in the notification list above, so it is
    /// raised here.
    /// </summary>
    partial void OnBackendChanged(Choice<CatBackend> value) =>
        OnPropertyChanged(nameof(ShowCivAddress));

    partial void OnIcomModelChanged(string value)
    {
        // Picking a known Icom model fills in its CI-V address; an unknown name leaves the typed
        // address.
        if (IcomModels.AddressOf(value) is { } address)
            CivAddress = address.ToString("X2", System.Globalization.CultureInfo.InvariantCulture);
    }

    partial void OnServerPortChanged(decimal value) =>
        OnPropertyChanged(nameof(ServerHowTo));

    partial void OnHamlibModelChanged(HamlibModel? value)
    {
        if (value is not null) _hamlibModelId = value.Id;
        OnPropertyChanged(nameof(ShowCivAddress));
        // A Hamlib model whose name is a known Icom model also overwrites the CI-V address.
        if (value is not null && IcomModels.AddressOf(value.Name) is { } address)
            CivAddress = address.ToString("X2", System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The Hamlib branch relies on HamlibAvailable set by LoadHamlib, while OmniRig availability is
    /// checked each time the hint is read.
    /// </summary>
    public string BackendHint => Backend.Value switch
    {
        CatBackend.Icom => L("cat.hint.icom"),
        CatBackend.Hamlib => HamlibAvailable ? L("cat.hint.hamlib")
            : L("cat.hint.hamlibMissing"),
        CatBackend.OmniRig => OmniRigRadio.Available() ? L("cat.hint.omnirig")
            : L("cat.hint.omnirigMissing"),
        _ => L("cat.hint.none"),
    };

    [RelayCommand]
    void RefreshPorts()
    {
        // Port is captured before the list is cleared and assigned again afterwards so the
        // selection survives rebuilding the list.
        var keep = Port;
        Ports.Clear();
        foreach (var p in SerialPortLink.PortNames()) Ports.Add(p);
        // Keep a configured port even if the device is unplugged right now.
        if (!string.IsNullOrEmpty(keep) && !Ports.Contains(keep)) Ports.Insert(0, keep);
        if (keep is not null) Port = keep;
    }

    void LoadHamlib()
    {
        try
        {
            _allHamlib = HamlibRadio.Models();
            HamlibAvailable = _allHamlib.Count > 0;
        }
        catch (Exception)
        {
            // Any failure to list Hamlib models is treated as Hamlib being unavailable, with an
            // empty list.
            _allHamlib = Array.Empty<HamlibModel>();
            HamlibAvailable = false;
        }
        FilterHamlib();
        // Selecting the model fires OnHamlibModelChanged, which may replace the CI-V address with
        // the model's default; saving and restoring keeps the stored address.
        var civ = CivAddress;
        HamlibModel = _allHamlib.FirstOrDefault(m => m.Id == _hamlibModelId);
        CivAddress = civ;
    }

    void FilterHamlib()
    {
        var keep = HamlibModel;
        HamlibModels.Clear();
        // Empty filter shows all models; otherwise a case-insensitive substring match on Display.
        var f = HamlibFilter.Trim();
        foreach (var m in _allHamlib.Where(m =>
                     f.Length == 0 || m.Display.Contains(f, StringComparison.OrdinalIgnoreCase)))
            HamlibModels.Add(m);
        // The previous selection is set again only if it is still in the filtered list.
        if (keep is not null && HamlibModels.Contains(keep)) HamlibModel = keep;
    }

    partial void OnHamlibFilterChanged(string value) => FilterHamlib();

    /// <summary>
    /// Accepts forms like "94", "0x94" or "94h" and returns 1–254; e.g. "0x94" gives 148, while
    /// "00", "FF" or non-hex text give null.
    /// </summary>
    static int? Hex(string text) =>
        int.TryParse(text.Trim().TrimEnd('h', 'H').Replace("0x", "",
                StringComparison.OrdinalIgnoreCase),
            System.Globalization.NumberStyles.HexNumber,
            System.Globalization.CultureInfo.InvariantCulture, out var v)
        && v is > 0 and < 0xFF ? v : null;

    CatSettings? Build()
    {
        // Starting from a clone keeps fields the form does not edit; checks fail in order: Hamlib
        // model, port, CI-V address, controller address.
        var s = RadioController.Clone(AppServices.Settings.Cat);
        s.Backend = Backend.Value;
        s.Port = Port?.Trim() ?? "";
        s.Baud = Baud.Value;
        s.Dtr = Dtr;
        s.Rts = Rts;
        s.OmniRigNumber = OmniRigNumber;
        // Out-of-range values are clamped, e.g. 50 ms becomes 100.
        s.PollMs = (int)Math.Clamp(PollMs, 100, 5000);
        s.AutoConnect = AutoConnect;
        s.DigitalMode = DigitalMode;
        s.ServerEnabled = ServerEnabled;
        s.ServerPort = (int)Math.Clamp(ServerPort, 1024, 65535);
        s.ServerAllowNetwork = ServerAllowNetwork;

        // Model is only overwritten for Icom and Hamlib; other backends keep the stored name.
        if (IsIcom) s.Model = IcomModel;
        if (IsHamlib)
        {
            if (HamlibModel is null) { Fail(L("cat.err.model")); return null; }
            s.HamlibModel = HamlibModel.Id;
            s.Model = HamlibModel.Name;
        }
        // OmniRig brings its own COM-port handling — no port on our side.
        if (NeedsPort && s.Port.Length == 0) { Fail(L("cat.err.port")); return null; }
        // For Hamlib this applies only when the selected model is an Icom one.
        if (ShowCivAddress)
        {
            if (Hex(CivAddress) is { } civ) s.CivAddress = civ;
            else { Fail(L("cat.err.civ")); return null; }
        }
        // The controller address is only checked for the Icom backend and reuses the CI-V error
        // text.
        if (IsIcom)
        {
            if (Hex(ControllerAddress) is { } d) s.ControllerAddress = d;
            else { Fail(L("cat.err.civ")); return null; }
        }
        return s;
    }

    /// <summary>
    /// Clears the success flag and shows the given text as the result.
    /// </summary>
    void Fail(string text) { TestOk = false; TestResult = text; }

    bool CanTest() => !Testing;

    /// <summary>Open, read once, close. The running station control is
    /// stopped first, so a bad port can simply be corrected and
    /// retested.</summary>
    [RelayCommand(CanExecute = nameof(CanTest))]
    async Task TestAsync()
    {
        var s = Build();
        if (s is null) return;
        // None passes Build but has nothing to test, so it is rejected here.
        if (s.Backend == CatBackend.None) { Fail(L("cat.hint.none")); return; }

        Testing = true;
        TestOk = false;
        TestResult = L("cat.testing");
        await RadioController.Instance.Service.StopAsync();
        try
        {
            var radio = RadioService.Create(s);
            // The radio is disposed when the try block ends, whether the test succeeds or throws.
            await using var _ = radio;

            // Automatic baud detection gets a longer window.
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(s.Baud == 0 ? 20 : 8));
            await radio.OpenAsync(cts.Token);
            var state = await radio.ReadAsync(cts.Token);
            TestOk = true;
            TestResult = AppServices.Loc.Format("cat.testOk", radio.Description,
                StationBarViewModel.Format(state.VfoAHz), state.ModeText);
        }
        catch (OperationCanceledException) { Fail(L("cat.err.timeout")); }
        catch (RadioException ex) { Fail(ex.Message); }
        catch (Exception ex) { Fail(ex.Message); }
        finally { Testing = false; }
    }

    /// <summary>Persist and reconnect. False when the form is incomplete.</summary>
    public bool Save()
    {
        var s = Build();
        if (s is null) return false;
        // The new settings are stored and written before the controller is told to connect or
        // disconnect.
        AppServices.Settings.Cat = s;
        AppServices.SaveSettings();
        if (s.Backend == CatBackend.None)
            RadioController.Instance.Disconnect();
        else
            RadioController.Instance.Connect();
        RadioController.Instance.ApplyServerAsync();
        return true;
    }
}
