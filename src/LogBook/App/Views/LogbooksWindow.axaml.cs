using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;

using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.Core.Localization;
using LogBook.Core.Settings;
using LogBook.Data.Repositories;

namespace LogBook.App.Views;

/// <summary>
/// "Manage logs": lists the logs, lets a log be created, edited, removed or imported, and opens
/// the chosen one.
/// </summary>
public partial class LogbooksWindow : Window
{
    /// <summary>FilePicker "SQLite files" filter, shared by both pickers.</summary>
    private static readonly FilePickerFileType SqliteType = new("LogStation (SQLite)")
    {
        Patterns = new[] { "*.sqlite", "*.db" }
    };

    /// <summary>All user-visible text, resolved from the shared <see cref="AppServices.Loc"/>.</summary>
    private static Localizer Loc => AppServices.Loc;

    public LogbooksWindow()
    {
        InitializeComponent();
        DataContext = new LogbooksViewModel();
    }

    private LogbooksViewModel Vm => (LogbooksViewModel)DataContext!;

    private void OnClose(object? sender, RoutedEventArgs e) => Close();

    private void OnSave(object? sender, RoutedEventArgs e) => Vm.Save();

    /// <summary>
    /// Opens the selected log and restarts the application so that it is used from then on.
    /// A MySQL log is tested first and is only opened once its server and database are usable.
    /// </summary>
    private async void OnOpenLog(object? sender, RoutedEventArgs e)
    {
        // A MySQL log gets one test here if the last test failed. The check below repeats because
        // the test can fail again, and then the log stays closed.
        if (Vm.IsMySql && !Vm.ServerOk)
            await Vm.TestAsync();
        if (Vm.IsMySql && !Vm.ServerOk)
            return;

        if (Vm.IsMySql && !Vm.CanUseDatabase)
        {
            await Dialogs.MessageAsync(this, Loc["logs.title"], Loc["logs.notUsable"]);
            return;
        }

        // A null entry means nothing was saved, so nothing is opened.
        var entry = Vm.Save();
        if (entry is null)
            return;

        // Connecting to the log that is already selected and working changes nothing, so do not
        // restart for that. After a fallback the selected log is not the one in use, so restart.
        if (entry.SameLog(AppServices.CurrentLog()) && AppServices.FallbackReason is null)
        {
            Vm.Status = Loc["logs.alreadyOpen"];
            return;
        }

        // Busy turns off NotBusy, which disables Save, Open, Test and Import while the log is
        // prepared.
        Vm.Busy = true;
        try
        {
            Vm.Status = Loc["logs.preparing"];

            var (targetQsos, currentQsos) = await Vm.PrepareAsync(entry);

            // Offer the copy only while there is somewhere to copy FROM and the target really
            // is the fresh database it looks like.
            var copy = targetQsos == 0 && currentQsos > 0 && AppServices.FallbackReason is null;
            if (copy)
                copy = await Dialogs.ConfirmAsync(this, Loc["logs.title"],
                    Loc.Format("logs.askCopy", currentQsos, entry.Name));

            if (copy)
            {
                var copied = await Vm.CopyCurrentIntoAsync(entry);
                Vm.Status = Loc.Format("logs.copied", copied);
            }
        }
        catch (System.Exception ex)
        {
            // Returning here skips the restart prompt, so a log that failed preparation is never
            // selected. The finally block still clears Busy.
            Vm.Status = Loc.Format("logs.prepareError", LogbooksViewModel.Short(ex));
            return;
        }
        finally
        {
            Vm.Busy = false;
        }

        if (!await Dialogs.ConfirmAsync(this, Loc["logs.title"], Loc.Format("logs.restart", entry.Name)))
            return;

        // The choice is stored only now, after the log has been prepared.
        AppServices.SelectLog(entry);
        // The log is selected before the restart so the new process opens it.
        Program.Restart();
    }

    /// <summary>
    /// Imports the selected server database into the CURRENT log. This copies, it does not switch.
    /// </summary>
    private async void OnImport(object? sender, RoutedEventArgs e)
    {
        var database = Vm.SelectedDatabase?.Database;
        if (database is null)
            return;

        // The target is the log in use, not the entry being edited. The prompt names both so the
        // user can see where the rows go.
        var entry = AppServices.CurrentLog();
        if (!await Dialogs.ConfirmAsync(this, Loc["logs.import"],
                Loc.Format("logs.askImport", database.Qsos, database.Name, entry.Name)))
            return;

        try
        {
            var result = await Vm.ImportSelectedAsync();
            if (result is not null)
                await Dialogs.MessageAsync(this, Loc["logs.import"],
                    Loc.Format("import.result", result.Added, result.Duplicates, result.Invalid));
        }
        catch (System.Exception ex)
        {
            Vm.Status = Loc.Format("import.error", LogbooksViewModel.Short(ex));
        }
    }

    /// <summary>Browse for an existing SQLite file to add as a log.</summary>
    private async void OnBrowseFile(object? sender, RoutedEventArgs e)
    {
        var files = await StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            FileTypeFilter = new[] { SqliteType, FilePickerFileTypes.All }
        });

        // A cancelled picker returns no files. A file with no local path is ignored, and the path
        // is left as it was.
        if (files.Count > 0 && files[0].TryGetLocalPath() is { } path)
            Vm.SqlitePath = path;
    }

    /// <summary>Pick a location for a new SQLite file.</summary>
    private async void OnNewFile(object? sender, RoutedEventArgs e)
    {
        var file = await StorageProvider.SaveFilePickerAsync(new FilePickerSaveOptions
        {
            SuggestedFileName = "logbook.sqlite",
            DefaultExtension = "sqlite",
            FileTypeChoices = new[] { SqliteType }
        });

        // A null file means the picker was cancelled, so the path is left as it was.
        if (file?.TryGetLocalPath() is { } path)
            Vm.SqlitePath = path;
    }
}
