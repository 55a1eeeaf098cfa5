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
// One Application and one UI thread for the whole run, as in one process: what the program leaves
// running on its UI thread (servers, timers, pending awaits) goes on as it would.
[assembly: AvaloniaTestIsolation(AvaloniaTestIsolationLevel.PerAssembly)]

namespace LogBook.Tests.App;

/// <summary>Tests that run the program: one at a time, since the program's services are static.</summary>
[CollectionDefinition("App", DisableParallelization = true)]
public class AppCollection;

/// <summary>The program's own App, headless, with the desktop lifetime Program.Main gives it.
/// Each test starts it again on a data folder of its own.</summary>
public static class TestApp
{
    public static TestLifetime Desktop { get; private set; } = null!;

    public static AppBuilder BuildAvaloniaApp()
    {
        AppServices.Initialize(NewFolder());
        Desktop = new TestLifetime();
        return AppBuilder.Configure<DesktopApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
    }

    public static string NewFolder() => Directory.CreateTempSubdirectory("logstation-app-").FullName;

    /// <summary>The program's start, as after Program.Main, on <paramref name="folder"/> (a new
    /// empty one by default). The program's static services and singletons carry over from the
    /// previous start, as within one process.</summary>
    public static Window Start(string? folder = null)
    {
        // The previous start ends as the program ends, its main window closed (radio, cluster and
        // links stop there); what it left pending (the lookup after a typed call…) ends on its own
        // folder.
        if (Desktop.MainWindow is MainWindow previous)
        {
            // A new process also starts with an empty entry form.
            QsoEntryFormViewModel.Instance.ClearCommand.Execute(null);
            if (previous.IsVisible) previous.Close();
        }
        for (var until = DateTime.UtcNow.AddMilliseconds(500); DateTime.UtcNow < until; Thread.Sleep(20))
            Dispatcher.UIThread.RunJobs();
        // A new process starts with no reason to fall back from a server log.
        AppServices.FallbackReason = null;
        AppServices.Initialize(folder ?? NewFolder());
        ((DesktopApp)Application.Current!).StartProgram();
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

    /// <summary>The program's App, handed the desktop lifetime before its setup ends; its start
    /// runs when a test calls <see cref="Start"/>, not during the headless setup.</summary>
    public class DesktopApp : LogBook.App.App
    {
        private bool _starting;

        public override void RegisterServices()
        {
            ApplicationLifetime = Desktop;
            base.RegisterServices();
        }

        public void StartProgram()
        {
            _starting = true;
            try { OnFrameworkInitializationCompleted(); }
            finally { _starting = false; }
        }

        public override void OnFrameworkInitializationCompleted()
        {
            if (_starting) base.OnFrameworkInitializationCompleted();
        }
    }

    /// <summary>The desktop lifetime as the program sees it. The program ends itself with
    /// Shutdown when its main window closes; here that ends one start, not the test run, so the
    /// call is only counted.</summary>
    public sealed class TestLifetime : ClassicDesktopStyleApplicationLifetime, IClassicDesktopStyleApplicationLifetime
    {
        public int Shutdowns { get; private set; }
        void IControlledApplicationLifetime.Shutdown(int exitCode) => Shutdowns++;
    }
}
