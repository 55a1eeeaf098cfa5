/*
 * Switches on six upload services, sends two QSOs to each, and then has three services return
 * confirmations. The confirmation for the first QSO matches on every downloadable service. The
 * eQSL one for the second QSO differs in mode, so the download leaves it unmatched and the
 * not-found review window lists it with a mode problem.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Adif;
using LogBook.Core.Domain;
using LogBook.Tests.App;
using LogBook.Tests.Online.Services;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Tests.Jobs.Online;

/// <summary>Uploads window (MainWindow.OnUploads) against stubs/services.py and stubs/tqsl.</summary>
[Collection("App")]
public sealed class UploadsWindowTests(StandIn standIn) : IClassFixture<StandIn>
{
    [AvaloniaFact]
    public async Task Queue_goes_to_the_six_services_confirmations_come_back_and_the_unmatched_one_is_listed()
    {
        var main = await Ui.StartAsync();
        var settings = new OnlineServicesViewModel();
        Ui.SwitchOn(settings);
        settings.Save();
        var matched = await Ui.Log("DL1UP", new DateTime(2024, 1, 15, 14, 30, 0, DateTimeKind.Utc));
        // A different band and time keep the two QSOs from matching each other's confirmations.
        var other = await Ui.Log("DL2UP", new DateTime(2024, 1, 15, 15, 0, 0, DateTimeKind.Utc), "40m");

        var window = new UploadsWindow();
        _ = window.ShowDialog(main);
        var uploads = (UploadController)window.DataContext!;
        foreach (var row in uploads.Rows)
            await uploads.SendNowCommand.ExecuteAsync(row);
        // Every service's row must end with nothing queued and both QSOs sent.
        await Ui.Until(() => uploads.Rows.All(r => (r.Queued, r.Sent) == (0, 2)));

        // The other stations confirm: DL1UP everywhere, DL2UP on eQSL in another mode than ours.
        foreach (var service in new[] { "qrz", "eqsl", "lotw" })
            await standIn.Control($"confirm/{service}/IZ0ABC", AdifText.Record(QsoAdifMapper.ToRecord(matched).ForUpload()));
        var cw = QsoAdifMapper.ToRecord(other).ForUpload();
        // The QSO was logged as FT8, so a CW card can't match it on mode.
        cw["MODE"] = "CW";
        await standIn.Control("confirm/eqsl/IZ0ABC", AdifText.Record(cw));
        // Only rows that can download are asked, which covers the three services given
        // confirmations above.
        foreach (var row in uploads.Rows.Where(r => r.CanDownload))
            await uploads.DownloadNowCommand.ExecuteAsync(row);

        await using (var db = AppServices.OpenDatabase())
        {
            var q = await db.Qsos.Include(x => x.Confirmations).SingleAsync(x => x.Id == matched.Id);
            // Order sorts the enum by its underlying values, so the expected list is written in
            // that order.
            Assert.Equal([ConfirmationService.Lotw, ConfirmationService.Eqsl, ConfirmationService.Qrz],
                q.Confirmations.Where(c => c.ReceivedStatus == QslStatus.Yes).Select(c => c.Service).Order());
        }
        // The download that left one unmatched opens the review, which lists it with its reason.
        await Ui.Until(() => Ui.Open<NotFoundWindow>()?.FindControl<DataGrid>("Grid")?.ItemsSource is List<NotFoundRow> { Count: > 0 });
        var listed = Assert.Single((List<NotFoundRow>)Ui.Open<NotFoundWindow>()!.FindControl<DataGrid>("Grid")!.ItemsSource!);
        Assert.Equal(("eQSL", "DL2UP", "CW", AppServices.Loc["nf.kind.Mode"], other.Id),
            (listed.Service, listed.Call, listed.Mode, listed.Problem, listed.QsoId));
        window.Close();
    }
}
