/*
 * Provides diagnostic logging for the whole app. Start wires the Diag log to the saved level and
 * folder once, hooks the process, task and UI-thread unhandled-error events, and writes a startup
 * line. It must run after AppServices settings, store and localizer are ready. Later calls record
 * the database and upload setup, change the level and persist it, or open the log folder or
 * today's file through the operating system's shell.
 */
using System.Diagnostics;
using LogBook.Core.Diagnostics;
using LogBook.Core.Settings;

namespace LogBook.App.Services;

/// <summary>
/// Registro applicativo della diagnostica e raccolta degli errori non gestiti.
/// </summary>
public static class DiagnosticsService
{
    public const string Area = "Avvio";
    /// <summary>
    /// Set on the first Start call so later calls return at once and the three error handlers are
    /// never attached twice.
    /// </summary>
    private static bool _started;

    public static string Version => typeof(DiagnosticsService).Assembly.GetName().Version?.ToString(3) ?? "0";

    /// <summary>
    /// Legate le impostazioni, mi collego al registro. Una sola volta, per nessuna ragione più volte.
    /// </summary>
    public static void Start()
    {
        if (_started)
        {
            return;
        }
        _started = true;
        Diag.Level = AppServices.Settings.DiagnosticLevel;
        Diag.Folder = AppServices.Store.DiagnosticsFolder;

        AppDomain.CurrentDomain.UnhandledException += (_, e) =>
        {
            if (e.ExceptionObject is Exception ex)
            {
                Diag.Error("Programma", "Errore non gestito" + (e.IsTerminating ? " (il programma si chiude)" : ""), ex);
            }
            // Flush runs even when the exception object is not an Exception, so whatever Diag
            // holds is written out before a terminating process ends.
            Diag.Flush();
        };
        TaskScheduler.UnobservedTaskException += (_, e) =>
        {
            Diag.Error("Programma", "Errore in un'attività in background", e.Exception);
        };
        Avalonia.Threading.Dispatcher.UIThread.UnhandledException += (_, e) =>
        {
            Diag.Error("Programma", "Errore nell'interfaccia", e.Exception);
        };

        Diag.Always(Area,
            $"LogStation {Version} · {System.Runtime.InteropServices.RuntimeInformation.OSDescription} · .NET {Environment.Version}"
            + $" · lingua {AppServices.Loc.CurrentLanguage} · livello registro {Name(Diag.Level)}");
        Diag.Detail(Area, $"Programma: {AppContext.BaseDirectory} · dati: {AppServices.Store.DataFolder}"
            + $" · processo {Environment.ProcessId}");
    }

    public static void LogDatabase()
    {
        // Gives one service's state as text, for example "QRZ auto", "eQSL manuale" or "LoTW
        // spento" when disabled.
        static string On(string n, ServiceUploadSetting x) => n + " " + (x.Enabled ? (x.Auto ? "auto" : "manuale") : "spento");
        AppSettings settings = AppServices.Settings;
        if (AppServices.IsRemote)
        {
            // Host, port, database and user are logged; the password is not part of the message.
            Diag.Info("Database", $"Log sul server MySQL/MariaDB {settings.RemoteDatabase.Host}:{settings.RemoteDatabase.Port}, database {settings.RemoteDatabase.Database}, utente {settings.RemoteDatabase.User}");
        }
        else
        {
            Diag.Info("Database", $"Log locale {AppServices.DatabasePath}");
        }
        UploadSettings up = settings.Upload;
        Diag.Info("Invii", $"Servizi: {On("QRZ", up.Qrz)}, {On("eQSL", up.Eqsl)}, {On("LoTW", up.Lotw)}, {On("Club Log", up.ClubLog)}, {On("HRDLog", up.HrdLog)}, {On("HamQTH", up.HamQth)}");
    }

    /// <summary>Imposto e salvo, così scelta e motivo finiscono accanto ai dati da analizzare.</summary>
    public static void SetLevel(DiagLevel level)
    {
        if (level == Diag.Level)
        {
            return;
        }
        DiagLevel before = Diag.Level;
        // When turning the log off, the notice is written first, while the old level still
        // applies; any other change is written after it with the old and new names, such as
        // "normale → dettagliato".
        if (level == DiagLevel.Off)
        {
            Diag.Always(Area, "Registro di diagnostica spento");
        }
        Diag.Level = level;
        if (level != DiagLevel.Off)
        {
            Diag.Always(Area, "Livello del registro: " + Name(before) + " → " + Name(level));
        }
        // The new level is stored and saved, so the next Start restores it. Picking the current
        // level returns earlier without saving.
        AppServices.Settings.DiagnosticLevel = level;
        AppServices.SaveSettings();
    }

    /// <summary>Nome neutro, non tradotto: serve anche in log e messaggi di assistenza.</summary>
    public static string Name(DiagLevel l) => l switch
    {
        DiagLevel.Off => "spento",
        DiagLevel.Errors => "solo errori",
        DiagLevel.Normal => "normale",
        _ => "dettagliato",
    };

    public static void OpenFolder()
    {
        string path = AppServices.Store.DiagnosticsFolder;
        // Created first so the shell never gets a folder that does not exist yet.
        Directory.CreateDirectory(path);
        Open(path);
    }

    public static void OpenTodayFile()
    {
        string? file = Diag.TodayFile;
        if (file is not null && File.Exists(file))
        {
            Open(file);
        }
        else
        {
            // Falls back to the folder when Diag has no file for today or it was removed.
            OpenFolder();
        }
    }

    private static void Open(string path)
    {
        try
        {
            // UseShellExecute lets the operating system open the path with its default handler;
            // failures are logged instead of thrown.
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            Diag.Error(Area, "Non riesco ad aprire " + path, ex);
        }
    }
}
