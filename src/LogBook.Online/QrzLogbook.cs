/*
 * Uploads, replaces, deletes and downloads QSOs through the QRZ Logbook HTTP API, and reports the
 * logbook status. Every request goes through CallAsync, which adds the key, posts the form,
 * rejects non-200 or AUTH answers and parses the reply with ParseAnswer. Upload and replace share
 * InsertAsync, and replace may first delete the old remote record. Delete falls back to
 * FindLogIdAsync and FindIn when no LOGID is known. DownloadAsync pages through confirmed records
 * by LOGID.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using LogBook.Core.Adif;
using LogBook.Core.Domain;

namespace LogBook.Online
{
    // logbook.qrz.com/api: form url-encoded, risposta "KEY=VALUE&KEY=VALUE".
    // La chiave finisce nel body, non nella URL.
    public sealed partial class QrzLogbook : IQsoUploader, IQsoReplacer, IQsoDeleter, IConfirmationSource
    {
        private HttpClient client;
        /// <summary>
        /// The key is only checked and trimmed inside CallAsync, so a blank key fails when a
        /// request is made, not when the object is built.
        /// </summary>
        private string apiKey;

        public QrzLogbook(HttpClient http, string apiKey) { client = http; this.apiKey = apiKey; }
        public const string Endpoint = "https://logbook.qrz.com/api";

        public ConfirmationService Service => ConfirmationService.Qrz;
        public string Name => "QRZ Logbook";

        // Solo chiavi note: un "&" dentro un valore ADIF non spezza la risposta.
        [GeneratedRegex(@"(?:^|&)(RESULT|REASON|COUNT|LOGID|LOGIDS|STATUS|ADIF|EXTENDED|DATA)=", RegexOptions.IgnoreCase)]
        private static partial Regex KeyRx();

        /// <summary>
        /// Each known key's value runs from the end of its "KEY=" match to the start of the next
        /// match, or to the end of the body. For "RESULT=OK&amp;COUNT=2", RESULT takes
        /// body[7..9]="OK" and COUNT takes "2". The "&amp;" belongs to the next match, so it is
        /// never part of a value. A repeated key keeps its last value, and an empty body gives an
        /// empty dictionary.
        /// </summary>
        public static Dictionary<string, string> ParseAnswer(string body)
        {
            var res = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var ms = KeyRx().Matches(body);
            for (int n = 0; n < ms.Count; n++)
            {
                int s = ms[n].Index + ms[n].Length;
                int e = n + 1 < ms.Count ? ms[n + 1].Index : body.Length;
                string key = ms[n].Groups[1].Value;
                string raw = body[s..e];
                // The ADIF value is HTML-decoded and left untrimmed. All other values are
                // URL-decoded and trimmed.
                res[key] = key.Equals("ADIF", StringComparison.OrdinalIgnoreCase)
                    ? WebUtility.HtmlDecode(raw)
                    : WebUtility.UrlDecode(raw).Trim();
            }
            return res;
        }

        /// <summary>
        /// Adds KEY to the caller's own form dictionary. Only a missing key, a non-200 status or
        /// RESULT=AUTH throw here. FAIL and every other result is returned for the caller to judge.
        /// </summary>
        async Task<Dictionary<string, string>> CallAsync(Dictionary<string, string> form, CancellationToken ct)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
                throw new OnlineServiceException("QRZ Logbook: chiave API mancante", null);
            form["KEY"] = apiKey.Trim();

            var (st, body) = await OnlineHttp.PostFormAsync(client, Endpoint, form, Name, ct);
            if (st != HttpStatusCode.OK)
                throw new OnlineServiceException($"QRZ Logbook: errore {(int)st} {OnlineHttp.Short(body)}", null);

            var d = ParseAnswer(body);
            if (d.GetValueOrDefault("RESULT")?.Equals("AUTH", StringComparison.OrdinalIgnoreCase) is true)
                throw new OnlineServiceException("QRZ Logbook: chiave API non valida o senza permessi", null);
            return d;
        }

        /// <summary>
        /// A plain insert, sent without OPTION=REPLACE.
        /// </summary>
        public Task<UploadResult> UploadAsync(AdifRecord qso, CancellationToken ct) => InsertAsync(qso, false, ct);

        // QRZ non ha un update per LOGID: se la chiave è cambiata cancella il vecchio,
        // poi reinserisce con OPTION=REPLACE.
        public async Task<UploadResult> ReplaceAsync(AdifRecord qso, string remoteId, bool keyChanged, CancellationToken ct)
        {
            string warn = "";
            if (keyChanged)
            {
                if (!string.IsNullOrWhiteSpace(remoteId))
                {
                    // OK, PARTIAL, or a reason containing "not found" all count as a successful
                    // removal of the old record. Anything else only produces a warning.
                    var del = await CallAsync(new() { ["ACTION"] = "DELETE", ["LOGIDS"] = remoteId.Trim() }, ct);
                    string r = del.GetValueOrDefault("RESULT") ?? "";
                    if (!r.Equals("OK", StringComparison.OrdinalIgnoreCase)
                        && !r.Equals("PARTIAL", StringComparison.OrdinalIgnoreCase)
                        && !(del.GetValueOrDefault("REASON") ?? "").Contains("not found", StringComparison.OrdinalIgnoreCase))
                        warn = "vecchio QSO non cancellato: " + (del.GetValueOrDefault("REASON") ?? r);
                }
                else warn = "vecchio QSO senza LOGID, va cancellato a mano su QRZ";
            }
            // The insert runs even when the delete failed, so the new QSO is never held back by
            // the old one.
            var res = await InsertAsync(qso, true, ct);
            // The warning is added only when the insert was sent. For example, Message "" becomes
            // "warn", and Message "a" becomes "a · warn".
            return warn.Length > 0 && res.IsSent ? res with { Message = (res.Message.Length > 0 ? res.Message + " · " : "") + warn } : res;
        }

        async Task<UploadResult> InsertAsync(AdifRecord qso, bool replace, CancellationToken ct)
        {
            var form = new Dictionary<string, string> { ["ACTION"] = "INSERT", ["ADIF"] = AdifText.Record(qso) };
            if (replace) form["OPTION"] = "REPLACE";
            var d = await CallAsync(form, ct);

            // A RESULT of OK or REPLACE counts as sent. The returned LOGID can be null if the
            // reply has none. A reason mentioning "duplicate" becomes Dupe, and anything else
            // becomes Fail with the reason, or the raw result when the reason is empty.
            string result = d.GetValueOrDefault("RESULT") ?? "", reason = d.GetValueOrDefault("REASON") ?? "";
            if (result.Equals("OK", StringComparison.OrdinalIgnoreCase) || result.Equals("REPLACE", StringComparison.OrdinalIgnoreCase))
                return UploadResult.Ok("", d.GetValueOrDefault("LOGID"));
            if (reason.Contains("duplicate", StringComparison.OrdinalIgnoreCase))
                return UploadResult.Dupe(reason);
            return UploadResult.Fail("QRZ Logbook: " + (reason.Length > 0 ? reason : result));
        }

        // Senza LOGID cerchiamo il QSO per call/data; se non c'è è Missing.
        public async Task<UploadResult> DeleteAsync(AdifRecord qso, string remoteId, CancellationToken ct)
        {
            // A null or blank remoteId leads to a lookup by call and date.
            string id = remoteId?.Trim();
            if (string.IsNullOrEmpty(id))
            {
                id = await FindLogIdAsync(qso, ct);
                // Null means there was no call, no usable start, or no matching record. In that
                // case no DELETE is sent.
                if (id == null) return UploadResult.Missing("QRZ Logbook: QSO non trovato");
            }
            var d = await CallAsync(new() { ["ACTION"] = "DELETE", ["LOGIDS"] = id }, ct);
            string res = d.GetValueOrDefault("RESULT") ?? "";
            if (res.Equals("OK", StringComparison.OrdinalIgnoreCase)) return UploadResult.Ok("", null);
            // FAIL and PARTIAL are reported as Missing rather than Fail, so the QSO is treated as
            // already gone remotely.
            if (res.Equals("FAIL", StringComparison.OrdinalIgnoreCase) ||
                res.Equals("PARTIAL", StringComparison.OrdinalIgnoreCase))
                return UploadResult.Missing("QRZ Logbook: QSO non trovato"
                    + (d.GetValueOrDefault("REASON") is { Length: > 0 } r ? " – " + r : ""));
            // Any other result, including an empty one, is a failure.
            return UploadResult.Fail("QRZ Logbook: " + (d.GetValueOrDefault("REASON") ?? res));
        }

        async Task<string> FindLogIdAsync(AdifRecord qso, CancellationToken ct)
        {
            string call = qso.Get("CALL")?.Trim().ToUpperInvariant();
            DateTime? start = QsoMatch.Start(qso);
            // Without a call or a parseable start there is nothing to fetch by.
            if (string.IsNullOrEmpty(call) || start is null) return null;
            string day = start.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            var d = await CallAsync(new()
            {
                ["ACTION"] = "FETCH", ["OPTION"] = $"TYPE:ADIF,CALL:{call},BETWEEN:{day}+{day},MAX:250"
            }, ct);
            string band = QsoMatch.Band(qso.Get("BAND"));
            return FindIn(AdifReader.Parse(d.GetValueOrDefault("ADIF") ?? "").Records, start, band);
        }

        /// <summary>
        /// Returns the trimmed LOGID of the first record whose start QsoMatch.Same accepts and
        /// whose band is compatible, or null. An empty band on either side matches any band.
        /// Records with a blank LOGID are skipped.
        /// </summary>
        public static string FindIn(IEnumerable<AdifRecord> records, DateTime? start, string band) =>
            records.Where(r => QsoMatch.Same(QsoMatch.Start(r), start)
                               && (band.Length == 0 || string.IsNullOrEmpty(QsoMatch.Band(r.Get("BAND"))) || QsoMatch.Band(r.Get("BAND")) == band))
                   .Select(r => r.Get("APP_QRZLOG_LOGID")).FirstOrDefault(x => !string.IsNullOrWhiteSpace(x))?.Trim();

        public async Task<string> StatusAsync(CancellationToken ct = default)
        {
            var d = await CallAsync(new() { ["ACTION"] = "STATUS" }, ct);
            if (!(d.GetValueOrDefault("RESULT") ?? "").Equals("OK", StringComparison.OrdinalIgnoreCase))
                throw new OnlineServiceException("QRZ Logbook: " + (d.GetValueOrDefault("REASON") ?? d.GetValueOrDefault("RESULT") ?? "risposta inattesa"), null);
            // DATA is itself a nested "K=V&K=V" string, split here into fields. Pieces without "="
            // are dropped.
            var fields = (d.GetValueOrDefault("DATA") ?? "").Split('&')
                .Select(p => p.Split('=', 2)).Where(p => p.Length == 2)
                .ToDictionary(p => p[0], p => p[1], StringComparer.OrdinalIgnoreCase);
            // Gives text like "CALL · 123 QSO". The name falls back to BOOK_NAME and then to "?".
            return (fields.GetValueOrDefault("CALLSIGN") ?? fields.GetValueOrDefault("BOOK_NAME") ?? "?")
                   + " · " + (fields.GetValueOrDefault("COUNT") ?? "?") + " QSO";
        }

        // Pagine su AFTERLOGID (max 250); MODSINCE filtra per data.
        public async Task<IReadOnlyList<AdifRecord>> DownloadAsync(DateTime? sinceUtc, CancellationToken ct)
        {
            var all = new List<AdifRecord>();
            long after = 0;
            // At most 400 pages of 250 records, so a download is capped at 100000 records.
            for (int page = 0; page < 400; page++)
            {
                string opt = "TYPE:ADIF,STATUS:CONFIRMED,MAX:250,AFTERLOGID:" + after.ToString(CultureInfo.InvariantCulture);
                // Only the date of sinceUtc is sent, and its time of day is dropped.
                if (sinceUtc is { } since) opt += ",MODSINCE:" + since.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

                var d = await CallAsync(new() { ["ACTION"] = "FETCH", ["OPTION"] = opt }, ct);
                string result = d.GetValueOrDefault("RESULT") ?? "";
                // A missing or unparseable COUNT is read as 0, which ends the loop.
                int count = int.TryParse(d.GetValueOrDefault("COUNT"), out var c) ? c : 0;
                if (!result.Equals("OK", StringComparison.OrdinalIgnoreCase) || count == 0)
                {
                    // FAIL con "no ..." (nessun record) = fine, non errore.
                    string msg = d.GetValueOrDefault("REASON") ?? "";
                    // A FAIL whose reason contains "no " is the end of the data. Any other
                    // non-empty FAIL reason throws. A non-OK result without a reason just stops
                    // the loop.
                    if (result.Equals("FAIL", StringComparison.OrdinalIgnoreCase) && msg.Length > 0 && !msg.Contains("no ", StringComparison.OrdinalIgnoreCase))
                        throw new OnlineServiceException("QRZ Logbook: " + msg, null);
                    break;
                }

                var batch = AdifReader.Parse(d.GetValueOrDefault("ADIF") ?? "").Records;
                foreach (var r in batch)
                {
                    // La data di conferma arriva come metadato non-standard.
                    if (r.Get("QSLRDATE") is null && r.Get("APP_QRZLOG_QSLDATE") is { } q)
                        r["QSLRDATE"] = q;
                    all.Add(r);
                }
                var ids = batch.Select(r => long.TryParse(r.Get("APP_QRZLOG_LOGID"), out var id) ? id : 0)
                               .Where(id => id > 0).ToList();
                // A short page, or a page with no numeric LOGIDs, ends the loop. Otherwise the
                // next page starts after the highest LOGID seen, so IDs 100 to 349 give after=350.
                if (batch.Count < 250 || ids.Count == 0) break;
                after = ids.Max() + 1;
            }
            return all;
        }
    }
}
