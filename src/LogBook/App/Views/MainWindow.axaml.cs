/*
 * Code-behind for the main logbook window. When the window opens it restores the saved placement,
 * sizes the view model to the screen and builds the language and program menus. It then starts the
 * radio, cluster, rotator, upload, link and shared-log services. When the window is closing it
 * saves placement, columns, settings and layout, then stops links and disconnects the radio and
 * cluster. Most menu handlers open a modal dialog and afterwards refresh a menu or view-model
 * state. ADIF import and export open a database for each call, while the tuner and antenna flyouts
 * parse typed text and pass it to the radio and rotator controllers.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using LogBook.App.Services;
using LogBook.Core.Settings;
using LogBook.App.ViewModels;
using LogBook.Core.Adif;
using LogBook.Core.Domain;
using LogBook.Core.Localization;
using LogBook.Data;
using LogBook.Data.Repositories;

namespace LogBook.App.Views;

public partial class MainWindow : Window
{
    /// <summary>
    /// Static, so it is shared by every MainWindow instance: auto-start programs are launched at
    /// most once per process, even if the window is opened again.
    /// </summary>
    private static bool _programsStarted;
    /// <summary>
    /// The open contest window, or null; the window's Closed handler resets it so the next request
    /// creates a fresh one.
    /// </summary>
    private ContestWindow? _contest;

    public MainWindow()
    {
        InitializeComponent();
        Opened += (_, _) =>
        {
            RestorePlacement();
            if (DataContext is MainWindowViewModel vm)
            {
                vm.ScreenHeight = UsableHeight;
                vm.AdaptToScreen();
                MapWindowController.Init(this, vm);
            }
            BuildLanguageMenu();
            var cat = AppServices.Settings.Cat;
            // Connects only when auto-connect is on, a backend is selected and the controller is
            // not already active, so a running connection is left alone.
            if (cat.AutoConnect && cat.Backend != CatBackend.None && !RadioController.Instance.IsActive)
                RadioController.Instance.Connect();
            RadioController.Instance.ApplyServerAsync();
            ClusterController.Instance.AutoStart();
            RotatorController.Instance.Start();
            UploadController.Instance.Kick();
            LinkController.AddKnownPrograms();
            LinkController.Instance.Restart();
            if (!_programsStarted)
            {
                _programsStarted = true;
                LinkController.Instance.StartAutoPrograms();
            }
            BuildProgramsMenu();
            ProgramBar.Instance.Refresh();
            ProgramBarMenu.IsChecked = AppServices.Settings.ShowProgramBar;
            // Subscribed on open and removed again in Closed, so the static event does not keep a
            // closed window reachable.
            Program.ActivateRequested += OnActivateRequested;
            SharedLogWatcher.Instance.Start();
            // The update is discarded rather than awaited, so opening the window does not wait for
            // the download.
            if (ResourceService.WeeklyUpdateDue())
                _ = ResourceService.UpdateAllAsync();
            // Posted to the dispatcher so the dialog shows after the Opened handler returns. If
            // RestoreError is set, the failure text is shown even when RestoredFromBackup is also
            // true.
            if (AppServices.RestoredFromBackup || AppServices.RestoreError != null)
                Dispatcher.UIThread.Post(async () =>
                    await Dialogs.MessageAsync(this, AppServices.Loc["backup.restore"],
                        AppServices.RestoreError != null
                            ? AppServices.Loc.Format("backup.restoreFailed", AppServices.RestoreError)
                            : AppServices.Loc["backup.restoredDone"]));
            // Copied to a local so the posted lambda captures the value read now. The user first
            // sees why a fallback logbook was used, then gets the logbooks window to choose one.
            string? why = AppServices.FallbackReason;
            if (why != null)
                Dispatcher.UIThread.Post(async () =>
                {
                    await Dialogs.MessageAsync(this, AppServices.Loc["logs.title"],
                        AppServices.Loc.Format("logs.fallback", why));
                    await new LogbooksWindow().ShowDialog(this);
                });
        };
        Closed += (_, _) => Program.ActivateRequested -= OnActivateRequested;
        // Placement is saved while the window still reports its position and size. Radio and
        // cluster disconnect failures are swallowed so a failing device cannot stop the app from
        // closing.
        Closing += (_, _) =>
        {
            MapWindowController.AppClosing();
            SaveState();
            LinkController.Instance.Stop();
            LinkController.Instance.CloseStartedPrograms();
            try { RadioController.Instance.Disconnect(); } catch (Exception) { }
            try { ClusterController.Instance.Disconnect(); } catch (Exception) { }
        };
    }

    private async void OnOnlineServices(object? sender, RoutedEventArgs e)
    {
        var w = new OnlineServicesWindow();
        await w.ShowDialog(this);
        // The callbook is refreshed only when the dialog reports that settings were saved.
        if (w.Saved)
            QsoEntryFormViewModel.Instance.RefreshCallbook();
    }

    /// <summary>"Programs" menu: one item per configured program, plus the
    /// links settings. Rebuilt whenever the list changes.</summary>
    private void BuildProgramsMenu()
    {
        // Cleared first because this runs again after the links dialog closes; without it every
        // program would be listed twice.
        ProgramsMenu.Items.Clear();
        foreach (var program in AppServices.Settings.Links.Programs)
        {
            var item = new MenuItem
            {
                Header = AppServices.Loc.Format("links.open", program.Name),
                IsEnabled = System.IO.File.Exists(program.Path)
            };
            item.Click += (_, _) => LinkController.Instance.Launch(program);
            ProgramsMenu.Items.Add(item);
        }
        // The separator is added only when at least one program item precedes the settings entry.
        if (ProgramsMenu.Items.Count > 0)
            ProgramsMenu.Items.Add(new Separator());
        var settings = new MenuItem { Header = AppServices.Loc["menu.settings.links"] };
        settings.Click += OnLinks;
        ProgramsMenu.Items.Add(settings);
    }

    private async void OnLinks(object? sender, RoutedEventArgs e)
    {
        await new LinksWindow().ShowDialog(this);
        // Rebuilds both the menu and the program bar so edits made in the dialog appear at once.
        BuildProgramsMenu();
        ProgramBar.Instance.Refresh();
    }

    private async void OnUploads(object? sender, RoutedEventArgs e)
    {
        await new UploadsWindow().ShowDialog(this);
    }

    private async void OnTimeShift(object? sender, RoutedEventArgs e)
    {
        await new TimeShiftWindow().ShowDialog(this);
    }

    private async void OnRadioSettings(object? sender, RoutedEventArgs e)
    {
        await new RadioSettingsWindow().ShowDialog(this);
    }

    /// <summary>Tap the VFO: open the quick tuner — type a frequency and it
    /// tunes the radio right away. With no radio connected, settings opens.</summary>
    private void OnVfoAClick(object? sender, PointerPressedEventArgs e)
    {
        // With no radio connected, the click opens radio settings instead; that handler is async
        // void and is not awaited here.
        if (!RadioController.Instance.IsConnected)
        {
            OnRadioSettings(sender, e);
            return;
        }
        // Clears any error and text left from the previous use before showing the flyout.
        TuneError.IsVisible = false;
        TuneBox.Text = "";
        FlyoutBase.ShowAttachedFlyout(VfoADisplay);
        TuneBox.Focus();
    }

    private void OnAntennaClick(object? sender, PointerPressedEventArgs e)
    {
        AntennaBox.Text = "";
        FlyoutBase.ShowAttachedFlyout(AntennaDisplay);
        AntennaBox.Focus();
    }

    private void OnAntennaKey(object? sender, Avalonia.Input.KeyEventArgs e)
    {
        if (e.Key != Avalonia.Input.Key.Enter) return;
        OnAntennaGo(sender, e);
        e.Handled = true;
    }

    private void OnAntennaGo(object? sender, RoutedEventArgs e)
    {
        // Normalises the input before parsing; for example " 270,5° " becomes "270,5", then
        // "270.5", which parses to 270.5 with the invariant culture.
        var clean = (AntennaBox.Text ?? "").Trim().TrimEnd('°')
            .Replace(',', '.');
        // Unparsable text or a heading outside 0 to 360 inclusive returns silently and leaves the
        // flyout open.
        if (!double.TryParse(clean, NumberStyles.Float,
                CultureInfo.InvariantCulture, out double heading)
            || heading < 0 || heading > 360)
            return;
        // The returned task is not awaited, so the flyout closes while the rotator is still
        // turning.
        RotatorController.Instance.TurnAsync(heading, false);
        FlyoutBase.GetAttachedFlyout(AntennaDisplay)?.Hide();
    }

    private void OnAntennaStop(object? sender, RoutedEventArgs e)
        => RotatorController.Instance.StopAsync();

    /// <summary>The quick open launches RotoStation the way the Links list
    /// does, when its path is known.</summary>
    private void OnAntennaOpen(object? sender, RoutedEventArgs e)
    {
        FlyoutBase.GetAttachedFlyout(AntennaDisplay)?.Hide();
        // When no executable path is known, nothing is launched, but the flyout has already been
        // closed.
        var path = RotatorController.ExePath;
        if (path != null)
            LinkController.Instance.Launch(new ExternalProgram
                { Name = "RotoStation", Path = path });
    }

    private void OnTuneKey(object? sender, Avalonia.Input.KeyEventArgs e)
    {
        if (e.Key != Avalonia.Input.Key.Enter) return;
        OnTune(sender, e);
        e.Handled = true;
    }

    private async void OnTune(object? sender, RoutedEventArgs e)
    {
        // A null result means the text is not a valid frequency; the error is shown and the flyout
        // stays open for correction.
        long? hz = Frequency.ParseToHz(TuneBox.Text);
        if (hz is null)
        {
            TuneError.Text = AppServices.Loc["error.frequency"];
            TuneError.IsVisible = true;
            return;
        }
        // TuneAsync yields null on success or an error text; the flyout closes only on success,
        // otherwise the radio's message is shown in place.
        var err = await RadioController.Instance.TuneAsync(hz.Value);
        if (err == null)
            FlyoutBase.GetAttachedFlyout(VfoADisplay)?.Hide();
        else
        {
            TuneError.Text = err;
            TuneError.IsVisible = true;
        }
    }

    /// <summary>
    /// Null when DataContext is unset or of another type; BuildLanguageMenu then does nothing.
    /// </summary>
    private MainWindowViewModel? Vm => DataContext as MainWindowViewModel;

    private void BuildLanguageMenu()
    {
        if (Vm == null) return;
        LanguageMenu.Items.Clear();
        foreach (var lang in Vm.Languages)
        {
            // Each item runs SetLanguageCommand with its language code as the parameter.
            LanguageMenu.Items.Add(new MenuItem
            {
                Header = lang.Name,
                Command = Vm.SetLanguageCommand,
                CommandParameter = lang.Code
            });
        }
    }

    /// <summary>Restore the window placement saved on a previous exit, unless
    /// the saved monitor is gone.</summary>
    private void RestorePlacement()
    {
        var saved = AppServices.Settings.MainWindow;
        if (saved is null) return;
        // The saved size is truncated to whole pixels to build the rectangle that is tested
        // against each screen.
        var rect = new PixelRect(saved.X, saved.Y, (int)saved.Width, (int)saved.Height);
        // Placement counts as visible only if some screen's working area overlaps it by at least
        // 200 by 150 pixels. A window saved on a monitor that is no longer attached overlaps
        // nothing, so the default placement is kept.
        bool visible = Screens.All.Any(s =>
            s.WorkingArea.Intersects(rect) &&
            s.WorkingArea.Intersect(rect).Width >= 200 &&
            s.WorkingArea.Intersect(rect).Height >= 150);
        if (!visible) return;
        Position = new PixelPoint(saved.X, saved.Y);
        // Saved sizes smaller than the window minimums are raised to them.
        Width = Math.Max(MinWidth, saved.Width);
        Height = Math.Max(MinHeight, saved.Height);
        // Maximised state is applied after position and size, so the normal bounds come from the
        // saved values.
        if (saved.Maximized)
            WindowState = WindowState.Maximized;
    }

    private void SaveState()
    {
        bool maximized = WindowState == WindowState.Maximized;
        AppServices.Settings.MainWindow = new WindowPlacement
        {
            X = Position.X,
            Y = Position.Y,
            Width = Width,
            Height = Height,
            Maximized = maximized
        };
        // Failures saving columns or layout are ignored so the rest of the save, and closing,
        // still go ahead.
        try { LogView.SaveCurrentColumns(); } catch (Exception) { }
        AppServices.SaveSettings();
        try { Vm?.SaveLayout(); } catch (Exception) { }
    }

    private void OnExit(object? sender, RoutedEventArgs e) => Close();

    private async void OnImportAdif(object? sender, RoutedEventArgs e)
    {
        var files = await StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            Title = AppServices.Loc["menu.file.importAdif"],
            FileTypeFilter = [AdifType, FilePickerFileTypes.All]
        });
        // A cancelled picker gives an empty list, and an item with no local path gives null;
        // either way nothing is imported.
        if (files.Count == 0) return;
        var path = files[0].TryGetLocalPath();
        if (path == null) return;
        await ImportAdifAsync(path);
    }

    /// <summary>Imports the ADIF file chosen in the picker and reports what was added, skipped and refused.</summary>
    public async Task ImportAdifAsync(string path)
    {
        try
        {
            // The result is kept outside the using block so the report dialog appears after the
            // database has been disposed.
            ImportResult information;
            await using (var db = AppServices.OpenDatabase())
            {
                var station = await new StationProfileRepository(db).GetDefaultAsync();
                // The file is parsed on the thread pool to keep the UI responsive.
                var document = await Task.Run(() => AdifReader.ReadFile(path));
                // Select is lazy, so mapping and country lookups run while ImportAsync enumerates,
                // inside the open database scope. A record the mapper rejects stays null and is
                // passed on to ImportAsync.
                var qsos = document.Records.Select(r =>
                {
                    // With no default station profile, an empty callsign is passed to the mapper.
                    var qso = QsoAdifMapper.ToQso(r, station?.Callsign ?? "");
                    // The country database is consulted only when the record has no country.
                    // Country is then always set from the match, while DXCC, zones and continent
                    // are filled only where the record left them empty.
                    if (qso != null && qso.Country == null)
                    {
                        var match = CtyService.Database?.Lookup(qso.Callsign, qso.QsoStartUtc);
                        if (match != null)
                        {
                            qso.Country = match.Entity.Name;
                            qso.Dxcc ??= match.Entity.Dxcc;
                            qso.CqZone ??= match.CqZone;
                            qso.ItuZone ??= match.ItuZone;
                            qso.Continent ??= match.Continent;
                        }
                    }
                    return qso;
                });
                information = await new QsoRepository(db).ImportAsync(qsos, null);
            }
            // Listeners are notified only after the import has finished and the database is
            // disposed.
            ContactContext.Current.NotifyLogChanged();
            await Dialogs.MessageAsync(this,
                AppServices.Loc["menu.file.importAdif"],
                AppServices.Loc.Format("import.result",
                    information.Added, information.Duplicates, information.Invalid));
        }
        catch (Exception ex)
        {
            // Any failure, from reading the file to writing the database, is reported with its
            // message instead of propagating out of the handler.
            await Dialogs.MessageAsync(this,
                AppServices.Loc["menu.file.importAdif"],
                AppServices.Loc.Format("import.error", ex.Message));
        }
    }

    /// <summary>
    /// Marshals the request onto the UI thread, since window state must be changed there.
    /// </summary>
    private void OnActivateRequested() => Dispatcher.UIThread.Post(BringToFront);

    /// <summary>Brings the main window up when a secondary launch hands off
    /// to this instance.</summary>
    private void BringToFront()
    {
        // A minimised window is restored first, otherwise Show and Activate would leave it
        // minimised.
        if (WindowState == WindowState.Minimized)
            WindowState = WindowState.Normal;
        Show();
        Activate();
        // Activate() alone is often refused for background processes (Windows
        // foreground-lock); briefly flipping Topmost reliably pulls the window up.
        Topmost = true;
        Topmost = false;
    }

    private async void OnLogbooks(object? sender, RoutedEventArgs e)
    {
        await new LogbooksWindow().ShowDialog(this);
    }

    /// <summary>Modeless single instance: while the window is open, another
    /// request brings it forward.</summary>
    private void OnContest(object? sender, RoutedEventArgs e)
    {
        // While the contest window is still visible, a repeat request only brings it forward.
        if (_contest is { IsVisible: true })
        {
            _contest.Activate();
            return;
        }
        _contest = new ContestWindow();
        _contest.Closed += (_, _) => _contest = null;
        // Shown as an owned, modeless window, so the main window stays usable.
        _contest.Show(this);
    }

    private async void OnAwards(object? sender, RoutedEventArgs e)
    {
        await new AwardsWindow().ShowDialog(this);
    }

    private async void OnBackup(object? sender, RoutedEventArgs e)
    {
        await new BackupWindow().ShowDialog(this);
    }

    private async void OnExportAdif(object? sender, RoutedEventArgs e)
    {
        // The suggested file name uses today's local date in yyyyMMdd form.
        var pick = await StorageProvider.SaveFilePickerAsync(new FilePickerSaveOptions
        {
            Title = AppServices.Loc["menu.file.exportAdif"],
            SuggestedFileName = $"logbook-{DateTime.Now:yyyyMMdd}.adi",
            DefaultExtension = "adi",
            FileTypeChoices = [AdifType]
        });
        // A cancelled save dialog yields null, so nothing is written.
        var path = pick?.TryGetLocalPath();
        if (path == null) return;
        await ExportAdifAsync(path);
    }

    /// <summary>Writes the whole log to the ADIF file chosen in the picker.</summary>
    public async Task ExportAdifAsync(string path)
    {
        try
        {
            var records = new System.Collections.Generic.List<AdifRecord>();
            // All records are mapped while the database is open; the file is written afterwards on
            // the thread pool.
            await using (var db = AppServices.OpenDatabase())
                await foreach (var q in new QsoRepository(db).AllForExportAsync())
                    records.Add(QsoAdifMapper.ToRecord(q));
            // The application version is formatted to three parts, such as 1.2.3, or left empty
            // when the assembly has no version.
            var version = typeof(App).Assembly.GetName().Version?.ToString(3) ?? "";
            await Task.Run(() => AdifWriter.WriteFile(path, records, version));
            await Dialogs.MessageAsync(this, AppServices.Loc["menu.file.exportAdif"],
                AppServices.Loc.Format("export.result", records.Count, path));
        }
        catch (Exception ex)
        {
            await Dialogs.MessageAsync(this, AppServices.Loc["menu.file.exportAdif"],
                AppServices.Loc.Format("export.error", ex.Message));
        }
    }

    private async void OnUpdateCty(object? sender, RoutedEventArgs e)
    {
        // A count means the download succeeded and the report shows that number; null selects the
        // failure message.
        var count = await CtyService.DownloadAsync();
        await Dialogs.MessageAsync(this, AppServices.Loc["menu.tools.updateCty"],
            count is { } n
                ? AppServices.Loc.Format("cty.updated", n)
                : AppServices.Loc["cty.downloadFailed"]);
    }

    private async void OnExportCabrillo(object? sender, RoutedEventArgs e)
    {
        await new CabrilloWindow().ShowDialog(this);
    }

    private async void OnResources(object? sender, RoutedEventArgs e)
    {
        await new ResourcesWindow().ShowDialog(this);
    }

    private async void OnLoadCty(object? sender, RoutedEventArgs e)
    {
        var files = await StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            Title = AppServices.Loc["menu.tools.loadCty"],
            FileTypeFilter = [new FilePickerFileType("cty") { Patterns = ["cty.dat", "cty.csv", "*.dat", "*.csv"] }]
        });
        if (files.Count == 0) return;
        var path = files[0].TryGetLocalPath();
        if (path == null) return;
        var ok = CtyService.TryImport(path);
        await Dialogs.MessageAsync(this, AppServices.Loc["menu.tools.loadCty"],
            ok ? AppServices.Loc.Format("cty.updated", CtyService.Database?.EntityCount ?? 0)
               : AppServices.Loc["cty.invalidFile"]);
    }

    private async void OnStation(object? sender, RoutedEventArgs e)
    {
        if (await FirstRunWindow.EditStationAsync(this))
            Vm?.RefreshStation();
    }

    private async void OnManual(object? sender, RoutedEventArgs e)
    {
        var docs = Path.Combine(AppContext.BaseDirectory, "docs");
        var lang = AppServices.Loc.CurrentLanguage;
        // Candidate order depends on language: Italian tries the Italian manual and then English;
        // any other code, for example "de", tries LogStation-Manual-de.pdf, then English, then
        // Italian. The first file that exists wins.
        var file = (lang == "it"
            ? new[] { "LogStation-Manuale-it.pdf", "LogStation-Manual-en.pdf" }
            : new[] { "LogStation-Manual-" + lang + ".pdf",
                      "LogStation-Manual-en.pdf", "LogStation-Manuale-it.pdf" })
            .Select(f => Path.Combine(docs, f))
            .FirstOrDefault(File.Exists);
        // When no candidate exists, the message names the docs folder that was searched.
        if (file is null)
        {
            await Dialogs.MessageAsync(this, AppServices.Loc["menu.help.manual"],
                AppServices.Loc.Format("help.manualMissing", docs));
            return;
        }
        try
        {
            // UseShellExecute hands the PDF to the system's default viewer; a failure to start one
            // is reported as a message.
            Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            await Dialogs.MessageAsync(this, AppServices.Loc["menu.help.manual"], ex.Message);
        }
    }

    private async void OnDiagnostics(object? sender, RoutedEventArgs e)
    {
        await new DiagnosticsWindow().ShowDialog(this);
        (DataContext as MainWindowViewModel)?.RefreshDiagLevel();
    }

    private void OnDiagnosticsFile(object? sender, RoutedEventArgs e)
        => DiagnosticsService.OpenTodayFile();

    private void OnDiagnosticsFolder(object? sender, RoutedEventArgs e)
        => DiagnosticsService.OpenFolder();
}
