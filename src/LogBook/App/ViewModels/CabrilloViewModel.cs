/*
 * Lets the user export logged contacts as a Cabrillo contest log and preview the result. The
 * constructor seeds a header copy and exchange options from saved settings and sets a default
 * period covering the last two days in UTC. LoadAsync fills the contest choices, fills blank
 * identity fields from the default station profile, then selects a choice. Selecting a choice
 * adjusts the period and starts RefreshAsync, which goes through BuildAsync and RecordsAsync to
 * CabrilloWriter.Write. Remember stores a header copy and the current options back into settings.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Core.Adif;
using LogBook.Core.Cabrillo;
using LogBook.Core.Domain;
using LogBook.Data.Repositories;

namespace LogBook.App.ViewModels;

public sealed partial class CabrilloViewModel : ObservableObject
{
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    /// <summary>
    /// The constructor, OnSelectedChoiceChanged and Period all use this format, so typed dates must
    /// match it exactly, with minutes and no seconds.
    /// </summary>
    private const string DateFormat = "yyyy-MM-dd HH:mm";

    public CabrilloViewModel()
    {
        // The view model edits its own copy, so changes reach the settings object only through
        // Remember.
        Header = Copy(AppServices.Settings.CabrilloHeader);
        var saved = AppServices.Settings.CabrilloOptions;
        _fixedExchange = saved.SentKind == SentExchangeKind.Fixed;
        _sentFixed = saved.SentFixed;
        _noRst = saved.NoRst;
        var nowUtc = DateTime.UtcNow;
        // Assigning backing fields directly sets the initial values without running any generated
        // change handlers.
        _fromText = nowUtc.AddDays(-2).ToString(DateFormat, Inv);
        _toText = nowUtc.ToString(DateFormat, Inv);
    }

    public CabrilloHeader Header { get; private set; }

    /// <summary>If set, preselect this contest choice when the window opens.</summary>
    public string? PreselectContest { get; init; }

    public IReadOnlyList<string> Contests => CabrilloWriter.Contests;
    public IReadOnlyList<string> Operators => CabrilloWriter.Operator;
    public IReadOnlyList<string> AssistedList => CabrilloWriter.Assisted;
    public IReadOnlyList<string> Bands => CabrilloWriter.Band;
    public IReadOnlyList<string> Modes => CabrilloWriter.Mode;
    public IReadOnlyList<string> Powers => CabrilloWriter.Power;
    public IReadOnlyList<string> Stations => CabrilloWriter.Station;
    public IReadOnlyList<string> Transmitters => CabrilloWriter.Transmitter;
    public IReadOnlyList<string> Overlays => CabrilloWriter.Overlay;

    public ObservableCollection<ContestChoice> Choices { get; } = [];

    [ObservableProperty]
    private ContestChoice? _selectedChoice;

    [ObservableProperty]
    private string _fromText;

    [ObservableProperty]
    private string _toText;

    [ObservableProperty]
    private bool _fixedExchange;

    /// <summary>
    /// This is the inverse of FixedExchange and has no storage of its own; OnFixedExchangeChanged
    /// raises its change notification.
    /// </summary>
    public bool SerialExchange
    {
        get => !FixedExchange;
        set => FixedExchange = !value;
    }

    [ObservableProperty]
    private string _sentFixed;

    [ObservableProperty]
    private bool _noRst;

    [ObservableProperty]
    private int _count;

    [ObservableProperty]
    private string _preview = "";

    [ObservableProperty]
    private string _status = "";

    public async Task LoadAsync()
    {
        await using var db = AppServices.OpenDatabase();
        var repo = new QsoRepository(db);
        var loc = AppServices.Loc;

        Choices.Clear();
        // This entry has a null ContestId and no First or Last, so selecting it keeps the typed
        // period and queries contacts from every contest.
        Choices.Add(new ContestChoice(null, loc["cab.allInPeriod"]));
        foreach (var (contestId, first, last, count) in await repo.ContestsAsync())
        {
            Choices.Add(new ContestChoice(
                contestId,
                loc.Format("cab.contestItem", contestId, first.ToString("yyyy-MM-dd", Inv), count),
                first,
                last));
        }

        // Identity from the default station profile if a field is empty.
        if (string.IsNullOrWhiteSpace(Header.Callsign) || string.IsNullOrWhiteSpace(Header.GridLocator))
        {
            var profile = await new StationProfileRepository(db).GetDefaultAsync();
            if (profile is not null)
            {
                if (string.IsNullOrWhiteSpace(Header.Callsign)) Header.Callsign = profile.Callsign;
                if (string.IsNullOrWhiteSpace(Header.GridLocator)) Header.GridLocator = profile.Gridsquare;
                if (string.IsNullOrWhiteSpace(Header.Name)) Header.Name = profile.OperatorName ?? "";
                if (string.IsNullOrWhiteSpace(Header.Email)) Header.Email = profile.Email ?? "";
                ReloadHeader();
            }
        }

        var pre = PreselectContest;
        // A preselected id is matched ignoring case. Without a match, the second entry (the first
        // real contest) is chosen, or the all-in-period entry if no contests exist. The assignment
        // fires OnSelectedChoiceChanged.
        SelectedChoice = !string.IsNullOrEmpty(pre)
            ? Choices.FirstOrDefault(c => string.Equals(c.ContestId, pre, StringComparison.OrdinalIgnoreCase))
              ?? (Choices.Count > 1 ? Choices[1] : Choices[0])
            : (Choices.Count > 1 ? Choices[1] : Choices[0]);
    }

    partial void OnSelectedChoiceChanged(ContestChoice? value)
    {
        // Only a choice with both bounds overwrites the period. The end is moved one minute
        // forward because the format drops seconds, so a last contact at 14:32:45 gives 14:33
        // rather than 14:32.
        if (value?.First is { } first && value.Last is { } last)
        {
            FromText = first.ToString(DateFormat, Inv);
            ToText = last.AddMinutes(1).ToString(DateFormat, Inv);
            if (value.ContestId is { } id)
            {
                Header.Contest = id.ToUpperInvariant();
                ReloadHeader();
            }
        }
        // RefreshAsync is started without being awaited, so this handler returns before the
        // preview updates.
        RefreshAsync();
    }

    partial void OnFixedExchangeChanged(bool value) => OnPropertyChanged(nameof(SerialExchange));

    /// <summary>
    /// Returns null if either field fails the exact parse. Both values are read as UTC.
    /// </summary>
    private (DateTime From, DateTime To)? Period()
    {
        if (!DateTime.TryParseExact(FromText.Trim(), DateFormat, Inv, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var f) ||
            !DateTime.TryParseExact(ToText.Trim(), DateFormat, Inv, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var t))
        {
            return null;
        }
        return (f, t);
    }

    /// <summary>
    /// CreatedBy uses three version components, for example 1.4.2, and is empty after the prefix if
    /// the assembly has no version.
    /// </summary>
    private CabrilloOptions Options() => new()
    {
        SentKind = FixedExchange ? SentExchangeKind.Fixed : SentExchangeKind.Serial,
        SentFixed = SentFixed,
        NoRst = NoRst,
        CreatedBy = "LogStation " + (typeof(CabrilloViewModel).Assembly.GetName().Version?.ToString(3) ?? ""),
    };

    /// <summary>
    /// Reports bad dates through Status and returns null. It opens its own database, and a null
    /// ContestId asks for all contests in the period.
    /// </summary>
    private async Task<List<AdifRecord>?> RecordsAsync()
    {
        var period = Period();
        if (period is null)
        {
            Status = AppServices.Loc["cab.badDates"];
            return null;
        }
        await using var db = AppServices.OpenDatabase();
        var qsos = await new QsoRepository(db).ForCabrilloAsync(
            period.Value.From,
            period.Value.To,
            SelectedChoice?.ContestId);
        return qsos.Select(QsoAdifMapper.ToRecord).ToList();
    }

    public async Task<string?> BuildAsync()
    {
        // Records are fetched before the header checks, so Count reflects the query even when
        // validation fails.
        var records = await RecordsAsync();
        if (records is null) return null;
        Count = records.Count;
        if (string.IsNullOrWhiteSpace(Header.Contest) || string.IsNullOrWhiteSpace(Header.Callsign))
        {
            Status = AppServices.Loc["cab.missingHeader"];
            return null;
        }
        // A fixed exchange needs text to send. In serial mode SentFixed is ignored here.
        if (FixedExchange && string.IsNullOrWhiteSpace(SentFixed))
        {
            Status = AppServices.Loc["cab.missingExchange"];
            return null;
        }
        return CabrilloWriter.Write(Header, records, Options());
    }

    [RelayCommand]
    private async Task RefreshAsync()
    {
        var text = await BuildAsync();
        if (text is null)
        {
            Preview = "";
            return;
        }
        Status = AppServices.Loc.Format("cab.count", Count);
        // Splitting on CRLF assumes the writer's line endings. The preview keeps 60 lines, so 75
        // lines show as 60 plus an ellipsis line.
        var lines = text.Split("\r\n");
        Preview = string.Join("\n", lines.Take(60)) + (lines.Length > 60 ? "\n…" : "");
    }

    public void Remember()
    {
        AppServices.Settings.CabrilloHeader = Copy(Header);
        AppServices.Settings.CabrilloOptions = Options();
        AppServices.SaveSettings();
    }

    /// <summary>
    /// The year comes from the period start, or the current UTC year if the dates do not parse. A
    /// slash in the callsign becomes a dash, so A/B gives "A-B-CONTEST-year.log".
    /// </summary>
    public string SuggestedFileName()
    {
        var period = Period();
        var year = period?.From.Year ?? DateTime.UtcNow.Year;
        var contest = Header.Contest.Trim().ToUpperInvariant();
        var call = Header.Callsign.Trim().ToUpperInvariant().Replace('/', '-');
        return $"{call}-{contest}-{year}.log";
    }

    public void SetHeaderForShots(string contest, string call, string grid)
    {
        Header.Contest = contest;
        Header.Callsign = call;
        Header.GridLocator = grid;
        ReloadHeader();
    }

    /// <summary>
    /// Header has a private setter with no notification. Replacing it with a new instance and
    /// raising PropertyChanged makes bindings re-read fields that were edited in place.
    /// </summary>
    private void ReloadHeader()
    {
        Header = Copy(Header);
        OnPropertyChanged(nameof(Header));
    }

    /// <summary>
    /// Field-by-field copy. Any header property not listed here is lost on reload and when settings
    /// are saved.
    /// </summary>
    private static CabrilloHeader Copy(CabrilloHeader h) => new()
    {
        Contest = h.Contest,
        Callsign = h.Callsign,
        Location = h.Location,
        CategoryOperator = h.CategoryOperator,
        CategoryAssisted = h.CategoryAssisted,
        CategoryBand = h.CategoryBand,
        CategoryMode = h.CategoryMode,
        CategoryPower = h.CategoryPower,
        CategoryStation = h.CategoryStation,
        CategoryTransmitter = h.CategoryTransmitter,
        CategoryOverlay = h.CategoryOverlay,
        GridLocator = h.GridLocator,
        ClaimedScore = h.ClaimedScore,
        Club = h.Club,
        Name = h.Name,
        Address = h.Address,
        AddressCity = h.AddressCity,
        AddressPostalCode = h.AddressPostalCode,
        AddressCountry = h.AddressCountry,
        Email = h.Email,
        Operators = h.Operators,
        Soapbox = h.Soapbox,
    };
}
