using System.Globalization;
using LogBook.Core.Domain;
using System.Net;
using System.Text.Json;
using LogBook.Core.Adif;

namespace LogBook.Online;

/// <summary>Invio QSO a Club Log.</summary>
///
/// Due vie:
///  · REST v1 (https://clublog.org/api/v1/): bearer token personale, JSON diretto, nome e versione del
///    programma nello User-Agent, batch fino a 100 QSO, cancellazione per id numerico del QSO.
///  · legacy: e-mail + password dell'account Club Log + nominativo + chiave API, un QSO per chiamata con
///    realtime.php, file ADIF intero con putlogs.php, cancellazione con delete.php con i soli valori
///    CALL/datetime/BandID.
public sealed class ClubLog(HttpClient http, string email, string password, string callsign, string apiKey,
                                  string program = "LogStation/0") : IQsoUploader, IBulkUploader, IQsoDeleter
{
    /// <summary>Indirizzo per il caricamento in tempo reale.</summary>
    public const string Endpoint = "https://clublog.org/realtime.php";

    /// <summary>Indirizzo per la cancellazione.</summary>
    public const string DeleteEndpoint = "https://clublog.org/delete.php";

    /// <summary>Indirizzo per l'upload di un file ADIF intero (modalità log bulk).</summary>
    public const string BulkEndpoint = "https://clublog.org/putlogs.php";

    /// <summary>Base della REST API v1.</summary>
    public const string RestBase = "https://clublog.org/api/v1";

    /// <summary>Dimensione massima di un batch REST.</summary>
    public const int BatchMax = 100;

    /// <summary>Messaggio chiaro del blocco firewall nginx di Club Log, comune a tutti i punti di parse.</summary>
    public const string FirewallMessage =
        "Club Log: richiesta bloccata dal firewall di Club Log (403 nginx), prima ancora di controllare i dati di accesso." +
        " Succede dopo molti tentativi rifiutati: non riprovare per almeno un'ora; la pagina clublog.org/check.php mostra gli errori";

    public ConfirmationService Service => ConfirmationService.ClubLog;
    public string Name => "Club Log";

    /// <summary>Soglia per il caricamento del file intero all'indirizzo putlogs.php.</summary>
    public int BulkThreshold => 5;

    /// <summary>Vero se la chiave inserita è un bearer token REST (cl_…) e non la vecchia chiave API.</summary>
    public static bool IsToken(string? key) =>
        key?.Trim().StartsWith("cl_", StringComparison.Ordinal) == true;

    /// <summary>
    /// The path is chosen from the key alone: a key starting with cl_ selects REST, and any other
    /// key selects the legacy forms.
    /// </summary>
    private bool Rest => IsToken(apiKey);
    private string Call => callsign.Trim().ToUpperInvariant();

    /// <summary>User-Agent inviato in ogni richiesta: nome e versione del programma più il nominativo, in
    /// parentesi.</summary>
    public static string UserAgent(string program, string call) =>
        $"{program} ({call.Trim().ToUpperInvariant()})";

    /// <summary>
    /// Returns null when everything needed is present. With a token, e-mail and password are not
    /// required.
    /// </summary>
    private UploadResult? Missing()
    {
        List<string> mf = [];
        if (!Rest)
        {
            if (string.IsNullOrWhiteSpace(email)) mf.Add("e-mail");
            if (string.IsNullOrEmpty(password)) mf.Add("password");
        }
        if (string.IsNullOrWhiteSpace(callsign)) mf.Add("nominativo");
        if (string.IsNullOrWhiteSpace(apiKey)) mf.Add("token API");
        if (mf.Count != 0)
            return UploadResult.Refused("Club Log: manca " + string.Join(", ", mf) + " (Impostazioni › Servizi online)");
        return null;
    }

    private List<KeyValuePair<string, string>> Login() =>
    [
        new("email", email.Trim()), new("password", password),
        new("callsign", Call), new("api", apiKey.Trim()),
    ];

    private KeyValuePair<string, string>[] RestHeaders() =>
    [
        new("Authorization", $"Bearer {apiKey.Trim()}"),
        new("User-Agent", UserAgent(program, Call)),
        new("Accept", "application/json"),
    ];

    private string QsoJson(AdifRecord qso) =>
        JsonSerializer.Serialize(new Dictionary<string, string> { ["call"] = Call, ["adif"] = AdifText.Record(qso) });

    public async Task<UploadResult> UploadAsync(AdifRecord qso, CancellationToken ct)
    {
        if (Missing() is { } problem) return problem;
        if (Rest)
        {
            (HttpStatusCode status, string body, TimeSpan? after) =
                await OnlineHttp.PostJsonAsync(http, RestBase + "/qso", QsoJson(qso), RestHeaders(), Name, ct);
            return ParseRest(status, body, after);
        }
        List<KeyValuePair<string, string>> form = Login();
        form.Add(new("adif", AdifText.Record(qso)));
        (HttpStatusCode formStatus, string formBody) = await OnlineHttp.PostFormAsync(http, Endpoint, form, Name, ct);
        return Parse(formStatus, formBody);
    }

    public async Task<IReadOnlyList<UploadResult>> UploadBulkAsync(IReadOnlyList<AdifRecord> qsos, CancellationToken ct)
    {
        // Every QSO gets the same refusal, so the result count still equals the input count.
        if (Missing() is { } problem)
            return qsos.Select(_ => problem).ToList();
        if (Rest)
        {
            List<UploadResult> all = [];
            foreach (AdifRecord[] chunk in qsos.Chunk(BatchMax))
            {
                // Each QsoJson is a complete JSON object, so joining them with commas inside the
                // array gives valid JSON.
                string body = "{\"qsos\":[" + string.Join(",", chunk.Select(QsoJson)) + "]}";
                (HttpStatusCode status, string text, TimeSpan? after) =
                    await OnlineHttp.PostJsonAsync(http, RestBase + "/qso/batch", body, RestHeaders(), Name, ct);
                IReadOnlyList<UploadResult> part = ParseBatch(status, text, after, chunk.Length);
                all.AddRange(part);
                // Il batch si esegue in ordine: se il servizio ha fermato la run o ha chiesto di aspettare,
                // non serve continuare con chiamate che sarebbero rifiutate allo stesso modo.
                if (part.Count > 0 && part.All(r => r.StopService))
                {
                    // all.Count already includes the chunk just answered, so Skip hands the same
                    // stop result to every QSO never sent. Example: 250 QSOs, first chunk of 100
                    // all stopped, then 150 more copies of part[0] are added, giving 250 results.
                    all.AddRange(qsos.Skip(all.Count).Select(_ => part[0]));
                    break;
                }
            }
            return all;
        }
        List<KeyValuePair<string, string>> form = Login();
        form.Add(new("clear", "0")); // accoda al log in Club Log, non lo azzera
        (HttpStatusCode bulkStatus, string bulkBody) = await OnlineHttp.PostFileAsync(
            http, BulkEndpoint, form, "file", "logstation.adi", AdifText.File(qsos), Name, ct);
        UploadResult res = ParseBulk(bulkStatus, bulkBody);
        // The file upload gets one reply, which is copied to every QSO in the file.
        return qsos.Select(_ => res).ToList();
    }

    public async Task<UploadResult> DeleteAsync(AdifRecord qso, string? remoteId, CancellationToken ct)
    {
        if (Missing() is { } problem) return problem;
        // Senza bearer token si segue la via legacy.
        if (!Rest) return await DeleteLegacyAsync(qso, ct);
        // Con un id numerico si cancella direttamente; gli altri si trovano cercando dxcall e data/ora
        // tra i QSO dell'account.
        string? qsoId = remoteId?.Trim();
        // A non-numeric remote id is treated like a missing one, so the QSO is looked up by call,
        // time and band before deleting.
        if (string.IsNullOrEmpty(qsoId) || !long.TryParse(qsoId, out _))
        {
            string dx = qso.Get("CALL")?.Trim().ToUpperInvariant() ?? "";
            // The search asks for at most 500 QSOs with this dxcall. Calls with a slash stay one
            // path segment and one query value because they are escaped.
            string search = $"{RestBase}/logs/{Uri.EscapeDataString(Call)}/qsos?dxcall={Uri.EscapeDataString(dx)}&limit=500";
            (HttpStatusCode status, string body, TimeSpan? after) =
                await OnlineHttp.SendAsync(http, HttpMethod.Get, search, null, RestHeaders(), Name, ct);
            if (status != HttpStatusCode.OK) return RestError(status, body, Json(body), after);
            qsoId = FindQsoId(body, QsoMatch.Start(qso), QsoMatch.Band(qso.Get("BAND")));
            if (qsoId is null) return UploadResult.Missing("Club Log: QSO non trovato");
        }
        (HttpStatusCode delStatus, string delBody, TimeSpan? delAfter) = await OnlineHttp.SendAsync(
            http, HttpMethod.Delete, RestBase + "/qso/" + qsoId, null, RestHeaders(), Name, ct);
        return ParseDelete(delStatus, delBody, delAfter);
    }

    /// <summary>Interpreta l'esito di DELETE /qso/{id}.</summary>
    public static UploadResult ParseDelete(HttpStatusCode status, string body, TimeSpan? retryAfter = null)
    {
        if (status == HttpStatusCode.NotFound) return UploadResult.Missing("Club Log: QSO non trovato");
        if (status == HttpStatusCode.OK || status == HttpStatusCode.NoContent)
        {
            // An empty or non-JSON body on 200/204 gives no status, which counts as deleted.
            string? s = Json(body) is { } e ? Str(e, "status")?.ToLowerInvariant() : null;
            return s is null or "deleted" or "ok"
                ? UploadResult.Ok("")
                : s is "not_found"
                    ? UploadResult.Missing("Club Log: QSO non trovato")
                    : UploadResult.Fail("Club Log: risposta inattesa " + OnlineHttp.Short(body));
        }
        return RestError(status, body, Json(body), retryAfter);
    }

    /// <summary>Id del QSO nella risposta di GET /logs/{call}/qsos: si accetta sia un array nudo sia l'oggetto
    /// con il campo qsos, e sui QSO quelli con la stessa data e ora e la stessa banda.</summary>
    public static string? FindQsoId(string body, DateTime? start, string band)
    {
        // An unreadable body or an unexpected shape gives null, and the caller then reports the
        // QSO as not found.
        if (Json(body) is not { } root) return null;
        var list = root.ValueKind == JsonValueKind.Array ? root
            : root.TryGetProperty("qsos", out var q) && q.ValueKind == JsonValueKind.Array ? q : default;
        if (list.ValueKind != JsonValueKind.Array) return null;
        foreach (JsonElement item in list.EnumerateArray())
        {
            if ((Str(item, "qsoid") ?? Str(item, "id")) is not { } id || item.ValueKind != JsonValueKind.Object) continue;
            DateTime? itemStart = null;
            // The first string property of at least 16 characters that parses as a date is taken
            // as the QSO time, read as UTC. Property order in the reply therefore decides which
            // field is used.
            foreach (JsonProperty p in item.EnumerateObject())
                if (p.Value.ValueKind == JsonValueKind.String
                    && p.Value.GetString() is { Length: >= 16 } value
                    && DateTime.TryParse(value, CultureInfo.InvariantCulture,
                        DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out DateTime d)) { itemStart = d; break; }
            if (!QsoMatch.Same(itemStart, start)) continue;
            string? b = Str(item, "band");
            // A missing band on either side matches on time alone, and the first such item wins.
            if (band.Length == 0 || b is null || b.Length == 0 || Band(b) == Band(band)) return id.Trim();
        }
        return null;
    }

    private async Task<UploadResult> DeleteLegacyAsync(AdifRecord qso, CancellationToken ct)
    {
        DateTime? start = QsoMatch.Start(qso);
        // The legacy band id is the normalized band with "CM" removed and any final M trimmed, so
        // "20M" becomes "20".
        string bandId = QsoMatch.Band(qso.Get("BAND")).Replace("CM", "").TrimEnd('M');
        if (start is null || bandId.Length == 0) return UploadResult.Fail("Club Log: data o banda del QSO mancanti");
        List<KeyValuePair<string, string>> form = Login();
        form.Add(new("dxcall", qso.Get("CALL")?.Trim().ToUpperInvariant() ?? ""));
        // The invariant culture keeps the date and time separators fixed whatever the machine's
        // locale.
        form.Add(new("datetime", start.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
        form.Add(new("bandid", bandId));
        (HttpStatusCode status, string body) = await OnlineHttp.PostFormAsync(http, DeleteEndpoint, form, Name, ct);
        return ParseDeleteLegacy(status, body);
    }

    /// <summary>Interpreta l'esito di delete.php: "QSO not deleted" vuol dire non trovato.</summary>
    public static UploadResult ParseDeleteLegacy(HttpStatusCode status, string body)
    {
        string text = OnlineHttp.Short(body);
        if (status == HttpStatusCode.OK)
            return text.Contains("not deleted", StringComparison.OrdinalIgnoreCase)
                ? UploadResult.Missing("Club Log: QSO non trovato")
                : UploadResult.Ok(text);
        if (IsFirewall(status, text)) return UploadResult.Refused(FirewallMessage);
        // A 403 that is not the firewall means the login was refused; every other status is a
        // generic error.
        return status == HttpStatusCode.Forbidden ? UploadResult.Refused("Club Log: accesso rifiutato – " + text)
            : UploadResult.Fail($"Club Log: errore {(int)status} {text}");
    }

    // --- risposte JSON di REST ----------------------------------------------------------------------

    private static string? Str(JsonElement e, string name) =>
        e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out JsonElement v)
            ? v.ValueKind switch { JsonValueKind.String => v.GetString(), JsonValueKind.Number => v.GetRawText(), JsonValueKind.Null => null, _ => v.GetRawText() }
            : null;

    private static JsonElement? Json(string body)
    {
        // Clone makes the returned element independent of the parsed document. A parse failure
        // gives null, and callers treat null as "no JSON".
        try { return JsonDocument.Parse(body).RootElement.Clone(); }
        catch (JsonException) { return null; }
    }

    /// <summary>Esito di un singolo QSO in una risposta REST.</summary>
    public static UploadResult ItemResult(JsonElement e)
    {
        string result = Str(e, "status")?.ToLowerInvariant() ?? "";
        // Message and warning are joined with " · ", and blank parts are dropped.
        string msg = string.Join(" · ", new[] { Str(e, "message"), Str(e, "warning") }.Where(x => !string.IsNullOrWhiteSpace(x)));
        string? qsoId = Str(e, "qsoid");
        return result switch
        {
            "created" or "updated" or "ok" => UploadResult.Ok(msg, qsoId),
            "duplicate" or "dupe" => UploadResult.Dupe(msg.Length > 0 ? msg : "duplicate"),
            _ => UploadResult.Fail("Club Log: QSO rifiutato – " + (msg.Length > 0 ? msg : result)),
        };
    }

    /// <summary>Esito di una richiesta REST a un solo QSO.</summary>
    public static UploadResult ParseRest(HttpStatusCode status, string body, TimeSpan? retryAfter = null)
    {
        JsonElement? json = Json(body);
        // A 200/201 whose body is not JSON is still Ok, with the shortened body as message.
        return status is HttpStatusCode.OK or HttpStatusCode.Created
            ? json is not { } e ? UploadResult.Ok(OnlineHttp.Short(body)) : ItemResult(e)
            : RestError(status, body, json, retryAfter);
    }

    /// <summary>Esito di un batch: ogni QSO ha il suo esito in results[] nell'ordine degli invii. Una risposta non
    /// interpretabile vale per tutto il batch.</summary>
    public static IReadOnlyList<UploadResult> ParseBatch(HttpStatusCode status, string body, TimeSpan? retryAfter, int count)
    {
        JsonElement? json = Json(body);
        // The per-QSO path needs all three: status 200 or 201, a body that parses, and a results
        // array. Anything else is treated as one outcome for the whole batch.
        if (status is HttpStatusCode.OK or HttpStatusCode.Created && json is { } root
            && root.TryGetProperty("results", out JsonElement results) && results.ValueKind == JsonValueKind.Array)
        {
            List<UploadResult> all = results.EnumerateArray().Select(ItemResult).ToList();
            while (all.Count < count) all.Add(UploadResult.Fail("Club Log: nessuna risposta per questo QSO"));
            return all.Take(count).ToList();
        }
        // A success status with an unreadable body is a failure for every QSO, not an acceptance.
        // Compare ParseRest, where a single QSO in the same case counts as Ok.
        UploadResult whole = status is HttpStatusCode.OK or HttpStatusCode.Created
            ? UploadResult.Fail("Club Log: risposta inattesa " + OnlineHttp.Short(body))
            : RestError(status, body, json, retryAfter);
        List<UploadResult> unknown = [];
        unknown.AddRange(Enumerable.Repeat(whole, count));
        return unknown;
    }

    private static UploadResult RestError(HttpStatusCode status, string body, JsonElement? json, TimeSpan? retryAfter)
    {
        string text = OnlineHttp.Short(body);
        // The firewall check comes before the status switch, so a 403 from nginx is not reported
        // as a callsign missing from the account.
        if (IsFirewall(status, text)) return UploadResult.Refused(FirewallMessage);
        // The text of error.message is used when present; otherwise the shortened body is used.
        string? detail = json is { } e && e.TryGetProperty("error", out JsonElement err) ? Str(err, "message") ?? text : text;
        return (int)status switch
        {
            401 => UploadResult.Refused("Club Log: token API non accettato (copialo di nuovo da Club Log › Settings › API, o creane uno nuovo) – " + detail),
            403 => UploadResult.Refused("Club Log: il nominativo del log non è sul tuo account Club Log – " + detail),
            404 => UploadResult.Refused("Club Log: non trovato – " + detail),
            422 => UploadResult.Fail("Club Log: QSO rifiutato – " + detail),
            429 => UploadResult.Refused(
                $"Club Log: troppe richieste, riprova fra {(int)(retryAfter?.TotalMinutes ?? 5) + 1} minuti – " + detail),
            444 => UploadResult.Refused("Club Log: limite giornaliero superato di molto, invii fermati"),
            _ => UploadResult.Refused($"Club Log: errore {(int)status} {detail} (riprova più tardi)"),
        };
    }

    /// <summary>Firewall nginx di Club Log: 403 prima ancora del controllo dell'account. Riconoscerlo evita il
    /// messaggio «accesso rifiutato».</summary>
    public static bool IsFirewall(HttpStatusCode status, string text) =>
        status == HttpStatusCode.Forbidden && text.Contains("nginx", StringComparison.OrdinalIgnoreCase);

    /// <summary>Interpreta la risposta del caricamento singolo: body «OK» o «Dupe».</summary>
    public static UploadResult Parse(HttpStatusCode status, string body)
    {
        string text = OnlineHttp.Short(body);
        // Duplicate text is checked before the plain 200 case, so "Dupe" in a 200 or 400 reply is
        // a duplicate, not an acceptance or a rejection.
        if ((status == HttpStatusCode.OK || status == HttpStatusCode.BadRequest)
            && (text.Contains("dupe", StringComparison.OrdinalIgnoreCase)
                || text.Contains("duplicate", StringComparison.OrdinalIgnoreCase)))
            return UploadResult.Dupe(text);
        if (status == HttpStatusCode.OK) return UploadResult.Ok(text);
        if (IsFirewall(status, text)) return UploadResult.Refused(FirewallMessage);
        return status switch
        {
            HttpStatusCode.BadRequest => UploadResult.Fail("Club Log: QSO rifiutato – " + text),
            HttpStatusCode.Forbidden => UploadResult.Refused("Club Log: accesso rifiutato (controlla e-mail, password, nominativo e chiave API) – " + text),
            _ => UploadResult.Refused($"Club Log: errore {(int)status} {text} (riprova più tardi)"),
        };
    }

    /// <summary>Banda nella forma usata per il confronto, senza M finale.</summary>
    internal static string Band(string? b) => QsoMatch.Band(b).TrimEnd('M');

    /// <summary>Interpreta la risposta del caricamento di file.</summary>
    public static UploadResult ParseBulk(HttpStatusCode status, string body)
    {
        string text = OnlineHttp.Short(body);
        if (status == HttpStatusCode.OK) return UploadResult.Ok(text);
        if (IsFirewall(status, text)) return UploadResult.Refused(FirewallMessage);
        return UploadResult.Refused(status == HttpStatusCode.Forbidden
            ? "Club Log: file rifiutato (controlla e-mail, password, nominativo e chiave API) – " + text
            : $"Club Log: errore {(int)status} {text}");
    }
}
