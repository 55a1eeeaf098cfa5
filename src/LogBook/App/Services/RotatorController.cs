using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;
using LogBook.Core.Geo;
using LogBook.Rotator;

namespace LogBook.App.Services;

/// <summary>
/// Il rotore tramite RotoStation: ne legge l'azimut, gli manda i comandi e lo avvia se serve.
/// </summary>
public sealed partial class RotatorController : ObservableObject
{
    public static RotatorController Instance { get; } = new();

    /// <summary>Vero se RotoStation è stato trovato.</summary>
    public static bool IsInstalled { get; set; } = ExePath is not null;

    /// <summary>
    /// The first existing executable wins. The order is registry (current user before machine,
    /// 64-bit view), the usual install folders, then the folders around this program.
    /// </summary>
    private static string? FindRotoStation()
    {
        var exe = OperatingSystem.IsWindows() ? "RotoStation.exe" : "RotoStation";
        var candidates = new List<string?>();
        if (OperatingSystem.IsWindows())
        {
            // La cartella d'installazione scritta nel registro.
            foreach (var hive in new[] { Microsoft.Win32.RegistryHive.CurrentUser,
                                         Microsoft.Win32.RegistryHive.LocalMachine })
            {
                try
                {
                    using var root = Microsoft.Win32.RegistryKey.OpenBaseKey(hive,
                        Microsoft.Win32.RegistryView.Registry64);
                    using var key = root.OpenSubKey(@"Software\BRALAZO\RotoStation");
                    candidates.Add(key?.GetValue("InstallPath") as string);
                }
                catch (Exception) { /* la chiave non c'è o non si legge */ }
            }
            // Le cartelle d'installazione abituali.
            candidates.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                "RotoStation"));
            candidates.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Programs", "RotoStation"));
        }
        // Accanto a questo programma o nelle cartelle vicine.
        candidates.Add(AppContext.BaseDirectory);
        candidates.Add(Path.Combine(AppContext.BaseDirectory, "..", "..", "RotoStation", "programma"));
        candidates.Add(Path.Combine(AppContext.BaseDirectory, "..", "programma-rotostation"));
        foreach (var d in candidates)
        {
            if (string.IsNullOrWhiteSpace(d)) continue;
            try
            {
                // GetFullPath resolves the ".." segments. A path that can't be formed throws and
                // that candidate is skipped.
                var p = Path.GetFullPath(Path.Combine(d, exe));
                if (File.Exists(p)) return p;
            }
            catch (Exception) { /* una strada fuori dal computer non serve cercarla */ }
        }
        return null;
    }

    public static string? ExePath => FindRotoStation();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HeadingText))]
    private double? _heading;

    /// <summary>
    /// The reading is rounded to three digits, so 7.6 shows "008°" and 359.6 shows "360°".
    /// </summary>
    public string HeadingText => Heading is double h ? $"{Math.Round(h):000}°" : "---°";

    [ObservableProperty]
    private bool _online;
    [ObservableProperty]
    private string _statusText = "";

    private PstClient? _client;
    private DispatcherTimer? _timer;
    private double? _pending, _sent;
    private string? _pendingWhat;
    private DateTime _headingAt;

    private RotatorController()
    {
        // The instance is a single static one, so this handler stays subscribed for the life of
        // the program.
        RadioController.Instance.PropertyChanged += (_, e) =>
        {
            // Smette di trasmettere: va l'ultima richiesta che era in attesa.
            if (e.PropertyName == nameof(RadioController.State) && _pending is { } p && !Transmitting)
            {
                // The request is cleared before sending, so a further state change doesn't send it
                // again. Only the latest held request is kept.
                var what = _pendingWhat;
                _pending = null;
                _ = SendAsync(p, what);
            }
        };
    }

    /// <summary>Spunta "Turn on spot click": gira l'antenna quando si clicca uno spot del cluster.</summary>
    public bool TurnOnSpotClick
    {
        get => ClusterController.Instance.TurnAntenna;
        set { ClusterController.Instance.TurnAntenna = value; OnPropertyChanged(); }
    }

    /// <summary>Non gira l'antenna in automatico mentre si trasmette.</summary>
    public bool HoldWhileTransmitting
    {
        get => AppServices.Settings.Rotator.HoldWhileTransmitting;
        set
        {
            AppServices.Settings.Rotator.HoldWhileTransmitting = value;
            AppServices.SaveSettings();
            OnPropertyChanged();
        }
    }

    /// <summary>Registra l'azimut dell'antenna in ogni QSO.</summary>
    public bool SaveAntennaAzimuth
    {
        get => AppServices.Settings.Rotator.SaveAntennaAzimuth;
        set
        {
            AppServices.Settings.Rotator.SaveAntennaAzimuth = value;
            AppServices.SaveSettings();
            OnPropertyChanged();
        }
    }

    private static bool Transmitting => RadioController.Instance.State?.Transmitting == true;

    /// <summary>Apre il canale di controllo e avvia l'interrogazione periodica; le chiamate successive non fanno nulla.</summary>
    public void Start()
    {
        // Calling again does nothing, and nothing starts when the helper program wasn't found.
        if (!IsInstalled || _timer is not null) return;
        _client = new PstClient(AppServices.Settings.Rotator.UdpPort);
        _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
        // The timer ticks every 2 s and each query waits up to 700 ms.
        _timer.Tick += async (_, _) => await PollAsync();
        _timer.Start();
        _ = PollAsync();
    }

    private bool _polling;

    private async Task PollAsync()
    {
        // This keeps polls from overlapping when the timer tick and the first direct call
        // coincide.
        if (_client is null || _polling) return;
        _polling = true;
        try
        {
            var now = await _client.QueryAsync(TimeSpan.FromMilliseconds(700));
            Online = now is not null;
            if (now is { } h) { Heading = h; _headingAt = DateTime.UtcNow; }
            else Heading = null;            // Se non risponde, l'azimut non si conosce.
            // The difference is folded into one turn, so 359° sent and 1° read count as 2° apart.
            // Within 2° the command counts as done.
            if (_sent is { } sent && now is { } live && Math.Abs(RotorMath.Normalize(live - sent + 180) - 180) <= 2)
                _sent = null;               // È arrivato dove aveva detto: non è più un suo comando.
            // While a request is held, the waiting message stays in place.
            StatusText = _pending is not null ? StatusText
                : now is { } n && _sent is { } s ? AppServices.Loc.Format("rotor.pointingTurning", Math.Round(n), Math.Round(s))
                : now is { } m ? AppServices.Loc.Format("rotor.pointing", Math.Round(m))
                : AppServices.Loc["rotor.offline"];
        }
        finally { _polling = false; }
    }

    /// <summary>Gira a un azimut. Se automatico e l'attesa è attiva, durante una trasmissione aspetta che finisca.</summary>
    public async Task TurnAsync(double bearing, bool automatic, string? what = null)
    {
        if (!IsInstalled) return;
        Start();
        bearing = RotorMath.Normalize(bearing);
        Diag.Info("Rotore", $"Antenna a {bearing:0}°" + (what is null ? "" : $" verso {what}") +
            (automatic ? " (automatico)" : ""));
        // Only automatic turns are held. Manual turns go out at once, even while transmitting.
        if (automatic && AppServices.Settings.Rotator.HoldWhileTransmitting && Transmitting)
        {
            _pending = bearing;
            _pendingWhat = what;
            StatusText = AppServices.Loc.Format("rotor.waitTx", Math.Round(bearing));
            return;
        }
        // A direct turn discards any held one, so the old bearing won't fire when transmission
        // ends.
        _pending = null;
        await SendAsync(bearing, what);
    }

    private async Task SendAsync(double bearing, string? what)
    {
        if (_client is null) return;
        // When offline, the helper is started first. If it never answers, no command is sent.
        if (!Online && !await EnsureRunningAsync()) { StatusText = AppServices.Loc["rotor.cannotStart"]; return; }
        await _client.TurnAsync(bearing);
        _sent = bearing;
        StatusText = what is { Length: > 0 } ? AppServices.Loc.Format("rotor.turningTo", Math.Round(bearing), what)
            : AppServices.Loc.Format("rotor.turning", Math.Round(bearing));
    }

    public async Task StopAsync()
    {
        _pending = null;
        _sent = null;
        if (_client is null) return;
        await _client.StopAsync();
        StatusText = AppServices.Loc["rotor.stopped"];
    }

    /// <summary>Avvia RotoStation se non è in funzione e aspetta che risponda.</summary>
    private async Task<bool> EnsureRunningAsync()
    {
        var exe = ExePath;
        if (exe is null || _client is null) return false;
        try
        {
            // The helper is started only when no process with its name is running.
            if (System.Diagnostics.Process.GetProcessesByName("RotoStation").Length == 0)
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(exe)
                {
                    UseShellExecute = true,
                    WorkingDirectory = Path.GetDirectoryName(exe) ?? ""
                });
        }
        catch (Exception ex)
        {
            Diag.Error("Rotore", "RotoStation non si avvia", ex);
            return false;
        }
        StatusText = AppServices.Loc["rotor.starting"];
        // There are up to 12 queries of at most 700 ms each, plus 300 ms pauses, so about 12 s
        // before giving up.
        for (var i = 0; i < 12; i++)
        {
            if (await _client.QueryAsync(TimeSpan.FromMilliseconds(700)) is { } h) { Online = true; Heading = h; _headingAt = DateTime.UtcNow; return true; }
            await Task.Delay(300);
        }
        return false;
    }

    /// <summary>L'azimut dell'antenna adesso, da registrare nel QSO – oppure <c>null</c>.</summary>
    public int? AzimuthForQso()
    {
        // A reading older than 15 s, for example when the helper stopped answering, is not
        // recorded.
        if (!IsInstalled || !AppServices.Settings.Rotator.SaveAntennaAzimuth
            || Heading is not { } h || (DateTime.UtcNow - _headingAt).TotalSeconds > 15) return null;
        // Rounding comes before the modulo, so 359.7 gives 0, not 360.
        return (int)Math.Round(h) % 360;
    }

    /// <summary>
    /// Registra l'azimut dell'antenna nell'ADIF (ANT_AZ) quando si salva un QSO. Niente, se RotoStation
    /// non risponde, il rilevamento è invecchiato o il campo c'è già.
    /// </summary>
    public static void AddAntennaAzimuth(Qso q)
    {
        if (Instance.AzimuthForQso() is not { } az) return;
        // Empty JSON, or JSON that deserializes to null, gives a fresh dictionary.
        var extra = string.IsNullOrEmpty(q.ExtraFieldsJson)
            ? new Dictionary<string, string>()
            : System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(q.ExtraFieldsJson)
              ?? new Dictionary<string, string>();
        // An existing ANT_AZ is never overwritten, and the JSON is rewritten only when the field
        // was added.
        if (!extra.TryAdd("ANT_AZ", az.ToString(System.Globalization.CultureInfo.InvariantCulture))) return;
        q.ExtraFieldsJson = System.Text.Json.JsonSerializer.Serialize(extra);
    }

    /// <summary>Quanto ruotare: l'azimut dalla stazione al nominativo, con le stesse posizioni delle mappe.</summary>
    public static double? BearingTo(string callsign, string? locator = null)
    {
        var home = MapContext.HomeFor(null);
        var target = MapContext.TargetFor(callsign, locator);
        return home is null || target is null ? null
            : GreatCircle.BearingDeg(home.Lat, home.Lon, target.Lat, target.Lon);
    }
}
