using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Settings;
using LogBook.Data;
using LogBook.Data.Repositories;
using LogBook.Tests.App;
using LogBook.Tests.Data;

namespace LogBook.Tests.Jobs.Data;

/// <summary>The Logs window (File ▸ Logs, MainWindow.OnLogbooks) on the private MariaDB of LOGSTATION_TEST_MYSQL.</summary>
[Collection("App")]
public class LogbooksTests
{
    private static readonly DateTime Day = new(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);

    /// <summary>Lets the UI thread run until <paramref name="done"/> holds (work on the server ends on the pool).</summary>
    internal static Task Until(Func<bool> done) => Online.Ui.Until(done);

    /// <summary>The window as MainWindow.OnLogbooks opens it.</summary>
    private static LogbooksViewModel Open(MainWindow main)
    {
        var window = new LogbooksWindow();
        window.Show(main);
        return (LogbooksViewModel)window.DataContext!;
    }

    /// <summary>The window with the server's connection typed in a new row.</summary>
    private static LogbooksViewModel OpenOnServer(MainWindow main, MySqlTarget server)
    {
        var vm = Open(main);
        vm.NewCommand.Execute(null);
        (vm.Host, vm.Port, vm.User, vm.Password) = (server.Host, server.Port, server.User, server.Password);
        return vm;
    }

    [AvaloniaFact]
    public async Task A_new_MySQL_log_is_created_opened_with_a_copy_refreshed_from_another_client_and_left_for_the_local_log()
    {
        var server = MariaDbTests.Server();
        var main = await TestApp.StartMainAsync();
        var folder = AppServices.Store.DataFolder;
        await using (var local = AppServices.OpenDatabase())
            await new QsoRepository(local).AddAsync(SqliteLogTests.Qso("K1ABC", Day));

        var vm = OpenOnServer(main, server);
        await vm.TestAsync();
        Assert.True(vm.ServerOk, vm.ServerStatus);
        vm.NewDatabaseName = "logstation_" + Guid.NewGuid().ToString("N")[..12];
        await vm.CreateDatabaseAsync();
        Assert.True(vm.CanUseDatabase, vm.Status);

        // LogbooksWindow.OnOpenLog: saved, prepared, the current log copied in (its dialog answered yes), chosen; then the restart.
        var entry = vm.Save()!;
        Assert.Equal((0L, 1L), await vm.PrepareAsync(entry));
        Assert.Equal(1, await vm.CopyCurrentIntoAsync(entry));
        AppServices.SelectLog(entry);
        main = Assert.IsType<MainWindow>(TestApp.Start(folder));
        Assert.True(AppServices.IsRemote);
        Assert.Equal(entry.Database, AppServices.CurrentLog().Database);
        // The log panel's first read, as in a new process (its view model outlives TestApp.Start).
        await LogListViewModel.Instance.RefreshAsync();
        Assert.Equal(["K1ABC"], LogListViewModel.Instance.Rows.Select(r => r.Callsign));

        // Another station on the same server logs a QSO: the shared-log watcher brings it into the log panel.
        await SharedLogWatcher.Instance.CheckAsync();
        await using (var other = DatabaseFactory.CreateMySql(server with { Database = entry.Database }))
            await new QsoRepository(other).AddAsync(SqliteLogTests.Qso("DL1AA", Day.AddHours(1)));
        await SharedLogWatcher.Instance.CheckAsync();
        await Until(() => LogListViewModel.Instance.Rows.Select(r => r.Callsign).SequenceEqual(["DL1AA", "K1ABC"]));

        // Back to the local log: it is prepared (nothing to copy, it holds its QSO), chosen, and the next start opens it.
        vm = Open(main);
        vm.SelectedLog = vm.Logs.Single(l => l.Entry.Kind == DatabaseKind.Local);
        entry = vm.Save()!;
        Assert.Equal((1L, 2L), await vm.PrepareAsync(entry));
        AppServices.SelectLog(entry);
        TestApp.Start(folder);
        Assert.False(AppServices.IsRemote);
        await LogListViewModel.Instance.RefreshAsync();
        Assert.Equal(["K1ABC"], LogListViewModel.Instance.Rows.Select(r => r.Callsign));
        Assert.Equal(2, AppServices.Settings.Logbooks.Count);
    }

    [AvaloniaFact]
    public async Task A_MySQL_log_whose_server_is_down_falls_back_to_the_local_log_and_says_why()
    {
        await TestApp.StartMainAsync();
        var folder = AppServices.Store.DataFolder;
        // A port nobody listens on: the chosen server is down at the next start.
        var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        closed.Start();
        var port = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        AppServices.SelectLog(new LogbookEntry { Kind = DatabaseKind.MySql, Host = "127.0.0.1", Port = port, User = "logstation", Database = "logstation_down" });
        try
        {
            var main = Assert.IsType<MainWindow>(TestApp.Start(folder));
            Assert.NotNull(AppServices.FallbackReason);
            Assert.False(AppServices.IsRemote);
            // The main window tells why, then opens the Logs window on the same reason.
            var text = AppServices.Loc.Format("logs.fallback", AppServices.FallbackReason!);
            Window? dialog = null;
            await Until(() => (dialog = main.OwnedWindows.FirstOrDefault(w =>
                w.GetVisualDescendants().OfType<TextBlock>().Any(t => t.Text == text))) != null);
            dialog!.Close();
            LogbooksWindow? logs = null;
            await Until(() => (logs = main.OwnedWindows.OfType<LogbooksWindow>().FirstOrDefault()) != null);
            var vm = (LogbooksViewModel)logs!.DataContext!;
            Assert.True(vm.HasFallback);
            Assert.Equal(text, vm.FallbackText);
            Assert.Contains(vm.Logs, l => l.Entry.Kind == DatabaseKind.MySql && !l.IsCurrent);
        }
        finally
        {
            // The reason belongs to the process, which a real restart ends; the next test starts in this one,
            // and its App on the data folder left here: that is put back on the local log.
            AppServices.FallbackReason = null;
            AppServices.SelectLog(AppServices.Settings.Logbooks.First(l => l.Kind == DatabaseKind.Local));
        }
    }

    [AvaloniaFact]
    public async Task Log4OM_and_HRD_logs_on_the_server_are_imported_into_the_open_log()
    {
        var server = MariaDbTests.Server();
        var log4om = await MariaDbTests.NewDatabase();
        await MariaDbTests.Exec(log4om, "CREATE TABLE informations (id int); CREATE TABLE log (callsign varchar(20), band varchar(10), mode varchar(10), qsodate datetime, freq double, qsoconfirmations text)");
        await MariaDbTests.Exec(log4om, "INSERT INTO log VALUES (@p0, @p1, @p2, @p3, @p4, @p5), (@p6, @p1, @p2, @p3, @p4, @p5)",
            "K1ABC", "20m", "FT8", new DateTime(2024, 5, 1, 12, 34, 56), 14074.0, "[]", "W1AW");
        var hrd = await MariaDbTests.NewDatabase();
        await MariaDbTests.Exec(hrd, "CREATE TABLE TABLE_HRD_CONTACTS_V01 (COL_PRIMARY_KEY int, COL_CALL varchar(20), COL_BAND varchar(10), COL_MODE varchar(10), COL_FREQ bigint, COL_QSO_DATE date, COL_TIME_ON time)");
        await MariaDbTests.Exec(hrd, "INSERT INTO TABLE_HRD_CONTACTS_V01 VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
            7, "DL1AA", "40m", "CW", 7_025_000L, new DateTime(2024, 5, 2), new TimeSpan(13, 5, 9));
        var main = await TestApp.StartMainAsync();

        var vm = OpenOnServer(main, server);
        await vm.TestAsync();
        // LogbooksWindow.OnImport, its confirmation answered yes: the chosen database goes into the log in use.
        vm.SelectedDatabase = vm.Databases.Single(d => d.Database.Name == log4om.Database);
        Assert.True(vm.CanImport);
        Assert.Equal(new ImportResult(2, 0, 0), await vm.ImportSelectedAsync());
        vm.SelectedDatabase = vm.Databases.Single(d => d.Database.Name == hrd.Database);
        Assert.Equal(new ImportResult(1, 0, 0), await vm.ImportSelectedAsync());

        await Until(() => LogListViewModel.Instance.Rows.Select(r => r.Callsign).Order().SequenceEqual(["DL1AA", "K1ABC", "W1AW"]));
        var dl = LogListViewModel.Instance.Rows.Single(r => r.Callsign == "DL1AA");
        Assert.Equal((new DateTime(2024, 5, 2, 13, 5, 9), "40m", "IK0ABC"), (dl.StartUtc, dl.Band, StationOf(dl.Id)));
    }

    private static string StationOf(Guid id)
    {
        using var db = AppServices.OpenDatabase();
        return db.Qsos.Single(q => q.Id == id).StationCallsign;
    }
}
