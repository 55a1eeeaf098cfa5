/*
 * Looks up callsigns on HamQTH's XML service. LookupAsync logs in through LoginAsync on first use,
 * caches the returned session id in _session and sends it with each search request. Every request
 * goes through GetAsync, which turns transport, status and XML failures into CallbookException. A
 * returned <search> element is mapped to a CallsignInfo by the static Parse, and _gate makes
 * lookups on one instance run one at a time so only one caller reads or resets the cached session.
 */
using System.Net.Http;
using System.Xml;
using System.Xml.Linq;
namespace LogBook.Lookup;

/// <summary>Client HamQTH — API XML (a sessione): login, poi ricerca per sessione.</summary>
public sealed class HamQthClient : ICallbook
{
    public const string Endpoint = "https://www.hamqth.com/xml.php";

    private readonly HttpClient _http;
    private readonly string _user;
    private readonly string _password;
    private readonly string _program;
    /// <summary>
    /// Null until the first lookup logs in, and set back to null when the service reports a session
    /// error so that the next pass logs in again.
    /// </summary>
    private string? _session;
    /// <summary>
    /// One-slot semaphore held for the whole of LookupAsync, serializing the callers that share
    /// _session.
    /// </summary>
    private readonly SemaphoreSlim _gate = new(1, 1);

    public HamQthClient(HttpClient http, string user, string password, string program)
    {
        _http = http;
        _user = user;
        _password = password;
        _program = program;
    }

    public string Name => "HamQTH";

    public async Task<CallsignInfo?> LookupAsync(string callsign, CancellationToken ct)
    {
        // Acquired before the try, so a cancellation while waiting never releases a slot that was
        // not taken.
        await _gate.WaitAsync(ct);
        try
        {
            // At most two passes: the first may use a stale cached session, and after a session
            // error the second logs in afresh. A second session error ends the loop at the throw
            // below.
            for (int attempt = 0; attempt < 2; attempt++)
            {
                _session ??= await LoginAsync(ct);
                XDocument doc = await GetAsync(
                    $"{Endpoint}?id={Uri.EscapeDataString(_session)}&callsign={Uri.EscapeDataString(callsign)}&prg={Uri.EscapeDataString(_program)}",
                    ct);
                XElement? search = Xml.Child(doc.Root, "search");
                if (search != null)
                    return Parse(search);
                string? error = Xml.S(Xml.Child(doc.Root, "session"), "error");
                // A reply with neither <search> nor an error, or an error saying not found, means
                // the service has no data rather than that the lookup failed.
                if (error == null || error.Contains("not found", StringComparison.OrdinalIgnoreCase))
                    return null;
                if (error.Contains("session", StringComparison.OrdinalIgnoreCase))
                {
                    _session = null; // ri-autentica e riprova
                    continue;
                }
                throw new CallbookException("HamQTH: " + error);
            }
            throw new CallbookException("HamQTH: sessione non valida");
        }
        finally { _gate.Release(); }
    }

    /// <summary>
    /// Returns the session id without storing it; LookupAsync is what assigns it to _session. It
    /// does not take _gate itself.
    /// </summary>
    public async Task<string> LoginAsync(CancellationToken ct)
    {
        if (string.IsNullOrWhiteSpace(_user) || string.IsNullOrEmpty(_password))
            throw new CallbookException("HamQTH: utente o password mancanti");
        XDocument doc = await GetAsync(
            $"{Endpoint}?u={Uri.EscapeDataString(_user)}&p={Uri.EscapeDataString(_password)}", ct);
        XElement? session = Xml.Child(doc.Root, "session");
        string? id = Xml.S(session, "session_id");
        if (id == null)
            throw new CallbookException("HamQTH: " + (Xml.S(session, "error") ?? "accesso non riuscito"));
        return id;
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
            // Reached for HTTP errors, non-success status codes, malformed XML and timeouts. When
            // ct itself was cancelled the filter is false, and the original exception propagates
            // unwrapped.
            throw new CallbookException("HamQTH non raggiungibile: " + ex.Message, ex);
        }
    }

    /// <summary>Legge il nodo &lt;search&gt; (namespace-agnostic).</summary>
    public static CallsignInfo Parse(XElement s)
    {
        // The address name is split at its first space, so for "A B C" FirstName is "A" and
        // LastName is "B C". With no space the whole value becomes the first name and LastName
        // stays null, and with no address name at all the nickname stands in as first name.
        string? adrName = Xml.S(s, "adr_name");
        string? first = null, last = null;
        if (adrName != null)
        {
            int cut = adrName.IndexOf(' ');
            first = cut > 0 ? adrName[..cut] : adrName;
            last = cut > 0 ? adrName[(cut + 1)..].Trim() : null;
        }
        else
        {
            first = Xml.S(s, "nick");
        }

        // Keeps the present street lines in their order; the list is empty, not null, when there
        // are none.
        List<string> street = new[] { Xml.S(s, "adr_street1"), Xml.S(s, "adr_street2"), Xml.S(s, "adr_street3") }
            .Where(x => x != null).Select(x => x!).ToList();

        return new CallsignInfo
        {
            Callsign = (Xml.S(s, "callsign") ?? "").ToUpperInvariant(),
            Source = "HamQTH",
            FirstName = first,
            LastName = last,
            Nickname = Xml.S(s, "nick"),
            Street = street,
            City = Xml.S(s, "adr_city") ?? Xml.S(s, "qth"),
            Zip = Xml.S(s, "adr_zip"),
            State = Xml.S(s, "us_state") ?? Xml.S(s, "district") ?? Xml.S(s, "oblast"),
            County = Xml.S(s, "us_county"),
            Country = Xml.S(s, "adr_country") ?? Xml.S(s, "country"),
            Dxcc = Xml.I(s, "adif") ?? Xml.I(s, "adr_adif"),
            Grid = Xml.S(s, "grid"),
            Latitude = Xml.D(s, "latitude"),
            Longitude = Xml.D(s, "longitude"),
            CqZone = Xml.I(s, "cq"),
            ItuZone = Xml.I(s, "itu"),
            Continent = Xml.S(s, "continent"),
            Iota = Xml.S(s, "iota"),
            QslVia = Xml.S(s, "qsl_via"),
            Eqsl = Xml.B(s, "eqsl"),
            Lotw = Xml.B(s, "lotw"),
            PaperQsl = Xml.B(s, "qsl"),
            DirectQsl = Xml.B(s, "qsldirect"),
            Email = Xml.S(s, "email"),
            Web = Xml.Url(Xml.S(s, "web")),
            ImageUrl = Xml.Url(Xml.S(s, "picture")),
            BornYear = Xml.I(s, "birth_year"),
            LicensedYear = Xml.I(s, "lic_year"),
            UtcOffset = Xml.D(s, "utc_offset")
        };
    }
}
