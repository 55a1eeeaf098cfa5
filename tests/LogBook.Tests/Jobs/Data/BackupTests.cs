using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Data;
using LogBook.Data.Repositories;
using LogBook.Tests.App;
using LogBook.Tests.Data;
using Microsoft.EntityFrameworkCore;
using static LogBook.Tests.Jobs.Data.LogbooksTests;

namespace LogBook.Tests.Jobs.Data;

/// <summary>The Backup window (File ▸ Backup, MainWindow.OnBackup) and the backups taken at start.</summary>
[Collection("App")]
public class BackupTests
{
    private static readonly DateTime Day = new(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);

    private static async Task AddQsoAsync(string call)
    {
        await using var db = AppServices.OpenDatabase();
        await new QsoRepository(db).AddAsync(SqliteLogTests.Qso(call, Day));
    }

    private static IEnumerable<string> Calls => LogListViewModel.Instance.Rows.Select(r => r.Callsign);

    [AvaloniaFact]
    public async Task Backup_now_writes_the_log_its_ADIF_and_the_configuration_and_recovers_a_lost_qso()
    {
        var main = await TestApp.StartMainAsync();
        // The start's own automatic backup ends first.
        await Until(() => AppServices.Settings.Backup.LastUtc != null && !BackupController.Instance.Busy);
        var before = AppServices.Settings.Backup.LastUtc;
        await AddQsoAsync("K1ABC");
        var window = new BackupWindow();
        window.Show(main);
        var vm = window.Vm;
        vm.WithAdif = vm.WithConfig = true;

        // The "Back up now" button (OnBackupNow).
        window.GetVisualDescendants().OfType<Button>().Single(b => Equals(b.Content, AppServices.Loc["backup.now"]))
            .RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        await Until(() => AppServices.Settings.Backup.LastUtc > before && !vm.Busy);
        var folder = BackupController.Folder;
        var log = AppServices.Settings.Backup.LastFile;
        await using (var copy = DatabaseFactory.CreateSqlite(log))
            Assert.Equal("K1ABC", copy.Qsos.Single().Callsign);
        Assert.Contains("<CALL:5>K1ABC", File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "*.adi"))));
        Assert.Equal("IK0ABC", ConfigBackup.ReadInfo(Assert.Single(Directory.GetFiles(folder, "logstation-config-*.zip")))!.Callsign);
        Assert.Equal(AppServices.Loc.Format("backup.last", AppServices.Settings.Backup.LastUtc!.Value.ToLocalTime().ToString("g"), log), vm.Last);
        Assert.Equal("", vm.LastError);
        window.Close();

        // The QSO is lost from the log, then recovered from the backup (OnRecover, after its file picker and confirmation).
        await using (var db = AppServices.OpenDatabase())
            await db.Qsos.ExecuteDeleteAsync();
        ContactContext.Current.NotifyLogChanged();
        await Until(() => !Calls.Any());
        Assert.Equal(1, await BackupController.Instance.RecoverAsync(log));
        await Until(() => Calls.SequenceEqual(["K1ABC"]));
        Assert.Equal(0, await BackupController.Instance.RecoverAsync(log));
    }

    [AvaloniaFact]
    public async Task The_log_is_backed_up_at_start_while_the_automatic_backup_is_on()
    {
        await TestApp.StartMainAsync();
        var folder = AppServices.Store.DataFolder;
        await AddQsoAsync("K1ABC");
        // On by default: the next start copies the log.
        var main = TestApp.Start(folder);
        await Until(() => AppServices.Settings.Backup.LastUtc != null && !BackupController.Instance.Busy);
        await using (var copy = DatabaseFactory.CreateSqlite(AppServices.Settings.Backup.LastFile))
            Assert.Equal("K1ABC", copy.Qsos.Single().Callsign);

        // Turned off in the Backup window: the next start makes none.
        var window = new BackupWindow();
        window.Show(main);
        window.Vm.AutoAtStart = false;
        window.Close();
        var last = AppServices.Settings.Backup.LastUtc;
        TestApp.Start(folder);
        await Task.Delay(1000);
        Dispatcher.UIThread.RunJobs();
        Assert.Equal(last, AppServices.Settings.Backup.LastUtc);
    }

    [AvaloniaFact]
    public async Task A_saved_configuration_is_restored_at_the_next_start_with_its_settings_secrets_and_log()
    {
        var main = await TestApp.StartMainAsync("IK0ABC");
        await AddQsoAsync("K1ABC");
        AppServices.Settings.Backup.Keep = 7;
        AppServices.Secrets.Set("MySQL/op@example:3306", "secret");
        var zip = Path.Combine(TestApp.NewFolder(), "config.zip");
        // The "Save configuration" button, after its file picker, with the log.
        await BackupController.Instance.SaveConfigAsAsync(zip, withLog: true);

        // A new computer: a first start, then BackupWindow.RestoreAsync after its picker and confirmation.
        await TestApp.StartMainAsync("IK0ZZZ");
        var folder = AppServices.Store.DataFolder;
        await AddQsoAsync("W1AW");
        var info = ConfigBackup.ReadInfo(zip)!;
        Assert.Equal(("IK0ABC", 1, true), (info.Callsign, info.LogQsos, info.HasLog));
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        ConfigBackup.Stage(zip, AppServices.Store, info.HasLog);

        // The next start applies it, and the main window says so.
        main = Assert.IsType<MainWindow>(TestApp.Start(folder));
        Assert.True(AppServices.RestoredFromBackup);
        Assert.Null(AppServices.RestoreError);
        Assert.Equal(7, AppServices.Settings.Backup.Keep);
        Assert.Equal("secret", AppServices.Secrets.Get("MySQL/op@example:3306"));
        await LogListViewModel.Instance.RefreshAsync();
        Assert.Equal(["K1ABC"], Calls);
        await Until(() => main.OwnedWindows.Any(w => w.GetVisualDescendants().OfType<TextBlock>()
            .Any(t => t.Text == AppServices.Loc["backup.restoredDone"])));
        // The log it replaced is kept in the backup folder, out of the way of the backup that this start takes.
        await Until(() => !BackupController.Instance.Busy);
        var aside = Assert.Single(Directory.GetFiles(Path.Combine(AppServices.Store.BackupFolder, "before-restore"), "*.sqlite"));
        await using var old = DatabaseFactory.CreateSqlite(aside);
        Assert.Equal("W1AW", old.Qsos.Single().Callsign);
    }
}
