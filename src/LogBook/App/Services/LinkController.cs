using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.App.ViewModels;
using LogBook.Core.Adif;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;
using LogBook.Core.Dxcc;
using LogBook.Core.Localization;
using LogBook.Core.Settings;
using LogBook.Data.Repositories;
using LogBook.Links;
using Microsoft.EntityFrameworkCore;
using Microsoft.Win32;

namespace LogBook.App.Services;

/// <summary>Link listeners and external-program launcher.</summary>
public sealed partial class LinkController : ObservableObject
{
    /// <summary>
    /// Single shared instance; the constructor is private.
    /// </summary>
    public static LinkController Instance { get; } = new();

    public ObservableCollection<string> Activity { get; } = [];
    [ObservableProperty] private string _statusText = "";

    /// <summary>Last logged QSO line (shown in the footer; empty = nothing logged by the links yet).</summary>
    [ObservableProperty] private string _lastReceived = "";

    /// <summary>
    /// Each Restart replaces this with a fresh instance, so handlers are attached to the new one
    /// only.
    /// </summary>
    private LinkListeners _listeners = new();
    private readonly SemaphoreSlim _saveGate = new(1, 1);
    private readonly List<(string Name, Process Process)> _started = [];
    /// <summary>
    /// Remembers the last draft callsign so repeated draft events for the same call are logged
    /// once. It is not reset by Restart.
    /// </summary>
    private string _lastDraftCall = "";

    /// <summary>Uninstall registry key where the RttyStation installer records its install folder.</summary>
    private const string RttyStationUninstallKey =
        @"Software\Microsoft\Windows\CurrentVersion\Uninstall\{8F3C2A91-5B7D-4E62-A1C4-9D2E7F6B3A10}_is1";

    private LinkController() { }

    /// <summary>Restart every link listener with the current settings</summary>
    public void Restart()
    {
        _listeners.StopAll();
        _listeners = new LinkListeners();
        // The task is not awaited. SaveAsync reports its own errors to the activity list.
        _listeners.QsoReceived += r => SaveAsync(r);
        _listeners.Message += m => Log(m);
        _listeners.DraftReceived += d =>
        {
            var call = d.Record.Get("CALL") ?? "";
            if (call != _lastDraftCall)
            {
                _lastDraftCall = call;
                // A sender that is empty or starts with a digit is shown as the link's name
                // instead.
                string sender = d.Sender.Length > 0 && !char.IsDigit(d.Sender[0])
                    ? d.Sender : LinkListeners.Name(d.Kind);
                Log(call.Length > 0 ? AppServices.Loc.Format("links.draft", sender, call)
                                    : AppServices.Loc.Format("links.draftClear", sender));
            }
            // The setting is read on each event, so toggling it applies without a restart. The
            // form is updated on the UI thread.
            if (!AppServices.Settings.Links.FollowInForm) return;
            Dispatcher.UIThread.Post(() =>
                QsoEntryFormViewModel.Instance.ApplyExternalDraft(d.Record));
        };

        var links = AppServices.Settings.Links;
        // LocalOnly binds the listeners to loopback only.
        var local = links.LocalOnly ? System.Net.IPAddress.Loopback : System.Net.IPAddress.Any;
        var listening = new List<string>();
        foreach (var (kind, port) in new[]
        {
            (LinkKind.AdifUdp, links.AdifUdp),
            (LinkKind.Wsjtx,   links.Wsjtx),
            (LinkKind.N1mm,    links.N1mm),
            (LinkKind.N3fjpTcp, links.Tcp),
        })
        {
            // Disabled ports and ports outside 1–65535 are skipped. A listener that fails to start
            // is left out of the status text.
            if (!port.Enabled || port.Port is <= 0 or >= 65536) continue;
            if (_listeners.Start(kind, port.Port, local))
                listening.Add($"{LinkListeners.Name(kind)} {port.Port}");
        }
        StatusText = listening.Count == 0 ? AppServices.Loc["links.none"]
            : AppServices.Loc.Format("links.listening", string.Join(" · ", listening));
    }

    public void Stop() => _listeners.StopAll();

    private void Log(string line)
    {
        Diag.Info("Collegam.", line);
        Post(line);
    }

    /// <summary>
    /// Activity is bound to the UI, so it is changed only on the UI thread. Newest lines go first,
    /// capped at 300.
    /// </summary>
    private void Post(string line) => Dispatcher.UIThread.Post(() =>
    {
        Activity.Insert(0, $"{DateTime.Now:HH:mm:ss}  {line}");
        while (Activity.Count > 300) Activity.RemoveAt(Activity.Count - 1);
    });

    /// <summary>Log one received QSO (with enrichment and dup check) and notify the UI</summary>
    /// <remarks>
    /// WSJT-X fires QsoLogged at the bursts of a contest run, so the whole save path is
    /// serialized - otherwise two confirmations arriving together run the dup check
    /// against the same pre-insert data and both calls get logged.
    /// </remarks>
    public async Task SaveAsync(ReceivedQso received)
    {
        // Every early return below still reaches the finally that releases the gate.
        await _saveGate.WaitAsync();
        var loc = AppServices.Loc;
        var from = received.Sender.Length > 0 && !char.IsDigit(received.Sender[0])
            ? received.Sender : LinkListeners.Name(received.Kind);
        try {	
            await using var db = AppServices.OpenDatabase();
            var station = await new StationProfileRepository(db).GetDefaultAsync();
            // A record the mapper rejects comes back null and is only logged as invalid.
            var q = QsoAdifMapper.ToQso(received.Record, station?.Callsign ?? "");
            if (q is null) {
                Log(loc.Format("links.invalid", from, received.Record.Get("CALL") ?? "?")); return; }
            // Duplicate means the same callsign and band within two minutes either way, inclusive.
            // A start of 12:00 matches 11:58 through 12:02. Mode is not compared.
            if (await db.Qsos.AnyAsync(x => x.Callsign == q.Callsign && x.Band == q.Band
                    && x.QsoStartUtc >= q.QsoStartUtc.AddMinutes(-2)
                    && x.QsoStartUtc <= q.QsoStartUtc.AddMinutes(2))) {
                Log(loc.Format("links.already", from, q.Callsign)); return; }

            // The logger's form extras: its RST wins, the rest fills the gaps the sender left empty.
            var extras = await Dispatcher.UIThread.InvokeAsync(
                () => QsoEntryFormViewModel.Instance.ExternalExtras(q.Callsign));
            // Only RST overrides the sender. Comment and notes are merged, and the rest fills
            // fields still null.
            if (extras is not null) {
                q.RstSent = extras.RstSent ?? q.RstSent;
                q.RstRcvd = extras.RstRcvd ?? q.RstRcvd;
                q.Name    ??= extras.Name;
                q.Qth     ??= extras.Qth;
                q.Gridsquare ??= extras.Locator;
                q.Comment   = Join(q.Comment, extras.Comment);
                q.Notes     = Join(q.Notes, extras.Notes);
                q.TxPowerW ??= extras.PowerW;
            }
            // Station defaults come after the form extras, so a form power wins over the station
            // power.
            if (station is not null) {
                q.StationProfileId = station.Id;
                if (string.IsNullOrEmpty(q.StationCallsign)) q.StationCallsign = station.Callsign;
                q.MyGridsquare ??= station.Gridsquare;
                q.Operator ??= station.Callsign;
                q.TxPowerW ??= station.PowerW;
            }
            // An end time missing from the sender is set to the start time.
            q.QsoEndUtc ??= q.QsoStartUtc;
            // The lookup is dated by the QSO start.
            var cty = CtyService.Database?.Lookup(q.Callsign, q.QsoStartUtc);
            if (cty is not null)
            {
                q.Country ??= cty.Entity.Name;
                q.Dxcc ??= cty.Entity.Dxcc;
                q.CqZone ??= cty.CqZone;
                q.ItuZone ??= cty.ItuZone;
                q.Continent ??= cty.Continent;
            }
            if (AppServices.Settings.Links.LookupReceived
                && CallbookController.Service is { } svc)
                try
                {
                    // The callbook wait is capped at 8 seconds and any failure is ignored, so the
                    // QSO is still saved. The gate stays held meanwhile, so later QSOs queue.
                    using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(8));
                    var result = (await svc.LookupAsync(q.Callsign, cts.Token, false)).Info;
                    if (result is not null)
                    {
                        q.Name ??= result.LogName(AppServices.Settings.Lookup.FullName);
                        q.Qth ??= result.City;
                        q.Gridsquare ??= result.Grid;
                        q.State ??= result.State;
                        q.QslVia ??= result.QslVia;
                    }
                }
                catch (Exception) { }

            // Both run before AddAsync so their values are stored with the new row.
            RotatorController.AddAntennaAzimuth(q);
            UploadController.MarkQueued(q);
            await new QsoRepository(db).AddAsync(q);
            var line = loc.Format("links.saved", from, q.Callsign, q.Band, ModeCatalog.DisplayName(q.Mode, q.Submode));
            Log(line);
            // These properties are UI-bound, so they are set on the UI thread.
            Dispatcher.UIThread.Post(() =>
            {
                LastReceived = line;
                ContactContext.Current.NotifyLogChanged();
                QsoEntryFormViewModel.Instance.ExternalLogged(q.Callsign);
                QsoEntryFormViewModel.Instance.Message = line;
            });
            UploadController.Instance.Kick();
        }
        catch (Exception ex) { Log(loc.Format("links.error", from, ex.Message)); }
        finally { _saveGate.Release(); }
    }

    /// <summary>
    /// Blank or identical b keeps a, and blank a gives b. ("tnx", "QRP") gives "tnx - QRP".
    /// </summary>
    private static string? Join(string? a, string? b)
        => string.IsNullOrWhiteSpace(b) || a == b ? a
           : string.IsNullOrWhiteSpace(a) ? b : a + " - " + b;

    /// <summary>
    /// Find the RttyStation executable. Normally the installer writes its install folder
    /// to the uninstall registry key (InstallLocation) - that always wins. The other
    /// folders are fallbacks for a manual or developer deployment.
    /// </summary>
    public static string? FindRttyStation()
    {
        var programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        var programFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
        var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        var desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        var candidates = new List<string>();
        // The registry location is added first, so it wins over every fallback folder.
        if (InstalledLocation() is { } installed)
            candidates.Add(Path.Combine(installed, "RttyStation.exe"));
        candidates.AddRange(new[]
        {
            Path.Combine(programFiles, "RttyStation", "RttyStation.exe"),
            Path.Combine(programFilesX86, "RttyStation", "RttyStation.exe"),
            Path.Combine(localAppData, "Programs", "RttyStation", "RttyStation.exe"),
        });
        try
        {
            // Desktop folders are tried in descending name order. An I/O error there just skips
            // them.
            if (Directory.Exists(desktop))
                foreach (var dir in Directory.GetDirectories(desktop, "RttyStation*").OrderByDescending(d => d))
                    candidates.Add(Path.Combine(dir, "publish", "app", "RttyStation.exe"));
        }
        catch (Exception) { }
        return candidates.FirstOrDefault(File.Exists);
    }

    private static string? InstalledLocation()
    {
        if (!OperatingSystem.IsWindows()) return null;
        try
        {
            // A per-user install is checked before a machine-wide one.
            foreach (var hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                using var key = hive.OpenSubKey(RttyStationUninstallKey);
                if (key?.GetValue("InstallLocation") is string location && location.Length > 0)
                    return location;
            }
        }
        catch (Exception) { }
        return null;
    }

    /// <summary>
    /// Add the known programs (RttyStation, RotoStation) to the settings when they are
    /// found and not listed yet, so they show up in the "external programs" list and can
    /// be launched, closed and autostarted like any other program.
    /// </summary>
    public static void AddKnownPrograms()
    {
        var programs = AppServices.Settings.Links.Programs;
        // Names match without regard to case. Once listed, an entry is never re-added or updated,
        // even if its path is stale.
        if (!programs.Any(p => p.Name.Equals("RttyStation", StringComparison.OrdinalIgnoreCase))
            && FindRttyStation() is { } station)
        {
            // RttyStation goes to the top of the list; RotoStation is appended.
            programs.Insert(0, new ExternalProgram { Name = "RttyStation", Path = station });
            AppServices.SaveSettings();
        }
        if (!programs.Any(p => p.Name.Equals("RotoStation", StringComparison.OrdinalIgnoreCase))
            && RotatorController.ExePath is { } rotoStation)
        {
            programs.Add(new ExternalProgram { Name = "RotoStation", Path = rotoStation });
            AppServices.SaveSettings();
        }
    }

    public bool Launch(ExternalProgram p)
    {
        if (!File.Exists(p.Path))
        {
            Log(AppServices.Loc.Format("links.programMissing", p.Name, p.Path));
            return false;
        }
        var exe = Path.GetFileNameWithoutExtension(p.Path);
        // Any process with the same file name counts as running. It is reported as success but
        // never tracked, so CloseStartedPrograms leaves it alone. If enumeration fails, the
        // program is started anyway.
        try { if (Process.GetProcessesByName(exe).Length > 0) {
            Log(AppServices.Loc.Format("links.programRunning", p.Name)); return true; } } catch (Exception) { }
        try
        {
            // The working directory is the executable's folder.
            var info = new ProcessStartInfo(p.Path, p.Arguments)
            {
                UseShellExecute = true,
                WorkingDirectory = Path.GetDirectoryName(p.Path) ?? "",
            };
            var process = Process.Start(info);
            // Processes are tracked only during StartAutoPrograms.
            if (process is not null && _autoStarting)
                lock (_started) _started.Add((p.Name, process));
            Log(AppServices.Loc.Format("links.programStarted", p.Name));
            return true;
        }
        catch (Exception ex) { Log(p.Name + ": " + ex.Message); return false; }
    }

    /// <summary>Close the programs started at startup that have AutoStart enabled</summary>
    /// <remarks>
    /// Each still running one is asked to close its main window, then given a few
    /// seconds to exit. Only the processes started here are touched: one the operator
    /// launched by hand is left alone.
    /// </remarks>
    public void CloseStartedPrograms()
    {
        List<(string Name, Process Process)> started;
        // The list is copied and cleared under the lock, so a second call closes nothing.
        lock (_started) { started = [.. _started]; _started.Clear(); }
        var programs = AppServices.Settings.Links.Programs;
        var stopped = new List<Process>();
        foreach (var (name, process) in started)
            try
            {
                if (process.HasExited) continue;
                var prog = programs.FirstOrDefault(x => x.Name == name);
                // AutoStart is checked again here: a program whose AutoStart was turned off since
                // launch stays running.
                if (prog is null || !prog.AutoStart) continue;
                // Only a program with a main window can be asked to close this way.
                if (process.CloseMainWindow()) stopped.Add(process);
            }
            catch (Exception) { }
        // Each program is waited on in turn for up to 4 seconds and is not killed afterwards, so n
        // programs can take up to 4n seconds.
        foreach (var process in stopped)
            try { process.WaitForExit(4000); } catch (Exception) { }
    }

    /// <summary>
    /// True while the startup auto-launch runs: only programs started then are tracked
    /// and closed again by <see cref="CloseStartedPrograms"/>.
    /// </summary>
    private bool _autoStarting;

    /// <summary>Launch every program with AutoStart enabled (application startup)</summary>
    public void StartAutoPrograms()
    {
        // The finally clears the flag even if a launch throws, so later manual launches are not
        // tracked.
        _autoStarting = true;
        try {
            foreach (var p in AppServices.Settings.Links.Programs.Where(p => p.AutoStart)) Launch(p); }
        finally { _autoStarting = false; }
    }
}
