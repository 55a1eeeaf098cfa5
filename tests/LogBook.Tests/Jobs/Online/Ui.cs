using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;
using LogBook.Data.Repositories;
using LogBook.Tests.App;
using LogBook.Tests.Online.Services;

namespace LogBook.Tests.Jobs.Online;

/// <summary>What the online jobs' tests do as the operator: wait for the window, press a button, log a QSO.</summary>
static class Ui
{
    /// <summary>Lets the UI and the background work run until <paramref name="ok"/> holds (30 s at most).</summary>
    public static async Task Until(Func<bool> ok)
    {
        for (var i = 0; i < 600 && !ok(); i++)
        {
            Dispatcher.UIThread.RunJobs();
            await Task.Delay(50);
        }
        Assert.True(ok());
    }

    /// <summary>The windows open over the main window, the last opened last.</summary>
    static IEnumerable<Window> Windows(Window w) => w.OwnedWindows.SelectMany(o => Windows(o).Prepend(o));

    public static T? Open<T>() where T : Window => Windows(TestApp.Desktop.MainWindow!).OfType<T>().LastOrDefault();

    /// <summary>Clicks the button showing <paramref name="text"/> in <paramref name="window"/>, or in the
    /// message or question on top (a window of Dialogs) when it is null, once there is one to click.</summary>
    public static async Task Press(Window? window, string text)
    {
        Button? Find() => (window ?? Windows(TestApp.Desktop.MainWindow!).LastOrDefault(w => w.GetType() == typeof(Window)))?
            .GetLogicalDescendants().OfType<Button>().SingleOrDefault(b => b.Content as string == text && b.IsEnabled);
        await Until(() => Find() is not null);
        Find()!.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>The program started as IZ0ABC, the call of the stand-in's accounts, with its
    /// diagnostics (and not-found files) in this start's data folder.</summary>
    public static async Task<MainWindow> StartAsync()
    {
        var main = await TestApp.StartMainAsync("IZ0ABC", "JN61FW");
        // DiagnosticsService.Start binds the folder once a process; each test's start has its own.
        Diag.Folder = AppServices.Store.DiagnosticsFolder;
        return main;
    }

    /// <summary>A QSO saved as the program saves one: queued for the services switched on.</summary>
    public static async Task<Qso> Log(string call, DateTime utc, string band = "20m", string mode = "FT8")
    {
        var q = new Qso { Callsign = call, QsoStartUtc = utc, Band = band, Mode = mode, StationCallsign = "IZ0ABC" };
        UploadController.MarkQueued(q);
        await using var db = AppServices.OpenDatabase();
        await new QsoRepository(db).AddAsync(q);
        return q;
    }

    /// <summary>The six services switched on in the Online services window, with the stand-in's accounts.</summary>
    public static void SwitchOn(OnlineServicesViewModel vm)
    {
        var u = vm.Uploads;
        vm.HamUser = "hamuser";
        vm.HamPassword = "hampass";
        (u.QrzOn, u.QrzKey) = (true, "QRZ-KEY-1");
        (u.EqslOn, u.EqslUser, u.EqslPassword) = (true, "IZ0ABC", "eqslpass");
        (u.LotwOn, u.TqslPath, u.LotwLocation, u.LotwUser, u.LotwPassword) =
            (true, Path.Combine(StandIn.Stubs, "tqsl"), "Home", "IZ0ABC", "lotwpass");
        (u.ClubOn, u.ClubApiKey) = (true, "cl_token1");
        (u.HrdOn, u.HrdCode) = (true, "HRD-CODE");
        u.HamOn = true;
    }
}
