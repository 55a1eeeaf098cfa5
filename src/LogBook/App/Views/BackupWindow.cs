/*
 * Backs up, recovers and restores the log's data from a window whose button handlers each open a
 * native picker starting in BackupController.Folder. Each handler hands the chosen path to
 * BackupController or ConfigBackup and reports the outcome through the view model's Status text.
 * The view model is created in the constructor and reached through Vm; the handlers read its
 * folder, flags and log name and write Busy and Status. Recover and save-config set Busy for the
 * length of the work and clear it in finally. Restore is static so other windows can start it: it
 * reads the archive's info, confirms with the user, stages the archive and restarts the program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.Core.Settings;

namespace LogBook.App.Views;

public partial class BackupWindow : Window
{
    /// <summary>
    /// Filter shared by the save-config picker and the static restore picker, so both offer only
    /// .zip archives.
    /// </summary>
    private static readonly FilePickerFileType ZipType = new("LogStation backup (*.zip)")
    {
        Patterns = ["*.zip"],
    };

    /// <summary>
    /// Filter for the recover picker, which takes a single .sqlite log file.
    /// </summary>
    private static readonly FilePickerFileType SqliteType = new("LogStation log (*.sqlite)")
    {
        Patterns = ["*.sqlite"],
    };

    public BackupWindow()
    {
        InitializeComponent();
        // Vm casts DataContext back to this type, so setting a DataContext of another type would
        // make every handler that uses Vm throw an InvalidCastException.
        DataContext = new BackupViewModel();
    }

    public BackupViewModel Vm => (BackupViewModel)DataContext!;

    /// <summary>
    /// Looks up a localized string by key through AppServices.Loc; used for picker and dialog
    /// titles.
    /// </summary>
    private static string L(string k) => AppServices.Loc[k];

    private void OnClose(object? sender, RoutedEventArgs e) => Close();

    private async void OnBackupNow(object? sender, RoutedEventArgs e)
    {
        try
        {
            // Any exception from the run is caught and dropped, so RefreshLast runs after success
            // and failure alike.
            await BackupController.Instance.RunAsync();
        }
        catch (Exception)
        {
        }

        Vm.RefreshLast();
    }

    private async void OnBrowse(object? sender, RoutedEventArgs e)
    {
        // Resolving the backup folder gives the picker a start location; the recover, save-config
        // and restore handlers do the same before opening their pickers.
        var start = await StorageProvider.TryGetFolderFromPathAsync(
            BackupController.Folder);

        var folders = await StorageProvider.OpenFolderPickerAsync(
            new FolderPickerOpenOptions
            {
                Title = L("backup.folder"),
                SuggestedStartLocation = start,
            });

        // Only the first chosen folder is taken, and only if it has a local file-system path;
        // cancelling leaves Vm.Folder unchanged.
        if (folders.FirstOrDefault()?.TryGetLocalPath() is { } folder)
            Vm.Folder = folder;
    }

    private void OnOpenFolder(object? sender, RoutedEventArgs e)
    {
        try
        {
            // Creating the folder first lets the shell open it even before any backup exists;
            // CreateDirectory does nothing if it is already there.
            Directory.CreateDirectory(BackupController.Folder);
            // UseShellExecute hands the folder path to the operating system's default handler; any
            // failure here becomes the status text.
            Process.Start(new ProcessStartInfo(BackupController.Folder)
            {
                UseShellExecute = true,
            });
        }
        catch (Exception ex)
        {
            Vm.Status = ex.Message;
        }
    }

    private async void OnRecover(object? sender, RoutedEventArgs e)
    {
        var start = await StorageProvider.TryGetFolderFromPathAsync(
            BackupController.Folder);
        var files = await StorageProvider.OpenFilePickerAsync(
            new FilePickerOpenOptions
            {
                Title = L("backup.recover"),
                FileTypeFilter = new[] { SqliteType },
                SuggestedStartLocation = start,
            });

        // Cancelling or picking a non-local file ends the handler before any confirmation is
        // shown.
        if (files.FirstOrDefault()?.TryGetLocalPath() is not { } path)
            return;

        // The confirmation names the chosen file and the log currently in use; declining returns
        // before Busy is set.
        if (!await Dialogs.ConfirmAsync(this, L("backup.recoverTitle"),
                AppServices.Loc.Format("backup.recoverConfirm",
                    Path.GetFileName(path), Vm.LogInUse)))
        {
            return;
        }

        Vm.Busy = true;
        try
        {
            // Progress<int> posts each count back on the context it was created on, here the UI
            // thread, so setting Status from the callback is allowed.
            var progress = new Progress<int>(n =>
                Vm.Status = AppServices.Loc.Format("backup.runningCount", n));
            // The returned count is the number shown in the success message; for example, 250
            // gives backup.recovered formatted with 250.
            int recovered = await BackupController.Instance
                .RecoverAsync(path, progress);
            Vm.Status = AppServices.Loc.Format(
                "backup.recovered", recovered);
            await Dialogs.MessageAsync(this, L("backup.recoverTitle"),
                Vm.Status);
        }
        catch (Exception ex)
        {
            // On failure the error text goes both into Status and into a dialog; finally clears
            // Busy on either path.
            Vm.Status = AppServices.Loc.Format("backup.error", ex.Message);
            await Dialogs.MessageAsync(this, L("backup.recoverTitle"),
                Vm.Status);
        }
        finally
        {
            Vm.Busy = false;
        }
    }

    private async void OnSaveConfig(object? sender, RoutedEventArgs e)
    {
        var start = await StorageProvider.TryGetFolderFromPathAsync(
            BackupController.Folder);
        var file = await StorageProvider.SaveFilePickerAsync(
            new FilePickerSaveOptions
            {
                Title = L("backup.saveConfig"),
                SuggestedFileName =
                    $"logstation-config-{DateTime.Now:yyyyMMdd}.zip",
                DefaultExtension = "zip",
                FileTypeChoices = new[] { ZipType },
                SuggestedStartLocation = start,
            });

        // A cancelled save picker returns null, which ends the handler here.
        if (file?.TryGetLocalPath() is not { } path)
            return;

        Vm.Busy = true;
        try
        {
            // The log is included only when the user asked for it and the view model reports a
            // local database; otherwise only configuration is saved.
            await BackupController.Instance.SaveConfigAsAsync(
                path, Vm.ConfigWithLog && Vm.IsLocal);
            Vm.Status = AppServices.Loc.Format("backup.configSaved", path);
        }
        catch (Exception ex)
        {
            Vm.Status = AppServices.Loc.Format("backup.error", ex.Message);
        }
        finally
        {
            Vm.Busy = false;
        }
    }

    private async void OnRestore(object? sender, RoutedEventArgs e)
    {
        // Delegates to the static RestoreAsync with this window as the dialog owner; the bool
        // result is not used here.
        await RestoreAsync(this);
    }

    /// <summary>
    /// Stages a configuration backup — after an explicit confirmation
    /// stating what will happen — and restarts the application so the
    /// swap is safe.
    /// </summary>
    public static async Task<bool> RestoreAsync(Window owner)
    {
        var loc = AppServices.Loc;
        var start = await owner.StorageProvider.TryGetFolderFromPathAsync(
            BackupController.Folder);
        var files = await owner.StorageProvider.OpenFilePickerAsync(
            new FilePickerOpenOptions
            {
                Title = loc["backup.restore"],
                FileTypeFilter = new[] { ZipType },
                SuggestedStartLocation = start,
            });

        // Every path that stops before staging returns false; true comes only after a restart has
        // been requested.
        if (files.FirstOrDefault()?.TryGetLocalPath() is not { } path)
            return false;

        // A null result from ReadInfo is treated as a file that is not a backup, and the user is
        // told so.
        var info = ConfigBackup.ReadInfo(path);
        if (info is null)
        {
            await Dialogs.MessageAsync(
                owner, loc["backup.restore"], loc["backup.notABackup"]);
            return false;
        }

        // Chosen by precedence: an included log shows its QSO count, otherwise a MySQL setup shows
        // its server, otherwise the no-log text is used.
        string what = info.HasLog
            ? loc.Format("backup.infoLog", info.LogQsos)
            : info.DatabaseKind == DatabaseKind.MySql
                ? loc.Format("backup.infoServer", info.Server)
                : loc["backup.infoNoLog"];

        // CreatedUtc is converted to local time and formatted with the general short date-time
        // pattern for display.
        string confirm = loc.Format(
            "backup.restoreConfirm",
            info.CreatedUtc.ToLocalTime().ToString("g"),
            info.Computer,
            info.Callsign,
            info.Version,
            what);

        // The warning is added only for a local log that is already open. If counting fails,
        // currentQsos stays 0 and the confirmation goes out without the warning rather than
        // blocking the restore.
        if (info.HasLog && AppServices.IsInitialized && !AppServices.IsRemote)
        {
            int currentQsos = 0;
            try { currentQsos = await BackupController.CurrentQsoCountAsync(); }
            catch (Exception) { }

            if (currentQsos > 0)
                confirm += "\n\n" + loc.Format("backup.restoreReplacesLog", currentQsos);
        }

        if (!await Dialogs.ConfirmAsync(owner, loc["backup.restore"], confirm))
            return false;

        try
        {
            // Let go of any open handle before the swap.
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            // HasLog tells Stage whether the log file is part of what gets swapped into
            // AppServices.Store.
            ConfigBackup.Stage(path, AppServices.Store, info.HasLog);
        }
        catch (Exception ex)
        {
            await Dialogs.MessageAsync(
                owner, loc["backup.restore"],
                loc.Format("backup.error", ex.Message));
            return false;
        }

        // Reached only after staging succeeded; a staging error returns false above without
        // restarting.
        Program.Restart();
        return true;
    }
}
