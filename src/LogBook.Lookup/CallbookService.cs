/*
 * Resolves a callsign to a CallsignInfo by asking each configured ICallbook in list order and
 * caching the first hit as compact JSON. It also downloads the matching photo into a photos
 * subfolder. LookupAsync returns a cached entry younger than the maximum age without touching the
 * network. Otherwise it tries the exact call and, for portable calls, the home call derived by
 * Home. When no book answers, an older cached entry is returned together with any provider error
 * messages. PhotoAsync works separately on an already resolved CallsignInfo.
 */
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using LogBook.Core.Diagnostics;

namespace LogBook.Lookup;

/// <summary>
/// Orchestratore delle ricerche del nominativo: provider in ordine → cache su
/// disco → foto. Un nominativo portatile (con <c>/</c>) spesso non è in nessun
/// database, allora si cerca anche il nominativo di casa.
/// </summary>
public sealed class CallbookService
{
    private const string Area = "Callbook";

    private static readonly JsonSerializerOptions Json = new() { WriteIndented = false };

    private readonly IReadOnlyList<ICallbook> _books;
    private readonly string _folder;
    private readonly HttpClient _http;
    private readonly TimeSpan _maxAge;

    public CallbookService(IReadOnlyList<ICallbook> books, string cacheFolder, HttpClient http, TimeSpan maxAge)
    {
        _books = books;
        _folder = cacheFolder;
        _http = http;
        _maxAge = maxAge;
        // Creating the photos subfolder also creates the cache folder itself, so later cache and
        // photo writes have a directory to write into.
        Directory.CreateDirectory(Path.Combine(_folder, "photos"));
    }

    public bool HasCallbooks => _books.Count > 0;

    /// <summary>Crea il client HTTP per i callbook, con timeout e User-Agent.</summary>
    public static HttpClient CreateHttp(string agent) => new(LogBook.Core.Net.ServiceRedirect.Handler())
    {
        Timeout = TimeSpan.FromSeconds(12),
        DefaultRequestHeaders = { UserAgent = { new ProductInfoHeaderValue("LogStation", agent) } },
    };

    /// <summary>Esito di una ricerca.</summary>
    public sealed record Result(CallsignInfo? Info, string? Error, bool FromCache = false);

    // ============================================================== lookup

    /// <summary>Esegue la ricerca. <paramref name="refresh"/> ignora la cache fresca.</summary>
    public async Task<Result> LookupAsync(string callsign, CancellationToken ct = default, bool refresh = false)
    {
        callsign = callsign.Trim().ToUpperInvariant();
        // With refresh the cache is not read at all, so the stale-entry fallback at the end of
        // this method cannot apply either.
        CallsignInfo? cached = refresh ? null : ReadCache(callsign);
        // With a maximum age of 30 days, an entry fetched 10 days ago is returned as is, while one
        // fetched 40 days ago triggers a new search but stays available as a fallback.
        if (cached is not null && DateTime.UtcNow - cached.FetchedUtc < _maxAge)
        {
            Diag.Detail(Area, $"{callsign}: dalla memoria locale ({cached.Source}, {cached.FetchedUtc:yyyy-MM-dd})");
            return new Result(cached, null, FromCache: true);
        }

        var notes = new List<string>();
        var candidates = new List<string> { callsign };
        string? home = Home(callsign);
        // The home call is added after the exact call, so each book is asked for the exact call
        // first.
        if (home is not null && home != callsign)
            candidates.Add(home);

        foreach (ICallbook book in _books)
        {
            foreach (string call in candidates)
            {
                try
                {
                    CallsignInfo? info = await book.LookupAsync(call, ct);
                    if (info is null)
                    {
                        Diag.Detail(Area, $"{call}: non trovato su {book.GetType().Name.Replace("Client", "")}");
                        continue;
                    }

                    // A hit found under the home call is rewritten to the searched call, so G3XYZ
                    // found for EA8/G3XYZ is cached and returned as EA8/G3XYZ.
                    if (info.Callsign != callsign)
                        info = info with { Callsign = callsign };

                    WriteCache(callsign, info);
                    Diag.Info(Area, $"{callsign}: trovato su {info.Source}" + (call != callsign ? $" (come {call})" : ""));
                    return new Result(info, null, FromCache: false);
                }
                catch (CallbookException e)
                {
                    notes.Add(e.Message);
                    Diag.Error(Area, $"{call}: {e.Message}");
                    // A provider error skips the remaining candidates for this book and moves on
                    // to the next book.
                    break;
                }
            }
        }

        // Rete giù o nessun callbook configurato: se c'è, si usa quello vecchio.
        if (cached is not null)
            return new Result(cached, notes.Count > 0 ? string.Join(" · ", notes) : null, FromCache: true);

        // This is reached only when nothing was found and nothing was cached. The error is null
        // when every book simply reported the call as not found.
        return new Result(null, notes.Count > 0 ? string.Join(" · ", notes) : null, FromCache: false);
    }

    /// <summary>Estrae il nominativo di casa da un portatile — la base del fallback.</summary>
    public static string? Home(string call)
    {
        // For F/IK2ABC/P the parts are F, IK2ABC and P, and only IK2ABC has both a digit and a
        // letter. For EA8/G3XYZ both parts qualify, and the longer one, G3XYZ, wins. Among equal
        // lengths the earlier part wins. The result is null if no part qualifies.
        string[] parts = call.Split('/', StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length <= 1)
            return null;

        // Il pezzo del prefisso o del suffisso è quello con la cifra — il nominativo.
        return parts.Where(p => p.Any(char.IsDigit) && p.Any(char.IsLetter))
                    .OrderByDescending(p => p.Length)
                    .FirstOrDefault();
    }

    // ================================================================ foto

    /// <summary>
    /// Scarica e mette in cache la foto. La fonte originale passa per il proxy
    /// <c>images.weserv.nl</c>.
    /// </summary>
    public async Task<string?> PhotoAsync(CallsignInfo info, CancellationToken ct = default)
    {
        if (info.ImageUrl is null)
            return null;
        // Web URLs are fetched through the proxy, cropped to 240 by 240. Any other value is used
        // unchanged.
        string url = info.ImageUrl.StartsWith("http", StringComparison.OrdinalIgnoreCase)
            ? $"https://images.weserv.nl/?url={Uri.EscapeDataString(info.ImageUrl)}&w=240&h=240&fit=cover&n=-1"
            : info.ImageUrl;
        // The hash of the final URL is part of the file name, so a changed image URL yields a new
        // file rather than reusing the old one.
        string path = Path.Combine(_folder, "photos", Safe(info.Callsign) + "-" + StableHash(url) + ".webp");
        if (File.Exists(path))
            return path;
        try
        {
            byte[] bytes = await _http.GetByteArrayAsync(url, ct);
            await File.WriteAllBytesAsync(path, bytes, ct);
            return path;
        }
        catch (Exception e) when (e is not OperationCanceledException or ObjectDisposedException)
        {
            Diag.Error(Area, $"foto di {info.Callsign} non scaricata: {e.Message}");
            return null;
        }
    }

    /// <summary>Svuota la cache.</summary>
    public static void ClearCache(string folder)
    {
        if (!Directory.Exists(folder))
            return;
        foreach (string path in Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories))
        {
            // Only files are removed, and undeletable ones are skipped, so the photos directory
            // and any locked files remain.
            try { File.Delete(path); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }

    // ============================================================== cache

    private string CachePath(string call) => Path.Combine(_folder, Safe(call) + ".json");

    private CallsignInfo? ReadCache(string call)
    {
        try
        {
            string path = CachePath(call);
            return File.Exists(path) ? JsonSerializer.Deserialize<CallsignInfo>(File.ReadAllText(path), Json) : null;
        }
        catch (Exception)
        {
            // An unreadable or malformed cache file is treated like a missing one, which leads to
            // a fresh search.
            return null;
        }
    }

    private void WriteCache(string call, CallsignInfo info)
    {
        try
        {
            // A failed write is ignored, so the caller still gets the result, just without a
            // cached copy.
            File.WriteAllText(CachePath(call), JsonSerializer.Serialize(info, Json));
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Every character that is not a letter or digit becomes an underscore, so IK2ABC/P maps to
    /// IK2ABC_P.
    /// </summary>
    private static string Safe(string call) => string.Concat(call.Select(c => char.IsLetterOrDigit(c) ? c : '_'));

    private static string StableHash(string s)
    {
        byte[] bytes = SHA256.HashData(Encoding.UTF8.GetBytes(s));
        // Only the first 4 bytes of the SHA-256 digest are kept, giving 8 lowercase hex
        // characters.
        return Convert.ToHexString(bytes, 0, 4).ToLowerInvariant();
    }
}
