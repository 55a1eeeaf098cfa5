/*
 * Drives the Online services window from test buttons to save. Each test button is answered by the
 * StandIn fixture's services and its TQSL stub, and a refused eQSL login is shown first. Saving
 * writes the settings file and the secret store. It also queues the QSOs of the last 30 days for
 * every newly switched-on service and leaves older QSOs alone.
 */
using Avalonia.Headless.XUnit;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Domain;
using LogBook.Core.Settings;
using LogBook.Tests.Online.Services;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Tests.Jobs.Online;

/// <summary>Online services window (MainWindow.OnOnlineServices) against stubs/services.py and stubs/tqsl.</summary>
[Collection("App")]
public sealed class OnlineServicesWindowTests(StandIn standIn) : IClassFixture<StandIn>
{
    [AvaloniaFact]
    public async Task Tests_are_answered_a_refused_login_shown_settings_and_secrets_saved_and_the_recent_qsos_queued()
    {
        var main = await Ui.StartAsync();
        // These two QSOs fall on either side of the 30-day window used when the new services are
        // saved.
        var recent = await Ui.Log("DL1OS", DateTime.UtcNow.Date.AddDays(-2));
        var old = await Ui.Log("DL2OS", DateTime.UtcNow.Date.AddDays(-60));
        // TQSL here knows one station location, "Home" (its station_data under ~/.tqsl).
        var home = Environment.GetEnvironmentVariable("HOME");
        var tqslHome = Directory.CreateTempSubdirectory("logstation-home-").FullName;
        Directory.CreateDirectory(Path.Combine(tqslHome, ".tqsl"));
        File.Copy(Path.Combine(standIn.Folder, "station_data"), Path.Combine(tqslHome, ".tqsl", "station_data"));
        // HOME is changed only while the window is constructed, so the window must read TQSL's
        // station locations in its constructor; the finally restores HOME even if construction
        // throws.
        Environment.SetEnvironmentVariable("HOME", tqslHome);
        OnlineServicesWindow window;
        try { window = new OnlineServicesWindow(); }
        finally { Environment.SetEnvironmentVariable("HOME", home); }
        // The dialog task isn't awaited, so the test keeps driving the window while it is open.
        _ = window.ShowDialog(main);
        var vm = (OnlineServicesViewModel)window.DataContext!;
        var u = vm.Uploads;
        Assert.Equal("Home", u.LotwLocation);

        var loc = AppServices.Loc;
        (vm.QrzUser, vm.QrzPassword) = ("qrzuser", "qrzpass");
        Ui.SwitchOn(vm);
        // A wrong password is tried first so that the service's error text, and not a cached
        // success, appears in the result.
        u.EqslPassword = "wrong";
        await u.TestEqslCommand.ExecuteAsync(null);
        Assert.Equal("eQSL: Error: You have specified an invalid password", u.EqslResult);
        u.EqslPassword = "eqslpass";
        // The five tests run at once, so the view model has to handle concurrent results on its
        // properties.
        await Task.WhenAll(vm.TestQrzCommand.ExecuteAsync(null), vm.TestHamCommand.ExecuteAsync(null),
            u.TestQrzCommand.ExecuteAsync(null), u.TestEqslCommand.ExecuteAsync(null), u.TestLotwCommand.ExecuteAsync(null));
        Assert.Equal((loc.Format("online.qrzOk", "Fri Jan 1 00:00:00 2027"), loc["online.hamOk"], loc.Format("upload.qrzOk", "IZ0ABC · 0 QSO"),
                loc["upload.loginOk"], loc["upload.tqslFound"] + " " + loc["upload.loginOk"]),
            (vm.QrzResult, vm.HamResult, u.QrzResult, u.EqslResult, u.LotwResult));

        // Saved, the six services just switched on are offered the QSOs of the last 30 days.
        await Ui.Press(window, loc["online.save"]);
        // A null window makes Press click in the question dialog that saving opens, which offers
        // to queue recent QSOs.
        await Ui.Press(null, loc["upload.newServiceQueue"]);
        await Ui.Until(() => !window.IsVisible);
        // New stores read the files back from disk, proving the values were persisted rather than
        // only held in memory.
        var saved = new SettingsStore(AppServices.Store.DataFolder).Load();
        var secrets = new SecretStore(AppServices.Store.SecretsFolder);
        Assert.Equal((true, true, true, "IZ0ABC", "Home", "hamuser"),
            (saved.Upload.Qrz.Enabled, saved.Upload.Lotw.Enabled, saved.Upload.HamQth.Enabled, saved.Upload.EqslUser, saved.Upload.LotwLocation, saved.Lookup.HamQthUser));
        Assert.Equal(("QRZ-KEY-1", "eqslpass", "lotwpass", "cl_token1", "HRD-CODE", "hampass", "qrzpass"),
            (secrets.Get("QRZ.logbook"), secrets.Get("eQSL"), secrets.Get("LoTW"), secrets.Get("ClubLog.api"), secrets.Get("HRDLog"), secrets.Get("HamQTH"), secrets.Get("QRZ.com")));
        await using var db = AppServices.OpenDatabase();
        var queued = await db.Set<QsoConfirmation>().Where(c => c.SentStatus == QslStatus.Queued).ToListAsync();
        // Six queued confirmations, one per switched-on service, on the two-day-old QSO; the
        // 60-day-old one gets none.
        Assert.Equal(6, queued.Count(c => c.QsoId == recent.Id));
        Assert.DoesNotContain(queued, c => c.QsoId == old.Id);
    }
}
