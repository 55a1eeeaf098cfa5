using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Dock.Model.Core;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;

[assembly: AvaloniaTestApplication(typeof(LogBook.Tests.App.TestApp))]

namespace LogBook.Tests.App;

/// <summary>The program's own App, headless, with the desktop lifetime Program.Main gives it,
/// on an empty data folder of its own.</summary>
public static class TestApp
{
    public static string DataFolder { get; } = Directory.CreateTempSubdirectory("logstation-app-").FullName;
    public static ClassicDesktopStyleApplicationLifetime Desktop { get; private set; } = null!;

    public static AppBuilder BuildAvaloniaApp()
    {
        AppServices.Initialize(DataFolder);
        Desktop = new ClassicDesktopStyleApplicationLifetime();
        return AppBuilder.Configure<DesktopApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
    }

    /// <summary>The program's App, handed the desktop lifetime before its setup ends.</summary>
    public class DesktopApp : LogBook.App.App
    {
        public override void RegisterServices()
        {
            ApplicationLifetime = Desktop;
            base.RegisterServices();
        }
    }
}

public class StartTests
{
    private static IEnumerable<IDockable> Dockables(IDockable d) =>
        d is IDock { VisibleDockables: { } children } ? children.SelectMany(Dockables).Prepend(d) : [d];

    [AvaloniaFact]
    public async Task First_run_wizard_opens_the_main_window_whose_layout_is_kept()
    {
        // The App started on an empty data folder: the wizard is up.
        var wizard = Assert.IsType<FirstRunWindow>(TestApp.Desktop.MainWindow);
        Assert.True(wizard.IsVisible);
        var station = (FirstRunViewModel)wizard.DataContext!;
        station.Callsign = "IK0ABC";
        station.Locator = "JN61FW";
        await station.SaveCommand.ExecuteAsync(null);
        Dispatcher.UIThread.RunJobs();

        var main = Assert.IsType<MainWindow>(TestApp.Desktop.MainWindow);
        Assert.True(main.IsVisible);
        Assert.False(wizard.IsVisible);
        var vm = (MainWindowViewModel)main.DataContext!;
        main.UpdateLayout();
        Assert.Equal(DockFactory.PanelIds.Order(), Dockables(vm.Layout!).OfType<LocalizedTool>().Select(t => t.Id).Order());
        Assert.Single(main.GetVisualDescendants().OfType<QsoEntryView>());
        Assert.Single(main.GetVisualDescendants().OfType<LogView>());
        var menus = main.GetVisualDescendants().OfType<Menu>().Single().Items.OfType<MenuItem>().ToList();
        Assert.True(menus.Count >= 6 && menus.All(m => m.Items.Count > 0));

        // A panel row resized by the operator comes back at the next start.
        Dockables(vm.Layout!).Single(d => d.Id == "TopRow").Proportion = 0.44;
        main.Close();
        Dispatcher.UIThread.RunJobs();
        Assert.Single(Directory.GetFiles(AppServices.Store.LayoutFolder, "*.json"));

        // The next start, as the App makes it once the wizard is done.
        Application.Current!.OnFrameworkInitializationCompleted();
        Dispatcher.UIThread.RunJobs();
        var again = Assert.IsType<MainWindow>(TestApp.Desktop.MainWindow);
        var next = (MainWindowViewModel)again.DataContext!;
        Assert.False(next.IsDefaultLayout);
        Assert.Equal(0.44, Dockables(next.Layout!).Single(d => d.Id == "TopRow").Proportion);
        Assert.Equal(DockFactory.PanelIds.Order(), Dockables(next.Layout!).OfType<LocalizedTool>().Select(t => t.Id).Order());
        again.Close();
    }
}
