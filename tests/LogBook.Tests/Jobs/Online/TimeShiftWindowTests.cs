/*
 * Uploads 21 QSOs to eQSL with their true times while the log holds them shifted by an hour. It
 * downloads the cards, which leaves not-found files, then runs the time-shift window against those
 * files. The proposed range and -60 minutes move the January group back in one step. The single
 * June QSO is then found and fixed one by one, after which every logged time equals the uploaded
 * one.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Adif;
using LogBook.Core.Domain;
using LogBook.Online;
using LogBook.Tests.Online.Services;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Tests.Jobs.Online;

/// <summary>Time-shift window (MainWindow.OnTimeShift) on the not-found files of an eQSL download from stubs/services.py.</summary>
[Collection("App")]
public sealed class TimeShiftWindowTests(StandIn standIn) : IClassFixture<StandIn>
{
    [AvaloniaFact]
    public async Task Twenty_qsos_an_hour_late_are_proposed_previewed_and_moved_back_and_a_lone_one_gets_its_own_hour()
    {
        var main = await Ui.StartAsync();
        var settings = new OnlineServicesViewModel();
        (settings.Uploads.EqslOn, settings.Uploads.EqslUser, settings.Uploads.EqslPassword) = (true, "IZ0ABC", "eqslpass");
        settings.Save();
        // The cards match the QSOs as eQSL has them; this log has January an hour late and one June QSO an hour early.
        var eqsl = new Eqsl(UploadController.Http, "IZ0ABC", "eqslpass", "");
        // i / 5 picks one of four days and i % 5 one of five hours, giving 20 January times; one
        // June time is appended.
        var right = Enumerable.Range(0, 20).Select(i => new DateTime(2024, 1, 10 + i / 5, 9 + i % 5, 0, 0, DateTimeKind.Utc))
            .Append(new DateTime(2024, 6, 1, 12, 0, 0, DateTimeKind.Utc)).ToList();
        var logged = new List<Qso>();
        foreach (var (utc, i) in right.Select((t, i) => (t, i)))
        {
            // January QSOs are logged 60 minutes late and the June one 60 minutes early.
            var q = await Ui.Log($"DL{i}TS", utc.AddMinutes(utc.Month == 1 ? 60 : -60));
            var sent = QsoAdifMapper.ToRecord(q).ForUpload();
            (sent["QSO_DATE"], sent["TIME_ON"]) = (utc.ToString("yyyyMMdd"), utc.ToString("HHmmss"));
            Assert.Equal(UploadOutcome.Ok, (await eqsl.UploadAsync(sent, TestContext.Current.CancellationToken)).Outcome);
            await standIn.Control("confirm/eqsl/IZ0ABC", AdifText.Record(sent));
            logged.Add(q);
        }
        var row = UploadController.Instance.Rows.Single(r => r.Service == ConfirmationService.Eqsl);
        // This download produces the not-found files that the time-shift window reads.
        await UploadController.Instance.DownloadNowCommand.ExecuteAsync(row);

        var window = new TimeShiftWindow();
        _ = window.ShowDialog(main);
        var loc = AppServices.Loc;
        await Ui.Press(window, loc["shift.propose"]);
        await Ui.Until(() => window.FindControl<Button>("ApplyButton")!.IsEnabled);
        // The proposed range spans the whole days of the January group, from the first day's start
        // to the last day's 23:59, with a shift of -60 minutes.
        Assert.Equal(("2024-01-10 00:00", "2024-01-13 23:59", -60m),
            (window.FindControl<TextBox>("FromBox")!.Text, window.FindControl<TextBox>("ToBox")!.Text, window.FindControl<NumericUpDown>("MinutesBox")!.Value));
        // The preview reports 20 QSOs, naming the first (DL0TS) and the last (DL19TS) with their
        // old and new times.
        Assert.Equal(loc.Format("shift.previewText", 20, "DL0TS 2024-01-10 10:00 → 2024-01-10 09:00", "DL19TS 2024-01-13 14:00 → 2024-01-13 13:00"),
            window.FindControl<TextBlock>("PreviewText")!.Text);
        await Ui.Press(window, loc["shift.apply"]);
        // The first press confirms the apply step and the second closes the dialog it reports in.
        await Ui.Press(null, loc["common.ok"]);
        await Ui.Press(null, loc["common.close"]);

        // The June QSO is left: found one by one and given back its hour.
        await Ui.Press(window, loc["shift.eachFind"]);
        await Ui.Press(window, loc["shift.eachApply"]);
        Assert.Equal(loc.Format("shift.eachFound", 1, 0, 1), window.FindControl<TextBlock>("EachText")!.Text);
        await Ui.Press(null, loc["common.ok"]);
        await Ui.Press(null, loc["common.close"]);

        await using var db = AppServices.OpenDatabase();
        // Ordering by callsign length, then callsign, yields DL0TS to DL9TS and then DL10TS to
        // DL20TS, which is index order, so the list must equal the true times.
        Assert.Equal(right, await db.Qsos.OrderBy(q => q.Callsign.Length).ThenBy(q => q.Callsign).Select(q => q.QsoStartUtc).ToListAsync());
        Assert.Null(UploadController.SettingFor(ConfirmationService.Eqsl).LastDownloadUtc);
        window.Close();
    }
}
