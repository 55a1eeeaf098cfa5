using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Adif;
using LogBook.Core.Domain;
using LogBook.Core.Settings;
using LogBook.Data.Repositories;
using LogBook.Tests.App;

namespace LogBook.Tests.Jobs.Entry;

[Collection("App")]
public class LogPanelTests
{
    /// <summary>QSOs put in the log as the entry form stores them, and the log panel brought up to date.</summary>
    internal static async Task<List<Qso>> LogAsync(params string[] calls)
    {
        await using var db = AppServices.OpenDatabase();
        var station = (await new StationProfileRepository(db).GetDefaultAsync())!;
        var qsos = calls.Select((c, i) => new Qso
        {
            Callsign = c, StationCallsign = station.Callsign, StationProfileId = station.Id,
            QsoStartUtc = new DateTime(2024, 3, 1, 10, i, 0, DateTimeKind.Utc),
            FrequencyHz = 14_074_000, Band = "20m", Mode = "FT8", RstSent = "-10", RstRcvd = "-12",
        }).ToList();
        foreach (var q in qsos)
        {
            UploadController.MarkQueued(q);
            await new QsoRepository(db).AddAsync(q);
        }
        ContactContext.Current.NotifyLogChanged();
        await LogListViewModel.Instance.RefreshAsync();
        return qsos;
    }

    internal static DataGrid GridOf(MainWindow main)
    {
        main.UpdateLayout();
        return main.GetVisualDescendants().OfType<LogView>().Single().FindControl<DataGrid>("Grid")!;
    }

    internal static void Click(DataGrid grid, string key) =>
        grid.ContextMenu!.Items.OfType<MenuItem>().Single(m => m.Header is string h && h == AppServices.Loc[key])
            .RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));

    /// <summary>Lets the UI run (timers, posted work) until <paramref name="done"/> holds.</summary>
    internal static Task Until(Func<bool> done) => Online.Ui.Until(done);

    [AvaloniaFact]
    public async Task Search_column_options_row_colours_and_copy_of_the_selection()
    {
        var main = await TestApp.StartMainAsync();
        await LogAsync("DL1ABC", "DL2XYZ", "F5AAA");
        var list = LogListViewModel.Instance;
        var grid = GridOf(main);
        Assert.Equal(3, grid.ItemsSource!.Cast<QsoRow>().Count());

        // Search: only the calls that match, and the count of what was found.
        // Typing starts a short delay that ends in this refresh; headless timers don't tick.
        list.SearchText = "DL";
        await list.RefreshAsync();
        Assert.Equal(["DL2XYZ", "DL1ABC"], list.Rows.Select(r => r.Callsign));
        Assert.Equal(AppServices.Loc.Format("log.found", 2), list.Summary);

        // Log view options: a column shown and a row colour chosen take effect and are saved at once.
        var options = new LogViewOptionsWindow();
        _ = options.ShowDialog(main);
        Dispatcher.UIThread.RunJobs();
        var vm = (LogViewOptionsViewModel)options.DataContext!;
        vm.Columns.Single(c => c.Def.Key == "Dxcc").IsVisible = true;
        vm.Colors.Single(c => c.Color == RowColor.LightBlue).IsSelected = true;
        vm.IsUniform = true;
        options.Close();
        Dispatcher.UIThread.RunJobs();
        Assert.Contains(grid.Columns, c => (string?)c.Header == AppServices.Loc["col.dxcc"]);
        var saved = AppServices.Store.Load().LogView;
        Assert.True(saved.Columns.Single(c => c.Key == "Dxcc").Visible);
        Assert.Equal((RowColor.LightBlue, RowStyle.Uniform), (saved.RowColor, saved.RowStyle));
        main.UpdateLayout();
        var rows = main.GetVisualDescendants().OfType<DataGridRow>().Where(r => r.IsVisible).ToList();
        Assert.Equal(2, rows.Count);
        Assert.All(rows, r => Assert.Equal(Color.Parse("#D3E5F8"), ((ISolidColorBrush)r.Background!).Color));

        // The selection copied as ADIF.
        grid.SelectAll();
        Click(grid, "log.copyAdif");
        await Until(() => QsoEntryFormViewModel.Instance.Message == AppServices.Loc.Format("log.copied", 2));
        var text = await main.Clipboard!.TryGetTextAsync();
        var records = AdifReader.Parse(text!).Records;
        Assert.Equal(["DL1ABC", "DL2XYZ"], records.Select(r => r.Get("CALL")).Order());
        list.SearchText = "";
    }
}
