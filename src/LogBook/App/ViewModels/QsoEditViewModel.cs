/*
 * Edits one stored contact identified by a GUID. LoadAsync reads it and fills the text properties,
 * one confirmation row per service and the reference rows. SaveAsync runs Validate, reloads the
 * contact, writes the edited fields and confirmation rows into it, calls
 * UploadController.MarkEdited with the ADIF and key from before the change, then updates with the
 * row version captured at load. SendToServiceAsync uploads a single service from an untracked copy
 * carrying the edited fields, and records the outcome only on its row, so the result is stored by
 * a later SaveAsync.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Core.Adif;
using LogBook.Core.Domain;
using LogBook.Core.Validation;
using LogBook.Data;
using LogBook.Data.Repositories;
using LogBook.Online;
using Microsoft.EntityFrameworkCore;

namespace LogBook.App.ViewModels;

/// <summary>
/// Modifica di una QSO <i>dopo</i> l'inserimento: tutti i campi della
/// scheda, gli esiti di conferma per servizio e i riferimenti a
/// programmi ausiliari. Una modifica dopo l'invio passa per
/// <see cref="UploadController.MarkEdited"/>.
/// </summary>
public sealed partial class QsoEditViewModel : ObservableObject
{
    /// <summary>
    /// Only stores the id; every property stays empty until LoadAsync runs.
    /// </summary>
    public QsoEditViewModel(Guid id) => _id = id;

    public Guid Id => _id;

    private readonly Guid _id;
    /// <summary>
    /// Set only by LoadAsync and passed to UpdateAsync in SaveAsync, so a save checks against the
    /// version that was on screen when the form was filled.
    /// </summary>
    private Guid _rowVersion;

    // Le bande del piano di banda.
    public IReadOnlyList<string> Bands { get; } = BandPlan.Bands.Select(b => b.Name).ToList();

    // Il catalogo dei modi; un modo salvato fuori catalogo vi si aggiunge
    // all'apertura.
    public ObservableCollection<string> Modes { get; } = new(LogBook.Core.Domain.ModeCatalog.Modes.Select(m => m.Display));

    // I programmi proposti per i riferimenti.
    public IReadOnlyList<string> Programs { get; } = ["IOTA", "SOTA", "POTA", "WWFF", "COTA", "SIG"];

    /// <summary>
    /// LoadAsync rebuilds this with one row for every ConfirmationService value, and SaveAsync and
    /// SendToServiceAsync read the rows back.
    /// </summary>
    public ObservableCollection<ConfirmationEdit> Confirmations { get; } = [];
    /// <summary>
    /// SaveAsync drops rows whose program or reference is blank, so an added but unfilled row is
    /// harmless.
    /// </summary>
    public ObservableCollection<ReferenceEdit> References { get; } = [];

    [ObservableProperty]
    public partial string Title { get; set; } = "";

    [ObservableProperty]
    public partial string Callsign { get; set; } = "";

    [ObservableProperty]
    public partial string StationCallsign { get; set; } = "";

    // In UTC, come campi di testo.
    [ObservableProperty]
    public partial string DateText { get; set; } = "";

    [ObservableProperty]
    public partial string TimeText { get; set; } = "";

    [ObservableProperty]
    public partial string EndDateText { get; set; } = "";

    [ObservableProperty]
    public partial string EndTimeText { get; set; } = "";

    [ObservableProperty]
    public partial string FrequencyText { get; set; } = "";

    [ObservableProperty]
    public partial string FrequencyRxText { get; set; } = "";

    [ObservableProperty]
    public partial string Band { get; set; }

    [ObservableProperty]
    public partial string Mode { get; set; }

    [ObservableProperty]
    public partial string RstSent { get; set; } = "";

    [ObservableProperty]
    public partial string RstRcvd { get; set; } = "";

    [ObservableProperty]
    public partial string Power { get; set; } = "";

    [ObservableProperty]
    public partial string Name { get; set; } = "";

    [ObservableProperty]
    public partial string Qth { get; set; } = "";

    [ObservableProperty]
    public partial string Locator { get; set; } = "";

    [ObservableProperty]
    public partial string Country { get; set; } = "";

    [ObservableProperty]
    public partial string Dxcc { get; set; } = "";

    [ObservableProperty]
    public partial string CqZone { get; set; } = "";

    [ObservableProperty]
    public partial string ItuZone { get; set; } = "";

    [ObservableProperty]
    public partial string State { get; set; } = "";

    [ObservableProperty]
    public partial string County { get; set; } = "";

    [ObservableProperty]
    public partial string QslVia { get; set; } = "";

    [ObservableProperty]
    public partial string Email { get; set; } = "";

    [ObservableProperty]
    public partial string Comment { get; set; } = "";

    [ObservableProperty]
    public partial string Notes { get; set; } = "";

    [ObservableProperty]
    public partial string Operator { get; set; } = "";

    [ObservableProperty]
    public partial string MyLocator { get; set; } = "";

    /// <summary>
    /// Validate clears this and then joins every problem found; SaveAsync also sets it on database
    /// errors.
    /// </summary>
    [ObservableProperty]
    public partial string Error { get; set; } = "";

    [ObservableProperty]
    public partial string Info { get; set; } = "";

    partial void OnCallsignChanged(string value)
    {
        // Example: "iz0 abc" becomes "IZ0ABC". Assigning the property raises this handler again,
        // but on that pass up equals value, so the recursion stops after one round.
        var up = value.ToUpperInvariant().Replace(" ", "");
        if (up != value) Callsign = up;
    }

    partial void OnLocatorChanged(string value)
    {
        // Il grid locator va in maiuscolo, senza spazi ai bordi.
        var up = value.ToUpperInvariant().Trim();
        // The same one-round stop applies: the second call sees an already normalized value.
        if (up != value) Locator = up;
    }

    // La banda segue la frequenza.
    partial void OnFrequencyTextChanged(string value)
    {
        // Band changes only when the text parses and the band plan knows the frequency. Otherwise
        // the current band is kept, so a half-typed or out-of-band value does not clear a manual
        // choice.
        if (LogBook.Core.Domain.Frequency.ParseToHz(value) is { } hz
            && LogBook.Core.Domain.BandPlan.FromFrequency(hz) is { } band)
        {
            Band = band;
        }
    }

    [RelayCommand]
    private void AddReference() => References.Add(new ReferenceEdit());

    [RelayCommand]
    private void RemoveReference(ReferenceEdit? r)
    {
        if (r is not null) References.Remove(r);
    }

    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    /// <summary>
    /// Looks up a localized string in the application's resources.
    /// </summary>
    private static string L(string key) => AppServices.Loc[key];

    /// <summary>
    /// Paper is the only localized name; the others use fixed service names, and an unlisted value
    /// falls back to its enum text.
    /// </summary>
    private static string ServiceName(ConfirmationService s) => s switch
    {
        ConfirmationService.Paper => L("cb.paper"),
        ConfirmationService.Eqsl => "eQSL",
        ConfirmationService.Lotw => "LoTW",
        ConfirmationService.Qrz => "QRZ.com",
        ConfirmationService.HamQth => "HamQTH",
        ConfirmationService.HrdLog => "HRDLog",
        ConfirmationService.ClubLog => "Club Log",
        _ => s.ToString()
    };

    /// <summary>
    /// LoadAsync builds one list and shares it across all rows. The Sent and Received selections
    /// are therefore taken from the same instances held in Statuses. A stored status must be one of
    /// these five, because the lookups use First.
    /// </summary>
    private static IReadOnlyList<Choice<QslStatus>> StatusChoices() =>
    [
        new(QslStatus.No, L("qslEdit.no")),
        new(QslStatus.Yes, L("qslEdit.yes")),
        new(QslStatus.Requested, L("qslEdit.requested")),
        new(QslStatus.Queued, L("qslEdit.queued")),
        new(QslStatus.Ignore, L("qslEdit.ignore")),
    ];

    /// <summary>
    /// A missing date becomes an empty field rather than text.
    /// </summary>
    private static string FormatDate(DateTime? d) => d?.ToString("yyyy-MM-dd", Inv) ?? "";

    /// <summary>Carica i campi della QSO; <c>false</c> se non esiste più.</summary>
    public async Task<bool> LoadAsync()
    {
        // Each call opens its own context and disposes it on return. The loaded entity is used
        // only to fill the fields.
        await using var db = AppServices.OpenDatabase();
        var q = await new QsoRepository(db).GetAsync(_id);
        if (q is null) return false;
        _rowVersion = q.RowVersion;

        // The title uses the stored callsign and start time, not the edited ones.
        Title = AppServices.Loc.Format("edit.title", q.Callsign, q.QsoStartUtc.ToString("yyyy-MM-dd HH:mm", Inv));
        Callsign = q.Callsign;
        DateText = q.QsoStartUtc.ToString("yyyy-MM-dd", Inv);
        TimeText = q.QsoStartUtc.ToString("HH:mm:ss", Inv);
        EndDateText = q.QsoEndUtc?.ToString("yyyy-MM-dd", Inv) ?? "";
        EndTimeText = q.QsoEndUtc?.ToString("HH:mm:ss", Inv) ?? "";
        // A zero frequency is shown as an empty field.
        FrequencyText = q.FrequencyHz > 0 ? Frequency.FormatDisplay(q.FrequencyHz) : "";
        FrequencyRxText = q.FrequencyRxHz is { } rx && rx > 0 ? Frequency.FormatDisplay(rx) : "";
        // Assigned after FrequencyText, whose handler may already have derived a band, so the
        // stored band is what ends up shown.
        Band = q.Band;
        // Il modo si mostra col nome di catalogo; se manca dall'elenco vi si aggiunge.
        var modeText = LogBook.Core.Domain.ModeCatalog.DisplayName(q.Mode, q.Submode);
        if (!Modes.Contains(modeText)) Modes.Insert(0, modeText);
        Mode = modeText;
        RstSent = q.RstSent ?? "";
        RstRcvd = q.RstRcvd ?? "";
        Power = q.TxPowerW?.ToString(Inv) ?? "";
        Name = q.Name ?? "";
        Qth = q.Qth ?? "";
        Locator = q.Gridsquare ?? "";
        Country = q.Country ?? "";
        Dxcc = q.Dxcc?.ToString(Inv) ?? "";
        CqZone = q.CqZone?.ToString(Inv) ?? "";
        ItuZone = q.ItuZone?.ToString(Inv) ?? "";
        State = q.State ?? "";
        QslVia = q.QslVia ?? "";
        Email = q.Email ?? "";
        Comment = q.Comment ?? "";
        Notes = q.Notes ?? "";
        StationCallsign = q.StationCallsign;
        Operator = q.Operator ?? "";
        MyLocator = q.MyGridsquare ?? "";
        County = Extras(q).GetValueOrDefault("CNTY") ?? "";

        var statusChoices = StatusChoices();
        Confirmations.Clear();
        // Iterating the enum means a service with no stored confirmation still gets a row,
        // defaulting to No with empty dates and route.
        foreach (var s in Enum.GetValues<ConfirmationService>())
        {
            var c = q.Confirmations.FirstOrDefault(x => x.Service == s);
            Confirmations.Add(new ConfirmationEdit
            {
                Service = s,
                Name = ServiceName(s),
                Statuses = statusChoices,
                Sent = statusChoices.First(x => x.Value == (c?.SentStatus ?? QslStatus.No)),
                SentDate = FormatDate(c?.SentDateUtc),
                SentVia = c?.SentVia ?? "",
                Received = statusChoices.First(x => x.Value == (c?.ReceivedStatus ?? QslStatus.No)),
                ReceivedDate = FormatDate(c?.ReceivedDateUtc),
            });
        }

        References.Clear();
        // Ordinati per flag «mio», poi per programma.
        foreach (var r in q.References.OrderBy(r => r.IsMine).ThenBy(r => r.Program))
        {
            References.Add(new ReferenceEdit { Program = r.Program, Reference = r.Reference, IsMine = r.IsMine });
        }

        // Creation and modification times are shown in local time and culture, unlike the UTC
        // contact times.
        Info = AppServices.Loc.Format("edit.info",
            q.CreatedUtc.ToLocalTime().ToString("g", CultureInfo.CurrentCulture),
            q.ModifiedUtc.ToLocalTime().ToString("g", CultureInfo.CurrentCulture));
        return true;
    }

    /// <summary>
    /// A null or empty JSON, or one that deserializes to null, gives an empty dictionary. Each call
    /// returns a new dictionary, which ApplyFields then edits.
    /// </summary>
    private static Dictionary<string, string> Extras(Qso q) =>
        !string.IsNullOrEmpty(q.ExtraFieldsJson)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(q.ExtraFieldsJson!) ?? []
            : [];

    // Data e ora in UTC.
    private static DateTime? ParseDateTime(string date, string time)
    {
        // The date must be exactly year-month-day; any other form fails the whole parse.
        if (!DateTime.TryParseExact(date.Trim(), "yyyy-MM-dd", Inv, DateTimeStyles.None, out var d)) return null;
        // Dots count as separators: "14.05" becomes "14:05". "1405" matches HHmm and "9:05"
        // matches H:mm.
        var t = time.Trim().Replace(".", ":");
        string[] forms = ["HH:mm:ss", "HH:mm", "HHmmss", "HHmm", "H:mm"];
        if (!DateTime.TryParseExact(t, forms, Inv, DateTimeStyles.None, out var tm)) return null;
        // No time zone conversion happens; the typed values are simply marked as UTC.
        return DateTime.SpecifyKind(d.Date + tm.TimeOfDay, DateTimeKind.Utc);
    }

    private static DateTime? ParseDate(string s) =>
        DateTime.TryParseExact(s.Trim(), "yyyy-MM-dd", Inv, DateTimeStyles.None, out var d)
            ? DateTime.SpecifyKind(d, DateTimeKind.Utc)
            : null;

    /// <summary>
    /// Whitespace-only text counts as absent; otherwise the value is trimmed.
    /// </summary>
    private static string? NullIfEmpty(string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();

    /// <summary>
    /// Holds values that Validate has already checked, so ApplyFields does no parsing of dates or
    /// frequencies.
    /// </summary>
    private sealed record Parsed(DateTime Start, DateTime? End, long Hz, long? Rx);

    /// <summary>
    /// All problems are gathered before returning, so the user sees every error at once. Any
    /// problem gives null.
    /// </summary>
    private Parsed? Validate()
    {
        Error = "";
        var problems = new List<string>();
        if (!CallsignValidator.IsValid(Callsign)) problems.Add(L("error.callsign"));
        var start = ParseDateTime(DateText, TimeText);
        if (start is null) problems.Add(L("edit.errStart"));
        DateTime? end = null;
        // The end is optional and is parsed only when an end time is given. Without an end date,
        // the start date is used.
        if (EndTimeText.Trim().Length > 0)
        {
            // Example: start 23:50 and end 00:10 with no end date gives an end earlier than the
            // start, so it moves to 00:10 of the next day. With an explicit end date nothing is
            // shifted.
            end = ParseDateTime(EndDateText.Trim().Length > 0 ? EndDateText : DateText, EndTimeText);
            if (end is null) problems.Add(L("edit.errEnd"));
            else if (start is not null && end < start && EndDateText.Trim().Length == 0) end = end.Value.AddDays(1); // la mezzanotte in UTC
        }
        // The transmit frequency is required; the receive frequency below is checked only when
        // typed.
        var hz = Frequency.ParseToHz(FrequencyText);
        if (hz is null) problems.Add(L("error.frequency"));
        long? rx = null;
        if (FrequencyRxText.Trim().Length > 0)
        {
            rx = Frequency.ParseToHz(FrequencyRxText);
            if (rx is null) problems.Add(L("error.frequency"));
        }
        if (string.IsNullOrEmpty(Band)) problems.Add(L("edit.errBand"));
        if (string.IsNullOrWhiteSpace(Mode)) problems.Add(L("edit.errMode"));
        // An empty locator is allowed; a non-empty one must be a valid Maidenhead locator.
        if (Locator.Length > 0 && !MaidenheadLocator.IsValid(Locator)) problems.Add(L("error.locator"));
        foreach (var c in Confirmations)
        {
            // && binds tighter than ||, so each date is checked only when non-empty. The loop
            // stops at the first bad row, so only one service is named.
            if (c.SentDate.Trim().Length > 0 && ParseDate(c.SentDate) is null ||
                c.ReceivedDate.Trim().Length > 0 && ParseDate(c.ReceivedDate) is null)
            {
                problems.Add(AppServices.Loc.Format("edit.errQslDate", c.Name));
                break;
            }
        }

        if (problems.Count > 0)
        {
            // Distinct collapses the repeated frequency message when both frequencies fail.
            Error = string.Join(" · ", problems.Distinct());
            return null;
        }
        // The null-forgiving operators hold because a null start or frequency would have added a
        // problem and returned above.
        return new Parsed(start!.Value, end, hz!.Value, rx);
    }

    /// <summary>
    /// Copies the editor's values onto q. With a context, new reference entities are also added to
    /// it. SendToServiceAsync passes null because its copy is untracked and never saved.
    /// </summary>
    private void ApplyFields(Qso q, Parsed p, LogBookDbContext? db)
    {
        var (start, end, hz, rx) = p;
        q.Callsign = Callsign.Trim();
        q.QsoStartUtc = start;
        // A missing end is stored as equal to the start.
        q.QsoEndUtc = end ?? start;
        q.FrequencyHz = hz;
        q.FrequencyRxHz = rx;
        // The receive band is derived from the receive frequency and is null when there is none.
        q.BandRx = rx is { } rxHz ? BandPlan.FromFrequency(rxHz) : null;
        q.Band = Band;
        // The catalog is searched first by display text, such as the entry LoadAsync inserted.
        // Unknown text goes through Normalize with no submode.
        var (newMode, newSub) = LogBook.Core.Domain.ModeCatalog.Find(Mode) is { } m
                ? (m.Mode, m.Submode)
                : LogBook.Core.Domain.ModeCatalog.Normalize(Mode, null);
        q.Mode = newMode;
        q.Submode = newSub;
        q.RstSent = NullIfEmpty(RstSent);
        q.RstRcvd = NullIfEmpty(RstRcvd);
        // A decimal comma is accepted: "12,5" becomes 12.5. Empty or unparseable text stores null.
        q.TxPowerW = double.TryParse(Power.Replace(',', '.'), NumberStyles.Float, Inv, out var pw) ? pw : null;
        q.Name = NullIfEmpty(Name);
        q.Qth = NullIfEmpty(Qth);
        q.Gridsquare = NullIfEmpty(Locator);
        q.Country = NullIfEmpty(Country);
        // These use the current culture, and non-numeric text stores null rather than failing.
        q.Dxcc = int.TryParse(Dxcc, out var d) ? d : null;
        q.CqZone = int.TryParse(CqZone, out var cq) ? cq : null;
        q.ItuZone = int.TryParse(ItuZone, out var it) ? it : null;
        q.State = NullIfEmpty(State);
        q.QslVia = NullIfEmpty(QslVia);
        q.Email = NullIfEmpty(Email);
        q.Comment = NullIfEmpty(Comment);
        q.Notes = NullIfEmpty(Notes);
        // Stazione, operatore e locator propri in maiuscolo.
        q.StationCallsign = StationCallsign.Trim().ToUpperInvariant();
        q.Operator = NullIfEmpty(Operator)?.ToUpperInvariant();
        q.MyGridsquare = NullIfEmpty(MyLocator)?.ToUpperInvariant();
        // Only the CNTY key is written or removed, so other extra fields survive the edit. An
        // empty dictionary is stored as null.
        var extras = Extras(q);
        if (NullIfEmpty(County) is { } cnty) extras["CNTY"] = cnty;
        else extras.Remove("CNTY");
        q.ExtraFieldsJson = extras.Count > 0 ? JsonSerializer.Serialize(extras) : null;

        // Riferimenti ricostruiti da zero; con un contesto, i nuovi vi si aggiungono.
        q.References.Clear();
        // Rows missing either program or reference are skipped; the rest are trimmed and
        // upper-cased.
        foreach (var r in References.Where(r => r.Reference.Trim().Length > 0 && r.Program.Trim().Length > 0))
        {
            var reference = new QsoReference
            {
                QsoId = q.Id,
                Program = r.Program.Trim().ToUpperInvariant(),
                Reference = r.Reference.Trim().ToUpperInvariant(),
                IsMine = r.IsMine,
            };
            q.References.Add(reference);
            db?.Add(reference);
        }
    }

    /// <summary>Salva; <c>false</c> con <see cref="Error"/> valorizzato.</summary>
    public async Task<bool> SaveAsync()
    {
        // Validation happens before the database is opened, so invalid input never reaches it.
        var p = Validate();
        if (p is null) return false;
        try
        {
            await using var db = AppServices.OpenDatabase();
            var repo = new QsoRepository(db);
            // This reload is tracked by the context, so the changes made below are what
            // UpdateAsync persists.
            var q = await repo.GetAsync(_id);
            if (q is null) { Error = L("edit.gone"); return false; }

            // Il record d'invio e la chiave come erano prima della modifica.
            var sentAdif = AdifText.ForUpload(QsoAdifMapper.ToRecord(q));
            var sentKey = UploadKey.Of(q);

            ApplyFields(q, p, db);

            // Gli esiti per servizio: una riga vuota cancella la conferma.
            foreach (var c in Confirmations)
            {
                var existing = q.Confirmations.FirstOrDefault(x => x.Service == c.Service);
                // A row counts as empty only if both statuses are No and the dates and route are
                // all blank.
                var empty = c.Sent.Value == QslStatus.No && c.Received.Value == QslStatus.No
                            && c.SentDate.Trim().Length == 0 && c.ReceivedDate.Trim().Length == 0
                            && c.SentVia.Trim().Length == 0;
                if (empty)
                {
                    if (existing is not null) q.Confirmations.Remove(existing);
                    continue;
                }

                if (existing is null)
                {
                    existing = new QsoConfirmation { QsoId = q.Id, Service = c.Service };
                    q.Confirmations.Add(existing);
                    // New confirmations are added to the context explicitly as well as to the
                    // collection.
                    db.Add(existing);
                }
                existing.SentStatus = c.Sent.Value;
                existing.SentDateUtc = ParseDate(c.SentDate);
                existing.SentVia = NullIfEmpty(c.SentVia);
                existing.ReceivedStatus = c.Received.Value;
                existing.ReceivedDateUtc = ParseDate(c.ReceivedDate);
                // JustSent is set only by a successful SendToServiceAsync in this window.
                if (c.JustSent)
                {
                    // Appena inviata: nessun rinvio pendente.
                    existing.ResendFrom = null;
                    // Un identificativo remoto vuoto non cancella quello già noto.
                    if (!string.IsNullOrWhiteSpace(c.RemoteId))
                        existing.RemoteId = c.RemoteId.Trim();
                }
            }

            // Runs after all fields and confirmations are applied, with the pre-edit snapshot
            // taken above.
            UploadController.MarkEdited(q, sentAdif, sentKey);

            // Gli invii fatti da questa finestra restano validi anche dopo MarkEdited.
            foreach (var c in Confirmations.Where(c => c.JustSent))
            {
                var existing = q.Confirmations.FirstOrDefault(x => x.Service == c.Service);
                if (existing is not null)
                {
                    existing.SentStatus = c.Sent.Value;
                    existing.ResendFrom = null;
                }
            }

            // The row version from load goes with the update; a mismatch ends in the concurrency
            // catch below.
            await repo.UpdateAsync(q, _rowVersion);
            // Other views are notified and the upload queue is prompted only after a successful
            // update.
            ContactContext.Current.NotifyLogChanged();
            UploadController.Instance.Kick();
            return true;
        }
        catch (Microsoft.EntityFrameworkCore.DbUpdateConcurrencyException)
        {
            Error = L("entry.concurrency");
            return false;
        }
        catch (Exception ex)
        {
            Error = AppServices.Loc.Format("entry.saveError", ex.Message);
            return false;
        }
    }

    /// <summary>Richiesta di conferma fornita dalla finestra (titolo, messaggio).</summary>
    public Func<string, string, Task<bool>>? Confirm { get; set; }

    /// <summary>
    /// Trasmissione diretta di <i>quella</i> conferma. Lo stato si
    /// segna solo a invio riuscito.
    /// </summary>
    [RelayCommand]
    private async Task SendToServiceAsync(ConfirmationEdit? c)
    {
        // Also blocks a second click while the same row is still sending.
        if (c is null || !c.CanSend || c.Sending) return;
        c.Result = "";
        c.ResultOk = false;
        c.Failed = false;

        if (!UploadController.SettingFor(c.Service).Enabled)
        {
            c.Failed = true; c.Result = AppServices.Loc.Format("edit.sendOff", c.Name); return;
        }

        // Any validation problem appears in Error, and the row's result stays empty.
        var parsed = Validate();
        if (parsed is null) return;

        // Un servizio già inviato: si chiede prima di rinviare, prima di
        // aprire il database.
        if (c.AlreadySent && Confirm is not null)
        {
            var msg = c.SentDate.Trim().Length > 0
                ? AppServices.Loc.Format("edit.resendAsk", c.Name, c.SentDate.Trim())
                : AppServices.Loc.Format("edit.resendAskNoDate", c.Name);
            if (!await Confirm(L("edit.resendTitle"), msg)) return;
        }

        c.Sending = true;
        c.Result = L("edit.sending");
        try
        {
            Qso? q;
            // The copy is read untracked and the context is disposed before the upload. The fields
            // applied below therefore never reach the database; only SaveAsync stores them.
            await using (var db = AppServices.OpenDatabase())
            {
                q = await db.Qsos.AsNoTracking()
                    .Include(x => x.Confirmations)
                    .Include(x => x.References)
                    .FirstOrDefaultAsync(x => x.Id == _id);
            }
            if (q is null) { c.Failed = true; c.Result = L("edit.gone"); return; }

            // The key comes from the stored contact, before the edited fields are applied.
            var key = UploadKey.Of(q);
            ApplyFields(q, parsed, null);
            var res = await UploadController.Instance.UploadOneAsync(q, c.Service, key);
            c.ResultOk = res.IsSent;
            c.Failed = !res.IsSent;
            if (!res.IsSent) { c.Result = res.Message; return; }

            // These changes exist only in the row until SaveAsync writes them. A blank route
            // defaults to "E", and the date is today in UTC.
            c.Sent = c.Statuses.First(x => x.Value == QslStatus.Yes);
            c.SentDate = DateTime.UtcNow.ToString("yyyy-MM-dd", Inv);
            if (c.SentVia.Trim().Length == 0) c.SentVia = "E";
            c.JustSent = true;
            if (!string.IsNullOrWhiteSpace(res.RemoteId)) c.RemoteId = res.RemoteId;
            // A duplicate reported by the service still counts as sent, with its own message. Any
            // service text is appended.
            c.Result = (res.Outcome == UploadOutcome.Duplicate ? L("edit.sentDupe") : L("edit.sentOk"))
                       + (res.Message.Length > 0 ? " · " + res.Message : "");
        }
        catch (Exception ex)
        {
            c.ResultOk = false;
            c.Failed = true;
            c.Result = ex.Message;
        }
        finally
        {
            // Cleared in every path, including early returns and exceptions, so the row can be
            // sent again.
            c.Sending = false;
        }
    }

    /// <summary>Cancella la QSO.</summary>
    public async Task DeleteAsync()
    {
        // No confirmation is asked here, and the id is deleted as a one-element batch. Other views
        // are notified afterward.
        await using var db = AppServices.OpenDatabase();
        await new QsoRepository(db).DeleteAsync([_id]);
        ContactContext.Current.NotifyLogChanged();
    }
}
