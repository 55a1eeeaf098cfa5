using System.Net.Http;
using LogBook.Core.Dxcc;

namespace LogBook.App.Services;

/// <summary>
/// Database DXCC compatibile cty.csv/cty.dat.
/// </summary>
public static class CtyService
{
    /// <summary>
    /// Null when neither cty.csv nor cty.dat exists or when loading throws, so Changed listeners
    /// must handle a missing database.
    /// </summary>
    public static CtyDatabase? Database { get; private set; }
    public static event EventHandler? Changed;

    /// <summary>
    /// Preferisce cty.csv; cty.dat resta leggibile come formato compatibile.
    /// </summary>
    private static string CsvPath => Path.Combine(AppServices.Store.DataFolder, "cty.csv");
    private static string DatPath => Path.Combine(AppServices.Store.DataFolder, "cty.dat");

    /// <summary>
    /// Data del file in uso (per mostrarla nelle impostazioni e nella comunicazione).
    /// </summary>
    public static DateTime? FileDate =>
        File.Exists(CsvPath) ? File.GetLastWriteTime(CsvPath)
        : File.Exists(DatPath) ? File.GetLastWriteTime(DatPath)
        : null;

    /// <summary>
    /// Se non ho mai scaricato nulla, cerco subito una copia di WSJT-X:
    /// si avvicina alle mie dati e non compare dal nulla dopo un download.
    /// </summary>
    public static void LoadOrFind()
    {
        // The search runs only when the data folder has no copy yet, so an existing file is never
        // replaced at startup.
        if (!File.Exists(CsvPath) && !File.Exists(DatPath))
        {
            string bundled = Path.Combine(AppContext.BaseDirectory, "data", "cty.csv");
            // A bundled copy wins over external installs, and FirstOrDefault stops at the first
            // existing path in the listed order.
            string? found = File.Exists(bundled) ? bundled : KnownLocations().FirstOrDefault(File.Exists);
            if (found is not null)
            {
                TryImport(found);
            }
        }
        // Runs even when nothing was found, so Database is set to null and Changed still fires.
        Reload();
    }

    public static void Reload()
    {
        try
        {
            // When both files exist cty.csv wins, which matches the file FileDate reports.
            Database = File.Exists(CsvPath) ? CtyDatabase.Load(CsvPath)
                : File.Exists(DatPath) ? CtyDatabase.Load(DatPath) : null;
        }
        catch (Exception)
        {
            Database = null;
        }
        // ResourceService is touched only once AppServices is initialized.
        if (AppServices.IsInitialized)
        {
            ResourceService.ApplyClubLog();
        }
        Changed?.Invoke(null, EventArgs.Empty);
    }

    /// <summary>
    /// Importa un file di WSJT-X, JTDX o Logger32.
    /// </summary>
    public static bool TryImport(string path)
    {
        try
        {
            bool csv = path.EndsWith(".csv", StringComparison.OrdinalIgnoreCase);
            CtyDatabase test = CtyDatabase.Load(path);
            // A file with fewer than 100 entities is rejected, so a truncated or wrong file never
            // replaces the current one.
            if (test.EntityCount < 100)
            {
                return false;
            }
            // The extension picks the target, so importing a .dat leaves an existing cty.csv in
            // place, and Reload keeps preferring it.
            File.Copy(path, csv ? CsvPath : DatPath, overwrite: true);
            Reload();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Copie note per cercarlo al primo avvio.
    /// </summary>
    private static IEnumerable<string> KnownLocations()
    {
        string pf = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        string pf86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
        string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        yield return @"C:\WSJT\wsjtx\share\wsjtx\cty.dat";
        yield return Path.Combine(pf, "wsjtx", "share", "wsjtx", "cty.dat");
        yield return Path.Combine(pf86, "wsjtx", "share", "wsjtx", "cty.dat");
        yield return Path.Combine(local, "WSJT-X", "cty.dat");
        yield return Path.Combine(pf, "JTDX", "share", "jtdx", "cty.dat");
        yield return "/usr/share/wsjtx/cty.dat";
    }

    public static readonly string[] DownloadUrls =
    [
        "https://www.country-files.com/cty/cty.csv",
        "https://www.country-files.com/cty/cty.dat",
    ];

    /// <summary>
    /// Prova prima il formato attuale; cty.dat resta solo come scorciatoia indipendente.
    /// </summary>
    public static async Task<int?> DownloadAsync(CancellationToken ct = default)
    {
        using var http = new HttpClient(LogBook.Core.Net.ServiceRedirect.Handler()) { Timeout = TimeSpan.FromSeconds(30) };
        http.DefaultRequestHeaders.UserAgent.ParseAdd("LogStation/"
            + typeof(CtyService).Assembly.GetName().Version?.ToString(3));
        // URLs are tried in order and the first one that passes the entity check is kept.
        foreach (string url in DownloadUrls)
        {
            // Failures move on to the next URL, but the filter lets exceptions through once ct is
            // cancelled, so cancellation ends the whole download.
            try
            {
                string text = await http.GetStringAsync(url, ct);
                bool csv = url.EndsWith(".csv", StringComparison.OrdinalIgnoreCase);
                CtyDatabase test = CtyDatabase.Parse(text, csv);
                if (test.EntityCount < 100)
                {
                    continue;
                }
                string target = csv ? CsvPath : DatPath;
                // Writing to .tmp and then moving keeps a failed write from leaving a partial file
                // under the real name.
                await File.WriteAllTextAsync(target + ".tmp", text, ct);
                File.Move(target + ".tmp", target, overwrite: true);
                Reload();
                return Database?.EntityCount;
            }
            catch (Exception) when (!ct.IsCancellationRequested)
            {
                // forse un mirror: provo il prossimo
            }
        }
        // Null means every URL failed or returned too few entities.
        return null;
    }
}
