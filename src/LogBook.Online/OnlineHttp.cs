using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;

namespace LogBook.Online;

/// <summary>
/// Le richieste HTTP dei servizi online. <c>service</c> è il nome del servizio nei messaggi; un
/// errore di rete o un tempo scaduto diventa <see cref="OnlineServiceException"/>.
/// </summary>
public static partial class OnlineHttp
{
    /// <summary>L'unico punto in cui nascono gli HttpClient dei servizi.</summary>
    public static HttpClient Create(string version, TimeSpan? timeout = null)
    {
        var http = new HttpClient(LogBook.Core.Net.ServiceRedirect.Handler());
        if (timeout is { } t) http.Timeout = t;
        http.DefaultRequestHeaders.UserAgent.ParseAdd($"LogStation/{version}");
        return http;
    }

    /// <summary>Il corpo della risposta; un codice diverso da 2xx è un errore.</summary>
    public static async Task<string> GetAsync(HttpClient http, string url, string service, CancellationToken ct)
    {
        var (status, body, _) = await SendAsync(http, HttpMethod.Get, url, null, [], service, ct);
        if ((int)status is < 200 or > 299)
            throw new OnlineServiceException($"{service}: errore {(int)status} {Short(body)}");
        return body;
    }

    public static async Task<(HttpStatusCode Status, string Body)> PostFormAsync(HttpClient http, string url,
        IEnumerable<KeyValuePair<string, string>> form, string service, CancellationToken ct)
    {
        var (status, body, _) = await Run(http, new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(form) }, service, ct);
        return (status, body);
    }

    public static Task<(HttpStatusCode Status, string Body, TimeSpan? RetryAfter)> PostJsonAsync(HttpClient http, string url,
        string json, IEnumerable<KeyValuePair<string, string>> headers, string service, CancellationToken ct) =>
        SendAsync(http, HttpMethod.Post, url, json, headers, service, ct);

    /// <summary>Una richiesta con intestazioni proprie e, se c'è, un corpo JSON.</summary>
    public static Task<(HttpStatusCode Status, string Body, TimeSpan? RetryAfter)> SendAsync(HttpClient http, HttpMethod method,
        string url, string? body, IEnumerable<KeyValuePair<string, string>> headers, string service, CancellationToken ct)
    {
        var request = new HttpRequestMessage(method, url);
        if (body is not null) request.Content = new StringContent(body, Encoding.UTF8, "application/json");
        foreach (var (name, value) in headers) request.Headers.TryAddWithoutValidation(name, value);
        return Run(http, request, service, ct);
    }

    /// <summary>Un modulo multipart con i campi e un file di testo.</summary>
    public static async Task<(HttpStatusCode Status, string Body)> PostFileAsync(HttpClient http, string url,
        IEnumerable<KeyValuePair<string, string>> form, string fileField, string fileName, string content,
        string service, CancellationToken ct)
    {
        var multipart = new MultipartFormDataContent();
        foreach (var (name, value) in form) multipart.Add(new StringContent(value), name);
        multipart.Add(new StringContent(content, Encoding.UTF8, "application/octet-stream"), fileField, fileName);
        var (status, body, _) = await Run(http, new HttpRequestMessage(HttpMethod.Post, url) { Content = multipart }, service, ct);
        return (status, body);
    }

    private static async Task<(HttpStatusCode, string, TimeSpan?)> Run(HttpClient http, HttpRequestMessage request,
        string service, CancellationToken ct)
    {
        try
        {
            using (request)
            using (var response = await http.SendAsync(request, ct))
            {
                var after = response.Headers.RetryAfter is { } ra ? ra.Delta ?? ra.Date - DateTimeOffset.UtcNow : null;
                return (response.StatusCode, await response.Content.ReadAsStringAsync(ct), after);
            }
        }
        catch (HttpRequestException ex)
        {
            throw new OnlineServiceException($"{service}: {ex.Message}", ex);
        }
        catch (TaskCanceledException ex) when (!ct.IsCancellationRequested)
        {
            throw new OnlineServiceException($"{service}: nessuna risposta entro {http.Timeout.TotalSeconds:0} secondi", ex);
        }
    }

    [GeneratedRegex(@"<(script|style)\b.*?</\1\s*>|<[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Singleline)]
    private static partial Regex TagRx();

    [GeneratedRegex(@"\s+")]
    private static partial Regex SpaceRx();

    /// <summary>Il testo di una pagina HTML, senza marcatori e con gli spazi ridotti.</summary>
    public static string PlainText(string html) =>
        SpaceRx().Replace(WebUtility.HtmlDecode(TagRx().Replace(html ?? "", " ")), " ").Trim();

    /// <summary>Una risposta in breve per i messaggi: testo semplice, al più 200 caratteri.</summary>
    public static string Short(string body)
    {
        var text = PlainText(body);
        return text.Length > 200 ? text[..200] + "…" : text;
    }
}
