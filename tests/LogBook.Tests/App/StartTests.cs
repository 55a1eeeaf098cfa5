using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Dock.Model.Controls;
using Dock.Model.Core;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;

namespace LogBook.Tests.App;

[Collection("App")]
public class StartTests
{
    private static IEnumerable<IDockable> Dockables(IDockable d) =>
        d is IDock { VisibleDockables: { } children } ? children.SelectMany(Dockables).Prepend(d) : [d];

    [AvaloniaFact]
    public async Task Main_window_shows_every_panel_and_keeps_a_resized_row_at_the_next_start()
    {
        var main = await TestApp.StartMainAsync();
        var vm = (MainWindowViewModel)main.DataContext!;
        main.UpdateLayout();
        Assert.Equal(DockFactory.PanelIds.Order(), Dockables(vm.Layout!).OfType<LocalizedTool>().Select(t => t.Id).Order());
        Assert.Single(main.GetVisualDescendants().OfType<QsoEntryView>());
        Assert.Single(main.GetVisualDescendants().OfType<LogView>());
        var menus = main.GetVisualDescendants().OfType<Menu>().Single().Items.OfType<MenuItem>().ToList();
        Assert.True(menus.Count >= 6 && menus.All(m => m.Items.Count > 0));

        // A panel row resized by the operator comes back at the next start: as the splitter does,
        // what the top row gives up goes to the row below it, in both proportions Dock keeps.
        var rows = Dockables(vm.Layout!).Single(d => d.Id == "Main") is IDock { VisibleDockables: { } v }
            ? v.Where(d => d is not IProportionalDockSplitter).ToList() : [];
        rows[1].Proportion = rows[1].CollapsedProportion = rows[1].Proportion + rows[0].Proportion - 0.44;
        rows[0].Proportion = rows[0].CollapsedProportion = 0.44;
        main.Close();
        Dispatcher.UIThread.RunJobs();
        Assert.Single(Directory.GetFiles(AppServices.Store.LayoutFolder, "*.json"));

        // The next start on the same folder, the wizard done.
        var again = Assert.IsType<MainWindow>(TestApp.Start(AppServices.Store.DataFolder));
        var next = (MainWindowViewModel)again.DataContext!;
        Assert.False(next.IsDefaultLayout);
        Assert.Equal(0.44, Dockables(next.Layout!).Single(d => d.Id == "TopRow").Proportion, 4);
        Assert.Equal(DockFactory.PanelIds.Order(), Dockables(next.Layout!).OfType<LocalizedTool>().Select(t => t.Id).Order());
        again.Close();
    }
}
