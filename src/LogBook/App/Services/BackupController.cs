using System.Linq;
using System.IO;
using Microsoft.EntityFrameworkCore;

using CommunityToolkit.Mvvm.ComponentModel;
using Avalonia.Threading;
using LogBook.App.ViewModels;
using LogBook.Core.Diagnostics;
using LogBook.Core.Localization;
using LogBook.Core.Settings;
using LogBook.Data;
using LogBook.Data.Repositories;

namespace LogBook.App.Services;

/// <summary>
/// Backup del log: snapshot completo più export ADIF e configurazione facoltativi, con rotazione.
/// </summary>
public sealed partial class BackupController : ObservableObject
{
    public static BackupController Instance { get; } = new();
    /// <summary>
    /// One run at a time. A second caller waits for the first to finish rather than being rejected.
    /// </summary>
    private readonly SemaphoreSlim _gate = new(1, 1);

    [ObservableProperty] private bool _busy;
    [ObservableProperty] private string _status = "";

    /// <summary>Impostazioni di backup, prese dalle impostazioni dell'app qualunque sia il database aperto.</summary>
    private static BackupSettings S => AppServices.Settings.Backup;

    /// <summary>Cartella destinazione: la scelta, o quella predefinita se vuota.</summary>
    public static string Folder => !string.IsNullOrWhiteSpace(S.Folder) ? S.Folder : AppServices.Store.BackupFolder;
    /// <summary>File del backup: come il database che si sta salvando, per riconoscerli.</summary>
    public static string LogPrefix => AppServices.IsRemote ? Safe(AppServices.Settings.RemoteDatabase.Database) : Path.GetFileNameWithoutExtension(AppServices.DatabasePath);
    /// <summary>
    /// Anything other than letters, digits, '.' and '_' becomes '_', so "My Log-2" gives
    /// "My_Log_2".
    /// </summary>
    private static string Safe(string s) => new(s.Select(c => char.IsLetterOrDigit(c) || c is '.' or '_' ? c : '_').ToArray());
    /// <summary>File di configurazione: non ha nome di database, è la sua.</summary>
    public const string ConfigPrefix = "logstation-config";
    /// <summary>Versione: dall'assembly, mai scritta a mano.</summary>
    public static string Version => typeof(BackupController).Assembly.GetName().Version?.ToString(3) ?? "";

    /// <summary>
    /// A local log is due at every start. A remote one is due only with no previous run or one
    /// older than 20 hours, so a run 19 hours ago is skipped.
    /// </summary>
    public static bool AutoDue => S.AutoAtStart && (!AppServices.IsRemote || S.LastUtc is not { } last || DateTime.UtcNow - last > TimeSpan.FromHours(20));

    /// <summary>Esegue uno snapshot completo. Singolo: niente due run sovrapposti.</summary>
    public async Task<Result> RunAsync(CancellationToken ct = default)
    {
        // Waited on outside the try, so a cancelled wait never releases a slot it did not take.
        await _gate.WaitAsync(ct);
        var loc = AppServices.Loc;
        try
        {
            Busy = true;
            var folder = Folder;
            Directory.CreateDirectory(folder);
            // One stamp for the run, so its .sqlite, .adi and .zip files share a name.
            var stamp = BackupService.Stamp(DateTime.UtcNow);
            var prefix = LogPrefix;
            var logFile = Path.Combine(folder, $"{prefix}-{stamp}.sqlite");

            Status = loc["backup.runningLog"];
            var progress = new Progress<int>(n => Status = loc.Format("backup.runningCount", n));
            int qsos;
            await using (var db = AppServices.OpenDatabase())
                qsos = await Task.Run(() => BackupService.SnapshotAsync(db, logFile, progress, ct), ct);
            // Rotation is per prefix, so keeping S.Keep files for this database never removes
            // another database's backups.
            BackupService.Rotate(folder, prefix, ".sqlite", S.Keep);

            string? adif = null;
            if (S.WithAdif)
            {
                Status = loc["backup.runningAdif"];
                adif = Path.Combine(folder, $"{prefix}-{stamp}.adi");
                // The ADIF is read from the snapshot just written, not the live database, so both
                // hold the same contacts.
                await using (var copy = DatabaseFactory.CreateSqlite(logFile))
                    await BackupService.WriteAdifAsync(copy, adif, Version, ct);
                // I pool connessioni SQLite tengono il file aperto dopo il dispose: senza
                // svuotarli la rotazione non riesce a cancellare l'ADIF (UnauthorizedAccess).
                Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
                BackupService.Rotate(folder, prefix, ".adi", S.Keep);
            }

            string? config = null;
            if (S.WithConfig)
            {
                config = Path.Combine(folder, $"logstation-config-{stamp}.zip");
                // No log goes inside this zip, since the snapshot is already a separate file.
                await Task.Run(() => WriteConfig(config, null), ct);
                BackupService.Rotate(folder, ConfigPrefix, ".zip", S.Keep);
            }

            // The run's outcome is recorded only after every requested file was written. LastFile
            // always points at the .sqlite snapshot.
            S.LastUtc = DateTime.UtcNow;
            S.LastFile = logFile;
            S.LastError = "";
            AppServices.SaveSettings();
            Status = loc.Format("backup.done", qsos, folder);
            Diag.Info("Backup", $"Backup fatto: {qsos} QSO in {folder}");
            return new Result(logFile, qsos, adif, config);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // Cancellation skips this block, so it is never recorded as an error.
            S.LastError = $"{DateTime.Now:g} · {ex.Message}";
            Diag.Error("Backup", "Backup non riuscito", ex);
            AppServices.SaveSettings();
            Status = loc.Format("backup.error", ex.Message);
            throw;
        }
        finally
        {
            Busy = false;
            _gate.Release();
        }
    }

    /// <summary>Avvio automatico: in background, senza bloccare e senza disturbare.</summary>
    public void RunAutoIfDue()
    {
        if (!AutoDue) return;
        // Errors are dropped here because RunAsync has already written them to LastError and
        // Status.
        _ = Task.Run(async () => { try { await RunAsync(); } catch { /* segnato nelle impostazioni */ } });
    }

    /// <summary>Zip di configurazione: impostazioni, traduzioni, segreti — e, se <paramref name="logSnapshot"/> è dato, anche il LOG intero in cima.</summary>
    public static void WriteConfig(string zipPath, string? logSnapshot, int logQsos = 0)
    {
        AppServices.SaveSettings(); // le modifiche fatte ora valgono nel backup, non solo quelle del prossimo giro
        var sb = StationBarViewModel.Instance;
        var remote = AppServices.Settings.RemoteDatabase;
        var meta = new ConfigBackupInfo
        {
            Version = Version,
            CreatedUtc = DateTime.UtcNow,
            Computer = Environment.MachineName,
            Callsign = sb.OwnCallsign ?? "",
            Locator = sb.OwnLocator ?? "",
            DatabaseKind = AppServices.Settings.DatabaseKind,
            Server = AppServices.Settings.DatabaseKind == DatabaseKind.MySql ? $"{remote.Database} · {remote.Host}:{remote.Port}" : "",
            LogQsos = logQsos,
        };
        ConfigBackup.Create(zipPath, AppServices.Store, meta, logSnapshot);
    }

    /// <summary>L'«export della configurazione» di ogni installazione: impostazioni, traduzioni,
    /// segreti e, se richiesto e il database è locale, il LOG.</summary>
    public async Task SaveConfigAsAsync(string zipPath, bool withLog)
    {
        string? snap = null;
        var n = 0;
        try
        {
            // For a remote database no log is included, and LogQsos stays 0.
            if (withLog && !AppServices.IsRemote)
            {
                // A unique temporary name. It is deleted afterwards, and a failed delete is
                // ignored.
                snap = Path.Combine(Path.GetTempPath(), $"logstation-config-log-{Guid.NewGuid():N}.sqlite");
                await using (var db = AppServices.OpenDatabase()) n = await BackupService.SnapshotAsync(db, snap);
            }
            await Task.Run(() => WriteConfig(zipPath, snap, n));
        }
        finally { try { if (snap != null) File.Delete(snap); } catch (IOException) { } }
    }

    /// <summary>Recupero: aggiunge QSO mancanti nel <em>database attivo</em>, riconosciuti per UUID.</summary>
    public async Task<int> RecoverAsync(string backupSqlite, IProgress<int>? progress = null)
    {
        await using var db = AppServices.OpenDatabase();
        var added = await BackupService.RecoverAsync(backupSqlite, db, progress);
        // The change notice is posted to the UI thread and sent only when something was added.
        if (added > 0) Dispatcher.UIThread.Post(ContactContext.Current.NotifyLogChanged);
        return added;
    }

    /// <summary>Numero di QSO nel database attivo, per confrontarlo col backup.</summary>
    public static async Task<int> CurrentQsoCountAsync()
    {
        await using var db = AppServices.OpenDatabase();
        return await new QsoRepository(db).CountAsync();
    }

    public sealed record Result(string LogFile, int Qsos, string? AdifFile, string? ConfigFile);
}
