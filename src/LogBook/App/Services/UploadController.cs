using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.EntityFrameworkCore;
using LogBook.App.ViewModels;
using LogBook.Core.Adif;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;
using LogBook.Core.Localization;
using LogBook.Core.Settings;
using LogBook.Data;
using LogBook.Online;

namespace LogBook.App.Services;

/// <summary>
/// Coordinatore degli invii ai servizi di conferma. Tiene le righe dei sei
/// servizi (QRZ, eQSL, LoTW, Club Log, HRDLog, HamQTH), sa quali QSO sono
/// in coda per ciascuno, li spedisce e registra l'esito per QSO e per
/// servizio. Gli invii avvengono in sottofondo mentre la maschera continua
/// a lavorare.
/// </summary>
public sealed partial class UploadController : ObservableObject
{
    /// <summary>Nomi dei segreti dei servizi.</summary>
    public const string QrzKeySecret = "QRZ.logbook";
    public const string EqslSecret = "eQSL";
    public const string LotwSecret = "LoTW";
    public const string ClubLogSecret = "ClubLog";
    public const string ClubLogApiSecret = "ClubLog.api";
    public const string HrdLogSecret = "HRDLog";

    /// <summary>
    /// Both clients are created on first use and then shared by every service. The version string
    /// sent is three parts of the assembly version, or "0" when the assembly has none.
    /// </summary>
    static HttpClient? _http;
    static HttpClient? _slowHttp;
    public static HttpClient SlowHttp => _slowHttp
        ??= OnlineHttp.Create(typeof(UploadController).Assembly.GetName().Version?.ToString(3) ?? "0",
            TimeSpan.FromMinutes(15)); // tqsl firma e spedisce la tranche, il timeout corto la ucciderebbe

    public static HttpClient Http => _http
        ??= OnlineHttp.Create(typeof(UploadController).Assembly.GetName().Version?.ToString(3) ?? "0");

    /// <summary>
    /// Sostituto dei client reali: se restituisce un oggetto, Create usa quello.
    /// </summary>
    public static Func<ConfirmationService, object>? Factory { get; set; }

    public const string Area = "Invii";

    /// <summary>
    /// Riga di stato visibile nella scheda Invii: Busy e BusyText segnalano
    /// l'operazione in corso, TotalQueued il numero complessivo dei QSO in coda
    /// per i servizi abilitati, HasErrors gli invii falliti.
    /// </summary>
    [ObservableProperty] private bool _busy;
    [ObservableProperty] private string _busyText = "";
    [ObservableProperty] private int _totalQueued;
    [ObservableProperty] private bool _hasErrors;

    partial void OnTotalQueuedChanged(int value)
    {
        OnPropertyChanged(nameof(QueueText));
        OnPropertyChanged(nameof(ShowQueue));
    }

    partial void OnHasErrorsChanged(bool value)
    {
        OnPropertyChanged(nameof(QueueText));
        OnPropertyChanged(nameof(ShowQueue));
    }

    public string QueueText => AppServices.Loc.Format(HasErrors ? "upload.queueError" : "upload.queue", TotalQueued);
    public bool ShowQueue => TotalQueued > 0 || HasErrors;

    /// <summary>
    /// Allows one operation at a time across uploads, deletions, downloads and the review of
    /// unmatched confirmations. Every path that waits on it releases it in a finally block.
    /// </summary>
    readonly SemaphoreSlim _gate = new(1, 1);
    /// <summary>
    /// Services that refused a request. Every access takes a lock on the set itself. It is emptied
    /// by ApplySettings, and an explicit send removes its own service.
    /// </summary>
    readonly HashSet<ConfirmationService> _stopped = new();

    public ObservableCollection<UploadServiceRow> Rows { get; } = new()
    {
        new UploadServiceRow(ConfirmationService.Qrz, "QRZ Logbook", true),
        new UploadServiceRow(ConfirmationService.Eqsl, "eQSL", true),
        new UploadServiceRow(ConfirmationService.Lotw, "LoTW", true),
        new UploadServiceRow(ConfirmationService.ClubLog, "Club Log", false),
        new UploadServiceRow(ConfirmationService.HrdLog, "HRDLog", false),
        new UploadServiceRow(ConfirmationService.HamQth, "HamQTH", false),
    };

    public ObservableCollection<string> Activity { get; } = new();
    private const int ActivityKept = 500;
    private const string NotFoundPrefix = "conferme-non-trovate-";

    public static UploadController Instance { get; } = new();

    UploadController()
    {
        LoadActivity();
        ApplySettings();
        AppServices.Loc.PropertyChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(QueueText));
            foreach (var row in Rows) row.Enabled = row.Enabled; // costringe le righe a risistemare il nome
        };
    }

    #region Scollamento e spedizione

    /// <summary>
    /// A service missing from the settings gets a fresh default setting, which is disabled unless
    /// ServiceUploadSetting says otherwise.
    /// </summary>
    public static ServiceUploadSetting SettingFor(ConfirmationService s)
    {
        var u = AppServices.Settings.Upload;
        return s switch
        {
            ConfirmationService.Qrz => u.Qrz,
            ConfirmationService.Eqsl => u.Eqsl,
            ConfirmationService.Lotw => u.Lotw,
            ConfirmationService.ClubLog => u.ClubLog,
            ConfirmationService.HrdLog => u.HrdLog,
            ConfirmationService.HamQth => u.HamQth,
            _ => new ServiceUploadSetting()
        };
    }

    /// <summary>Riapplica le impostazioni alle righe, dopo aver salvato nelle impostazioni</summary>
    public void ApplySettings()
    {
        lock (_stopped) _stopped.Clear(); // le impostazioni salvate sbloccano i servizi fermati
        foreach (var r in Rows)
        {
            var s = SettingFor(r.Service);
            r.Enabled = s.Enabled;
            r.Auto = s.Auto;
            r.LastDownload = s.LastDownloadUtc?.ToLocalTime().ToString("g") ?? "";
        }
    }

    static string OwnCall => ViewModels.StationBarViewModel.Instance.OwnCallsign ?? "";
    static string Secret(string name) => AppServices.Secrets.Get(name) ?? "";

    /// <summary>Istanza del client per spedire o cancellare un QSO di un servizio</summary>
    public static object Create(ConfirmationService s)
    {
        // A non-null result from Factory replaces the real client for every caller: uploads,
        // deletions and downloads.
        if (Factory?.Invoke(s) is { } fake) return fake;
        var u = AppServices.Settings.Upload;
        var agent = CallbookController.Agent;
        return s switch
        {
            ConfirmationService.Qrz => new QrzLogbook(Http, Secret(QrzKeySecret)),
            ConfirmationService.Eqsl => new Eqsl(Http, u.EqslUser, Secret(EqslSecret), u.EqslQthNickname),
            ConfirmationService.Lotw => new Lotw(SlowHttp, u.TqslPath, u.LotwLocation, u.LotwUser, Secret(LotwSecret), null),
            ConfirmationService.ClubLog => new ClubLog(Http, u.ClubLogEmail, Secret(ClubLogSecret),
                u.ClubLogCallsign.Length > 0 ? u.ClubLogCallsign : OwnCall, Secret(ClubLogApiSecret),
                $"LogStation/{typeof(UploadController).Assembly.GetName().Version?.ToString(3) ?? "0"}"),
            ConfirmationService.HrdLog => new HrdLog(Http,
                u.HrdLogCallsign.Length > 0 ? u.HrdLogCallsign : OwnCall, Secret(HrdLogSecret), agent),
            ConfirmationService.HamQth => new HamQthLog(Http, AppServices.Settings.Lookup.HamQthUser,
                Secret("HamQTH"), OwnCall, agent),
            _ => throw new ArgumentOutOfRangeException(nameof(s))
        };
    }

    /// <summary>Messa in coda per tutti i servizi abilitati, senza sapere se si spedisce: ci pensa l'attività</summary>
    public static void MarkQueued(Qso q)
    {
        var added = new List<string>();
        // Paper is never queued. A service that already has a confirmation row for this QSO, in any
        // state, gets no second one.
        foreach (var s in Enum.GetValues<ConfirmationService>().Where(s => s != ConfirmationService.Paper && SettingFor(s).Enabled))
            if (!q.Confirmations.Any(c => c.Service == s))
            {
                q.Confirmations.Add(new QsoConfirmation { Service = s, SentStatus = QslStatus.Queued });
                added.Add(s.ToString());
            }
        // Diag scopo Operativo: ogni QSO è indispensabile per capire perché una conferma manca
        Diag.Info(Area, added.Count > 0 ? $"Nuovo QSO {q.Callsign} {q.QsoStartUtc:yyyy-MM-dd HH:mm}: in coda per {string.Join(", ", added)}" : $"Nuovo QSO {q.Callsign} {q.QsoStartUtc:yyyy-MM-dd HH:mm}: nessun servizio di invio attivo, non verrà inviato");
    }

    /// <summary>
    /// Messa in coda per una modifica, se le impostazioni chiedono di
    /// reinviare i QSO modificati: decide ResendRules, solo per i servizi abilitati.
    /// </summary>
    public static void MarkEdited(Qso q, AdifRecord before, string beforeKey)
    {
        // With ResendEdited off, an edit never requeues anything, even on enabled services.
        if (!AppServices.Settings.Upload.ResendEdited) return;
        ResendRules.Apply(q.Confirmations, before, AdifText.ForUpload(QsoAdifMapper.ToRecord(q)),
            beforeKey, UploadKey.Of(q),
            s => SettingFor(s).Enabled);
    }

    void Log(string line, bool error = false)
    {
        if (error) Diag.Error(Area, line, null);
        else Diag.Info(Area, line);
        // The diagnostic entry is written at once, while the visible line reaches the UI thread
        // later.
        Post(line);
    }

    void Post(string line)
    {
        Dispatcher.UIThread.Post(() =>
        {
            var entry = $"{DateTime.Now:dd/MM HH:mm:ss}  {line}";
            // Newest first in memory and capped at 500 entries, while the file only grows at the
            // end; LoadActivity trims the file back to 500.
            Activity.Insert(0, entry);
            while (Activity.Count > ActivityKept)
                Activity.RemoveAt(Activity.Count - 1);
            SaveActivity(entry);
        });
    }

    /// <summary>
    /// Spedisce un solo QSO a un servizio. Indipendente dallo
    /// sfondo: serve quando il QSO va spedito subito, non al prossimo giro.
    /// </summary>
    public async Task<UploadResult> UploadOneAsync(Qso q, ConfirmationService service, string originalKey)
    {
        // il bottone di stop: non sprechiamo la spedizione su un server gia'
        // giudicato perso, e la diamo per non spedita
        var name = Rows.FirstOrDefault(r => r.Service == service)?.Name ?? service.ToString();
        // A stopped service fails at once, without waiting for the gate or contacting the server.
        bool stopped; lock (_stopped) stopped = _stopped.Contains(service);
        if (stopped)
        {
            var msg = AppServices.Loc.Format("upload.stoppedOne", name);
            Diag.Info(Area, msg);
            return UploadResult.Fail(msg);
        }
        await _gate.WaitAsync();
        try
        {
            SetBusy(AppServices.Loc.Format("upload.sending", name, 1));
            var client = Create(service);
            var record = AdifText.ForUpload(QsoAdifMapper.ToRecord(q));
            var conf = q.Confirmations.FirstOrDefault(c => c.Service == service);
            UploadResult result;
            try
            {
                // A batch uploader gets a one-record list. Replacing needs a sent or queued row
                // with a non-empty RemoteId. A client that implements none of the three interfaces
                // throws InvalidCastException at the cast below.
                if (client is IBatchUploader batch)
                    result = await batch.UploadAsync([record]);
                else if (client is IQsoReplacer replace
                    && conf is { SentStatus: QslStatus.Yes or QslStatus.Queued, RemoteId: { Length: > 0 } })
                    result = await replace.ReplaceAsync(record, conf.RemoteId!,
                        keyChanged: (conf.ResendFrom ?? originalKey) != UploadKey.Of(q));
                else
                    result = await ((IQsoUploader)client).UploadAsync(record);
            }
            catch (OnlineServiceException ex) { result = UploadResult.Fail(ex.Message); }
            if (result.StopService)
                lock (_stopped) _stopped.Add(service);
            Log($"{name} · {q.Callsign} {q.QsoStartUtc:yyyy-MM-dd HH:mm}: "
                + (result.IsSent ? AppServices.Loc.Format("upload.done", name, 1) : "")
                + (result.Message.Length > 0 ? " " + result.Message : ""), !result.IsSent);
            return result;
        }
        finally
        {
            SetBusy("");
            _gate.Release();
        }
    }

    #endregion

    #region Cancellazione

    /// <summary>
    /// I servizi su cui chiedere la cancellazione: abilitati e capaci di
    /// cancellare (QRZ, HamQTH, HRDLog, Club Log).
    /// </summary>
    public static bool CanDelete(ConfirmationService s)
        => (s is ConfirmationService.Qrz or ConfirmationService.HamQth
            or ConfirmationService.HrdLog or ConfirmationService.ClubLog)
           && SettingFor(s).Enabled;

    public const int MaxOnlineDeletes = 20;

    /// <summary>
    /// Opera le cancellazioni di un piano. Salta i servizi fermati da un rifiuto,
    /// e si ferma su un servizio appena questo rifiuta. In `finally` si rilascia il gate.
    /// </summary>
    public void DeleteOnline(IReadOnlyList<RemoteDelete> jobs)
    {
        // An empty plan starts no background task and never takes the gate.
        if (jobs.Count == 0) return;
        _ = Task.Run(async () =>
        {
            await _gate.WaitAsync();
            var loc = AppServices.Loc;
            try
            {
                // Groups keep the order in which each service first appears in the jobs. The
                // display name comes from the group's first job.
                foreach (var g in jobs.GroupBy(x => x.Service))
                {
                    var name = g.First().Name;
                    bool stopped;
                    lock (_stopped) stopped = _stopped.Contains(g.Key);
                    if (stopped)
                    {
                        foreach (var j in g) Log(loc.Format("delete.stopped", name, j.Describe), true);
                        continue;
                    }
                    var client = Create(g.Key);
                    // A client that cannot delete skips its whole group without logging anything.
                    if (client is not IQsoDeleter deleter) continue;
                    foreach (var j in g)
                    {
                        SetBusy(loc.Format("delete.busy", name));
                        UploadResult res;
                        try { res = await deleter.DeleteAsync(j.Record, j.RemoteId); }
                        catch (OnlineServiceException ex) { res = UploadResult.Fail(ex.Message); }
                        catch (Exception ex) { Diag.Error(Area, $"{name}: cancellazione", ex); res = UploadResult.Fail(ex.Message); }
                        // A copy already missing on the server counts as success and is not logged
                        // as an error.
                        if (res.IsSent) Log(loc.Format("delete.done", name, j.Describe), false);
                        else if (res.NotFound) Log(loc.Format("delete.notFound", name, j.Describe), false);
                        else
                        {
                            Log(loc.Format("delete.failed", name, j.Describe, res.Message), true);
                            if (res.StopService)
                            {
                                lock (_stopped) _stopped.Add(g.Key);
                                // On a refusal, every job after the current one in this group is
                                // logged as stopped. The loop then moves on to the next service.
                                foreach (var k in g.SkipWhile(x => x != j).Skip(1))
                                    Log(loc.Format("delete.stopped", name, k.Describe), true);
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                SetBusy("");
                _gate.Release();
            }
        });
    }

    /// <summary>
    /// Piano della cancellazione di una selezione: per ogni QSO spedito a un servizio che sa
    /// cancellare, un lavoro; eQSL e LoTW non cancellano e si segnalano soltanto.
    /// </summary>
    public async Task<DeletePlan> PlanDeleteAsync(IReadOnlyCollection<Guid> ids)
    {
        var plan = new DeletePlan();
        await using var db = AppServices.OpenDatabase();
        var qsos = await db.Qsos.AsNoTracking().Include(q => q.Confirmations).Where(q => ids.Contains(q.Id)).ToListAsync();
        foreach (var q in qsos)
            foreach (var c in q.Confirmations.Where(c => c.SentStatus == QslStatus.Yes))
            {
                plan.SentToEqsl |= c.Service == ConfirmationService.Eqsl;
                plan.SentToLotw |= c.Service == ConfirmationService.Lotw;
                if (CanDelete(c.Service))
                    plan.Jobs.Add(new RemoteDelete(c.Service, ServiceName(c.Service), AdifText.ForUpload(QsoAdifMapper.ToRecord(q)), c.RemoteId, Describe(q)));
            }
        foreach (var g in plan.Jobs.GroupBy(j => j.Service).OrderBy(ServiceOrder))
            plan.Services.Add((g.Key, g.First().Name, g.Count()));
        plan.TooMany = plan.Jobs.Count > MaxOnlineDeletes;
        return plan;
    }

    /// <summary>Posizione del servizio di un gruppo nell'elenco delle righe</summary>
    int ServiceOrder(IGrouping<ConfirmationService, RemoteDelete> g)
        => Rows.IndexOf(Rows.First(r => r.Service == g.Key));

    #endregion

    #region Attività

    static string? ActivityPath
    {
        // If the data folder cannot be resolved, the path is null and every activity file
        // operation is skipped.
        get { try { return Path.Combine(AppServices.Store.DataFolder, "attivita-invii.txt"); } catch { return null; } }
    }

    [RelayCommand]
    void ClearActivity()
    {
        Activity.Clear();
        try { if (ActivityPath is { } fn && File.Exists(fn)) File.Delete(fn); }
        catch (Exception ex) { Diag.Error(Area, "pulizia elenco attività", ex); }
    }

    /// <summary>Ripristino dell'elenco salvato sul disco, per non vedersi vuoto al riavvio</summary>
    void LoadActivity()
    {
        try
        {
            if (ActivityPath is not { } fn || !File.Exists(fn)) return;
            var lines = File.ReadAllLines(fn);
            if (lines.Length > ActivityKept) // i più vecchi stanno in testa al file
            {
                // The last 500 lines are the newest. Rewriting the file keeps it from growing
                // across restarts.
                lines = lines[^ActivityKept..];
                File.WriteAllLines(fn, lines);
            }
            // Reversed so the newest line comes first, matching Post's Insert(0).
            foreach (var l in lines.Reverse())
                Activity.Add(l);
        }
        catch (Exception ex) { Diag.Error(Area, "elenco attività", ex); }
    }

    /// <summary>In coda al file: salvare una riga non costringe a riscrivere tutto il file</summary>
    static void SaveActivity(string entry)
    {
        try
        {
            if (ActivityPath is { } fn)
                File.AppendAllLines(fn, [entry]);
        }
        catch { } // senza memorizzazione l'elenco si perde al riavvio, nulla di più
    }

    #endregion

    #region Scaricamento conferme

    /// <summary>
    /// Scarica le conferme di un servizio e le abbina ai QSO. Si richiede da
    /// dove si era arrivati l'ultima volta, con un giorno di sovrapposizione.
    /// </summary>
    public async Task DownloadAsync(ConfirmationService service)
    {
        await _gate.WaitAsync();
        // First throws if the service has no row, so every service must appear in Rows.
        var name = Rows.First(r => r.Service == service).Name;
        var loc = AppServices.Loc;
        try
        {
            if (Create(service) is not IConfirmationSource source) return; // niente importazione qui
            // Cleared only for a source that can download. The early return above leaves the
            // activity untouched.
            Dispatcher.UIThread.Post(ClearActivity);
            SetBusy(loc.Format("upload.downloading", name));
            var setting = SettingFor(service);
            var started = DateTime.UtcNow; // il "from" della prossima volta: ha un giorno di sovrapposizione

            try
            {
                // On the first download there is no start, and the source is asked without a lower
                // bound. Example: last download at 10:00 on day D, next request from 10:00 on day
                // D-1.
                var records = await source.DownloadAsync(
                    setting.LastDownloadUtc is { } last
                        ? last.AddDays(-1)
                        : null);
                var confirmedNow = new List<string>();
                var confirmedBefore = new List<string>();
                var (updated, missing) = await ApplyConfirmationsAsync(service, records, confirmedNow, confirmedBefore);
                var before = 0;
                // The start time is stored only after matching succeeded. A failed download keeps
                // the old window, so nothing in it is skipped.
                setting.LastDownloadUtc = started;
                AppServices.SaveSettings();

                // l'elenco delle conferme non trovate l'ultima volta viene riletto anche: magari nel
                // frattempo l'indicativo atteso nel log c'è
                var all = missing.ToList();
                var path = NotFoundPath(service);
                if (path is not null && File.Exists(path))
                {
                    var parsed = AdifReader.Parse(await File.ReadAllTextAsync(path)).Records;
                    var (b, rest) = await ApplyConfirmationsAsync(service, parsed);
                    before = b;
                    var keys = all.Select(NotFoundKey).ToHashSet();
                    all.AddRange(rest.Where(r => keys.Add(NotFoundKey(r))));
                }
                // The merged list replaces the file. An empty list deletes it.
                SaveNotFound(service, all);
                // i record di SWL e di indicativi propri non sono da verificare
                var pending = missing.Where(r => !IsIgnorable(r)).ToList();
                // Counts only this download's misses. pendingAll also covers misses carried over
                // from the file.
                var ignorable = missing.Count - pending.Count;
                var pendingAll = all.Count(r => !IsIgnorable(r));
                if (pendingAll > 0) Post("   " + Count("upload.dl.pending", pendingAll));
                if (before > 0) Post("   ✓ " + Count("upload.dl.earlier", before));
                if (ignorable > 0) Post("   " + loc.Format("upload.notFoundIgnorable", ignorable));
                // Each list shows at most 100 lines. Post inserts at the top, so the items are
                // posted reversed to appear in their original order, and the "more" note ends up
                // below them. The head is logged last and sits above everything.
                if (pending.Count > 100) Post("   " + loc.Format("upload.notFoundMore", pending.Count - 100));
                foreach (var a in pending.Take(100).Reverse())
                    Post("   ✗ " + NotFoundLine(a));
                if (confirmedBefore.Count > 100) Post("   " + loc.Format("upload.alreadyMore", confirmedBefore.Count - 100));
                foreach (var c in confirmedBefore.Take(100).Reverse())
                    Post("   = " + loc.Format("upload.alreadyLine", c));
                if (confirmedNow.Count > 100) Post("   " + loc.Format("upload.confirmedMore", confirmedNow.Count - 100));
                foreach (var c in confirmedNow.Take(100).Reverse())
                    Post("   ✓ " + loc.Format("upload.confirmedLine", c));
                string head;
                if (records.Count == 0) head = loc.Format("upload.dl.none", name);
                else
                {
                    var parts = new List<string>();
                    if (updated > 0) parts.Add(Count("upload.dl.new", updated));
                    if (confirmedBefore.Count > 0) parts.Add(Count("upload.dl.already", confirmedBefore.Count));
                    if (pending.Count > 0) parts.Add(Count("upload.dl.missing", pending.Count));
                    if (ignorable > 0) parts.Add(Count("upload.dl.ignorable", ignorable));
                    head = Count("upload.dl.head", records.Count, name) + ": " + string.Join("; ", parts);
                    if (updated == 0 && pending.Count == 0) head += " → " + loc["upload.dl.nothingNew"];
                }
                Log(head);
                // Matches re-found in the old file are added after the head is built. The head
                // reports only this download, yet the log is still refreshed for them.
                updated += before;
                if (updated > 0) Dispatcher.UIThread.Post(ContactContext.Current.NotifyLogChanged);
                // Same test as IsIgnorable: only this download's real misses raise NotFoundSaved.
                var toCheck = missing.Count(r => r.Get("APP_LOGSTATION_TIPO") is not ("Swl" or "OwnCall"));
                if (toCheck > 0)
                    Dispatcher.UIThread.Post(() => NotFoundSaved?.Invoke(service, toCheck));
            }
            catch (OnlineServiceException ex) { Log(ex.Message, true); }
            catch (Exception ex) { Diag.Error(Area, $"{name}: scaricamento conferme", ex); Post(name + ": " + ex.Message); }
        }
        finally
        {
            SetBusy("");
            _gate.Release();
            // le righe mostrano il nuovo ultimo scaricamento
            Dispatcher.UIThread.Post(ApplySettings);
            // Counts are refreshed after the gate is released, so they never hold up another
            // operation.
            await RefreshCountsAsync();
        }
    }

    /// <summary>
    /// Abbina le conferme scaricate ai QSO del log (<see cref="ConfirmationMatcher.Find"/>) e segna
    /// quelle nuove come ricevute. Le conferme senza QSO tornano indietro con il motivo nei campi
    /// APP_LOGSTATION_*, per l'elenco delle conferme non trovate.
    /// </summary>
    public async Task<(int Updated, List<AdifRecord> Missing)> ApplyConfirmationsAsync(ConfirmationService service,
        IReadOnlyList<AdifRecord> records, List<string>? confirmedNow = null, List<string>? confirmedBefore = null)
    {
        await using var db = AppServices.OpenDatabase();
        var matcher = await MatcherAsync(db);
        var fill = service == ConfirmationService.Lotw && AppServices.Settings.Upload.FillFromLotw;
        var missing = new List<AdifRecord>();
        var done = new HashSet<Guid>();
        var updated = 0;
        foreach (var r in records)
        {
            if (matcher.Find(r) is not { } m)
            {
                var miss = matcher.Diagnose(r);
                var tagged = new AdifRecord();
                foreach (var (k, v) in r) tagged[k] = v;
                tagged["APP_LOGSTATION_TIPO"] = miss.Kind.ToString();
                tagged["APP_LOGSTATION_MOTIVO"] = matcher.Why(r);
                if (miss.Nearest is { } n)
                {
                    tagged["APP_LOGSTATION_VICINO"] = Describe(n.Callsign, n.StartUtc, n.Band, n.Mode, n.Submode);
                    tagged["APP_LOGSTATION_QSO"] = n.Id.ToString();
                }
                if (miss.Minutes is { } min) tagged["APP_LOGSTATION_MINUTI"] = min.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
                missing.Add(tagged);
                continue;
            }
            // Più conferme dello stesso QSO contano una volta sola.
            if (!done.Add(m.QsoId)) continue;
            var q = await db.Qsos.Include(x => x.Confirmations).FirstAsync(x => x.Id == m.QsoId);
            var c = q.Confirmations.FirstOrDefault(x => x.Service == service);
            if (c is { ReceivedStatus: QslStatus.Yes })
            {
                confirmedBefore?.Add(Describe(q));
                continue;
            }
            if (c is null)
            {
                // Il figlio si aggiunge al contesto, non alla raccolta del QSO tracciato.
                c = new QsoConfirmation { QsoId = q.Id, Service = service };
                db.Add(c);
            }
            c.ReceivedStatus = QslStatus.Yes;
            c.ReceivedDateUtc = m.ConfirmedUtc ?? DateTime.UtcNow.Date;
            if (fill) FillFromLotw(q, r);
            confirmedNow?.Add(Describe(q));
            updated++;
        }
        await db.SaveChangesAsync();
        return (updated, missing);
    }

    /// <summary>Il matcher sui QSO del log, con i nominativi propri (stazione e barra).</summary>
    static async Task<ConfirmationMatcher> MatcherAsync(LogBookDbContext db)
    {
        var log = await db.Qsos.AsNoTracking()
            .Select(q => new ConfirmationMatcher.LogQso(q.Id, q.Callsign, q.QsoStartUtc, q.Band, q.Mode, q.Submode)).ToListAsync();
        var own = await db.Qsos.AsNoTracking().Select(q => q.StationCallsign).Distinct().ToListAsync();
        return new ConfirmationMatcher(log, own.Append(OwnCall));
    }

    /// <summary>I dati che LoTW conosce e il QSO non ha: locator, zone, entità e stato.</summary>
    static void FillFromLotw(Qso q, AdifRecord r)
    {
        q.Gridsquare ??= r.Get("GRIDSQUARE");
        q.CqZone ??= int.TryParse(r.Get("CQZ"), out var cq) ? cq : null;
        q.ItuZone ??= int.TryParse(r.Get("ITUZ"), out var itu) ? itu : null;
        q.Dxcc ??= int.TryParse(r.Get("DXCC"), out var dxcc) ? dxcc : null;
        q.State ??= r.Get("STATE");
    }

    /// <summary>
    /// QSO da spostare di un'ora intera: le conferme non trovate per le quali un solo QSO del log
    /// sta a ±60′ (<see cref="ConfirmationMatcher.FindHourShift"/>). Id → minuti.
    /// </summary>
    public static async Task<Dictionary<Guid, int>> PlanHourFixesAsync(List<AdifRecord> records)
    {
        await using var db = AppServices.OpenDatabase();
        var matcher = await MatcherAsync(db);
        var plan = new Dictionary<Guid, int>();
        foreach (var r in records)
            if (matcher.FindHourShift(r) is { } shift)
                plan[shift.QsoId] = shift.Minutes;
        return plan;
    }

    static string Describe(Qso q) => Describe(q.Callsign, q.QsoStartUtc, q.Band, q.Mode, q.Submode);

    static string Describe(string call, DateTime start, string band, string mode, string? submode)
        => $"{call} {start.ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)} {band} {mode}{(submode is null ? "" : "/" + submode)}";

    /// <summary>Chiave al singolare (.one) quando il numero è 1</summary>
    static string Count(string key, int n, params object[] more)
        => AppServices.Loc.Format(n == 1 ? key + ".one" : key, new object[] { n }.Concat(more).ToArray());

    /// <summary>
    /// Record di SWL e di indicativi propri, da non verificare.
    /// </summary>
    static bool IsIgnorable(AdifRecord r) => r.Get("APP_LOGSTATION_TIPO") is "Swl" or "OwnCall";

    /// <summary>
    /// Riga leggibile di una conferma non trovata: indicativo e data, il motivo e, se c'è,
    /// il QSO più vicino con la differenza.
    /// </summary>
    static string NotFoundLine(AdifRecord r)
    {
        var loc = AppServices.Loc;
        var t = QsoAdifMapper.ParseDateTimeOrNull(r.Get("QSO_DATE"), r.Get("TIME_ON"));
        var mode = r.Get("MODE") ?? "";
        if (r.Get("SUBMODE") is { } sub) mode += "/" + sub;
        var head = loc.Format("upload.notFoundHead", r.Get("CALL") ?? "", t?.ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)
            ?? r.Get("QSO_DATE") ?? "", r.Get("BAND")?.ToLowerInvariant() ?? "", mode);
        // An unknown or missing type gives a null kind, and the line falls back to the reason
        // text.
        ConfirmationMatcher.MissKind? kind = Enum.TryParse<ConfirmationMatcher.MissKind>(r.Get("APP_LOGSTATION_TIPO"), out var k) ? k : null;
        // If the minutes are missing or unreadable, off stays 0.
        double.TryParse(r.Get("APP_LOGSTATION_MINUTI"), System.Globalization.NumberStyles.Float,
            System.Globalization.CultureInfo.InvariantCulture, out var off);
        var what = kind switch
        {
            ConfirmationMatcher.MissKind.CallVariant when r.Get("APP_LOGSTATION_MOTIVO") is { } m && m.StartsWith("nel log come ", StringComparison.Ordinal) =>
                loc.Format("nf.kind.CallVariantAs", m["nel log come ".Length..].Split(' ')[0]),
            ConfirmationMatcher.MissKind.HourOff =>
                loc.Format("nf.kind.HourOffN", Math.Round(Math.Abs(off) / 60).ToString("0", System.Globalization.CultureInfo.InvariantCulture)),
            { } other => loc["nf.kind." + other],
            _ => r.Get("APP_LOGSTATION_MOTIVO") ?? ""
        };
        var near = r.Get("APP_LOGSTATION_VICINO");
        // The difference is shown only for Time or HourOff, and only when a nearby QSO was
        // recorded.
        var diff = kind is ConfirmationMatcher.MissKind.Time or ConfirmationMatcher.MissKind.HourOff && near is not null
            ? " (" + Views.NotFoundRow.FormatDiff(r.Get("APP_LOGSTATION_MINUTI")) + ")" : "";
        return head + ": " + what + (near is null ? "" : " · " + loc.Format("upload.notFoundNear", near) + diff);
    }

    /// <summary>Chiave stabile di un record per il raffronto: indicativo, data, ora senza secondi, banda e modo, ignorando maiuscole</summary>
    static string NotFoundKey(AdifRecord r)
    {
        // The time is cut or padded to four digits, so seconds never split a key. Example:
        // "123456" becomes "1234" and "12" becomes "1200".
        var t = r.Get("TIME_ON"); if (t is not null) t = t.PadRight(4, '0')[..4];
        return string.Join('|', r.Get("CALL")?.ToUpperInvariant(), r.Get("QSO_DATE"), t,
            r.Get("BAND")?.ToLowerInvariant(), r.Get("MODE")?.ToUpperInvariant());
    }

    /// <summary>Lanciato se dallo scaricamento restano record senza corrispondenza: conferme apparentemente mancanti</summary>
    public event Action<ConfirmationService, int>? NotFoundSaved;

    /// <summary>File delle conferme non trovate di un servizio, nella cartella della diagnostica</summary>
    static string? NotFoundPath(ConfirmationService service)
    {
        var folder = Diag.Folder;
        // No diagnostics folder means no file. The file name carries the lower-case enum name, for
        // example "conferme-non-trovate-lotw.adi".
        return folder is null ? null : Path.Combine(folder, NotFoundPrefix + service.ToString().ToLowerInvariant() + ".adi");
    }

    /// <summary>
    /// Scrive (o cancella, se non ne restano) l'elenco delle conferme non trovate di un servizio.
    /// </summary>
    static string? SaveNotFound(ConfirmationService service, IReadOnlyList<AdifRecord> records)
    {
        try
        {
            if (NotFoundPath(service) is not { } path) return null;
            if (records.Count == 0)
            {
                if (File.Exists(path)) File.Delete(path);
                return null;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            AdifWriter.WriteFile(path, records, typeof(UploadController).Assembly.GetName().Version?.ToString(3) ?? "0");
            return path;
        }
        catch (Exception ex) { Diag.Error(Area, "elenco conferme non trovate", ex); return null; }
    }

    /// <summary>Riapre le conferme non trovate dell'ultimo scaricamento, di tutti i servizi, e le riprova sul log</summary>
    public async Task<(List<NotFoundItem> Items, int Confirmed)> ReviewNotFoundAsync()
    {
        var items = new List<NotFoundItem>();
        var confirmed = 0;
        // Returns empty without taking the gate when there is nothing to read.
        if (Diag.Folder is not { } folder || !Directory.Exists(folder))
            return (items, 0);
        await _gate.WaitAsync();
        try
        {
            // Files are read in name order. The suffix is parsed back case-insensitively, and
            // files whose suffix is not a service are skipped.
            foreach (var path in Directory.GetFiles(folder, NotFoundPrefix + "*.adi").Order())
            {
                if (!Enum.TryParse<ConfirmationService>(Path.GetFileNameWithoutExtension(path)[NotFoundPrefix.Length..], true, out var service))
                    continue;
                var records = AdifReader.Parse(await File.ReadAllTextAsync(path)).Records;
                var (done, rest) = await ApplyConfirmationsAsync(service, records);
                confirmed += done;
                // The file is rewritten only when something matched. When every record matched,
                // SaveNotFound deletes it.
                if (rest.Count != records.Count) SaveNotFound(service, rest);
                items.AddRange(rest.Select(r => new NotFoundItem(service, r)));
                if (done > 0) Log(AppServices.Loc.Format("nf.confirmedNow", ServiceName(service), done));
            }
        }
        finally { _gate.Release(); }
        if (confirmed > 0)
        {
            Dispatcher.UIThread.Post(ContactContext.Current.NotifyLogChanged);
            await RefreshCountsAsync();
        }
        return (items, confirmed);
    }

    public string ServiceName(ConfirmationService service)
        => Rows.FirstOrDefault(r => r.Service == service)?.Name ?? service.ToString();

    #endregion

    /// <summary>Riconteggio dei QSO in coda e spediti per ogni servizio, per la barra di stato e per le righe del pannello</summary>
    public async Task RefreshCountsAsync()
    {
        try
        {
            await using var db = AppServices.OpenDatabase();
            // One grouped query gives the three counts per service. A service with no rows is
            // absent and shows zero.
            var counts = await (from c in db.Set<QsoConfirmation>().AsNoTracking()
                                group c by c.Service into g
                                select new
                                {
                                    Service = g.Key,
                                    Queued = g.Count(c => c.SentStatus == QslStatus.Queued),
                                    Sent = g.Count(c => c.SentStatus == QslStatus.Yes),
                                    Confirmed = g.Count(c => c.ReceivedStatus == QslStatus.Yes)
                                }).ToListAsync();
            var total = await db.Qsos.CountAsync();
            Dispatcher.UIThread.Post(() =>
            {
                foreach (var r in Rows)
                {
                    var c = counts.FirstOrDefault(x => x.Service == r.Service);
                    r.Queued = c?.Queued ?? 0;
                    r.Sent = c?.Sent ?? 0;
                    r.Confirmed = c?.Confirmed ?? 0;
                    // Example: 100 QSOs, 10 queued and 85 sent give 5 never sent. The value is
                    // floored at 0.
                    r.NeverSent = Math.Max(0, total - r.Queued - r.Sent);
                }
                // Only enabled services count toward the status bar total.
                TotalQueued = Rows.Where(r => r.Enabled).Sum(r => r.Queued);
            });
        }
        catch (Exception ex) { Diag.Error(Area, "Contatori degli invii", ex); }
    }

    /// <summary>
    /// Mette in coda per un servizio tutti i QSO del logbook non ancora
    /// spediti a lui.
    /// </summary>
    [RelayCommand]
    async Task QueueNeverSentAsync(UploadServiceRow row)
    {
        if (row is null) return;
        var n = await QueueNeverSentAsync(row.Service, null);
        Log(AppServices.Loc.Format("upload.queuedAll", row.Name, n));
    }

    /// <summary>Mette in coda per il servizio i QSO mai spediti, dall'istante indicato se c'è; restituisce quanti.</summary>
    public async Task<int> QueueNeverSentAsync(ConfirmationService service, DateTime? sinceUtc)
    {
        int n;
        await using (var db = AppServices.OpenDatabase())
        {
            var qsos = await NeverSent(db, service, sinceUtc).Include(q => q.Confirmations).ToListAsync();
            foreach (var q in qsos)
            {
                if (q.Confirmations.FirstOrDefault(c => c.Service == service) is { } c) c.SentStatus = QslStatus.Queued;
                else db.Add(new QsoConfirmation { QsoId = q.Id, Service = service, SentStatus = QslStatus.Queued });
            }
            n = qsos.Count;
            await db.SaveChangesAsync();
        }
        await RefreshCountsAsync();
        return n;
    }

    /// <summary>Numero dei QSO mai spediti al servizio, dall'istante indicato se c'è.</summary>
    public static async Task<int> CountNeverSentAsync(ConfirmationService service, DateTime? sinceUtc)
    {
        await using var db = AppServices.OpenDatabase();
        return await NeverSent(db, service, sinceUtc).CountAsync();
    }

    private static IQueryable<Qso> NeverSent(LogBookDbContext db, ConfirmationService service, DateTime? sinceUtc)
    {
        // A QSO counts as never sent when it has no row for the service, or only rows marked
        // NotSent.
        var q = db.Qsos.Where(x => !x.Confirmations.Any(c => c.Service == service && c.SentStatus != QslStatus.No));
        // The start is inclusive.
        return sinceUtc is { } since ? q.Where(x => x.QsoStartUtc >= since) : q;
    }
}
