/*
 * Sends single QSOs to HamQTH and deletes them again, using form POSTs to one endpoint, and turns
 * each plain-text reply into an UploadResult. UploadAsync and DeleteAsync work the same way. Each
 * checks the credentials, then builds the same form of user, password, callsign, program, command
 * and one ADIF record. Each posts it through OnlineHttp.PostFormAsync and passes the status and
 * body to the static Parse or ParseDelete. The parsers read only the status and body, so they hold
 * no state.
 */
using System.Net;
using LogBook.Core.Adif;
using LogBook.Core.Domain;

namespace LogBook.Online;

/// <summary>
/// Upload su HamQTH via HTTP/post/form: u/p utente+password, cmd=insert, contenuto ADIF.
/// Account e password si impostano su hamqth.com.
/// </summary>
public sealed class HamQthLog : IQsoUploader, IQsoDeleter
{
    public const string Endpoint = "https://www.hamqth.com/qso_realtime.php";

    private readonly HttpClient _http;
    private readonly string _user;
    private readonly string _password;
    private readonly string _callsign;
    private readonly string _program;

    public HamQthLog(HttpClient http, string user, string password, string callsign, string program)
    {
        _http = http;
        _user = user;
        _password = password;
        _callsign = callsign;
        _program = program;
    }

    public ConfirmationService Service => ConfirmationService.HamQth;
    public string Name => "HamQTH";

    public async Task<UploadResult> UploadAsync(AdifRecord qso, CancellationToken ct)
    {
        // The user must not be blank, but the password is only checked for being empty. A password
        // of spaces passes and is sent untrimmed, while user and callsign are trimmed in the form.
        if (string.IsNullOrWhiteSpace(_user) || string.IsNullOrEmpty(_password))
            return UploadResult.Fail("HamQTH: utente o password mancanti");

        var (status, body) = await OnlineHttp.PostFormAsync(_http, Endpoint, new[]
        {
            new KeyValuePair<string, string>("u", _user.Trim()),
            new KeyValuePair<string, string>("p", _password),
            new KeyValuePair<string, string>("c", _callsign.Trim()),
            new KeyValuePair<string, string>("prg", _program),
            new KeyValuePair<string, string>("cmd", "insert"),
            new KeyValuePair<string, string>("adif", AdifText.Record(qso)),
        }, Name, ct);
        return Parse(status, body);
    }

    // Cancellazione: cmd=delete con il QSO nei campi correnti (chiave = contenuto corrente).
    public async Task<UploadResult> DeleteAsync(AdifRecord qso, string remoteId, CancellationToken ct)
    {
        // Same credential rule as upload: blank user or empty password fails before any request.
        if (string.IsNullOrWhiteSpace(_user) || string.IsNullOrEmpty(_password))
            return UploadResult.Fail("HamQTH: utente o password mancanti");
        // Chiave: sempre i campi attuali *e* OLD_* uguali agli attuali.
        var key = new AdifRecord();
        // The delete key holds only these five tags, each copied under its own name and again with
        // the OLD_ prefix. CALL=I1ABC, for example, gives CALL=I1ABC and OLD_CALL=I1ABC. A tag
        // missing from the QSO is left out of both.
        foreach (var tag in new[] { "CALL", "QSO_DATE", "TIME_ON", "BAND", "MODE" })
        {
            var v = qso.Get(tag);
            if (v != null)
            {
                key[tag] = v;
                key["OLD_" + tag] = v;
            }
        }
        var (status, body) = await OnlineHttp.PostFormAsync(_http, Endpoint, new[]
        {
            new KeyValuePair<string, string>("u", _user.Trim()),
            new KeyValuePair<string, string>("p", _password),
            new KeyValuePair<string, string>("c", _callsign.Trim()),
            new KeyValuePair<string, string>("prg", _program),
            new KeyValuePair<string, string>("cmd", "delete"),
            new KeyValuePair<string, string>("adif", AdifText.Record(key)),
        }, Name, ct);
        return ParseDelete(status, body);
    }

    /// <summary>
    /// Success needs HTTP 200 and no "error" anywhere in the shortened body. A 400 whose text says
    /// the QSO is absent becomes Missing, and anything else is Fail.
    /// </summary>
    public static UploadResult ParseDelete(HttpStatusCode status, string body)
    {
        var b = OnlineHttp.Short(body);
        if (status == HttpStatusCode.OK
            && !b.Contains("error", StringComparison.OrdinalIgnoreCase))
            return UploadResult.Ok(b, null);

        // Codice e testo dell'errore: risposta non riconosciuta = Fail, mai un successo inventato.
        if (status == HttpStatusCode.BadRequest
            && (b.Contains("not found", StringComparison.OrdinalIgnoreCase)
                || b.Contains("no such", StringComparison.OrdinalIgnoreCase)
                || b.Contains("doesn't exist", StringComparison.OrdinalIgnoreCase)
                || b.Contains("not exist", StringComparison.OrdinalIgnoreCase)))
            return UploadResult.Missing("HamQTH: QSO non trovato");
        // The status code is added only when it is not 200. A 200 body such as "error: bad login"
        // gives "HamQTH: error: bad login", while a 500 gives "HamQTH: errore 500 " followed by
        // the body.
        return UploadResult.Fail("HamQTH: " + (status == HttpStatusCode.OK ? "" : $"errore {(int)status} ") + b);
    }

    public static UploadResult Parse(HttpStatusCode status, string body)
    {
        var b = OnlineHttp.Short(body);
        // Duplicate wording is checked before the status. A reply containing "already" or
        // "duplicate" therefore becomes Dupe even on a non-200 code.
        if (b.Contains("already", StringComparison.OrdinalIgnoreCase)
            || b.Contains("duplicate", StringComparison.OrdinalIgnoreCase))
            return UploadResult.Dupe(b);
        // Niente successo assunto alla cieca: serve HTTP 200 senza «error» nel corpo.
        return status == HttpStatusCode.OK && !b.Contains("error", StringComparison.OrdinalIgnoreCase)
            ? UploadResult.Ok(b, null)
            : UploadResult.Fail("HamQTH: " + (status == HttpStatusCode.OK ? "" : $"errore {(int)status} ") + b);
    }
}
