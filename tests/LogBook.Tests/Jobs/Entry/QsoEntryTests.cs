/*
 * Walks the shared entry form through an empty call, a malformed one and a valid lookup, then
 * saves and checks the stored QSO, its log row and its upload queue entry. The form and
 * ContactContext view models are read directly, while the Save button's state and the prompt text
 * are taken from the visual tree. The imported country file supplies the country, zones and DXCC.
 * Together with the station locator, it also gives the distance and bearing the asserts expect.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Domain;
using LogBook.Data.Repositories;
using LogBook.Tests.App;

namespace LogBook.Tests.Jobs.Entry;

[Collection("App")]
public class QsoEntryTests
{
    [AvaloniaFact]
    public async Task A_call_typed_shows_country_distance_and_flags_and_Save_logs_it_queued_for_the_enabled_services()
    {
        var main = await TestApp.StartMainAsync(locator: "JN61FW");
        Assert.True(CtyService.TryImport("/usr/share/hamradio-files/cty.csv"));
        // With QRZ Logbook enabled and saved, a saved QSO gets one confirmation for that service
        // in the Queued state.
        AppServices.Settings.Upload.Qrz.Enabled = true;
        AppServices.SaveSettings();
        var form = QsoEntryFormViewModel.Instance;
        var info = ContactContext.Current;

        // No call: Save is off and the panels ask for one.
        form.ClearCommand.Execute(null);
        main.UpdateLayout();
        var entry = main.GetVisualDescendants().OfType<QsoEntryView>().Single();
        Assert.False(entry.GetVisualDescendants().OfType<Button>().Single(b => b.Command == form.SaveCommand).IsEffectivelyEnabled);
        Assert.Contains(main.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == AppServices.Loc["info.typeCallsign"] && t.IsEffectivelyVisible);
        await form.SaveCommand.ExecuteAsync(null);
        form.Callsign = "123";
        Assert.Equal(AppServices.Loc["error.callsign"], form.ErrorSummary);
        Assert.False(form.CanSave);

        // The lookup upper-cases the call and derives 20m from the frequency 14.250.
        form.Callsign = "dl1abc";
        form.FrequencyText = "14.250";
        await form.LookupNowAsync();
        Assert.Equal(("DL1ABC", "20m", "Fed. Rep. of Germany", "14", "28"), (form.Callsign, form.Band, form.Country, form.CqZone, form.ItuZone));
        Assert.Equal("Fed. Rep. of Germany · DXCC 230", info.Country);
        // From JN61FW to the entity's centre in the country file (51N 10E).
        Assert.Equal(("1025 km", "350° (long path 170°)"), (info.Distance, info.Bearing));
        Assert.Contains(AppServices.Loc["info.firstQso"], info.Status);
        Assert.False(info.IsDuplicate);

        await form.SaveCommand.ExecuteAsync(null);
        Dispatcher.UIThread.RunJobs();
        Assert.Equal(AppServices.Loc.Format("entry.saved", "DL1ABC"), form.Message);
        Assert.Equal("", form.Callsign);
        await LogPanelTests.Until(() => LogListViewModel.Instance.Rows.Count == 1);
        var row = Assert.Single(LogListViewModel.Instance.Rows);
        Assert.Equal(("DL1ABC", "Fed. Rep. of Germany"), (row.Callsign, row.Country));
        await using (var db = AppServices.OpenDatabase())
        {
            var q = await new QsoRepository(db).GetAsync(row.Id);
            var queued = Assert.Single(q!.Confirmations);
            Assert.Equal((ConfirmationService.Qrz, QslStatus.Queued), (queued.Service, queued.SentStatus));
            Assert.Equal(230, q.Dxcc);
        }

        // The same call again on the same band and mode: history and the dupe flag.
        form.Callsign = "DL1ABC";
        // This frequency is still in 20m, so the QSO saved above counts as a duplicate and as the
        // one history entry.
        form.FrequencyText = "14.260";
        await form.LookupNowAsync();
        Assert.True(info.IsDuplicate);
        Assert.Single(info.History);
        Assert.Contains(AppServices.Loc["info.duplicate"], info.Status);
        // Leaves the shared form empty for the other tests in the collection.
        form.ClearCommand.Execute(null);
    }
}
