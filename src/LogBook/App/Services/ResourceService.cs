/*
 * Downloads, stores and loads the Club Log country data, the LoTW user activity list and the club
 * rosters, all kept as files in a resources subfolder of the data folder. LoadAll reads whichever
 * files exist into the static properties and then raises Changed. The update methods fetch over
 * HTTP, reject implausibly short results, write the file through WriteAsync and then refresh
 * memory and raise Changed. Ordinary failures come back as ResourceResult values with a localized
 * reason, while a cancelled token lets the exception propagate. ApplyClubLog must run after
 * ClubLog changes so the country database follows it.
 */
using System.Net;
using LogBook.Core.Diagnostics;
using LogBook.Core.Dxcc;
using LogBook.Core.Localization;
using LogBook.Core.Resources;

namespace LogBook.App.Services;

/// <summary>
/// Le risorse scaricate: la banca dati Club Log, la lista degli utenti LoTW e le liste dei club,
/// salvate nella cartella dei dati e caricate nel programma.
/// </summary>
public static partial class ResourceService
{
    public const string ClubLogUrl = "https://cdn.clublog.org/cty.php?api=";

    public static string Folder => Path.Combine(AppServices.Store.DataFolder, "resources");
    private static string ClubLogPath => Path.Combine(Folder, "clublog-cty.xml");
    private static string LotwPath => Path.Combine(Folder, "lotw-user-activity.csv");
    /// <summary>
    /// Club names that differ only in replaced characters, such as "A B" and "A/B", map to the same
    /// file, club-A_B.txt.
    /// </summary>
    private static string ClubPath(string name) => Path.Combine(Folder, "club-" + Safe(name) + ".txt");

    public static LotwUsers? Lotw { get; private set; }
    public static ClubLogCty? ClubLog { get; private set; }
    /// <summary>Le liste dei club caricate.</summary>
    public static IReadOnlyList<ClubRoster> Clubs { get; private set; } = Array.Empty<ClubRoster>();

    /// <summary>
    /// These dates are the files' local last-write times, or null when a file is missing, and
    /// WeeklyUpdateDue reads them.
    /// </summary>
    public static DateTime? ClubLogDate => Date(ClubLogPath);
    public static DateTime? LotwDate => Date(LotwPath);
    public static DateTime? ClubDate(string name) => Date(ClubPath(name));

    public static event EventHandler? Changed;

    /// <summary>
    /// Each load catches its own errors, so an unreadable file leaves its property null instead of
    /// stopping startup, and Changed is raised once at the end with a null sender.
    /// </summary>
    public static void LoadAll()
    {
        LoadClubLog();
        try { Lotw = File.Exists(LotwPath) ? LotwUsers.Parse(File.ReadAllText(LotwPath)) : null; }
        catch (Exception) { Lotw = null; }
        LoadClubs();
        Changed?.Invoke(null, EventArgs.Empty);
    }

    /// <summary>Applica al database la lista dei paesi Club Log, se la risorsa c'è e l'uso è attivo.</summary>
    public static void ApplyClubLog()
    {
        var db = CtyService.Database;
        // When UseClubLog is off, db.ClubLog is cleared even if a Club Log file is loaded; with no
        // database yet, nothing happens.
        if (db is not null)
            db.ClubLog = AppServices.Settings.Resources.UseClubLog ? ClubLog : null;
    }

    private static void LoadClubLog()
    {
        try { ClubLog = File.Exists(ClubLogPath) ? ClubLogCty.LoadFile(ClubLogPath) : null; }
        catch (Exception) { ClubLog = null; }
        // Runs after every load so the database never keeps a Club Log copy that differs from the
        // property.
        ApplyClubLog();
    }

    private static void LoadClubs()
    {
        // The list is built apart and swapped in at the end, so readers of Clubs never see a
        // half-filled list; disabled clubs are skipped even when their file exists.
        var loaded = new List<ClubRoster>();
        foreach (var src in AppServices.Settings.Resources.Clubs.Where(c => c.Enabled))
        {
            try
            {
                if (File.Exists(ClubPath(src.Name)))
                    loaded.Add(ClubRoster.Parse(src.Name, File.ReadAllText(ClubPath(src.Name))));
            }
            catch (Exception) { /* una lista che non si legge non blocca le altre */ }
        }
        Clubs = loaded;
    }

    /// <summary>
    /// In quali club un nominativo compare, ciascuno con il proprio numero. Vuoto se la risorsa è
    /// spenta o nessun club lo cita.
    /// </summary>
    public static IEnumerable<string> MembershipsOf(string callsign)
    {
        // Being an iterator, the ShowClubs check runs when the result is enumerated, not when the
        // method is called.
        if (!AppServices.Settings.Resources.ShowClubs) yield break;
        foreach (var club in Clubs)
        {
            var member = club.Member(callsign);
            if (member is null) continue;
            // A null member means not listed; "12" gives "ClubX #12", "#12" stays "ClubX #12", and
            // an empty number gives just "ClubX".
            yield return member.Length == 0 ? club.Club : club.Club + " " + (member.StartsWith('#') ? member : "#" + member);
        }
    }

    /// <summary>Aggiorna tutte le risorse: Club Log, LoTW e le liste dei club.</summary>
    public static async Task<IReadOnlyList<ResourceResult>> UpdateAllAsync(CancellationToken ct = default) =>
        [await UpdateClubLogAsync(ct), await UpdateLotwAsync(ct), ..await UpdateClubsAsync(ct)];

    public static async Task<ResourceResult> UpdateLotwAsync(CancellationToken ct = default)
    {
        var loc = AppServices.Loc;
        try
        {
            using var http = Http();
            var text = await http.GetStringAsync("https://lotw.arrl.org/lotw-user-activity.csv", ct);
            var users = LotwUsers.Parse(text);
            // Fewer than 1000 users counts as a wrong page: neither the file nor Lotw is replaced.
            if (users.Count < 1000)
                return new ResourceResult("LoTW", false, loc["res.notAList"]);
            await WriteAsync(LotwPath, System.Text.Encoding.UTF8.GetBytes(text), ct);
            Lotw = users;
            Changed?.Invoke(null, EventArgs.Empty);
            return new ResourceResult("LoTW", true, loc.Format("res.lotwOk", users.Count));
        }
        catch (Exception ex) when (ct.IsCancellationRequested == false)
        {
            // Only reached when the token is not cancelled; a cancellation skips this handler and
            // propagates to the caller.
            Diag.Error("Risorse", "LoTW: aggiornamento non riuscito", ex);
            return new ResourceResult("LoTW", false, loc.Format("res.failed", Reason(ex)));
        }
    }

    public static async Task<IReadOnlyList<ResourceResult>> UpdateClubsAsync(CancellationToken ct = default)
    {
        var results = new List<ResourceResult>();
        foreach (var src in AppServices.Settings.Resources.Clubs.Where(c => c.Enabled))
            results.Add(await UpdateClubAsync(src, ct));
        // Reloads once after all downloads, so a club whose download failed keeps its previous
        // file and entries.
        LoadClubs();
        Changed?.Invoke(null, EventArgs.Empty);
        return results;
    }

    private static async Task<ResourceResult> UpdateClubAsync(ClubSource c, CancellationToken ct)
    {
        var loc = AppServices.Loc;
        // A blank URL fails at once without any request.
        if (string.IsNullOrWhiteSpace(c.Url)) return new ResourceResult(c.Name, false, loc["res.noUrl"]);
        try
        {
            using var http = Http();
            var text = await http.GetStringAsync(c.Url.Trim(), ct);
            return await SaveClubAsync(c, text, ct);
        }
        catch (Exception ex) when (ct.IsCancellationRequested == false)
        {
            return new ResourceResult(c.Name, false, loc.Format("res.failed", Reason(ex)));
        }
    }

    /// <summary>Carica la lista di un club dal file che l'utente indica.</summary>
    public static async Task<ResourceResult> ImportClubFileAsync(ClubSource c, string path,
        CancellationToken ct = default)
    {
        try
        {
            var text = await File.ReadAllTextAsync(path, ct);
            var result = await SaveClubAsync(c, text, ct);
            // Reloads even when SaveClubAsync rejected the text, which leaves the earlier file in
            // place.
            LoadClubs();
            Changed?.Invoke(null, EventArgs.Empty);
            return result;
        }
        catch (Exception ex) when (ct.IsCancellationRequested == false)
        {
            return new ResourceResult(c.Name, false, AppServices.Loc.Format("res.failed", Reason(ex)));
        }
    }

    private static async Task<ResourceResult> SaveClubAsync(ClubSource c, string text, CancellationToken ct)
    {
        // The configured columns are used only here; the saved file holds ToText output, which
        // LoadClubs parses back without them.
        var roster = ClubRoster.Parse(c.Name, text, c.CallColumn, c.NumberColumn);
        if (roster.Count < 5)
            // Meno di cinque nominativi non è una lista di club: è una pagina d'errore.
            return new ResourceResult(c.Name, false, AppServices.Loc["res.notAList"]);
        await WriteAsync(ClubPath(c.Name), System.Text.Encoding.UTF8.GetBytes(roster.ToText()), ct);
        return new ResourceResult(c.Name, true, AppServices.Loc.Format("res.clubOk", roster.Count));
    }

    /// <summary>Vero se sono passati più di sette giorni dall'ultimo aggiornamento.</summary>
    public static bool WeeklyUpdateDue()
    {
        if (!AppServices.Settings.Resources.AutoUpdateWeekly) return false;
        // Min over nullable dates ignores nulls, so a single existing file decides; with no files
        // it falls back to MinValue and the update is due. Example: data 10 and 2 days old gives
        // 10 days, so true.
        var oldest = new[] { ClubLogDate, LotwDate }.Min() ?? DateTime.MinValue;
        return DateTime.Now - oldest > TimeSpan.FromDays(7);
    }

    private static HttpClient Http()
    {
        // Each call builds a new client and its caller disposes it; a 90-second timeout surfaces
        // as TaskCanceledException, which Reason reports as a timeout.
        var http = new HttpClient(LogBook.Core.Net.ServiceRedirect.Handler(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.All }));
        http.Timeout = TimeSpan.FromSeconds(90);
        http.DefaultRequestHeaders.UserAgent.ParseAdd("LogStation/" +
            (typeof(ResourceService).Assembly.GetName().Version?.ToString(3) ?? ""));
        return http;
    }

    private static async Task WriteAsync(string path, byte[] bytes, CancellationToken ct)
    {
        Directory.CreateDirectory(Folder);
        // Writing to a .tmp file and then moving it over the target means an interrupted write
        // never replaces a good file with a partial one.
        await File.WriteAllBytesAsync(path + ".tmp", bytes, ct);
        File.Move(path + ".tmp", path, true);
    }

    /// <summary>
    /// An HTTP status becomes for example "HTTP 404"; without a status, the inner exception's
    /// message is preferred over the outer one.
    /// </summary>
    private static string Reason(Exception ex) => ex switch
    {
        HttpRequestException { StatusCode: { } s } => $"HTTP {(int)s}",
        TaskCanceledException => AppServices.Loc["res.timeout"],
        _ => ex.InnerException?.Message ?? ex.Message
    };

    private static DateTime? Date(string path) => File.Exists(path) ? File.GetLastWriteTime(path) : null;

    /// <summary>
    /// Letters, digits, '-' and '_' are kept and every other character becomes '_', so "A1 Club"
    /// gives "A1_Club".
    /// </summary>
    private static string Safe(string name) =>
        string.Concat(name.Select(ch => char.IsLetterOrDigit(ch) || ch is '-' or '_' ? ch : '_'));
}
