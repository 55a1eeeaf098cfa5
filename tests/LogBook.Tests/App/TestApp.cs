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

/// <summary>Tests that run the program: one at a time, since the program's services are static.</summary>
[CollectionDefinition("App", DisableParallelization = true)]
public class AppCollection;

/// <summary>The program's own App, headless, with the desktop lifetime Program.Main gives it.
/// Each test starts it again on a data folder of its own.</summary>
public static class TestApp
{
    public static ClassicDesktopStyleApplicationLifetime Desktop { get; private set; } = null!;

    public static AppBuilder BuildAvaloniaApp()
    {
        AppServices.Initialize(NewFolder());
        Desktop = new ClassicDesktopStyleApplicationLifetime();
        return AppBuilder.Configure<DesktopApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
    }

    public static string NewFolder() => Directory.CreateTempSubdirectory("logstation-app-").FullName;

    /// <summary>The program's start, as after Program.Main, on <paramref name="folder"/> (a new
    /// empty one by default), once the windows of the previous start are closed.</summary>
    public static Window Start(string? folder = null)
    {
        foreach (var w in Desktop.Windows.ToList()) w.Close();
        Dispatcher.UIThread.RunJobs();
        AppServices.Initialize(folder ?? NewFolder());
        Application.Current!.OnFrameworkInitializationCompleted();
        Dispatcher.UIThread.RunJobs();
        return Desktop.MainWindow!;
    }

    /// <summary>A first start on an empty folder, through the wizard as the operator fills it in,
    /// up to the main window.</summary>
    public static async Task<MainWindow> StartMainAsync(string call = "IK0ABC", string locator = "JN61FW")
    {
        var wizard = Assert.IsType<FirstRunWindow>(Start());
        var station = (FirstRunViewModel)wizard.DataContext!;
        station.Callsign = call;
        station.Locator = locator;
        await station.SaveCommand.ExecuteAsync(null);
        Dispatcher.UIThread.RunJobs();
        return Assert.IsType<MainWindow>(Desktop.MainWindow);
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
