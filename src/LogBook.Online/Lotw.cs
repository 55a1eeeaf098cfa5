/*
 * Connects the log to LoTW in two directions: uploads write the QSOs to a temporary ADIF file and
 * hand it to the external TQSL program, whose exit code is mapped to an upload result, while
 * confirmations are fetched over HTTP as an ADIF report using the site login. Runner sits between
 * UploadAsync and the process launch; by default RunAsync starts TQSL, collects its output and
 * kills it after ten minutes. FindTqsl and StationLocations are static helpers for the settings,
 * locating the executable and reading station location names from TQSL's data file.
 */
namespace LogBook.Online;

using System.Diagnostics;
using System.Globalization;
using System.Xml.Linq;
using LogBook.Core.Adif;
using LogBook.Core.Domain;

/// <summary>
/// LoTW. Gli invii passano per TQSL, programma dell'ARRL: LogBook
/// gli passa un file ADIF e legge il risultato dal codice di uscita.
/// Le conferme si scaricano dal rapporto ADIF del sito LoTW.
/// </summary>
public sealed partial class Lotw(
    HttpClient http,
    string? tqslPath,
    string? stationLocation,
    string? user,
    string? password,
    string? ownCall = null) : IBatchUploader, IConfirmationSource
{
    public const string ReportUrl = "https://lotw.arrl.org/lotwuser/lotwreport.adi";

    public ConfirmationService Service => ConfirmationService.Lotw;
    public string Name => "LoTW";

    /// <summary>
    /// Il programma che esegue TQSL; sostituibile al
    /// posto dell'avvio vero e proprio del processo.
    /// </summary>
    public Func<string, IReadOnlyList<string>, CancellationToken, Task<(int Code, string Output)>> Runner { get; set; }
        = RunAsync;

    /// <summary>
    /// TQSL si trova dov'è installato; se l'utente non l'ha indicato,
    /// qualche sede comune su Windows, Linux e macOS.
    /// </summary>
    public static readonly string[] TqslCandidates =
    [
        @"C:\Program Files (x86)\TrustedQSL\tqsl.exe",
        @"C:\Program Files\TrustedQSL\tqsl.exe",
        "/usr/bin/tqsl", "/usr/local/bin/tqsl",
        "/Applications/TrustedQSL/tqsl.app/Contents/MacOS/tqsl"
    ];
    /// <summary>
    /// The first existing candidate wins, in array order, so the 32-bit Windows folder is preferred
    /// over the 64-bit one; null when none exists.
    /// </summary>
    public static string? FindTqsl() => TqslCandidates.FirstOrDefault(File.Exists);

    /// <summary>Le posizioni di stazione note a TQSL, dal suo file di dati.</summary>
    public static IReadOnlyList<string> StationLocations(string? file = null)
    {
        // Default data file: ApplicationData\TrustedQSL\station_data on Windows,
        // ~/.tqsl/station_data elsewhere.
        file ??= OperatingSystem.IsWindows()
            ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TrustedQSL", "station_data")
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".tqsl", "station_data");
        try
        {
            if (!File.Exists(file)) return [];
            // StationData elements are matched by local name, ignoring case and XML namespace;
            // elements without a name attribute are dropped, duplicates merged and names sorted.
            // Malformed XML or an unreadable file falls to the catch and gives an empty list.
            return XDocument.Load(file).Descendants()
                .Where(e => e.Name.LocalName.Equals("StationData", StringComparison.OrdinalIgnoreCase))
                .Select(e => (string?)e.Attribute("name"))
                .OfType<string>()
                .Distinct()
                .OrderBy(n => n)
                .ToList();
        }
        catch (Exception) { return []; }
    }

    /// <summary>
    /// I codici di uscita di TQSL: 0 e 9 vanno bene, 8 vuol dire
    /// «erano già stati inviati»; gli altri codici sono errori.
    /// </summary>
    public static UploadResult FromExitCode(int code, string output) => code switch
    {
        0 => UploadResult.Ok(),
        8 => UploadResult.Dupe("LoTW: tutti i QSO erano già stati inviati"),
        9 => UploadResult.Ok(),
        1 => UploadResult.Fail("TQSL: annullato"),
        2 => UploadResult.Fail("TQSL: QSO respinti da LoTW"),
        3 => UploadResult.Fail("TQSL: risposta inattesa dal server LoTW"),
        4 or 5 => UploadResult.Fail("TQSL: errore " + code + Tail(output)),
        6 => UploadResult.Fail("TQSL: impossibile leggere il file da inviare"),
        10 => UploadResult.Fail("TQSL: comando non valido (controlla la posizione di stazione)" + Tail(output)),
        11 => UploadResult.Fail("TQSL: LoTW non raggiungibile"),
        _ => UploadResult.Fail("TQSL: codice " + code + Tail(output)),
    };

    private static string Tail(string output)
    {
        // Only the last non-empty trimmed line survives: "ok\nError: bad cert\n" gives " – Error:
        // bad cert", while empty output gives "".
        var line = output.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .LastOrDefault();
        return line is null ? "" : " – " + line;
    }

    public async Task<UploadResult> UploadAsync(IReadOnlyList<AdifRecord> qsos, CancellationToken ct)
    {
        // An empty batch succeeds without writing a file or launching TQSL.
        if (qsos.Count == 0) return UploadResult.Ok();
        if (string.IsNullOrWhiteSpace(tqslPath) || !File.Exists(tqslPath))
            return UploadResult.Fail("TQSL non trovato: indica dove si trova tqsl.exe nelle impostazioni");
        if (string.IsNullOrWhiteSpace(stationLocation))
            return UploadResult.Fail("LoTW: scegli la posizione di stazione (Station Location) di TQSL");

        // A GUID in the name keeps concurrent uploads from sharing a file.
        var file = Path.Combine(Path.GetTempPath(), $"logbook-lotw-{Guid.NewGuid():N}.adi");
        await File.WriteAllTextAsync(file, AdifText.File(qsos), ct);
        try
        {
            // Each argument goes in ArgumentList separately, so a station location or temp path
            // with spaces needs no quoting.
            var (code, output) = await Runner(tqslPath,
                ["-q", "-x", "-d", "-u", "-a", "compliant", "-l", stationLocation, file], ct);
            return FromExitCode(code, output);
        }
        finally
        {
            // The temporary file is removed whether TQSL succeeded, failed or threw; an
            // IOException on delete is swallowed so it cannot replace the upload result.
            try { File.Delete(file); } catch (IOException) { }
        }
    }

    private static async Task<(int Code, string Output)> RunAsync(
        string exe, IReadOnlyList<string> args, CancellationToken ct)
    {
        var psi = new ProcessStartInfo(exe)
        {
            RedirectStandardOutput = true, RedirectStandardError = true,
            UseShellExecute = false, CreateNoWindow = true
        };
        foreach (var a in args) psi.ArgumentList.Add(a);
        using var p = Process.Start(psi) ?? throw new OnlineServiceException("TQSL non avviato");
        // Both streams start draining before the wait, so TQSL cannot stall on a full output pipe
        // while this method waits for its exit.
        var outTask = p.StandardOutput.ReadToEndAsync(ct);
        var errTask = p.StandardError.ReadToEndAsync(ct);
        // The linked source fires on the caller's cancellation or after ten minutes, whichever
        // comes first.
        using var timeout = CancellationTokenSource.CreateLinkedTokenSource(ct);
        timeout.CancelAfter(TimeSpan.FromMinutes(10));  // TQSL può metterci un po'
        try { await p.WaitForExitAsync(timeout.Token); }
        catch (OperationCanceledException)
        {
            try { p.Kill(entireProcessTree: true); } catch (InvalidOperationException) { }
            // Separates the two causes: caller cancellation rethrows as
            // OperationCanceledException, otherwise the timeout becomes a service error.
            ct.ThrowIfCancellationRequested();
            throw new OnlineServiceException("TQSL non ha risposto entro 10 minuti");
        }
        var code = p.ExitCode;
        // Standard output comes first, then standard error, so Tail reports the last line of the
        // error stream when it has one.
        var output = await outTask + await errTask;
        return (code, output);
    }

    public async Task<IReadOnlyList<AdifRecord>> DownloadAsync(DateTime? sinceUtc, CancellationToken ct = default)
    {
        if (string.IsNullOrWhiteSpace(user) || string.IsNullOrEmpty(password))
            throw new OnlineServiceException("LoTW: utente o password del sito mancanti");
        // Without sinceUtc the query covers every confirmation since 1 January 1990; the date is
        // always yyyy-MM-dd, and the own-call filter is added only when set.
        var url = $"{ReportUrl}?login={Uri.EscapeDataString(user.Trim())}&password={Uri.EscapeDataString(password)}"
            + "&qso_query=1&qso_qsl=yes&qso_qsldetail=yes&qso_mydetail=yes"
            + $"&qso_qslsince={(sinceUtc ?? new DateTime(1990, 1, 1)).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}"
            + (string.IsNullOrWhiteSpace(ownCall) ? "" : "&qso_owncall=" + Uri.EscapeDataString(ownCall.Trim()));
        var adif = await OnlineHttp.GetAsync(http, url, Name, ct);
        // A body lacking the ADIF header terminator is not a report, and is reported as a likely
        // login failure instead of parsed as empty.
        if (!adif.Contains("<eoh>", StringComparison.OrdinalIgnoreCase))
            throw new OnlineServiceException("LoTW: accesso non riuscito (utente o password del sito LoTW errati?)");
        return AdifReader.Parse(adif).Records;
    }
}
