/*
 * Looks up callsigns on QRZ.com's XML Data API with a session key. LookupAsync gets the key
 * through LoginAsync on first use, caches it in _key and sends it with each query, whose
 * parameters are joined by semicolons. GetAsync fetches and loads every reply and wraps network,
 * status and XML failures in CallbookException, while the static Parse maps a <Callsign> element
 * to CallsignInfo. _gate lets only one lookup at a time read or reset the cached key, and each
 * login also refreshes Subscription.
 */
using System.Net.Http;
using System.Xml;
using System.Xml.Linq;
namespace LogBook.Lookup;

/// <summary>Client QRZ.com — XML Data API (a sessione).</summary>
public sealed class QrzClient : ICallbook
{
    public const string Endpoint = "https://xmldata.qrz.com/xml/current/";

    private readonly HttpClient _http;
    private readonly string _user;
    private readonly string _password;
    private readonly string _agent;
    /// <summary>
    /// Cached session key, null before the first login and after the service signals an expired or
    /// missing session.
    /// </summary>
    private string? _key;
    private readonly SemaphoreSlim _gate = new(1, 1);

    public QrzClient(HttpClient http, string user, string password, string agent)
    {
        _http = http;
        _user = user;
        _password = password;
        _agent = agent;
    }

    public string Name => "QRZ.com";

    /// <summary>Scadenza dell'abbonamento riportata dall'ultimo login.</summary>
    public string? Subscription { get; private set; }

    public async Task<CallsignInfo?> LookupAsync(string callsign, CancellationToken ct)
    {
        await _gate.WaitAsync(ct);
        try
        {
            // Two passes at most: a rejected cached key is dropped on the first pass and one fresh
            // login is tried on the second. A second rejection ends the loop and throws.
            for (int attempt = 0; attempt < 2; attempt++)
            {
                _key ??= await LoginAsync(ct);
                XDocument doc = await GetAsync(
                    $"{Endpoint}?s={Uri.EscapeDataString(_key)};callsign={Uri.EscapeDataString(callsign)}", ct);
                XElement? session = Xml.Child(doc.Root, "Session");
                string? error = Xml.S(session, "Error");
                XElement? cs = Xml.Child(doc.Root, "Callsign");

                // A <Callsign> element wins even when Session also carries an error; that error is
                // passed to Parse, which keeps it only as a subscription notice.
                if (cs == null)
                {
                    if (error == null || error.StartsWith("Not found", StringComparison.OrdinalIgnoreCase))
                        return null; // nessun dato per il nominativo
                    // Here the error is non-null and not a not-found reply. A missing Key or a
                    // message mentioning the session counts as expiry and retries, and anything
                    // else is fatal.
                    if (Xml.S(session, "Key") == null || error.Contains("session", StringComparison.OrdinalIgnoreCase))
                        _key = null; // chiave scaduta: ri-autentica e riprova
                    else
                        throw new CallbookException("QRZ.com: " + error);
                    continue;
                }
                return Parse(cs, error);
            }
            throw new CallbookException("QRZ.com: sessione non valida");
        }
        finally { _gate.Release(); }
    }

    /// <summary>
    /// Returns the new key without caching it, since LookupAsync stores it. Subscription is
    /// overwritten before the key is checked, so a failed login leaves whatever SubExp that reply
    /// held, possibly null.
    /// </summary>
    public async Task<string> LoginAsync(CancellationToken ct)
    {
        if (string.IsNullOrWhiteSpace(_user) || string.IsNullOrEmpty(_password))
            throw new CallbookException("QRZ.com: utente o password mancanti");
        XDocument doc = await GetAsync(
            $"{Endpoint}?username={Uri.EscapeDataString(_user)};password={Uri.EscapeDataString(_password)};agent={Uri.EscapeDataString(_agent)}",
            ct);
        XElement? session = Xml.Child(doc.Root, "Session");
        Subscription = Xml.S(session, "SubExp");
        string? key = Xml.S(session, "Key");
        if (key == null)
            throw new CallbookException("QRZ.com: " + (Xml.S(session, "Error") ?? "accesso non riuscito"));
        return key;
    }

    private async Task<XDocument> GetAsync(string url, CancellationToken ct)
    {
        try
        {
            using HttpResponseMessage response = await _http.GetAsync(url, ct);
            response.EnsureSuccessStatusCode();
            await using Stream stream = await response.Content.ReadAsStreamAsync(ct);
            return await XDocument.LoadAsync(stream, LoadOptions.None, ct);
        }
        catch (Exception ex) when (ex is HttpRequestException or XmlException or TaskCanceledException && !ct.IsCancellationRequested)
        {
            // The filter wraps HTTP, status, XML and timeout failures. When ct itself was
            // cancelled it is false, and the original exception propagates.
            throw new CallbookException("QRZ.com non raggiungibile: " + ex.Message, ex);
        }
    }

    /// <summary>Mappa un nodo &lt;Callsign&gt; (namespace-agnostic).</summary>
    public static CallsignInfo Parse(XElement c, string? notice = null)
    {
        string call = Xml.S(c, "call") ?? "";
        // attn comes before addr1 in Street, and absent lines are skipped rather than stored as
        // null. A missing call element leaves Callsign empty.
        List<string> street = new[] { Xml.S(c, "attn"), Xml.S(c, "addr1") }
            .Where(x => x != null).Select(x => x!).ToList();
        bool? mqsl = Xml.B(c, "mqsl");
        string? timeZone = Xml.S(c, "TimeZone");

        return new CallsignInfo
        {
            Callsign = call.ToUpperInvariant(),
            Source = "QRZ.com",
            FirstName = Xml.S(c, "fname"),
            LastName = Xml.S(c, "name"),
            Nickname = Xml.S(c, "nickname"),
            Street = street,
            City = Xml.S(c, "addr2"),
            Zip = Xml.S(c, "zip"),
            State = Xml.S(c, "state"),
            County = Xml.S(c, "county"),
            Country = Xml.S(c, "country") ?? Xml.S(c, "land"),
            Dxcc = Xml.I(c, "dxcc"),
            Grid = Xml.S(c, "grid"),
            Latitude = Xml.D(c, "lat"),
            Longitude = Xml.D(c, "lon"),
            CqZone = Xml.I(c, "cqzone"),
            ItuZone = Xml.I(c, "ituzone"),
            Continent = Xml.S(c, "continent"),
            Iota = Xml.S(c, "iota"),
            QslVia = Xml.S(c, "qslmgr"),
            Eqsl = Xml.B(c, "eqsl"),
            Lotw = Xml.B(c, "lotw"),
            PaperQsl = mqsl,
            Email = Xml.S(c, "email"),
            Web = Xml.Url(Xml.S(c, "url")),
            ImageUrl = Xml.Url(Xml.S(c, "image")),
            LicenseClass = Xml.S(c, "class"),
            BornYear = Xml.I(c, "born"),
            TimeZone = timeZone,
            UtcOffset = Xml.D(c, "GMTOffset"),
            Aliases = Xml.S(c, "aliases"),
            PreviousCall = Xml.S(c, "p_call"),
            Notice = notice != null && notice.Contains("subscription", StringComparison.OrdinalIgnoreCase) ? notice : null
        };
    }
}
