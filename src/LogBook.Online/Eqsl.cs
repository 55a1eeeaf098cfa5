namespace LogBook.Online;

using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using LogBook.Core.Adif;
using LogBook.Core.Domain;

/// <summary>
/// eQSL (Electronic QSL). La conferma in entrata si scarica da
/// DownloadInBox.cfm, il caricamento si fa passando per ADIF in post: è la
/// stessa cosa che fa l'importazione manuale del sito. Non c'è password
/// separata per il caricamento a parte.
/// </summary>
public sealed partial class Eqsl(
    HttpClient http,
    string user,
    string password,
    string qthNickname) : IQsoUploader, IConfirmationSource
{
    public const string Base = "https://www.eqsl.cc/qslcard/";

    public ConfirmationService Service => ConfirmationService.Eqsl;
    public string Name => "eQSL";

    private void Check()
    {
        if (string.IsNullOrWhiteSpace(user) || string.IsNullOrEmpty(password))
            throw new OnlineServiceException("eQSL: utente o password mancanti");
    }

    public async Task<UploadResult> UploadAsync(AdifRecord qso, CancellationToken ct)
    {
        Check();
        var r = new AdifRecord();
        foreach (var kv in qso) r[kv.Key] = kv.Value;
        if (!string.IsNullOrWhiteSpace(qthNickname))
            r["APP_EQSL_QTH_NICKNAME"] = qthNickname.Trim();

        var adif = $"LogBook <ADIF_VER:5>3.1.4 <EQSL_USER:{user.Trim().Length}>{user.Trim()} "
            + $"<EQSL_PSWD:{password.Length}>{password} <EOH> {AdifText.Record(r)}";
        var (status, body) = await OnlineHttp.PostFormAsync(http, Base + "ImportADIF.cfm",
            [
                new KeyValuePair<string, string>("ADIFData", adif),
                new KeyValuePair<string, string>("EQSL_USER", user.Trim()),
                new KeyValuePair<string, string>("EQSL_PSWD", password),
            ], Name, ct);

        if (status != HttpStatusCode.OK)
            return UploadResult.Fail($"eQSL: errore {(int)status}");
        return ParseUpload(body);
    }

    /// <summary>La pagina di risultato, dopo l'invio ADIF via post.</summary>
    [GeneratedRegex(@"Result:\s*(\d+)\s+out of\s+(\d+)\s+records added", RegexOptions.IgnoreCase)]
    private static partial Regex ResultRx();

    public static UploadResult ParseUpload(string body)
    {
        var m = ResultRx().Match(body);
        if (m.Success && m.Groups[1].Value != "0") return UploadResult.Ok();
        if (body.Contains("Duplicate", StringComparison.OrdinalIgnoreCase))
            return UploadResult.Dupe("eQSL: già presente");
        var em = System.Text.RegularExpressions.Regex.Match(
            body, @"(Error|Warning|Bad record)[^<\r\n]*", RegexOptions.IgnoreCase);
        return UploadResult.Fail(
            "eQSL: " + (em.Success ? WebUtility.HtmlDecode(em.Value).Trim() : OnlineHttp.Short(body)));
    }

    /// <summary>
    /// Lo scarico della inbox passa da una pagina HTML d'attesa con un link a
    /// un file .adi: la pagina non è XML, ma insieme al file serve come test
    /// delle credenziali (un errore c'è nella pagina).
    /// </summary>
    private string InboxUrl(DateTime? since) =>
        "https://www.eqsl.cc/qslcard/DownloadInBox.cfm?UserName=" + Uri.EscapeDataString(user.Trim())
        + "&Password=" + Uri.EscapeDataString(password)
        + "&ConfirmedOnly=1"
        + (since is { } s ? "&RcvdSince=" + s.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "")
        + (string.IsNullOrWhiteSpace(qthNickname) ? "" : "&QTHNickname=" + Uri.EscapeDataString(qthNickname.Trim()));

    [GeneratedRegex(@"href\s*=\s*""?([^"">\s]+\.adi)", RegexOptions.IgnoreCase)]
    private static partial Regex AdiLinkRx();

    public async Task<IReadOnlyList<AdifRecord>> DownloadAsync(DateTime? sinceUtc, CancellationToken ct)
    {
        Check();
        var page = await OnlineHttp.GetAsync(http, InboxUrl(sinceUtc), Name, ct);
        var m = AdiLinkRx().Match(page);
        if (!m.Success)
        {
            if (page.Contains("no log entries", StringComparison.OrdinalIgnoreCase) ||
                page.Contains("No records", StringComparison.OrdinalIgnoreCase))
                return [];
            throw new OnlineServiceException("eQSL: " + ErrorText(page));
        }
        var path = m.Groups[1].Value.Replace('\\', '/');
        var adif = await OnlineHttp.GetAsync(http, new Uri(new Uri(Base), path).ToString(), Name, ct);
        // se manca QSLRDATE, si usa RCVD_DATE come data di ricezione
        var recs = AdifReader.Parse(adif).Records;
        foreach (var r in recs)
            if (r.Get("QSLRDATE") is null && r.Get("RCVD_DATE") is { } d)
                r["QSLRDATE"] = d;
        return recs;
    }

    /// <summary>Attesa leggera che verifica credenziali e raggiungibilità.</summary>
    public async Task TestAsync(CancellationToken ct = default)
    {
        Check();
        var page = await OnlineHttp.GetAsync(http, InboxUrl(DateTime.UtcNow.AddDays(1)), Name, ct);
        if (AdiLinkRx().IsMatch(page) || page.Contains("no log entries", StringComparison.OrdinalIgnoreCase))
            return;
        if (page.Contains("Error", StringComparison.OrdinalIgnoreCase))
            throw new OnlineServiceException("eQSL: " + ErrorText(page));
    }

    /// <summary>La pagina d'errore del sito dice solo che è fuori servizio.</summary>
    private static string ErrorText(string page)
    {
        var text = OnlineHttp.PlainText(page);
        if (text.Contains("Oops", StringComparison.OrdinalIgnoreCase))
        {
            LogBook.Core.Diagnostics.Diag.Error("Invii", "eQSL, pagina d'errore del sito: "
                + (text.Length > 2000 ? text[..2000] + "…" : text));
            return "il sito eQSL ha risposto con la sua pagina d'errore "
                + "(«Oops! Sorry, we have experienced an error»): "
                + "è un problema del server di eQSL, riprova più tardi. "
                + "Il testo completo è nel registro di diagnostica.";
        }
        var m = System.Text.RegularExpressions.Regex.Match(
            page, @"Error:[^<\r\n]*", RegexOptions.IgnoreCase);
        return m.Success ? WebUtility.HtmlDecode(m.Value).Trim() : OnlineHttp.Short(page);
    }
}
