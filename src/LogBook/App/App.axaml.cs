/*
 * Starts the desktop app. It makes sure the shared services are initialized and applies localized
 * dock strings, the theme and sharp text rendering. It then either opens the main window directly
 * or first shows a wizard whose completion opens it. Opening the main window backs up the SQLite
 * file if migrations are pending, then updates the schema. If a remote server fails, it records
 * why and updates the database opened next instead. Then it loads reference data. The app stops
 * only on explicit shutdown: when the main window closes, or when the wizard closes before first
 * run is marked completed.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Microsoft.EntityFrameworkCore;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Data;
using LogBook.Core.Diagnostics;

namespace LogBook.App;

public class App : Avalonia.Application
{
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    // Testo nitido e leggibile: hint aggressivo, nessuna sfocatura sub-pixel.
    private static readonly TextOptions SharpText = new()
    {
        TextRenderingMode = TextRenderingMode.Alias,
        TextHintingMode = TextHintingMode.Strong,
        BaselinePixelAlignment = BaselinePixelAlignment.Aligned
    };

    public override void OnFrameworkInitializationCompleted()
    {
        if (!AppServices.IsInitialized)
        {
            // Runs only when nothing earlier initialized the services, so an existing setup is
            // kept.
            AppServices.Initialize(null);
        }

        DiagnosticsService.Start();
        DockStrings.Apply(this);
        // Reapplies the dock strings on every localization property change, so the labels follow a
        // language switch.
        AppServices.Loc.PropertyChanged += (_, _) => DockStrings.Apply(this);
        ThemeService.Apply(AppServices.Settings.Theme);

        // Render SharpText su qualsiasi finestra di primo livello.
        Control.LoadedEvent.AddClassHandler<TopLevel>((top, _) =>
            TextOptions.SetTextOptions(top, SharpText),
            Avalonia.Interactivity.RoutingStrategies.Direct | Avalonia.Interactivity.RoutingStrategies.Bubble);

        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            // Without this, closing the wizard could end the app while the main window replaces
            // it.
            desktop.ShutdownMode = ShutdownMode.OnExplicitShutdown;

            if (AppServices.Settings.FirstRunCompleted)
            {
                OpenMainWindow(desktop);
            }
            else
            {
                var wizardVm = new FirstRunViewModel();
                var wizard = new FirstRunWindow { DataContext = wizardVm };
                // The main window opens before the wizard closes, so MainWindow is already
                // replaced. The wizard's Closed handler then shuts down only if FirstRunCompleted
                // is still false.
                wizardVm.Completed += (_, _) => { OpenMainWindow(desktop); wizard.Close(); };
                wizard.Closed += (_, _) =>
                {
                    if (!AppServices.Settings.FirstRunCompleted)
                        desktop.Shutdown();
                };
                desktop.MainWindow = wizard;
                wizard.Show();
            }
        }

        base.OnFrameworkInitializationCompleted();
    }

    private static void OpenMainWindow(IClassicDesktopStyleApplicationLifetime desktop)
    {
        AppServices.EnsureLogbookList();

        // Aggiornamento con migration nuove: il backup pre-upgrade va preso
        // PRIMA che EnsureUpToDate applichi le migration. In remoto la
        // connessione non è un file: salta.
        if (!AppServices.IsRemote && System.IO.File.Exists(AppServices.DatabasePath))
        {
            try
            {
                using var probe = AppServices.OpenDatabase();
                if (probe.Database.GetPendingMigrations().Any())
                {
                    // Closes pooled connections, including the probe's, so none of them still hold
                    // the file while it is copied.
                    Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
                    BackupService.BackupSqlite(
                        AppServices.DatabasePath,
                        System.IO.Path.Combine(AppServices.Store.BackupFolder, "before-update"),
                        keep: 5);
                }
            }
            catch (Exception)
            {
                // Backup facoltativo: se fallisce non deve bloccare l'avvio.
            }
        }

        // Server non raggiungibile: niente avvio bloccato,
        // log locale di emergenza e motivo conservato.
        try
        {
            // For a local database, a failure here is not caught and propagates out of startup.
            using (var db = AppServices.OpenDatabase()) DatabaseFactory.EnsureUpToDate(db);
        }
        catch (Exception ex) when (AppServices.IsRemote)
        {
            // Keeps the inner exception's message when there is one, otherwise the outer one.
            AppServices.FallbackReason = ex.InnerException?.Message ?? ex.Message;
            Diag.Error("Database",
                $"Server {AppServices.Settings.RemoteDatabase.Host}:" +
                $"{AppServices.Settings.RemoteDatabase.Port} non raggiungibile, uso il log locale",
                ex);
            using var local = AppServices.OpenDatabase();
            DatabaseFactory.EnsureUpToDate(local);
        }
        DiagnosticsService.LogDatabase();
        CtyService.LoadOrFind();
        LogBook.App.Services.ResourceService.LoadAll();
        var window = new MainWindow { DataContext = new MainWindowViewModel() };
        // Because shutdown is explicit, closing the main window is what ends the app.
        window.Closed += (_, _) => desktop.Shutdown();
        desktop.MainWindow = window;
        window.Show();

        // Backup automatico (no-op se disabilitata o non in scadenza).
        BackupController.Instance.RunAutoIfDue();
    }
}
