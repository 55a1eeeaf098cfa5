using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ComponentModel;
using System.Text.Json;
using System.Text.RegularExpressions;
using Avalonia.Media.Imaging;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Cat;
using LogBook.Core.Adif;
using LogBook.Core.Dxcc;
using LogBook.Core.Domain;
using LogBook.Core.Geo;
using LogBook.Core.Validation;
using LogBook.Core.Settings;
using LogBook.Core.Stats;
using LogBook.Data;
using LogBook.Data.Repositories;
using LogBook.Links;
using LogBook.Lookup;
using LogBook.Online;
using Microsoft.EntityFrameworkCore;

namespace LogBook.App.ViewModels;

/// <summary>Form for logging a new QSO.</summary>
public sealed partial class QsoEntryFormViewModel : ObservableObject
{
    public static QsoEntryFormViewModel Instance { get; } = new();

    public bool ShowStats
    {
        get => AppServices.Settings.ShowContactStats;
        // Settings are saved only on an actual change.
        set { if (AppServices.Settings.ShowContactStats == value) return; AppServices.Settings.ShowContactStats = value; AppServices.SaveSettings(); OnPropertyChanged(); }
    }

    private readonly DispatcherTimer _clock;
    private readonly DispatcherTimer _lookupDelay;
    /// <summary>
    /// Id of the QSO being edited or viewed; null for a new one.
    /// </summary>
    private Guid? _editingId;
    private System.Guid _editingRowVersion;
    private string? _lastAutoRst;
    /// <summary>
    /// True while the start time is held and no longer follows the clock.
    /// </summary>
    private bool _timeFrozen;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CallsignError), nameof(CanSave))]
    private string _callsign = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DateError), nameof(CanSave))]
    private string _dateText = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DateError), nameof(CanSave))]
    private string _timeText = "";

    [ObservableProperty]
    private bool _realTime = true;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FrequencyError), nameof(CanSave))]
    private string _frequencyText = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSave))]
    private string? _band;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSave))]
    private string _mode = "USB";

    [ObservableProperty]
    private string _rstSent = "59";

    [ObservableProperty]
    private string _rstRcvd = "59";

    [ObservableProperty]
    private string _name = "";

    [ObservableProperty]
    private string _qth = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(LocatorError), nameof(CanSave))]
    private string _locator = "";

    [ObservableProperty]
    private string _power = "";

    [ObservableProperty]
    private string _comment = "";

    [ObservableProperty]
    private string _notes = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(EndError), nameof(CanSave))]
    private string _endText = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FrequencyRxError), nameof(CanSave))]
    private string _frequencyRxText = "";

    [ObservableProperty]
    private bool _isEditing;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSave))]
    private bool _isViewing;

    [ObservableProperty]
    private string _country = "";
    [ObservableProperty]
    private string _cqZone = "";
    [ObservableProperty]
    private string _ituZone = "";

    [ObservableProperty]
    private string _message = "";

    public IReadOnlyList<string> Bands { get; } =
        BandPlan.Bands.Select(b => b.Name).ToList();

    public IReadOnlyList<string> Modes { get; } =
        ModeCatalog.Modes.Select(m => m.Display).ToList();

    public string? CallsignError =>
        Callsign.Length > 0 && !CallsignValidator.IsValid(Callsign)
            ? AppServices.Loc["error.callsign"]
            : null;

    public string? LocatorError =>
        Locator.Length > 0 && !MaidenheadLocator.IsValid(Locator)
            ? AppServices.Loc["error.locator"]
            : null;

    public string? FrequencyError =>
        FrequencyText.Length > 0 && Frequency.ParseToHz(FrequencyText) is null
            ? AppServices.Loc["error.frequency"]
            : null;

    public string? DateError =>
        ParseStart() is null ? AppServices.Loc["error.datetime"] : null;

    public string? EndError =>
        EndText.Length > 0 && ParseTime(EndText) is null
            ? AppServices.Loc["error.time"]
            : null;

    public string? FrequencyRxError =>
        FrequencyRxText.Length > 0 && Frequency.ParseToHz(FrequencyRxText) is null
            ? AppServices.Loc["error.frequency"]
            : null;

    /// <summary>
    /// Callsign, start, band and mode are required; locator and both frequencies are optional but
    /// must parse when given. A QSO being viewed never saves.
    /// </summary>
    public bool CanSave =>
        !IsViewing &&
        CallsignValidator.IsValid(Callsign) &&
        ParseStart() is not null &&
        string.IsNullOrEmpty(Band) is false &&
        string.IsNullOrEmpty(Mode) is false &&
        LocatorError is null &&
        FrequencyError is null &&
        EndError is null &&
        FrequencyRxError is null;

    public string ErrorSummary =>
        string.Join(" · ", new[]
        {
            CallsignError, DateError, EndError, FrequencyError, FrequencyRxError, LocatorError
        }.Where(e => e is not null));

    public bool HasErrors => ErrorSummary.Length > 0;

    /// <summary>
    /// Error properties changing notify the dependent ones: Avalonia bindings do not follow a dispatch-level dependency, and without this nothing ever refreshed — the task tooltip stayed empty and the list of validation errors never appeared.
    /// </summary>
    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        // The two properties raised here don't end in "Error", so this does not recurse.
        if (e.PropertyName is { } n && n.EndsWith("Error", System.StringComparison.Ordinal))
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(ErrorSummary)));
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(HasErrors)));
        }
    }

    /// <summary>Depends on the UI language and the editing state: requires the notification.</summary>
    public string SaveLabel =>
        AppServices.Loc[IsEditing && !IsViewing ? "entry.update" : "entry.save"];

    private QsoEntryFormViewModel()
    {
        AppServices.Loc.PropertyChanged += (_, _) => OnLanguageChanged();
        _clock = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        _clock.Tick += (_, _) =>
        {
            ContactContext.Current.UpdateLocalTime();
            if (!RealTime || IsEditing)
            {
                return;
            }
            if (!_timeFrozen)
            {
                SetNow();
            }
            // The end time keeps following UTC even while the start is frozen, so it records when
            // the contact ended.
            EndText = DateTime.UtcNow.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        };
        _clock.Start();

        _lookupDelay = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
        _lookupDelay.Tick += async (_, _) =>
        {
            // The timer is stopped first so each restart gives exactly one lookup.
            _lookupDelay.Stop();
            await LookupAsync();
        };

        // The handlers that ResetForm can trigger restart _lookupDelay, so both timers must exist
        // before this call.
        ResetForm();
    }

    /// <summary>
    /// Refreshes the translated texts after the UI language changed.
    /// </summary>
    private void OnLanguageChanged()
    {
        OnPropertyChanged(nameof(CallsignError));
        OnPropertyChanged(nameof(LocatorError));
        OnPropertyChanged(nameof(FrequencyError));
        OnPropertyChanged(nameof(DateError));
        OnPropertyChanged(nameof(EndError));
        OnPropertyChanged(nameof(FrequencyRxError));
        OnPropertyChanged(nameof(SaveLabel));
    }

    partial void OnCallsignChanged(string value)
    {
        // Writing the normalized value re-enters this handler with it, so the rest runs once, on
        // the second pass. Example: "dl1 abc" becomes "DL1ABC".
        var normalized = value.ToUpperInvariant().Replace(" ", "");
        if (normalized != value)
        {
            Callsign = normalized;
            return;
        }
        // The start time stops following the clock from the first typed character, so it records
        // when the contact began. Clearing the callsign resumes the clock and takes the current
        // time again.
        if (RealTime && !IsEditing)
        {
            _timeFrozen = normalized.Length > 0;
        }
        if (RealTime && !IsEditing && normalized.Length == 0)
        {
            SetNow();
        }
        // Restarting the timer debounces typing: the lookup runs only once the form has been still
        // for 300 ms.
        _lookupDelay.Stop();
        _lookupDelay.Start();
    }

    partial void OnRealTimeChanged(bool value)
    {
        if (value && !IsEditing)
        {
            _timeFrozen = Callsign.Length > 0;
            if (!_timeFrozen)
            {
                SetNow();
            }
        }
    }

    partial void OnFrequencyTextChanged(string value)
    {
        if (Frequency.ParseToHz(value) is not { } hz)
        {
            return;
        }
        // Counted as radio data so the Band and Mode set here don't tune the radio back; a
        // frequency typed by the operator is treated the same way.
        _fromRadio++;
        try
        {
            if (BandPlan.FromFrequency(hz) is { } band)
            {
                Band = band;
            }
            // Only the sideband modes follow the frequency, with the side chosen for hz; any other
            // mode the operator picked is kept.
            if (Mode is "USB" or "LSB")
            {
                Mode = ModeCatalog.SidebandFor(hz);
            }
        }
        finally { _fromRadio--; }
    }

    partial void OnBandChanged(string? value)
    {
        // No retune when the radio is already on that band, which also stops a band set from the
        // radio's own frequency from being sent back to it.
        if (ShouldDriveRadio && value is not null && value != Radio.Band &&
            Radio.FrequencyForBand(value, Mode) is { } hz)
        {
            var mode = Mode is "USB" or "LSB" ? ModeCatalog.SidebandFor(hz) : Mode;
            Radio.TuneAsync(hz, mode);
        }
        _lookupDelay.Stop();
        _lookupDelay.Start();
    }

    partial void OnModeChanged(string value)
    {
        if (ShouldDriveRadio)
        {
            Radio.SetModeFromFormAsync(value);
        }
        if (value is null || ModeCatalog.Find(value) is not { } entry)
        {
            return;
        }
        // The mode's default reports replace the current ones only while both still equal the last
        // automatic value, so a report the operator typed survives a mode change.
        if (_lastAutoRst is null || (RstSent == _lastAutoRst && RstRcvd == _lastAutoRst))
        {
            RstSent = RstRcvd = entry.DefaultRst;
            _lastAutoRst = entry.DefaultRst;
        }
        _lookupDelay.Stop();
        _lookupDelay.Start();
    }

    partial void OnLocatorChanged(string value)
    {
        var normalized = value.ToUpperInvariant().Trim();
        if (normalized != value)
        {
            Locator = normalized;
            return;
        }
        _lookupDelay.Stop();
        _lookupDelay.Start();
    }

    partial void OnIsEditingChanged(bool value) => OnPropertyChanged(nameof(SaveLabel));

    partial void OnIsViewingChanged(bool value) => OnPropertyChanged(nameof(SaveLabel));

    // ---------------------------------------------------------------
    // CAT: two-way link
    // ---------------------------------------------------------------

    /// <summary>
    /// Reentrancy guard: while we fill the form from a radio signal, the property changes it triggers must not loop back to the radio or reinterpret the same data. Counter, not a flag, because notifications re-enter: a frequency change sets band and mode.
    /// </summary>
    private int _fromRadio;

    private static RadioController Radio => RadioController.Instance;

    /// <summary>
    /// The form drives the radio only for operator changes, never while it is being filled from the
    /// radio or a draft, never while editing, and only with a radio connected.
    /// </summary>
    private bool ShouldDriveRadio => _fromRadio == 0 && !IsEditing && Radio.IsConnected;

    /// <summary>
    /// Sends the form frequency to the radio when they differ, and returns whether it was sent.
    /// </summary>
    public bool SendFrequencyToRadio()
    {
        if (!ShouldDriveRadio || Frequency.ParseToHz(FrequencyText) is not { } hz)
        {
            return false;
        }
        var state = Radio.State;
        // In split the form shows VFO B (see ApplyRadioCore), so that is the value compared
        // against.
        var vfo = state is { Split: true, VfoBHz: > 0 } ? state.VfoBHz!.Value : state?.VfoAHz;
        if (hz == vfo)
        {
            return false;
        }
        Radio.TuneAsync(hz, Mode);
        return true;
    }

    /// <summary>
    /// Fills the form from a status received from the radio: frequency, RX frequency in split, and mode.
    /// </summary>
    public void ApplyRadio(RadioState s, string digitalDefault)
    {
        if (IsEditing)
        {
            return;
        }
        _fromRadio++;
        try { ApplyRadioCore(s, digitalDefault); }
        finally { _fromRadio--; }
    }

    private void ApplyRadioCore(RadioState s, string digitalDefault)
    {
        // In split, VFO B goes to the main frequency and VFO A to the RX frequency; without split
        // the RX field is emptied.
        var split = s.Split is true && s.VfoBHz is > 0;
        var mainHz = split ? s.VfoBHz!.Value : s.VfoAHz;
        var shown = Frequency.FormatDisplay(mainHz);
        // The comparison is in Hz, so text that gives the same frequency in another format is not
        // rewritten.
        if (Frequency.ParseToHz(FrequencyText) != mainHz)
        {
            FrequencyText = shown;
        }
        var rxText = split ? Frequency.FormatDisplay(s.VfoAHz) : "";
        if (FrequencyRxText != rxText)
        {
            FrequencyRxText = rxText;
        }
        // External mode: follow it; it goes back to the automatic one when the radio leaves it.
        if (_externalMode is not null && s.Data && Mode == _externalMode)
        {
            return;
        }
        var mode = RadioModes.ToFormMode(s, Mode, digitalDefault);
        if (mode is not null && mode != Mode)
        {
            Mode = mode;
        }
    }

    private void SetNow()
    {
        var now = DateTime.UtcNow;
        DateText = now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        TimeText = now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        EndText = TimeText;
    }

    /// <summary>
    /// Accepted forms are 14:30:00, 14:30, 143000 and 1430; anything else, including empty text,
    /// gives null.
    /// </summary>
    private static TimeSpan? ParseTime(string text) =>
        TimeSpan.TryParseExact(text.Trim(), new[] { @"hh\:mm\:ss", @"hh\:mm", "hhmmss", "hhmm" },
            CultureInfo.InvariantCulture, out var t) && t < TimeSpan.FromDays(1)
            ? t
            : null;

    private DateTime? ParseEnd(DateTime start)
    {
        if (ParseTime(EndText) is not { } t)
        {
            return null;
        }
        // An end time earlier than the start means the contact crossed midnight: for example,
        // start 23:58 and end 00:03 give 00:03 on the next day.
        var end = start.Date + t;
        return end < start ? end.AddDays(1) : end;
    }

    /// <summary>
    /// The date must be yyyy-MM-dd. The time is read as UTC and not shifted, and an empty date or
    /// time gives null, which DateError reports because it has no empty-text exception.
    /// </summary>
    private DateTime? ParseStart() =>
        DateTime.TryParseExact(DateText.Trim() + " " + TimeText.Trim(),
            new[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HHmmss", "yyyy-MM-dd HHmm" },
            CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var d)
            ? DateTime.SpecifyKind(d, DateTimeKind.Utc)
            : null;

    /// <summary>Runs the lookup for the callsign in the form again.</summary>
    public void RefreshInfo() => _ = LookupAsync();

    /// <summary>Runs the lookup at once, without waiting for the typing delay.</summary>
    public async Task LookupNowAsync()
    {
        _lookupDelay.Stop();
        await LookupAsync();
    }

    /// <summary>Asks the callbook again for the callsign in the form, e.g. after its settings changed.</summary>
    public void RefreshCallbook()
    {
        // With _callbookFor cleared, the next lookup sees a new callsign and asks the callbook
        // again.
        _callbookFor = null;
        _lookupDelay.Stop();
        _lookupDelay.Start();
    }

    /// <summary>
    /// Callsign the current callbook lookup belongs to.
    /// </summary>
    private string? _callbookFor;
    private CallsignInfo? _callbookInfo;
    private string? _autoName, _autoQth, _autoLocator;

    private void ForgetCallbook()
    {
        _callbookFor = null;
        _callbookInfo = null;
        // What the callbook filled in for the previous call is withdrawn, found by its value:
        // what the operator typed remains. A QSO being edited is left as it is.
        if (!IsEditing)
        {
            if (_autoName is not null && Name == _autoName) Name = "";
            if (_autoQth is not null && Qth == _autoQth) Qth = "";
            if (_autoLocator is not null && Locator == _autoLocator) Locator = "";
        }
        _autoName = _autoQth = _autoLocator = null;
    }

    private async Task CallbookLookupAsync(string call)
    {
        // Values filled for the previous call are withdrawn before this call is recorded as the
        // one the lookup belongs to.
        ForgetCallbook();
        _callbookFor = call;
        var ctx = ContactContext.Current;
        ctx.ClearCallbook();
        // No callbook configured: nothing to ask.
        if (CallbookController.Service is not { } svc)
        {
            ctx.CallbookMessage = AppServices.Loc["cb.notConfigured"];
            return;
        }
        // Wait a little before asking online: the value updates as the callsign is typed, and
        // the partial values must not reach the callbook. A later keystroke makes this lookup stale.
        await Task.Delay(600);
        if (Callsign != call)
        {
            return;
        }
        ctx.CallbookBusy = true;
        CallbookService.Result r;
        // A failure becomes a result carrying its message, so it is shown like an error from the
        // callbook itself.
        try { r = await svc.LookupAsync(call); }
        catch (Exception ex) { r = new CallbookService.Result(null, ex.Message); }
        // _callbookFor no longer matching means RefreshCallbook or a newer lookup took over; this
        // answer is dropped.
        if (Callsign != call || _callbookFor != call)
        {
            return;
        }
        ctx.CallbookBusy = false;
        if (r.Info is not { } i)
        {
            // Callbook's own error as is, for instance "session expired": translating only "no data".
            ctx.CallbookMessage = r.Error ?? AppServices.Loc["cb.notFound"];
            return;
        }
        _callbookInfo = i;
        ctx.ShowCallbook(i);
        if (r.Error is not null)
        {
            ctx.CallbookMessage = AppServices.Loc.Format("cb.offline", r.Error);
        }
        // Filling the locator and zones changes what the lookup shows, so it runs again.
        // _callbookFor already equals call, so the rerun does not ask the callbook a second time.
        FillFromCallbook(i);
        _lookupDelay.Stop();
        _lookupDelay.Start();
        // The photo may take a while, and if the callsign changes in the meantime it is stale.
        try
        {
            // The photo is optional: any failure loading it is ignored.
            if (await svc.PhotoAsync(i) is { } file && Callsign == call)
            {
                ctx.CbPhoto = new Bitmap(file);
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Fills name, QTH and locator when empty, and the zones, from the callbook answer.
    /// </summary>
    private void FillFromCallbook(CallsignInfo i)
    {
        var s = AppServices.Settings.Lookup;
        if (!s.FillForm || IsEditing)
        {
            return;
        }
        // Only empty fields are filled. The filled value is remembered so ForgetCallbook withdraws
        // it only while the operator has left it unchanged.
        if (string.IsNullOrWhiteSpace(Name) && i.LogName(s.FullName) is { } name)
        {
            Name = _autoName = Title(name);
        }
        if (string.IsNullOrWhiteSpace(Qth) && i.City is { } city)
        {
            Qth = _autoQth = Title(city);
        }
        if (string.IsNullOrWhiteSpace(Locator) && i.Grid is { } grid && MaidenheadLocator.IsValid(grid))
        {
            // Upper case matches what OnLocatorChanged stores, so the value comparison in
            // ForgetCallbook still holds.
            Locator = (_autoLocator = grid.ToUpperInvariant());
        }
        if (i.CqZone is { } cq)
        {
            CqZone = cq.ToString(CultureInfo.InvariantCulture);
        }
        if (i.ItuZone is { } itu)
        {
            ItuZone = itu.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Title case: the callbook returns names and cities in upper case.</summary>
    private static string Title(string s) =>
        s.Any(char.IsLower)
            ? s
            : CultureInfo.InvariantCulture.TextInfo.ToTitleCase(s.ToLowerInvariant());

    /// <summary>
    /// Details the log takes from the callbook: state, e-mail and QSL manager go to their own fields when empty, county, address, coordinates and web page to the extra fields, and IOTA to the references.
    /// </summary>
    private void AddCallbookDetails(Qso q)
    {
        // Details are added only when the callbook answer is for this QSO's callsign, compared
        // without case.
        if (_callbookInfo is not { } i || !string.Equals(i.Callsign, q.Callsign, System.StringComparison.OrdinalIgnoreCase))
        {
            return;
        }
        // ??= keeps values the QSO already has; blank callbook values become null.
        q.State ??= NullIfEmpty(i.State ?? "");
        q.Email ??= NullIfEmpty(i.Email ?? "");
        // A manager given as "NONE" counts as no manager.
        if (q.QslVia is null && i.QslVia is { } via && !via.Equals("NONE", System.StringComparison.OrdinalIgnoreCase))
        {
            q.QslVia = via;
        }
        // Existing extra fields are read first so they are kept.
        var extra = string.IsNullOrEmpty(q.ExtraFieldsJson)
            ? new Dictionary<string, string>()
            : JsonSerializer.Deserialize<Dictionary<string, string>>(q.ExtraFieldsJson) ?? [];
        void Put(string field, string? value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                // TryAdd leaves a field that is already present unchanged.
                extra.TryAdd(field, value.Trim());
            }
        }
        Put("CNTY", i.County);
        Put("ADDRESS", i.PostalAddress?.Replace("\n", ", "));
        if (i.Latitude is { } lat && i.Longitude is { } lon)
        {
            Put("LAT", AdifLatLon(lat, true));
            Put("LON", AdifLatLon(lon, false));
        }
        Put("WEB", i.Web);
        if (extra.Count > 0)
        {
            q.ExtraFieldsJson = JsonSerializer.Serialize(extra);
        }
        // IOTA from the callbook, unless the QSO already has one for the other station.
        if (i.Iota is { } flag && IotaReference(flag) is { } iota &&
            !q.References.Any(r => r.Program == "IOTA" && !r.IsMine))
        {
            q.References.Add(new LogBook.Core.Domain.QsoReference { QsoId = q.Id, Program = "IOTA", Reference = iota });
        }
    }

    /// <summary>Group number from a flag: AF005 turns into AF-005.</summary>
    public static string? IotaReference(string s)
    {
        // Continent code, an optional dash or space, then one to three digits; "eu 5" gives
        // "EU-005".
        var m = Regex.Match(s.Trim().ToUpperInvariant(), @"^(AF|AN|AS|EU|NA|OC|SA)[- ]?(\d{1,3})$");
        return m.Success ? $"{m.Groups[1].Value}-{int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture):000}" : null;
    }

    /// <summary>Decimal degrees to the LoTW / ADIF notation dddmm.mmm with the hemisphere letter in front.</summary>
    public static string AdifLatLon(double v, bool lat)
    {
        // Example: 45.5 latitude gives "N045 30.000"; -12.25 longitude gives "W012 15.000".
        char h = lat ? (v >= 0 ? 'N' : 'S') : (v >= 0 ? 'E' : 'W');
        v = System.Math.Abs(v);
        var deg = (int)v;
        var min = (v - deg) * 60d;
        return string.Create(CultureInfo.InvariantCulture, $"{h}{deg:000} {min:00.000}");
    }

    // ---------------------------------------------------------------
    // Lookup and context
    // ---------------------------------------------------------------

    private async Task LookupAsync()
    {
        var ctx = ContactContext.Current;
        var call = Callsign;
        // While a callsign is still being typed it is not valid, so everything shown for the
        // previous one is cleared.
        if (!CallsignValidator.IsValid(call))
        {
            // A new callsign must not inherit what belongs to the previous one: file, zones, map, distance and course.
            ForgetCallbook();
            ctx.Clear();
            MapContext.Current.ClearTarget();
            if (!IsEditing)
            {
                Country = CqZone = ItuZone = "";
            }
            return;
        }

        ctx.Callsign = call;
        ctx.HasCallsign = true;
        // The callbook is asked once per callsign and not awaited; the rest of the lookup goes on
        // without it.
        if (call != _callbookFor)
        {
            _ = CallbookLookupAsync(call);
        }

        var match = CtyService.Database?.Lookup(call);
        ctx.ShowResources(
            call,
            ResourceService.Lotw?.LastUpload(call),
            ResourceService.MembershipsOf(call),
            CtyService.Database?.IsInvalidOperation(call) ?? false);
        ctx.Country = match is null
            ? (CtyService.Database is null ? AppServices.Loc["info.noCtyFile"] : AppServices.Loc["info.unknownCountry"])
            : match.Entity.Name + (match.Entity.Dxcc is { } d ? $" · DXCC {d}" : "");
        // Zones from the callbook when it answered for this call, otherwise from the countries file.
        var cb = _callbookInfo?.Callsign == call ? _callbookInfo : null;
        ctx.Zones = match is null
            ? ""
            : AppServices.Loc.Format("info.zones", cb?.CqZone ?? match.CqZone, cb?.ItuZone ?? match.ItuZone, match.Continent);
        // The countries file fills the country and the CQ and ITU zones; the callbook's zones
        // take precedence when it answered for this call and form filling is on.
        if (!IsEditing)
        {
            Country = match?.Entity.Name ?? "";
            // The zones shown above take the callbook's values whenever it answered; the form's
            // zone fields take them only while form filling is on.
            var fc = _callbookInfo is { } info && info.Callsign == call && AppServices.Settings.Lookup.FillForm ? info : null;
            CqZone = (fc?.CqZone ?? match?.CqZone)?.ToString(CultureInfo.InvariantCulture) ?? "";
            ItuZone = (fc?.ItuZone ?? match?.ItuZone)?.ToString(CultureInfo.InvariantCulture) ?? "";
        }

        // Distance and bearing from the station's grid to the contact's locator, or to the entity's position from the countries file when no locator is given.
        StationProfile? station;
        try { station = await GetStationAsync(); }
        catch (Exception) { station = null; }
        MapContext.Current.Show(MapContext.HomeFor(station?.Gridsquare), MapContext.TargetFor(call, Locator));
        (double Lat, double Lon)? dest = MaidenheadLocator.IsValid(Locator)
            ? MaidenheadLocator.ToCoordinates(Locator)
            : match is null ? null : (match.Latitude, match.Longitude);
        if (station is not null && MaidenheadLocator.IsValid(station.Gridsquare) && dest is { } to)
        {
            var from = MaidenheadLocator.ToCoordinates(station.Gridsquare);
            var dist = GreatCircle.DistanceKm(from.Lat, from.Lon, to.Lat, to.Lon);
            var brg = GreatCircle.BearingDeg(from.Lat, from.Lon, to.Lat, to.Lon);
            var unit = AppServices.Settings.DistanceUnit;
            ctx.Distance = AppServices.Loc.Format("info.distance",
                GreatCircle.InUnit(dist, unit), AppServices.Loc[unit == DistanceUnit.Kilometres ? "unit.km" : "unit.mi"]);
            // The second value is the reverse bearing: 350° gives 170°.
            ctx.Bearing = AppServices.Loc.Format("info.bearing", Math.Round(brg), Math.Round((brg + 180) % 360));
            ctx.AzimuthDeg = brg;
        }
        else
        {
            ctx.Distance = ctx.Bearing = "";
            ctx.AzimuthDeg = null;
        }

        try
        {
            await using var db = AppServices.OpenDatabase();

            var repo = new QsoRepository(db);
            var history = await repo.HistoryAsync(call, take: 50);
            // A different callsign typed meanwhile: this answer is stale.
            if (Callsign != call)
            {
                return;
            }
            ctx.History.Clear();
            foreach (var q in history)
            {
                ctx.History.Add(ContactContext.ToRow(q));
            }

            var modeEntry = Mode is null ? null : ModeCatalog.Find(Mode);
            // Skipped while editing, where the QSO being edited would count as its own duplicate.
            ctx.IsDuplicate =
                Band is not null && modeEntry is not null && !IsEditing &&
                await repo.IsDuplicateAsync(call, Band, modeEntry.Mode);

            var status = new List<string>();
            if (ctx.IsDuplicate)
            {
                status.Add(AppServices.Loc["info.duplicate"]);
            }
            else if (history.Count == 0)
            {
                status.Add(AppServices.Loc["info.firstQso"]);
            }

            // Only the first of new country, new band and new mode is reported, each matched by
            // the country name stored in the log.
            if (match is not null)
            {
                var name = match.Entity.Name;
                var countryWorked = await db.Qsos.AnyAsync(q => q.Country == name);
                if (!countryWorked)
                {
                    status.Add(AppServices.Loc["info.newCountry"]);
                }
                else if (Band is not null &&
                    !await db.Qsos.AnyAsync(q => q.Country == name && q.Band == Band))
                {
                    status.Add(AppServices.Loc["info.newBand"]);
                }
                else if (modeEntry is not null &&
                    !await db.Qsos.AnyAsync(q => q.Country == name && q.Mode == modeEntry.Mode))
                {
                    status.Add(AppServices.Loc["info.newMode"]);
                }
            }
            ctx.Status = string.Join(" · ", status);

            await ShowStatsAsync(db, call, match, modeEntry);
        }
        catch (Exception)
        {
            ctx.Status = "";
        }
    }

    /// <summary>
    /// Worked statistics for the entity and the grid square, leaving out the QSO being edited.
    /// </summary>
    private async Task ShowStatsAsync(LogBookDbContext db, string call, CtyMatch? match, ModeCatalog.ModeEntry? modeEntry)
    {
        var ctx = ContactContext.Current;
        var skip = _editingId ?? Guid.Empty;

        var worked = new List<WorkedQso>();
        if (match is not null)
        {
            var name = match.Entity.Name;
            var dxcc = match.Entity.Dxcc;
            // Rows are matched by DXCC number when the entity has one, falling back to the country
            // name for rows saved without a number.
            var rows = await db.Qsos
                .AsNoTracking()
                .Where(q => q.Id != skip &&
                    (dxcc == null
                        ? q.Country == name
                        : q.Dxcc == dxcc || (q.Dxcc == null && q.Country == name)))
                .Select(q => new { q.Id, q.Callsign, q.Band, q.Mode, q.Gridsquare })
                .ToListAsync();
            worked = await WithConfirmations(db, rows.Select(r => (r.Id, r.Callsign, r.Band, r.Mode, r.Gridsquare)).ToList());
        }

        List<WorkedQso>? same = null;
        // The square is compared on its first four characters: "JN45AB" matches every row starting
        // with "JN45".
        if (Locator.Length >= 4 && MaidenheadLocator.IsValid(Locator))
        {
            var g4 = Locator[..4];
            var rows = await db.Qsos
                .AsNoTracking()
                .Where(q => q.Id != skip && q.Gridsquare != null && q.Gridsquare.StartsWith(g4))
                .Select(r => new { r.Id, r.Callsign, r.Band, r.Mode, r.Gridsquare })
                .ToListAsync();
            // Rows in the same square carry no confirmations.
            same = rows.Select(r => new WorkedQso(r.Callsign, r.Band, r.Mode, r.Gridsquare, new HashSet<ConfirmationService>())).ToList();
        }

        // A different callsign typed meanwhile: these statistics are stale.
        if (Callsign != call)
        {
            return;
        }
        var stats = WorkedStats.Compute(call, Band, modeEntry?.Mode, worked, same);
        ctx.ShowStats(stats, Band, modeEntry is null ? null : WorkedStats.ModeClass(modeEntry.Mode));
    }

    /// <summary>Attaches to each row the services that confirmed it.</summary>
    private static async Task<List<WorkedQso>> WithConfirmations(LogBookDbContext db,
        List<(Guid Id, string Callsign, string Band, string Mode, string? Gridsquare)> rows)
    {
        var ids = rows.Select(r => r.Id).ToList();
        // One query fetches the confirmations for all rows, counting only received confirmations.
        var confirmed = (await db.Confirmations.AsNoTracking()
                .Where(c => ids.Contains(c.QsoId) && c.ReceivedStatus == QslStatus.Yes)
                .Select(c => new { c.QsoId, c.Service })
                .ToListAsync())
            .GroupBy(c => c.QsoId)
            .ToDictionary(g => g.Key, g => (IReadOnlySet<ConfirmationService>)g.Select(c => c.Service).ToHashSet());
        // A single empty set is shared by every row without confirmations.
        IReadOnlySet<ConfirmationService> none = new HashSet<ConfirmationService>();
        return rows.Select(r => new WorkedQso(r.Callsign, r.Band, r.Mode, r.Gridsquare,
            confirmed.GetValueOrDefault(r.Id, none))).ToList();
    }

    private static async Task<StationProfile?> GetStationAsync()
    {
        await using var db = AppServices.OpenDatabase();
        return await new StationProfileRepository(db).GetDefaultAsync();
    }

    [RelayCommand]
    private async Task SaveAsync()
    {
        if (!CanSave)
        {
            return;
        }

        // CanSave has already required a start that parses.
        var start = ParseStart()!.Value;
        var entry = ModeCatalog.Find(Mode);
        var hz = Frequency.ParseToHz(FrequencyText) ?? 0;
        // A mode not in the catalog is normalized from its text.
        var (mode, submode) = entry is not null
            ? (entry.Mode, entry.Submode)
            : ModeCatalog.Normalize(Mode, null);
        // The country file is consulted for the QSO's date, not today's.
        var match = CtyService.Database?.Lookup(Callsign, start);

        try
        {
            await using var db = AppServices.OpenDatabase();
            var station = await new StationProfileRepository(db).GetDefaultAsync();
            var repo = new QsoRepository(db);

            var existing = _editingId is { } id ? await repo.GetAsync(id) : null;
            var isNew = existing is null;
            // What the log sent to LoTW and eQSL, compared on save to the current one: the rest of a QSO being edited is not an error but changing a locked field is
            var sent = existing is null ? null : Core.Adif.QsoAdifMapper.ToRecord(existing).ForUpload();
            var sentKey = existing is null ? "" : UploadKey.Of(existing);
            var qso = existing ?? new Qso
            {
                StationProfileId = station?.Id,
                StationCallsign = station?.Callsign ?? "",
                Operator = station?.Callsign,
                MyGridsquare = station?.Gridsquare
            };

            qso.Callsign = Callsign;
            qso.QsoStartUtc = start;
            // A missing or unreadable end time makes the end equal to the start.
            qso.QsoEndUtc = ParseEnd(start) ?? start;
            qso.FrequencyHz = hz;
            qso.FrequencyRxHz = Frequency.ParseToHz(FrequencyRxText);
            qso.BandRx = qso.FrequencyRxHz is { } rxHz
                ? BandPlan.FromFrequency(rxHz)
                : null;
            qso.Band = Band;
            qso.Mode = mode;
            qso.Submode = submode;
            qso.RstSent = NullIfEmpty(RstSent);
            qso.RstRcvd = NullIfEmpty(RstRcvd);
            qso.Name = NullIfEmpty(Name);
            qso.Qth = NullIfEmpty(Qth);
            qso.Gridsquare = NullIfEmpty(Locator);
            qso.Comment = NullIfEmpty(Comment);
            qso.Notes = NullIfEmpty(Notes);
            // A comma counts as the decimal point, so "100,5" is 100.5. Text that does not parse
            // falls back to the station's power.
            qso.TxPowerW = double.TryParse(Power.Replace(',', '.'),
                NumberStyles.Float, CultureInfo.InvariantCulture, out var p)
                    ? p
                    : station?.PowerW;
            if (match is not null)
            {
                // An entity without a DXCC number keeps the number the QSO already had.
                qso.Dxcc = match.Entity.Dxcc ?? qso.Dxcc;
                qso.Continent = match.Continent;
            }
            // Form values take precedence; blank or non-numeric ones fall back to the country
            // file.
            qso.Country = NullIfEmpty(Country) ?? match?.Entity.Name;
            qso.CqZone = int.TryParse(CqZone, out var cq) ? cq : match?.CqZone;
            qso.ItuZone = int.TryParse(ItuZone, out var itu) ? itu : match?.ItuZone;
            // What the callbook returns in addition to the form fields: not for show, for the log and the upload channels.
            AddCallbookDetails(qso);
            if (isNew)
            {
                RotatorController.AddAntennaAzimuth(qso);
            }
            // New QSOs are queued for upload; edited ones are compared with what was already sent.
            if (isNew)
            {
                UploadController.MarkQueued(qso);
            }
            else
            {
                UploadController.MarkEdited(qso, sent, sentKey);
            }

            if (isNew)
            {
                await repo.AddAsync(qso);
            }
            else
            {
                // The row version read when the QSO was loaded. If the stored one differs, the
                // update fails with the concurrency exception handled below.
                await repo.UpdateAsync(qso, _editingRowVersion);
            }

            Message = AppServices.Loc.Format(isNew ? "entry.saved" : "entry.updated", qso.Callsign);
            ContactContext.Current.NotifyLogChanged();
            UploadController.Instance.Kick();
            // The form is reset only after a successful save; on failure it keeps its values so
            // the save can be retried.
            ResetForm();
        }
        catch (DbUpdateConcurrencyException)
        {
            // The record was changed elsewhere while it was being edited: saving here would silently overwrite the other change
            Core.Diagnostics.Diag.Error("Log", "QSO cambiato da un altro operatore nel frattempo: salvataggio annullato", null);
            Message = AppServices.Loc["entry.concurrency"];
        }
        catch (Exception ex)
        {
            Core.Diagnostics.Diag.Error("Log", "Salvataggio del QSO non riuscito", ex);
            Message = AppServices.Loc.Format("entry.saveError", ex.Message);
        }
    }

    [RelayCommand]
    private void Clear()
    {
        Message = "";
        ResetForm();
    }

    /// <summary>
    /// Returns to "new QSO" mode: clears the form, the editing state and any external draft, and takes the radio state again.
    /// </summary>
    private void ResetForm()
    {
        // Draft and editing state are dropped before the fields are cleared, so the handlers the
        // clearing triggers run in "new QSO" mode.
        _externalCall = _externalMode = null;
        _draftSeen.Clear();
        _editingId = null;
        _shownFromLog = false;
        IsViewing = false;
        IsEditing = false;
        Callsign = Name = Qth = Locator = Comment = Notes = FrequencyRxText = "";
        Country = CqZone = ItuZone = "";

        // The current mode is kept; only its default reports are restored.
        var entry = ModeCatalog.Find(Mode ?? "");
        if (entry is not null)
        {
            RstSent = RstRcvd = entry.DefaultRst;
            _lastAutoRst = entry.DefaultRst;
        }

        // Setting RealTime may already take the current time, but SetNow runs anyway because the
        // property may already be true, in which case no change handler fires.
        RealTime = true;
        _timeFrozen = false;
        SetNow();
        ContactContext.Current.Clear();
        // This runs after IsEditing is false, since ApplyRadio ignores the radio while editing.
        if (Radio.State is { } radioState)
        {
            ApplyRadio(radioState, AppServices.Settings.Cat.DigitalMode);
        }
        FocusCallsignRequested?.Invoke(this, EventArgs.Empty);
    }

    private string? _externalCall;
    private string? _externalMode;
    private bool _shownFromLog;
    private readonly Dictionary<string, string> _draftSeen = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Callsign of the draft received from an external program, null when there is none.
    /// </summary>
    public string? ExternalCall => _externalCall;

    /// <summary>
    /// Takes a draft QSO sent by an external program into the form. A QSO shown from the log is replaced; one being edited is left alone.
    /// </summary>
    public void ApplyExternalDraft(AdifRecord r)
    {
        // A QSO shown from the log has IsEditing set, so without this reset the check below would
        // refuse the draft.
        if (_shownFromLog && (r.Get("CALL") ?? "").Length > 0)
        {
            ResetForm();
        }
        if (IsEditing)
        {
            return;
        }
        var call = (r.Get("CALL") ?? "").ToUpperInvariant().Replace(" ", "");
        // A clearing draft, or one without a callsign, withdraws the form only while it still
        // shows the draft's callsign.
        if (Drafts.IsClear(r) || call.Length == 0)
        {
            if (_externalCall is not null && Callsign == _externalCall)
            {
                ResetForm();
            }
            _externalCall = _externalMode = null;
            _draftSeen.Clear();
            return;
        }
        // A callsign the operator typed for another station is not overwritten.
        if (_externalCall is null && Callsign.Length > 0 && Callsign != call)
        {
            return;
        }
        // The form holds a call other than the last draft's: it is left alone.
        if (_externalCall is not null && Callsign != _externalCall && Callsign.Length > 0)
        {
            return;
        }
        // The draft's values are filled as data, not as operator input.
        _fromRadio++;
        try { ApplyExternalCore(r, call); }
        finally { _fromRadio--; }
    }

    /// <summary>Fills the form from an external draft; each field is taken only when it changed since it was last seen, so what the operator typed in between stays.</summary>
    private void ApplyExternalCore(AdifRecord r, string call)
    {
        // When the draft switches to another callsign, the previous draft's fields are cleared.
        // For the first draft, what the operator typed is kept.
        if (_externalCall != call)
        {
            if (_externalCall is not null)
            {
                Comment = Notes = "";
                Name = Qth = Locator = "";
                Country = CqZone = ItuZone = "";
            }
            _draftSeen.Clear();
            _externalCall = call;
            Callsign = call;
        }
        if (Take(r, "NAME", out var v))
        {
            Name = v;
        }
        if (Take(r, "QTH", out v))
        {
            Qth = v;
        }
        if (Take(r, "GRIDSQUARE", out v) && MaidenheadLocator.IsValid(v))
        {
            Locator = v.ToUpperInvariant();
        }
        // Mode and submode are tracked together under a key that no draft field uses; "FT8/" and
        // "MFSK/FT4" count as different values.
        var modeKey = r.Get("MODE") + "/" + r.Get("SUBMODE");
        if (r.Get("MODE") is { } draftMode)
        {
            if (!_draftSeen.TryGetValue("MODE*", out var seenMode) || seenMode != modeKey)
            {
                _draftSeen["MODE*"] = modeKey;
                if (ModeCatalog.Find(ModeCatalog.DisplayName(draftMode.ToUpperInvariant(),
                        r.Get("SUBMODE")?.ToUpperInvariant())) is { } me)
                {
                    // Remembered so ApplyRadioCore keeps this mode while the radio stays in data
                    // mode.
                    _externalMode = me.Display;
                    Mode = me.Display;
                }
            }
        }
        if (Take(r, "RST_SENT", out v))
        {
            RstSent = v;
        }
        if (Take(r, "RST_RCVD", out v))
        {
            RstRcvd = v;
        }
        if (Take(r, "COMMENT", out v))
        {
            Comment = v;
        }
    }

    /// <summary>Value of a draft field that changed since it was last seen; empty or unchanged: leave the current one alone.</summary>
    private bool Take(AdifRecord r, string field, out string value)
    {
        value = r.Get(field) ?? "";
        if (value.Length == 0)
        {
            return false;
        }
        // An unchanged value is not applied again, so an edit made by the operator survives the
        // next copy of the same draft.
        if (_draftSeen.TryGetValue(field, out var seen) && seen == value)
        {
            return false;
        }
        _draftSeen[field] = value;
        return true;
    }

    /// <summary>
    /// Form values to add to the QSO the external program logs for this callsign; null when the form does not hold its draft.
    /// </summary>
    public FormExtras? ExternalExtras(string call)
    {
        // Editing one of the contact editor's own entries (card opened from the log view): the QSO's values go, not what is in the form.
        if (IsEditing || _externalCall is null ||
            !string.Equals(_externalCall, call, StringComparison.OrdinalIgnoreCase) ||
            !string.Equals(Callsign, call, StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }
        // Reports equal to the mode's default are not passed on, so only reports the operator set
        // reach the external program.
        var defaultRst = ModeCatalog.Find(Mode ?? "")?.DefaultRst;
        return new FormExtras(
            Name: NullIfEmpty(Name), Qth: NullIfEmpty(Qth),
            Locator: MaidenheadLocator.IsValid(Locator) ? Locator : null,
            RstSent: RstSent != defaultRst ? NullIfEmpty(RstSent) : null,
            RstRcvd: RstRcvd != defaultRst ? NullIfEmpty(RstRcvd) : null,
            Comment: NullIfEmpty(Comment), Notes: NullIfEmpty(Notes),
            PowerW: double.TryParse(Power.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var p) ? p : null);
    }

    /// <summary>
    /// The external program logged the draft's QSO: the form starts over, unless it is editing one.
    /// </summary>
    public void ExternalLogged(string call)
    {
        if (_externalCall is not null && string.Equals(_externalCall, call, StringComparison.OrdinalIgnoreCase) && !IsEditing)
        {
            ResetForm();
        }
    }

    public sealed record FormExtras(
        string? Name, string? Qth, string? Locator, string? RstSent, string? RstRcvd, string? Comment, string? Notes, double? PowerW);

    /// <summary>Asks the view to put the cursor in the callsign field, where the next contact starts.</summary>
    public event EventHandler? FocusCallsignRequested;

    /// <summary>
    /// Shows the QSO just logged in the form, read-only.
    /// Only a form with nothing in progress takes it: one being filled in meanwhile is left alone.
    /// </summary>
    public async Task ShowLoggedAsync(Guid id)
    {
        // Nothing to do when the same QSO is already loaded. A QSO shown from the log may be
        // replaced; a form with work in progress may not.
        if (_editingId == id || (!_shownFromLog && (IsEditing || !string.IsNullOrWhiteSpace(Callsign) || _externalCall is not null)))
        {
            return;
        }
        await LoadForEditAsync(id, fromLog: true);
    }

    /// <param name="fromLog">
    /// True when the QSO was picked in the log view: the form shows it read-only.
    /// Otherwise it is loaded to be corrected.
    /// </param>
    private async Task LoadForEditAsync(Guid id, bool fromLog = false)
    {
        await using var db = AppServices.OpenDatabase();
        var q = await new QsoRepository(db).GetAsync(id);
        if (q is null)
        {
            return;
        }
        // A QSO picked in the log does not replace work in progress in the form.
        if (fromLog && !_shownFromLog && (IsEditing || !string.IsNullOrWhiteSpace(Callsign) || _externalCall is not null))
        {
            return;
        }
        // Editing state is set before any field is filled, so the change handlers below see
        // IsEditing true: they don't tune the radio, don't freeze or reset the clock, and don't
        // let the callbook fill fields.
        _shownFromLog = fromLog;
        IsViewing = fromLog;
        _editingId = q.Id;
        _editingRowVersion = q.RowVersion;
        IsEditing = true;
        // With IsEditing already true, this change of RealTime takes no time from the clock.
        RealTime = false;
        _timeFrozen = true;

        DateText = q.QsoStartUtc.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        TimeText = q.QsoStartUtc.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        Callsign = q.Callsign;
        FrequencyText = q.FrequencyHz > 0 ? Frequency.FormatDisplay(q.FrequencyHz) : "";
        Band = q.Band;
        var display = ModeCatalog.DisplayName(q.Mode, q.Submode);
        // A mode missing from the list is shown as stored.
        Mode = Modes.Contains(display) ? display : q.Mode;
        // The reports are assigned after Mode, because the mode change above may apply the mode's
        // default RST; this order keeps the stored reports.
        RstSent = q.RstSent ?? "";
        RstRcvd = q.RstRcvd ?? "";
        _lastAutoRst = null;
        Name = q.Name ?? "";
        Qth = q.Qth ?? "";
        Locator = q.Gridsquare ?? "";
        Power = q.TxPowerW?.ToString(CultureInfo.InvariantCulture) ?? "";
        Comment = q.Comment ?? "";
        Notes = q.Notes ?? "";
        EndText = q.QsoEndUtc?.ToString("HH:mm:ss", CultureInfo.InvariantCulture) ?? "";
        FrequencyRxText = q.FrequencyRxHz is > 0 ? Frequency.FormatDisplay(q.FrequencyRxHz.Value) : "";
        Country = q.Country ?? "";
        CqZone = q.CqZone?.ToString(CultureInfo.InvariantCulture) ?? "";
        ItuZone = q.ItuZone?.ToString(CultureInfo.InvariantCulture) ?? "";
        if (fromLog)
        {
            Message = AppServices.Loc.Format("entry.viewing", q.Callsign, q.QsoStartUtc.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture));
        }
        else
        {
            Message = AppServices.Loc.Format("entry.editing", q.Callsign);
            FocusCallsignRequested?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Null for blank text, the trimmed text otherwise.</summary>
    private static string? NullIfEmpty(string? s) =>
        string.IsNullOrWhiteSpace(s) ? null : s.Trim();
}
