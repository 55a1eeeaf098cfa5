using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using LogBook.App.Services;
using LogBook.App.ViewModels;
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
        await TestApp.StartMainAsync(locator: "JN61FW");
        Assert.True(CtyService.TryImport("/usr/share/hamradio-files/cty.csv"));
        AppServices.Settings.Upload.Qrz.Enabled = true;
        AppServices.SaveSettings();
        var form = QsoEntryFormViewModel.Instance;
        var info = ContactContext.Current;

        // No call: nothing to save, and the panels ask for one.
        form.ClearCommand.Execute(null);
        Assert.False(form.CanSave);
        await form.SaveCommand.ExecuteAsync(null);
        Assert.False(info.HasCallsign);
        form.Callsign = "123";
        Assert.Equal(AppServices.Loc["error.callsign"], form.ErrorSummary);
        Assert.False(form.CanSave);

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
        await LogListViewModel.Instance.RefreshAsync();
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
        form.FrequencyText = "14.260";
        await form.LookupNowAsync();
        Assert.True(info.IsDuplicate);
        Assert.Single(info.History);
        Assert.Contains(AppServices.Loc["info.duplicate"], info.Status);
        form.ClearCommand.Execute(null);
    }
}
