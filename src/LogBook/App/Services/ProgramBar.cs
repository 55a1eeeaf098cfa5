/*
 * Lists the suite programs whose executable can be found, polls whether each one is running and
 * launches or raises them on click. Refresh rebuilds the Programs collection, sets the bar's
 * visibility and starts or stops the timer. Each timer tick calls RefreshRunning, which sets
 * IsRunning on every entry; that also updates the entry's Tip. The Open command reuses a running
 * instance when one exists and otherwise starts the executable.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Avalonia;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Avalonia.Threading;
using LogBook.Core.Diagnostics;
using LogBook.Core.Settings;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace LogBook.App.Services;

/// <summary>A suite program shortcut on the bar.</summary>
public sealed partial class SuiteProgram : ObservableObject
{
    public required string Name { get; init; }
    public required string ProcessName { get; init; }
    public required Bitmap Icon { get; init; }
    [ObservableProperty] private string _exePath = "";
    /// <summary>
    /// A change to IsRunning also raises a change for Tip, so the tooltip switches between its
    /// running and start texts without any other call.
    /// </summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(Tip))] private bool _isRunning;
    public string Tip => AppServices.Loc.Format(IsRunning ? "progbar.running" : "progbar.start", Name);
}

/// <summary>
/// The "second taskbar": buttons for the programs of the suite. Each one is shown when its
/// program is installed; a click brings up the running one (Windows foreground) or launches a
/// new one.
/// </summary>
public sealed partial class ProgramBar : ObservableObject
{
    public static ProgramBar Instance { get; } = new();

    public ObservableCollection<SuiteProgram> Programs { get; } = new();

    [ObservableProperty] private bool _isVisible;

    /// <summary>
    /// Polls every two seconds, but only while the bar has at least one program; Refresh starts and
    /// stops it.
    /// </summary>
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromSeconds(2) };

    private ProgramBar()
    {
        _timer.Tick += (_, _) => RefreshRunning();
    }

    private static Bitmap Asset(string name) =>
        new(AssetLoader.Open(new Uri("avares://LogStation/Assets/" + name)));

    /// <summary>(Re)builds the buttons from the installed programs.</summary>
    public void Refresh()
    {
        // Each tuple holds the display name, the process name, the icon asset and the executable
        // path; for RttyStation a program link from the settings comes before the LinkController
        // lookup.
        var candidates = new[]
        {
            ("RttyStation", "RttyStation", "rttystation-48.png", FindExe("RttyStation") ?? LinkController.FindRttyStation()),
            ("RotoStation", "RotoStation", "rotostation-48.png", RotatorController.ExePath)
        };
        // Clearing first lets Refresh run any number of times without duplicating buttons; an
        // entry whose path is null gets no button.
        Programs.Clear();
        foreach (var (name, process, icon, exe) in candidates)
            if (exe is not null)
                Programs.Add(new SuiteProgram { Name = name, ProcessName = process,
                    Icon = Asset(icon), ExePath = exe });
        // The bar shows only when the setting allows it and at least one program was found.
        IsVisible = AppServices.Settings.ShowProgramBar && Programs.Count > 0;
        RefreshRunning();
        if (Programs.Count > 0) _timer.Start(); else _timer.Stop();
    }

    /// <summary>Exe of a suite program shortcut configured in the settings.</summary>
    private static string? FindExe(string name) => AppServices.Settings.Links.Programs
        .FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && File.Exists(p.Path))?.Path;

    private void RefreshRunning()
    {
        foreach (var p in Programs)
        {
            try
            {
                // The returned Process objects are only counted, then disposed; any exception
                // marks the program as not running.
                var list = Process.GetProcessesByName(p.ProcessName);
                p.IsRunning = list.Length > 0;
                foreach (var x in list) x.Dispose();
            }
            catch (Exception) { p.IsRunning = false; }
        }
    }

    [RelayCommand]
    private void Open(SuiteProgram? p)
    {
        if (p is null) return;
        try
        {
            var running = Process.GetProcessesByName(p.ProcessName);
            // Only a process with a nonzero main window handle can be brought to the front.
            var withWindow = running.FirstOrDefault(x => x.MainWindowHandle != IntPtr.Zero);
            if (withWindow is not null)
            {
                BringToFront(withWindow.MainWindowHandle);
                foreach (var x in running) x.Dispose();
                return;
            }
            foreach (var x in running) x.Dispose();
            // A process exists but has no window yet, so nothing is launched; this avoids starting
            // a second instance.
            if (running.Length > 0) return;            // its window has not shown up yet
            // When the executable has vanished, Refresh rebuilds the bar so its button is dropped.
            if (!File.Exists(p.ExePath)) { Refresh(); return; }
            Process.Start(new ProcessStartInfo(p.ExePath)
            {
                UseShellExecute = true,
                WorkingDirectory = Path.GetDirectoryName(p.ExePath) ?? ""
            });
            Diag.Info("Programmi", p.Name + " avviato dalla barra dei programmi");
            // A one-off check after 1.5 seconds updates the button before the next regular tick.
            DispatcherTimer.RunOnce(RefreshRunning, TimeSpan.FromSeconds(1.5));
        }
        catch (Exception ex) { Diag.Error("Programmi", p.Name + " non si avvia", ex); }
    }

    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(IntPtr hWnd);
    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    [DllImport("user32.dll")]
    private static extern bool IsIconic(IntPtr hWnd);

    /// <summary>Brings the program's window to the front, restoring it when minimized; Windows only.</summary>
    private static void BringToFront(IntPtr hwnd)
    {
        if (!OperatingSystem.IsWindows()) return;
        if (IsIconic(hwnd)) ShowWindow(hwnd, 9);          // SW_RESTORE
        SetForegroundWindow(hwnd);
    }

    public void SetVisible(bool show)
    {
        AppServices.Settings.ShowProgramBar = show;
        AppServices.SaveSettings();
        // The setting is saved as asked even when the bar stays hidden for lack of programs.
        IsVisible = show && Programs.Count > 0;
    }
}
