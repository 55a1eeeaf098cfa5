using System;
using System.Diagnostics;
using System.Threading;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;

namespace LogBook.App;

internal static class Program
{
    private const string ActivateEventName = "Local\\LogBook.Activate";

    [STAThread]
    public static void Main(string[] args)
    {
        // --after <pid> arriva dal riavvio automatico: si attende che l'istanza
        // uscente abbia liberato mutex, database e file dock prima di aprire la nuova.
        var afterIdx = Array.IndexOf(args, "--after");
        // A trailing --after or a non-numeric PID skips the wait.
        if (afterIdx >= 0 && afterIdx + 1 < args.Length
            && int.TryParse(args[afterIdx + 1], out var oldPid))
        {
            // This waits at most 15 seconds, then starts anyway. An unknown PID throws
            // ArgumentException, which means the old process has already exited.
            try { Process.GetProcessById(oldPid).WaitForExit(15000); }
            catch (ArgumentException) { } // già terminata
        }

        // Una sola istanza alla volta: se ne esiste già una la si riporta in
        // primo piano e questa si chiude.
        using var mutex = new Mutex(false, "Local\\LogBook.SingleInstance");
        bool first;
        // A zero timeout tests ownership without blocking.
        try { first = mutex.WaitOne(0); }
        catch (AbandonedMutexException) { first = true; } // crash dell'istanza precedente: il mutex è comunque nostro

        if (!first)
        {
            try
            {
                if (EventWaitHandle.TryOpenExisting(ActivateEventName, out var activateExisting))
                {
                    activateExisting.Set();
                    activateExisting.Dispose();
                }
            }
            catch (Exception)
            {
                // Istanza esistente non disponibile (es. evento non ancora creato): si esce senza fare nulla.
            }
            return;
        }

        // Thread di background: alla chiusura di Avalonia non resta bloccato
        // nella WaitOne e non tiene vivo il processo.
        // Gli eventi con nome esistono solo su Windows: altrove l'istanza parte senza attivazione.
        using var activate = OperatingSystem.IsWindows() ? new EventWaitHandle(false, EventResetMode.AutoReset, ActivateEventName) : null;
        if (activate is not null) new Thread(() =>
        {
            // AutoReset wakes this loop once per Set. ActivateRequested is raised on this
            // background thread, so handlers have to switch to the UI thread themselves.
            while (activate.WaitOne())
                ActivateRequested?.Invoke();
        })
        { IsBackground = true, Name = "LogBook activate" }.Start();
    
        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);

        // Uscita forzata: nessun thread residuo deve tenere vivo il processo dopo la chiusura.
        Environment.Exit(0);
    }

    /// <summary>Chiamato da un'altra istanza che tenta di avviarsi: riporta la finestra in primo piano.</summary>
    public static event Action? ActivateRequested;

    public static void Restart()
    {
        var exe = Environment.ProcessPath;
        // If the executable path is unknown, no new process starts, but this one still shuts down.
        if (exe is not null)
            // --after <pid>: il nuovo processo attende l'uscita di questo
            // prima di prendere il mutex.
            Process.Start(new ProcessStartInfo(exe, $"--after {Environment.ProcessId}")
            {
                UseShellExecute = false
            });

        if (Avalonia.Application.Current?.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            desktop.MainWindow?.Close();
            // The explicit Shutdown also ends the app when no main window is set.
            desktop.Shutdown();
        }
    }

    public static AppBuilder BuildAvaloniaApp()
    {
        var builder = AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .WithInterFont()
            .LogToTrace();

        if (OperatingSystem.IsWindows())
        {
            var uiFont = WindowsUiFont();
            if (uiFont is not null)
                builder = builder.With(new FontManagerOptions { DefaultFamilyName = uiFont });
        }

        return builder;
    }

    // Segoe UI / Segoe UI Variable come predefinito su Windows.
    private static string? WindowsUiFont()
    {
        var fonts = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
        // The variable font is preferred when both are installed.
        if (System.IO.File.Exists(System.IO.Path.Combine(fonts, "SegUIVar.ttf"))) return "Segoe UI Variable Text";
        if (System.IO.File.Exists(System.IO.Path.Combine(fonts, "segoeui.ttf"))) return "Segoe UI";
        return null; // resta il font predefinito di Avalonia
    }
}
