using Avalonia.Media.Imaging;
using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.Core.Domain;
using LogBook.Core.Stats;
using System.Collections.ObjectModel;
using System.Linq;

namespace LogBook.App.Services;

/// <summary>Stav aktuálně zadávané značky — kdo to je, kde, jak daleko. Singleton vedle AppServices.</summary>
public sealed partial class ContactContext : ObservableObject
{
    /// <summary>
    /// There is one shared instance for the whole app, so every panel binds to the same state.
    /// </summary>
    public static ContactContext Current { get; } = new();

    [ObservableProperty] private string _callsign = "";
    [ObservableProperty] private string _country = "";
    [ObservableProperty] private string _zones = "";
    [ObservableProperty] private string _distance = "";
    [ObservableProperty] private string _bearing = "";
    [ObservableProperty] private string _status = "";

    [ObservableProperty] private bool _isDuplicate;
    [ObservableProperty] private bool _hasCallsign;

    public ObservableCollection<HistoryRow> History { get; } = new();

    // Rychlá anténa (rotor má smysl jen na směrovce).
    [ObservableProperty, NotifyPropertyChangedFor(nameof(CanTurnAntenna), nameof(ShortPathText), nameof(LongPathText))]
    private double? _azimuthDeg;

    public bool CanTurnAntenna => AzimuthDeg is not null && RotatorController.IsInstalled;
    public string ShortPathText => AzimuthDeg is { } a ? AppServices.Loc.Format("rotor.sp", Math.Round(a)) : "";
    /// <summary>
    /// The long path is the opposite bearing, kept within 0–360. For example, 270 gives 90 and 90
    /// gives 270.
    /// </summary>
    public string LongPathText => AzimuthDeg is { } a ? AppServices.Loc.Format("rotor.lp", Math.Round((a + 180) % 360)) : "";

    [ObservableProperty] private string _lotwText = "";
    [ObservableProperty] private bool _lotwRecent;
    [ObservableProperty] private string _dxccWarning = "";
    public ObservableCollection<string> Memberships { get; } = new();

    /// <summary>Co o značce víme: poslední aktivita v LoTW, členství v klubech a varování k DXCC.</summary>
    public void ShowResources(string call, DateTime? lotwLast, IEnumerable<string> clubs, bool invalidOperation)
    {
        var L = AppServices.Loc;
        if (lotwLast is { } last && AppServices.Settings.Resources.ShowLotw)
        {
            // A last upload later than now is clamped to 0 days and shown as today. Part days are
            // cut off, so 1.9 days counts as 1.
            int days = (int)Math.Max(0, (DateTime.UtcNow - last).TotalDays);
            // The date uses the invariant culture, so its format does not depend on the UI
            // language.
            LotwText = L.Format("res.lotwLast", last.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
                days == 0 ? L["res.today"] : L.Format("res.daysAgo", days));
            // The limit includes day 90.
            LotwRecent = days <= 90;
        }
        else { LotwText = ""; LotwRecent = false; }
        // The list is cleared first so a new call never keeps the clubs of the previous one.
        Memberships.Clear();
        foreach (var c in clubs) Memberships.Add(c);
        DxccWarning = invalidOperation ? L["res.invalidOperation"] : "";
    }

    [ObservableProperty] private string _bandHeader = "";
    [ObservableProperty] private string _modeHeader = "";
    /// <summary>Jen popisky pásem pro mřížku.</summary>
    public IReadOnlyList<string> GridBandLabels { get; } = WorkedStats.GridBands.Select(b => b.EndsWith("cm", StringComparison.Ordinal)
        ? b[..^2] : b.TrimEnd('m')).ToList();
    [ObservableProperty] private bool _hasStats;
    public ObservableCollection<BandRow> BandGrid { get; } = new();

    // Rychlá zpětná vazba z callbooku: zdroj hlavičky a co o značce vyčetli.
    [ObservableProperty] private string _callbookMessage = "";
    [ObservableProperty] private string _cbSource = "";     // např. "HamQTH"
    [ObservableProperty] private string _cbName = "";
    [ObservableProperty] private string _cbAddress = "";
    [ObservableProperty] private string _cbPlace = "";      // kraj + stát
    [ObservableProperty] private string _cbPosition = "";
    [ObservableProperty] private string _cbQslVia = "";
    [ObservableProperty] private string _cbEmail = "";
    [ObservableProperty] private string _cbWeb = "";
    [ObservableProperty] private string _cbPersonal = "";
    [ObservableProperty] private string _cbLocalTime = "";  // právě teď v RK + odstup
    public ObservableCollection<StatFlag> CbQsl { get; } = new();
    [ObservableProperty] private string _cbNotice = "";     // poznámka v kartě, když není účet nebo danou značku nevedou
    [ObservableProperty] private string _cbPageUrl = "";    // odkaz na kartu u zdroje

    // Odstup protistanice od UTC v hodinách, jak ho uvedl zdroj.
    private double? _utcOffset;

    /// <summary>Ukazuje čas v RK právě teď a odstup od UTC včetně desetin hodiny.</summary>
    public void UpdateLocalTime()
    {
        // The time stays blank until the source has given an offset and a lookup is done or still
        // running.
        if (_utcOffset is not { } off || !HasCallbookOrPending)
            { CbLocalTime = ""; return; }
        var t = DateTime.UtcNow.AddHours(off);
        // HamQTH gives the offset with the opposite sign, so for that source it is subtracted. For
        // example, an offset of 2 shows UTC minus two hours and "−2".
        if (CbSource == "HamQTH")
            t = DateTime.UtcNow.AddHours(-off);             // tam ho uvádějí s opačným znaménkem
        // The shown offset follows the same sign rule as the clock, so the time and the "+/−"
        // value always agree.
        var shownOffset = CbSource == "HamQTH" ? -off : off;
        CbLocalTime = AppServices.Loc.Format("cb.localTime", t.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture),
            (shownOffset >= 0 ? "+" : "−") + Math.Abs(shownOffset).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>Značka, o které už se ptáme (i bez výsledku): pozdní odpověď ale nezahodíme.</summary>
    public bool HasCallbookOrPending => HasCallbook || CallbookBusy;
    [ObservableProperty] private bool _hasCallbook;
    [ObservableProperty] private bool _callbookBusy;
    [ObservableProperty] private Bitmap? _cbPhoto;           // poslední dotažená fotka použitá v hlavičce

    public ObservableCollection<StatFlag> Flags { get; } = new();
    public ObservableCollection<ServiceRow> Services { get; } = new();     // řádky karet u hlavičky stanice

    /// <summary>Žádost o úpravu QSO podle jeho id.</summary>
    public event System.EventHandler<System.Guid>? EditRequested;
    public void RequestEdit(System.Guid id) => EditRequested?.Invoke(this, id);
    public void Clear()
    {
        Callsign = Country = Zones = Distance = Bearing = Status = "";
        AzimuthDeg = null;
        IsDuplicate = false;
        HasCallsign = false;
        History.Clear();
        DxccWarning = LotwText = "";
        LotwRecent = false;
        Memberships.Clear();
        Flags.Clear(); Services.Clear(); BandGrid.Clear(); HasStats = false;
        // This comes last so the callbook photo is also released when the whole context is reset.
        ClearCallbook();
    }

    /// <summary>Smaže vše dotažené z callbooku a uvolní fotku.</summary>
    public void ClearCallbook()
    {
        // Clearing the busy flag too means a late reply no longer counts as pending.
        HasCallbook = CallbookBusy = false;
        CallbookMessage = CbSource = CbName = CbAddress = CbPlace = CbPosition = CbQslVia = CbEmail = CbWeb = CbPersonal = CbLocalTime = CbNotice = CbPageUrl = "";
        CbQsl.Clear(); _utcOffset = null;
        // The photo is taken off the property before it is disposed, so no binding still points at
        // a disposed bitmap.
        var old = CbPhoto; CbPhoto = null; old?.Dispose();
    }

    /// <summary>Vyplní kartu odpovědí callbooku — zrcadlo <see cref="ClearCallbook"/>.</summary>
    public void ShowCallbook(LogBook.Lookup.CallsignInfo i)
    {
        static string Join(string sep, params object?[] parts) => string.Join(sep, parts.Select(p => p?.ToString()).Where(p => !string.IsNullOrWhiteSpace(p)));
        CbSource = i.Source;
        CbName = i.FullName ?? i.Nickname ?? "";
        CbAddress = i.PostalAddress ?? "";
        CbPlace = Join(", ", i.County, i.State, i.Country);
        CbPosition = Join(" · ", i.Grid, i.Latitude is { } lat && i.Longitude is { } lon
            ? string.Create(System.Globalization.CultureInfo.InvariantCulture, $"{lat:0.00}, {lon:0.00}") : null);
        CbQslVia = i.QslVia ?? "";
        CbEmail = i.Email ?? "";
        CbWeb = i.Web ?? "";
        CbPersonal = Join(" · ", i.LicenseClass, i.BornYear, i.LicensedYear);
        CbQsl.Clear();
        foreach (var (label, has) in new[] { ("LoTW", i.Lotw), ("eQSL", i.Eqsl), (AppServices.Loc["cb.paper"], i.PaperQsl), ("Direct", i.DirectQsl) })
            CbQsl.Add(new StatFlag(label, has == true, has is not null));
        CbNotice = i.Notice ?? "";
        // Karta u zdroje, odkud údaje pocházejí.
        CbPageUrl = i.Source == "HamQTH" ? "https://www.hamqth.com/" + i.Callsign : "https://www.qrz.com/db/" + i.Callsign;
        _utcOffset = i.UtcOffset;
        HasCallbook = true;
        UpdateLocalTime();
    }

    // --- Pomocné převody pro mřížky v panelech ---
    private static StatCell Cell(WorkedState s) => new(s switch
    {
        WorkedState.Worked => "•",
        WorkedState.Confirmed => "✓",
        _ => ""
    }, s, false);

    /// <summary>
    /// Any service not listed here falls back to "HamQTH".
    /// </summary>
    private static string ServiceName(ConfirmationService s) => s switch
    {
        ConfirmationService.Paper => "QSL",
        ConfirmationService.Eqsl => "eQSL",
        ConfirmationService.Lotw => "LoTW",
        ConfirmationService.Qrz => "QRZ",
        ConfirmationService.ClubLog => "Club Log",
        ConfirmationService.HrdLog => "HRDLog",
        _ => "HamQTH"
    };

    /// <summary>Statistiky entity: řádky služeb, mřížka pásem × druhů provozu a značky ze stejného čtverce.</summary>
    public void ShowStats(WorkedSummary stats, string? band, string? modeClass)
    {
        BandHeader = string.IsNullOrEmpty(band) ? "—" : band;
        ModeHeader = modeClass ?? "—";
        Services.Clear();
        foreach (var (service, entity, onBand, inMode) in stats.Services)
            Services.Add(new ServiceRow(ServiceName(service), Cell(entity), Cell(onBand), Cell(inMode)));
        BandGrid.Clear();
        foreach (var (mode, cells) in stats.Grid)
            BandGrid.Add(new BandRow(mode, cells.Select(c => Cell(c.State) with { ThisCallsign = c.ThisCall }).ToList()));
        Flags.Clear();
        foreach (var call in stats.SquareCalls)
            Flags.Add(new StatFlag(call, string.Equals(call, Callsign, StringComparison.OrdinalIgnoreCase), true));
        HasStats = true;
    }

    /// <summary>Řádek historie ze záznamu QSO.</summary>
    public static HistoryRow ToRow(Qso q) => new(q.QsoStartUtc.ToString("yyyy-MM-dd HH:mm"),
        q.Band, ModeCatalog.DisplayName(q.Mode, q.Submode), $"{q.RstSent}/{q.RstRcvd}", q.Callsign);

    /// <summary>Deník se změnil.</summary>
    public event EventHandler? LogChanged;
    public void NotifyLogChanged() => LogChanged?.Invoke(this, EventArgs.Empty);
}
