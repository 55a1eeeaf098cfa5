/*
 * Sends queued QSOs to the confirmation services. SendQueuedAsync holds the shared _gate
 * semaphore, picks services by enabled, automatic and stopped state, and hands each one to
 * SendServiceAsync. That method loads the service's queued QSOs and takes one of three paths,
 * depending on the client's interfaces: one batch, a bulk upload, or one QSO at a time with
 * replace. Each success is marked sent through Finish. A refusal adds the service to the shared
 * _stopped set, which automatic sends skip until an explicit send or ApplySettings clears it.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using LogBook.Core.Adif;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;
using LogBook.Core.Localization;
using LogBook.Data;
using Microsoft.EntityFrameworkCore;
using LogBook.Online;
using LogBook.Core.Settings;

namespace LogBook.App.Services;

public sealed partial class UploadController
{
    /// <summary>
    /// Posted to the UI thread so background tasks can call it; an empty text clears Busy.
    /// </summary>
    private void SetBusy(string text) => Dispatcher.UIThread.Post(() => { Busy = text.Length > 0; BusyText = text; });

    /// <summary>Invio automatico in sottofondo dei QSO in coda</summary>
    public void Kick() => _ = Task.Run(async () => { try { await SendQueuedAsync(null, true); } catch (Exception ex) { Diag.Error(Area, "Invio automatico", ex); Post(ex.Message); } });

    /// <summary>
    /// Explicit send, so onlyAuto is false and stopped services are retried; a null row sends to
    /// every enabled service.
    /// </summary>
    [RelayCommand]
    Task SendNowAsync(UploadServiceRow? row) => SendQueuedAsync(row?.Service, false);

    [RelayCommand]
    Task DownloadNowAsync(UploadServiceRow? row) => row is not null ? DownloadAsync(row.Service) : Task.CompletedTask;

    /// <summary>
    /// Spedisce i QSO in coda ai servizi abilitati, o a uno solo; con onlyAuto solo a
    /// quelli in automatico e non fermati da un rifiuto. Il gate garantisce un solo
    /// invio alla volta; ogni uscita, anche per errore, passa da `finally` che lo rilascia.
    /// </summary>
    public async Task SendQueuedAsync(ConfirmationService? only, bool onlyAuto)
    {
        // Awaited before the try, so the finally releases only a gate this call actually holds.
        await _gate.WaitAsync();
        var errors = false;
        try
        {
            foreach (var service in Rows.Select(r => r.Service)
                         .Where(s => only is null || s == only.Value))
            {
                var setting = SettingFor(service);
                if (!setting.Enabled) continue;
                if (onlyAuto && !setting.Auto) continue;
                bool stopped;
                lock (_stopped) stopped = _stopped.Contains(service);
                // A stopped service is skipped only by automatic sends, and it counts as an error
                // so HasErrors stays set.
                if (stopped && onlyAuto)
                {
                    Diag.Info(Area, $"{service}: fermo dopo un rifiuto, l'invio automatico aspetta (Invia ora o salva le impostazioni)");
                    errors = true;
                    continue;
                }
                lock (_stopped) _stopped.Remove(service); // invio esplicito: si ritenta
                // A single failed service makes the whole run report errors.
                errors |= !await SendServiceAsync(service);
            }
        }
        finally
        {
            SetBusy("");
            _gate.Release();
            Dispatcher.UIThread.Post(() => HasErrors = errors);
            // Counts are refreshed after the gate is released, whatever the outcome.
            await RefreshCountsAsync();
        }
    }

    async Task<bool> SendServiceAsync(ConfirmationService service)
    {
        var name = Rows.First(r => r.Service == service).Name;
        await using var db = AppServices.OpenDatabase();

        // Loaded with tracking so the changes made by Finish are saved by SaveChangesAsync; the
        // oldest QSOs go first.
        var queued = await db.Qsos
            .Include(q => q.Confirmations).Include(q => q.References)
            .Where(q => q.Confirmations.Any(c => c.Service == service && c.SentStatus == QslStatus.Queued))
            .OrderBy(q => q.QsoStartUtc).ToListAsync();
        if (queued.Count == 0)
        {
            Diag.Detail(Area, $"{name}: niente in coda");
            return true;
        }
        Diag.Info(Area, $"{name}: {queued.Count} QSO in coda, invio");
        var client = Create(service);
        var loc = AppServices.Loc;
        // Counts QSOs that carried ResendFrom, meaning they replace an earlier send.
        var resent = 0; // al posto già spedito manda questo, non un doppione

        // Marks one confirmation as sent and clears ResendFrom. If the upload key changed since
        // the earlier send and the client cannot replace, the log notes that the old copy stays on
        // the service.
        void Finish(Qso q, string? remoteId = null)
        {
            var conf = q.Confirmations.First(c => c.Service == service);
            if (conf.ResendFrom is not null)
            {
                resent++;
                if (conf.ResendFrom != UploadKey.Of(q) && client is not IQsoReplacer)
                    Log(loc.Format(service == ConfirmationService.Lotw ? "upload.oldStaysLotw" : "upload.oldStays",
                        name, UploadKey.Describe(conf.ResendFrom)));
            }
            conf.SentStatus = QslStatus.Yes;
            conf.SentDateUtc = DateTime.UtcNow;
            conf.ResendFrom = null;
            // The stored remote id is what a later online deletion passes to the service.
            if (!string.IsNullOrWhiteSpace(remoteId)) conf.RemoteId = remoteId.Trim(); // per cancellarlo dopo
        }

        // All or nothing: if the batch fails, no QSO is marked and nothing is saved, so all of
        // them stay queued.
        if (client is IBatchUploader batch)
        {
            SetBusy(loc.Format("upload.sending", name, queued.Count));
            UploadResult result;
            try { result = await batch.UploadAsync(queued.Select(q => AdifText.ForUpload(QsoAdifMapper.ToRecord(q))).ToList()); }
            catch (OnlineServiceException ex) { result = UploadResult.Fail(ex.Message); }
            if (!result.IsSent)
            {
                Log(result.Message, true);
                return false;
            }
            foreach (var q in queued)
                Finish(q);
            await db.SaveChangesAsync();
            Log(loc.Format("upload.done", name, queued.Count) + (resent > 0 ? " · " + loc.Format("upload.resent", resent) : "") + (result.Message.Length > 0 ? " · " + result.Message : ""));
            return true;
        }

        // invio in blocco solo oltre la soglia del servizio e senza QSO da reinviare
        if (client is IBulkUploader bulk && queued.Count > bulk.BulkThreshold && queued.All(q => q.Confirmations.First(c => c.Service == service).ResendFrom == null))
        {
            SetBusy(loc.Format("upload.sending", name, queued.Count));
            IReadOnlyList<UploadResult> results;
            try { results = await bulk.UploadBulkAsync(queued.Select(q => AdifText.ForUpload(QsoAdifMapper.ToRecord(q))).ToList()); }
            catch (OnlineServiceException ex)
            {
                // A thrown error fails every QSO with the same message.
                var o = new List<UploadResult>(); o.AddRange(queued.Select(_ => UploadResult.Fail(ex.Message))); results = o;
            }
            var ok = 0; var dup = 0; var bad = 0;
            for (var i = 0; i < queued.Count; i++)
            {
                // Results are matched to QSOs by position; missing trailing results count as
                // failures.
                var r = i < results.Count ? results[i] : UploadResult.Fail(name + ": nessuna risposta");
                var q = queued[i];
                if (r.IsSent)
                {
                    Finish(q, r.RemoteId);
                    if (r.Outcome == UploadOutcome.Duplicate) dup++; else ok++;
                    Diag.Info(Area, $"{name} · {q.Callsign} {q.QsoStartUtc:yyyy-MM-dd HH:mm}: {(r.Outcome == UploadOutcome.Duplicate ? "già presente" : "inviato")}" + (r.Message.Length > 0 ? " · " + r.Message : ""));
                }
                else { bad++;
                    if (r.StopService) lock (_stopped) _stopped.Add(service);
                    // A stop failure is logged only when it is the first failure; other failures
                    // are always logged.
                    if (!r.StopService || bad == 1) Log($"{q.Callsign} {q.QsoStartUtc:yyyy-MM-dd HH:mm}: {r.Message}", true);
                }
            }
            await db.SaveChangesAsync();
            if (ok + dup > 0) Log(loc.Format("upload.done", name, ok) + " · " + loc["upload.bulk"] + (dup > 0 ? " · " + loc.Format("upload.dupes", dup) : ""));
            if (results.Any(r => r.StopService)) Log(loc.Format("upload.refusedStop", name), true);
            return bad == 0;
        }

        // Clients reaching this point must implement IQsoUploader; the cast has no fallback.
        var uploader = (IQsoUploader)(client);
        var uploaded = 0; var dup2 = 0; var bad2 = 0; var fails = 0;
        foreach (var q in queued)
        {
            // Shows how many QSOs are still left to send.
            SetBusy(loc.Format("upload.sending", name, queued.Count - uploaded - dup2 - bad2));
            var record = AdifText.ForUpload(QsoAdifMapper.ToRecord(q));
            var conf = q.Confirmations.First(c => c.Service == service);
            UploadResult r;
            try
            {
                // Replace is used only for resends on clients that support it. keyChanged tells
                // the service whether the identifying key differs from the earlier send.
                r = (conf.ResendFrom is not null && client is IQsoReplacer replacer)
                    ? await replacer.ReplaceAsync(record, conf.RemoteId!, keyChanged: conf.ResendFrom != UploadKey.Of(q))
                    : await uploader.UploadAsync(record);
            }
            catch (OnlineServiceException ex)
            {
                r = UploadResult.Fail(ex.Message);
            }
            if (r.IsSent)
            {
                Diag.Info(Area, $"{name} · {q.Callsign} {q.QsoStartUtc:yyyy-MM-dd HH:mm} {q.Band} {q.Mode}: {(r.Outcome == UploadOutcome.Duplicate ? "già presente" : "inviato")}" + (r.Message.Length > 0 ? " · " + r.Message : ""));
                if (conf.ResendFrom is not null && r.Message.Length > 0)
                    Post($"{name} · {q.Callsign} {q.QsoStartUtc:yyyy-MM-dd HH:mm}: {r.Message}");
                Finish(q, r.RemoteId);
                // Saved after each success, so progress is kept if the loop later breaks or
                // throws.
                await db.SaveChangesAsync();
                if (r.Outcome == UploadOutcome.Duplicate) dup2++; else uploaded++;
                // The failure counter counts only consecutive failures.
                fails = 0;
            }
            else
            {
                bad2++;
                Log($"{q.Callsign} {q.QsoStartUtc:yyyy-MM-dd HH:mm}: {r.Message}", true);
                if (r.StopService)
                {
                    lock (_stopped) _stopped.Add(service);
                    Log(loc.Format("upload.refusedStop", name), true);
                    // After a refusal the rest stay queued, and automatic sends skip this service.
                    break;
                }
                // Example: fail, fail, success, fail leaves the counter at 1; three failures in a
                // row stop this service.
                if (++fails >= 3)
                {
                    Log(loc.Format("upload.stopped", name), true);
                    break;
                }
            }
        }
        if (uploaded + dup2 > 0)
            Log(loc.Format("upload.done", name, uploaded) + (dup2 > 0 ? " · " + loc.Format("upload.dupes", dup2) : "") + (resent > 0 ? " · " + loc.Format("upload.resent", resent) : ""));
        // False whenever any QSO failed, including when the loop stopped early.
        return bad2 == 0;
    }
}
