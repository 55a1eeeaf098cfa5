/*
 * Sends single QSOs to HRDLog and deletes them, through form POSTs to one endpoint that use the
 * station callsign and upload code as credentials. Upload sends the full ADIF record as ADIFData.
 * Delete sends Cmd=DELETE and an ADIF key built from CALL, QSO_DATE and TIME_ON as ADIFKey. The
 * static Parse and ParseDelete read the reply with regular expressions. A non-200 status fails
 * first, then an <error> element decides, then a numeric <insert> or <delete> count. Any other 200
 * body is a failure.
 */
using System.Net;
using System.Text.RegularExpressions;
using LogBook.Core.Adif;
using LogBook.Core.Domain;

namespace LogBook.Online;

/// <summary>
/// Upload + cancellazione su HRDLog.net via HTTP POST: endpoint unico
/// https://robot.hrdlog.net/NewEntry.aspx (campi Callsign, Code, ADIFData, App).
/// Risposta: 200 con &lt;error&gt;...&lt;/error&gt; che segnala anche il duplicato.
/// </summary>
public sealed class HrdLog : IQsoUploader, IQsoDeleter
{
    // Endpoint unico per invio e cancellazione.
    public const string Endpoint = "https://robot.hrdlog.net/NewEntry.aspx";

    private readonly HttpClient _http;
    private readonly string _callsign;
    private readonly string _uploadCode;
    private readonly string _program;

    public HrdLog(HttpClient http, string callsign, string uploadCode, string program)
    {
        _http = http;
        _callsign = callsign;
        _uploadCode = uploadCode;
        _program = program;
    }

    public ConfirmationService Service => ConfirmationService.HrdLog;
    public string Name => "HRDLog";

    public async Task<UploadResult> UploadAsync(AdifRecord qso, CancellationToken ct)
    {
        // Callsign and code must both be non-blank. Both are trimmed when sent, but the program
        // name is sent as given.
        if (string.IsNullOrWhiteSpace(_callsign) || string.IsNullOrWhiteSpace(_uploadCode))
            return UploadResult.Fail("HRDLog: nominativo o codice di invio mancanti");

        var (status, body) = await OnlineHttp.PostFormAsync(_http, Endpoint, new[]
        {
            new KeyValuePair<string, string>("Callsign", _callsign.Trim()),
            new KeyValuePair<string, string>("Code", _uploadCode.Trim()),
            new KeyValuePair<string, string>("App", _program),
            new KeyValuePair<string, string>("ADIFData", AdifText.Record(qso)),
        }, Name, ct);
        return Parse(status, body);
    }

    // Cancellazione: HRDLog cancella un singolo QSO inviando il relativo record ADIF come
    // chiave (Cmd=DELETE). Si mandano i soli campi chiave disponibili (call/data/ora) e
    // l'esito viene letto dal conteggio <delete> (distinguendo non-trovato).
    public async Task<UploadResult> DeleteAsync(AdifRecord qso, string remoteId, CancellationToken ct)
    {
        // Same credential check as upload, done before the key is built or anything is posted.
        if (string.IsNullOrWhiteSpace(_callsign) || string.IsNullOrWhiteSpace(_uploadCode))
            return UploadResult.Fail("HRDLog: nominativo o codice di invio mancanti");
        var key = new AdifRecord();
        // Only these three tags go into the key, and only when present on the QSO, so band and
        // mode never take part in matching the remote record.
        foreach (var tag in new[] { "CALL", "QSO_DATE", "TIME_ON" })
        {
            var v = qso.Get(tag);
            if (v != null) key[tag] = v;
        }
        var (status, body) = await OnlineHttp.PostFormAsync(_http, Endpoint, new[]
        {
            new KeyValuePair<string, string>("Cmd", "DELETE"),
            new KeyValuePair<string, string>("Callsign", _callsign.Trim()),
            new KeyValuePair<string, string>("Code", _uploadCode.Trim()),
            new KeyValuePair<string, string>("App", _program),
            new KeyValuePair<string, string>("ADIFKey", AdifText.Record(key)),
        }, Name, ct);
        return ParseDelete(status, body);
    }

    public static UploadResult ParseDelete(HttpStatusCode status, string body)
    {
        // A non-200 status fails at once with its code, and the body is not searched for tags.
        if (status != HttpStatusCode.OK)
            return UploadResult.Fail($"HRDLog: errore {(int)status} {OnlineHttp.Short(body)}");
        // The capture [^<]* stops at the first '<'. An error text containing markup therefore does
        // not match here and falls through to the count check.
        var err = Regex.Match(body, @"<error>([^<]*)</error>", RegexOptions.IgnoreCase);
        if (err.Success)
        {
            // HtmlDecode turns entities such as &amp; back into characters before the text is
            // tested and shown.
            var msg = WebUtility.HtmlDecode(err.Groups[1].Value).Trim();
            // "find" covers wording like "cannot find", so such errors become Missing rather than
            // Fail.
            return msg.Contains("find", StringComparison.OrdinalIgnoreCase)
                   || msg.Contains("not found", StringComparison.OrdinalIgnoreCase)
                ? UploadResult.Missing("HRDLog: QSO non trovato")
                : UploadResult.Fail("HRDLog: " + msg);
        }
        // Any count other than the literal "0", such as 1 or 2, is Ok. A count of 0 means nothing
        // matched the key and becomes Missing.
        var del = Regex.Match(body, @"<delete>\s*(\d+)\s*</delete>", RegexOptions.IgnoreCase);
        if (del.Success)
            return del.Groups[1].Value != "0"
                ? UploadResult.Ok(string.Empty, null)
                : UploadResult.Missing("HRDLog: QSO non trovato");
        // HTTP 200 ma body non riconosciuto (cambiato il formato di risposta): non dichiarare
        // la cancellazione riuscita a caso.
        return UploadResult.Fail("HRDLog: risposta inattesa " + OnlineHttp.Short(body));
    }

    public static UploadResult Parse(HttpStatusCode status, string body)
    {
        if (status != HttpStatusCode.OK)
            return UploadResult.Fail($"HRDLog: errore {(int)status} {OnlineHttp.Short(body)}");

        var err = Regex.Match(body, @"<error>([^<]*)</error>", RegexOptions.IgnoreCase);
        if (err.Success)
        {
            var msg = WebUtility.HtmlDecode(err.Groups[1].Value).Trim();
            // An error mentioning "dupl" or "already" becomes Dupe, carrying the decoded text
            // without the "HRDLog: " prefix.
            return msg.Contains("dupl", StringComparison.OrdinalIgnoreCase)
                   || msg.Contains("already", StringComparison.OrdinalIgnoreCase)
                ? UploadResult.Dupe(msg)
                : UploadResult.Fail("HRDLog: " + msg);
        }

        // A count of 0 is reported as a duplicate, since the service accepted the request but
        // added no record.
        var ins = Regex.Match(body, @"<insert>\s*(\d+)\s*</insert>", RegexOptions.IgnoreCase);
        if (ins.Success)
        {
            var n = ins.Groups[1].Value;
            return n != "0"
                ? UploadResult.Ok(string.Empty, null)
                : UploadResult.Dupe("HRDLog: QSO non aggiunto (già presente?)");
        }
        // HTTP 200 ma body non riconosciuto: niente successo a caso.
        return UploadResult.Fail("HRDLog: risposta inattesa " + OnlineHttp.Short(body));
    }
}
