using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.App.Services;
using LogBook.Core.Contest;
using LogBook.Core.Cabrillo;
using LogBook.Core.Domain;
using LogBook.Core.Dxcc;
using LogBook.Core.Localization;
using LogBook.Core.Stats;
using LogBook.Core.Validation;
using LogBook.Data.Repositories;
using Microsoft.EntityFrameworkCore;

namespace LogBook.App.ViewModels;

/// <summary>A row in the Contest recent-QSOs grid (pre-formatted).</summary>
public sealed record ContestLine(
    string Utc, string Band, string Mode, string Callsign,
    string Sent, string Received, bool Dupe);

/// <summary>
/// The Contest logging screen. It reuses the main QSO form's band, mode and frequency, so a
/// contest QSO is saved like any other contact. What it adds is the contest discipline: one
/// "sent" exchange, a received field whose letters are uppercased as they are typed, dupe and
/// multiplier checks, a serial counter and rate statistics.
/// </summary>
public sealed partial class ContestViewModel : ObservableObject
{
    private bool _dupeWarned;
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    private static Core.Contest.ContestSettings S => AppServices.Settings.Contest;
    private static QsoEntryFormViewModel Form => QsoEntryFormViewModel.Instance;
    private readonly ContestSession _session = new(S);

    public ObservableCollection<ContestLine> Recent { get; } = new();

    [ObservableProperty] private string _callsign = "";
    [ObservableProperty] private string _rstSent = "59";
    [ObservableProperty] private string _rstRcvd = "59";
    [ObservableProperty] private string _received = "";
    [ObservableProperty] private string _checkText = "";
    [ObservableProperty] private string _status = "";
    [ObservableProperty] private string _perBand = "";

    [ObservableProperty] private string _contest;
    [ObservableProperty] private bool _fixedExchange;
    [ObservableProperty] private string _sentFixed;
    [ObservableProperty] private string _receivedLabel;
    [ObservableProperty] private int _nextSerial;
    [ObservableProperty] private int _dupeIndex;
    [ObservableProperty] private int _multIndex;
    [ObservableProperty] private bool _multPerBand;

    [ObservableProperty] private bool _isDupe;
    [ObservableProperty] private bool _isNewMult;
    [ObservableProperty] private int _qsoCount;
    [ObservableProperty] private int _multipliers;
    [ObservableProperty] private int _rate10;
    [ObservableProperty] private int _rate60;

    public ContestViewModel()
    {
        _contest = S.Contest;
        _fixedExchange = S.FixedExchange;
        _sentFixed = S.SentFixed;
        _receivedLabel = S.ReceivedLabel;
        _nextSerial = Math.Max(1, S.NextSerial);
        _dupeIndex = (int)S.Dupes;
        _multIndex = (int)S.Multiplier;
        _multPerBand = S.MultiplierPerBand;

        // The shared QSO form owns band, mode and frequency; the contest screen simply reacts.
        Form.PropertyChanged += OnFormChanged;
        ResetRst();
    }

    private void OnFormChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(QsoEntryFormViewModel.Band)
            or nameof(QsoEntryFormViewModel.Mode)
            or nameof(QsoEntryFormViewModel.FrequencyText))
        {
            OnPropertyChanged(nameof(RadioText));
            // A frequency change alone leaves the RST fields alone. Only band or mode changes
            // reset them to the mode's default.
            if (e.PropertyName != nameof(QsoEntryFormViewModel.FrequencyText))
                ResetRst();
            Check();
        }
    }

    /// <summary>Detach from the shared form when the tab closes.</summary>
    public void Detach() => Form.PropertyChanged -= OnFormChanged;

    public IReadOnlyList<string> Contests => CabrilloWriter.Contests;

    /// <summary>Localised for display only — the selected index maps to the enum value.</summary>
    public IReadOnlyList<string> DupeRules => new[]
        { AppServices.Loc["contest.dupeBandMode"], AppServices.Loc["contest.dupeBand"], AppServices.Loc["contest.dupeOnce"] };
    /// <summary>
    /// The index into this list is cast straight to MultiplierKind, so reordering it changes which
    /// kind is stored.
    /// </summary>
    public IReadOnlyList<string> MultKinds => new[]
        { AppServices.Loc["contest.multNone"], "DXCC", AppServices.Loc["contest.multZone"], "WPX", AppServices.Loc["contest.multExchange"] };

    public bool SerialExchange => !FixedExchange;

    public string ReceivedCaption =>
        string.IsNullOrWhiteSpace(ReceivedLabel) ? AppServices.Loc["contest.received"] : ReceivedLabel.Trim();

    public string SentExchange => FixedExchange
        ? SentFixed.Trim().ToUpperInvariant()
        : ContestSession.Serial(NextSerial);

    /// <summary>The radio's current state, mirrored from the shared form so the operator sees
    /// which band/mode/frequency the contact will be logged on.</summary>
    public string RadioText =>
        $"{Form.Band ?? "—"} · {Form.Mode ?? "—"} · {(LogBook.Core.Domain.Frequency.ParseToHz(Form.FrequencyText) is { } hz
            ? (hz / 1000.0).ToString("0.0", CultureInfo.CurrentCulture) + " kHz"
            : "—")}";

    public string StartText =>
        S.StartUtc is { } t ? AppServices.Loc.Format("contest.since", t.ToLocalTime().ToString("g")) : "";

    private static void Save() => AppServices.SaveSettings();

    /// <summary>The session's mode class for the current mode button (SSB and FM are both PH).</summary>
    private static string ModeClassOf(string display) =>
        ModeCatalog.Find(display ?? "") is { } m ? WorkedStats.ModeClass(m.Mode) : WorkedStats.ModeClass(display ?? "");

    private void ResetRst()
    {
        // A mode not found in the catalogue falls back to "59".
        var def = ModeCatalog.Find(Form.Mode ?? "")?.DefaultRst ?? "59";
        RstSent = RstRcvd = def;
    }

    // ---- the check, against the session ------------------------------------

    private ContestQso Candidate()
    {
        var call = Callsign.Trim().ToUpperInvariant();
        var host = CtyService.Database?.Lookup(call, DateTime.UtcNow);
        return new ContestQso(call, Form.Band ?? "", ModeClassOf(Form.Mode), DateTime.UtcNow,
            Received, host?.Entity.Dxcc, host?.CqZone);
    }

    private void Check()
    {
        var loc = AppServices.Loc;
        // Calls shorter than three characters are not checked, and any earlier dupe or multiplier
        // flags are cleared.
        if (Callsign.Trim().Length < 3)
        {
            IsDupe = IsNewMult = false;
            CheckText = "";
            return;
        }
        var ck = _session.Check(Candidate());
        IsDupe = ck.IsDupe;
        IsNewMult = ck.NewMultiplier;

        var parts = new List<string>();
        if (ck.IsDupe) parts.Add(loc["contest.dupe"]);
        if (ck.NewMultiplier) parts.Add(loc.Format("contest.newMult", ck.MultiplierKey ?? ""));
        if (ck.WorkedBands.Count > 0) parts.Add(loc.Format("contest.workedOn", string.Join(" ", ck.WorkedBands)));
        CheckText = string.Join(" · ", parts);
    }

    private void Stats()
    {
        var now = DateTime.UtcNow;
        QsoCount = _session.Qsos.Count;
        Multipliers = _session.Multipliers;
        Rate10 = _session.Rate(now, 10);
        Rate60 = _session.Rate(now, 60);
        PerBand = string.Join("   ", _session.PerBand().Select(b => $"{b.Band} {b.Qsos}"));
    }

    /// <summary>Refresh the rate display.</summary>
    public void Tick()
    {
        // Only the rates move with the clock. Counts and multipliers change through Stats.
        Rate10 = _session.Rate(DateTime.UtcNow, 10);
        Rate60 = _session.Rate(DateTime.UtcNow, 60);
    }

    // ---- load from the log --------------------------------------------------

    public async Task LoadAsync()
    {
        var contest = S.Contest;
        // Without a start time, every contact with this contest id counts.
        var from = S.StartUtc ?? DateTime.MinValue;

        var cty = CtyService.Database;
        var qsos = new List<Qso>();
        // With no contest chosen nothing is queried, and the session and grid end up empty.
        if (contest.Length > 0)
        {
            await using var db = AppServices.OpenDatabase();
            qsos = await db.Qsos.AsNoTracking()
                .Where(q => q.ContestId == contest && q.QsoStartUtc >= from)
                .OrderBy(q => q.QsoStartUtc).ToListAsync();
        }

        // The stored DXCC wins. Otherwise it is looked up as of the contact's own time, and it
        // stays null when no country database is loaded.
        _session.Load(qsos.Select(q => new ContestQso(q.Callsign, q.Band,
            WorkedStats.ModeClass(q.Mode),
            DateTime.SpecifyKind(q.QsoStartUtc, DateTimeKind.Utc), q.SrxString,
            q.Dxcc ?? cty?.Lookup(q.Callsign, q.QsoStartUtc)?.Entity.Dxcc, q.CqZone)));

        Recent.Clear();
        // Newest first and capped at 200 rows. The session above still receives every loaded
        // contact.
        foreach (var q in qsos.TakeLast(200).Reverse())
            Recent.Add(new ContestLine(
                q.QsoStartUtc.ToString("HH:mm", Inv),
                q.Band, ModeCatalog.DisplayName(q.Mode, q.Submode),
                q.Callsign,
                $"{q.RstSent} {q.StxString}".Trim(),
                $"{q.RstRcvd} {q.SrxString}".Trim(), false));

        // Continue the serial past whatever this contest has already logged, so a restart of
        // the app does not hand out a number a second time.
        if (!FixedExchange && qsos.Count > 0)
        {
            // A sent exchange that does not parse as an integer counts as 0. For example, "001",
            // "002" and "5NN" give 2, so the next serial is 3. The serial is only raised here,
            // never lowered.
            var last = qsos.Select(q => int.TryParse(q.StxString, NumberStyles.Integer, Inv, out var n) ? n : 0).Max();
            if (last + 1 > NextSerial) NextSerial = last + 1;
        }

        OnPropertyChanged(nameof(StartText));
        Stats();
        Check();
    }

    // ---- commands -----------------------------------------------------------

    /// <summary>
    /// Start a fresh contest period: only QSOs from now on count. Earlier QSOs stay in the
    /// database, but they no longer count as dupes — which is what "new contest" means.
    /// </summary>
    public async Task StartNewAsync()
    {
        // One minute back, so contacts logged in the last minute before the press still count
        // toward the new period.
        S.StartUtc = DateTime.UtcNow.AddMinutes(-1);
        NextSerial = 1;
        Save();
        await LoadAsync();
    }

    /// <summary>Log the contact. Returns true when it was saved, so the caller can finish the entry.</summary>
    public async Task<bool> LogAsync()
    {
        var loc = AppServices.Loc;
        var call = Callsign.Trim().ToUpperInvariant();

        if (!CallsignValidator.IsValid(call)) { Status = loc["contest.badCall"]; return false; }
        if (S.Contest.Length == 0) { Status = loc["contest.noContest"]; return false; }

        var band = Form.Band;
        // Both a band and a parsable frequency are required. Either one missing refuses the
        // contact.
        if (string.IsNullOrEmpty(band) || LogBook.Core.Domain.Frequency.ParseToHz(Form.FrequencyText) is not { } hz)
        { Status = loc["contest.noRadio"]; return false; }

        // When the contest names a received exchange, an empty one is refused.
        if (Received.Trim().Length == 0 && !string.IsNullOrWhiteSpace(ReceivedLabel))
        { Status = loc.Format("contest.noExchange", ReceivedCaption); return false; }

        // A dupe is shown, not blocked: the operator decides, and a second press logs it.
        if (IsDupe && !_dupeWarned)
        { _dupeWarned = true; Status = loc["contest.dupeAgain"]; return false; }

        var now = DateTime.UtcNow;
        // Modes outside the catalogue are normalised, and SSB is assumed when the form has no
        // mode.
        var (mode, submode) = ModeCatalog.Find(Form.Mode ?? "") is { } entry
            ? (entry.Mode, entry.Submode)
            : ModeCatalog.Normalize(Form.Mode ?? "SSB", null);

        var match = CtyService.Database?.Lookup(call, now);
        var sent = SentExchange;

        try
        {
            await using var db = AppServices.OpenDatabase();
            var profile = await new StationProfileRepository(db).GetDefaultAsync();
            var qso = new Qso
            {
                StationProfileId = profile?.Id,
                StationCallsign = profile?.Callsign ?? "",
                Operator = profile?.Callsign,
                MyGridsquare = profile?.Gridsquare,
                Callsign = call,
                QsoStartUtc = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc),
                QsoEndUtc = now,
                FrequencyHz = hz,
                Band = band,
                Mode = mode,
                Submode = submode,
                RstSent = RstSent.Trim(),
                RstRcvd = RstRcvd.Trim(),
                TxPowerW = profile?.PowerW,
                Dxcc = match?.Entity.Dxcc,
                Country = match?.Entity.Name,
                CqZone = match?.CqZone,
                ItuZone = match?.ItuZone,
                Continent = match?.Continent,
                ContestId = S.Contest,
                StxString = sent,
                SrxString = Received.Trim().ToUpperInvariant() is { Length: > 0 } r ? r : null,
            };
            // Called before AddAsync, so whatever it sets on the contact is part of the saved row.
            UploadController.MarkQueued(qso);
            await new QsoRepository(db).AddAsync(qso);

            // The session gets the untruncated time. After a reload it holds the stored, truncated
            // start instead.
            _session.Add(new ContestQso(call, band, WorkedStats.ModeClass(mode), now, qso.SrxString, qso.Dxcc, qso.CqZone));
            Recent.Insert(0, new ContestLine(now.ToString("HH:mm", Inv), band, Form.Mode ?? mode, call,
                $"{qso.RstSent} {sent}".Trim(), $"{qso.RstRcvd} {qso.SrxString}".Trim(), IsDupe));
            // The serial advances only after the save succeeds. A failed save reuses the same
            // number on the next try.
            if (!FixedExchange) NextSerial++;

            Status = loc.Format("contest.logged", call, sent);
            ContactContext.Current.NotifyLogChanged();
            UploadController.Instance.Kick();
            // Clearing empties the callsign, which re-runs the check and drops the dupe and
            // multiplier flags. The "logged" status is kept.
            Clear(keepStatus: true);
            Stats();
            return true;
        }
        catch (Exception ex)
        {
            Status = loc.Format("entry.saveError", ex.Message);
            return false;
        }
    }

    /// <summary>Clear the entry fields for the next contact. The received field is cleared too —
    /// leaving a stale exchange risks pairing it with the next callsign.</summary>
    public void Clear(bool keepStatus = false)
    {
        Callsign = "";
        Received = "";
        ResetRst();
        _dupeWarned = false;
        if (!keepStatus) Status = "";
    }

    partial void OnContestChanged(string value)
    {
        // The stored contest id is trimmed and uppercased while the bound text stays as typed.
        // Loading always queries the stored form.
        S.Contest = value.Trim().ToUpperInvariant();
        Save();
        // Not awaited. An exception thrown by this load is not observed here.
        _ = LoadAsync();
    }

    partial void OnFixedExchangeChanged(bool value)
    {
        S.FixedExchange = value;
        Save();
        OnPropertyChanged(nameof(SentExchange));
        OnPropertyChanged(nameof(SerialExchange));
    }

    partial void OnSentFixedChanged(string value)
    {
        S.SentFixed = value;
        Save();
        OnPropertyChanged(nameof(SentExchange));
    }

    partial void OnReceivedLabelChanged(string value)
    {
        S.ReceivedLabel = value;
        Save();
        OnPropertyChanged(nameof(ReceivedCaption));
    }

    partial void OnNextSerialChanged(int value)
    {
        // The stored serial is kept at 1 or more, whatever is typed.
        S.NextSerial = Math.Max(1, value);
        Save();
        OnPropertyChanged(nameof(SentExchange));
    }

    partial void OnDupeIndexChanged(int value)
    {
        // Out-of-range indexes fall back to the nearest rule. The value -1 for no selection maps
        // to 0. The order of DupeRules must match the enum values 0 to 2.
        S.Dupes = (DupeRule)Math.Clamp(value, 0, 2);
        Save();
        Check();
    }

    partial void OnMultIndexChanged(int value)
    {
        // The order of MultKinds must match the MultiplierKind values 0 to 4.
        S.Multiplier = (MultiplierKind)Math.Clamp(value, 0, 4);
        Save();
        Stats();
        Check();
    }

    partial void OnMultPerBandChanged(bool value)
    {
        S.MultiplierPerBand = value;
        Save();
        Stats();
        Check();
    }

    partial void OnCallsignChanged(string value)
    {
        // Uppercase the call and drop spaces as it is typed.
        var up = value.ToUpperInvariant().Replace(" ", "");
        // Assigning the normalised text raises this handler again with the new value, so return
        // here. The second pass resets the dupe warning and runs the check once, on the cleaned
        // callsign.
        if (up != value) { Callsign = up; return; }
        _dupeWarned = false;
        Check();
    }

    partial void OnReceivedChanged(string value)
    {
        var up = value.ToUpperInvariant();
        // Same re-entry as for the callsign: the reassignment comes back here uppercased, and only
        // that pass runs the check.
        if (up != value) { Received = up; return; }
        Check();
    }
}
