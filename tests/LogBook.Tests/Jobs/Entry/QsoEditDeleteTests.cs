/*
 * Exercises the QSO edit window and the delete from the log grid's context menu, finding dialogs
 * among the main window's owned windows and pressing their buttons by raising Click events. Press
 * runs queued UI jobs after the click so the handler's synchronous part is done before the test
 * looks. Opened waits until a visible window of the asked type appears and lays it out so its
 * visual tree can be searched. The edit test checks the callsign rule, the refusal of a copy that
 * was saved elsewhere after it was read, and then a successful save. The delete test first uploads
 * two QSOs to QRZ Logbook so that the delete can reach the service too.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Domain;
using LogBook.Data.Repositories;
using LogBook.Online;
using LogBook.Tests.App;
using LogBook.Tests.Online.Services;

namespace LogBook.Tests.Jobs.Entry;

[Collection("App")]
/// <summary>The QSO edit window and the delete, local and online (stubs/services.py, started by the fixture).</summary>
public class QsoEditDeleteTests : IClassFixture<StandIn>
{
    private static void Press(Window w, Func<Button, bool> which)
    {
        w.GetVisualDescendants().OfType<Button>().Single(which).RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>The dialog a handler opened over the main window, once it shows.</summary>
    private static async Task<T> Opened<T>(Window main) where T : Window
    {
        await LogPanelTests.Until(() => main.OwnedWindows.OfType<T>().Any(w => w.IsVisible));
        var w = main.OwnedWindows.OfType<T>().Single(w => w.IsVisible);
        w.UpdateLayout();
        return w;
    }

    [AvaloniaFact]
    public async Task Edit_window_saves_a_change_refuses_a_stale_copy_and_an_empty_call()
    {
        var main = await TestApp.StartMainAsync();
        var qso = (await LogPanelTests.LogAsync("DL1ABC")).Single();

        // Edit… from the log panel's menu on the selected row.
        var grid = LogPanelTests.GridOf(main);
        grid.SelectedItem = LogListViewModel.Instance.Rows.Single();
        LogPanelTests.Click(grid, "log.edit");
        var window = await Opened<QsoEditWindow>(main);
        var edit = (QsoEditViewModel)window.DataContext!;
        Assert.Equal("DL1ABC", edit.Callsign);
        Assert.DoesNotContain("0001", edit.Info);
        bool IsSave(Button b) => b.IsDefault;

        edit.Callsign = "";
        Press(window, IsSave);
        Assert.Equal(AppServices.Loc["error.callsign"], edit.Error);

        // Someone else changed the QSO after the window read it: this copy is refused.
        var other = new QsoEditViewModel(qso.Id);
        Assert.True(await other.LoadAsync());
        other.Comment = "changed elsewhere";
        Assert.True(await other.SaveAsync());
        edit.Callsign = "DL1ABD";
        edit.Name = "Hans";
        Press(window, IsSave);
        await LogPanelTests.Until(() => edit.Error.Length > 0);
        Assert.Equal(AppServices.Loc["entry.concurrency"], edit.Error);
        Assert.True(window.IsVisible);
        window.Close();

        // Reopened, the window reads the copy saved above, so this save succeeds and keeps the
        // other view model's comment alongside the new call and name.
        grid.SelectedItem = LogListViewModel.Instance.Rows.Single();
        LogPanelTests.Click(grid, "log.edit");
        window = await Opened<QsoEditWindow>(main);
        edit = (QsoEditViewModel)window.DataContext!;
        edit.Callsign = "DL1ABD";
        edit.Name = "Hans";
        Press(window, IsSave);
        await LogPanelTests.Until(() => !window.IsVisible);
        Assert.False(window.IsVisible);
        await using var db = AppServices.OpenDatabase();
        var saved = (await new QsoRepository(db).GetAsync(qso.Id))!;
        Assert.Equal(("DL1ABD", "Hans", "changed elsewhere"), (saved.Callsign, saved.Name, saved.Comment));
        await LogPanelTests.Until(() => LogListViewModel.Instance.Rows.Any(r => r.Callsign == "DL1ABD"));
        Assert.Equal("Hans", LogListViewModel.Instance.Rows.Single().Name);
    }

    [AvaloniaFact]
    public async Task Delete_from_the_log_panel_removes_the_QSO_here_and_from_the_service_it_was_sent_to()
    {
        var main = await TestApp.StartMainAsync(call: "IZ0ABC");
        AppServices.Settings.Upload.Qrz.Enabled = true;
        AppServices.Secrets.Set(UploadController.QrzKeySecret, "QRZ-KEY-1");
        await LogPanelTests.LogAsync("DL1ABC", "DL2XYZ");
        // LogAsync marked both QSOs queued, so this sends them and the service then reports two
        // QSOs for IZ0ABC.
        await UploadController.Instance.SendQueuedAsync(ConfirmationService.Qrz, false);
        var qrz = new QrzLogbook(OnlineHttp.Create("test"), "QRZ-KEY-1");
        Assert.Equal("IZ0ABC · 2 QSO", await qrz.StatusAsync());
        await LogListViewModel.Instance.RefreshAsync();

        var grid = LogPanelTests.GridOf(main);
        grid.SelectedItem = LogListViewModel.Instance.Rows.Single(r => r.Callsign == "DL1ABC");
        LogPanelTests.Click(grid, "log.delete");
        // Any visible owned window matches here, which is the confirmation the delete handler
        // opens; its single check box offers the service the QSO was sent to.
        var ask = await Opened<Window>(main);
        Assert.Equal(AppServices.Loc.Format("log.deleteOne", "DL1ABC", "2024-03-01"), ask.GetVisualDescendants().OfType<TextBlock>().First().Text);
        var service = ask.GetVisualDescendants().OfType<CheckBox>().Single();
        Assert.Equal("QRZ Logbook", service.Content);
        service.IsChecked = true;
        Press(ask, b => (string?)b.Content == AppServices.Loc["delete.ok"]);

        var done = AppServices.Loc.Format("delete.done", "QRZ Logbook", "DL1ABC 2024-03-01 10:00 20m FT8");
        // The online delete finishes after the click returns, so the test waits for its activity
        // line before checking that the service count drops to one and that the local log keeps
        // only DL2XYZ.
        await LogPanelTests.Until(() => UploadController.Instance.Activity.Any(a => a.EndsWith(done)));
        Assert.Equal("IZ0ABC · 1 QSO", await qrz.StatusAsync());
        Assert.Equal("DL2XYZ", LogListViewModel.Instance.Rows.Single().Callsign);
        await using var db = AppServices.OpenDatabase();
        Assert.Equal(1, await new QsoRepository(db).CountAsync());
    }
}
