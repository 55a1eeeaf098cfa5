/*
 * Drives the main window's ADIF import and export handlers against a file written from File1,
 * reading each result from the message box the handler raises. Reported starts a handler step,
 * polls the UI for that box, reads its first text block and closes it, and only then awaits the
 * step. The test imports the file twice to check the counts and reads the stored QSOs back through
 * the repository. It then exports and compares the written records, field by field, with the two
 * records the import accepted.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Adif;
using LogBook.Data.Repositories;
using LogBook.Tests.App;

namespace LogBook.Tests.Jobs.Entry;

/// <summary>File menu, Import and Export ADIF. The file pickers don't show headless: the tests start at
/// the step the handlers take with the chosen path.</summary>
[Collection("App")]
public class AdifFileTests
{
    /// <summary>
    /// There are five records: the third repeats DL1ABC on the same day, band and mode thirty
    /// seconds after the first, the fourth has the call XYZ and the fifth has a QSO_DATE with month
    /// 13. The import is expected to count two new, one duplicate and two invalid.
    /// </summary>
    private const string File1 = """
        LogStation test file <EOH>
        <CALL:6>DL1ABC <QSO_DATE:8>20240301 <TIME_ON:6>101500 <TIME_OFF:6>101700 <BAND:3>20m <FREQ:6>14.074 <MODE:3>FT8
        <RST_SENT:3>-10 <RST_RCVD:3>-12 <NAME:4>Hans <GRIDSQUARE:6>JO62QM <COMMENT:7>tnx qso <EOR>
        <CALL:5>W1ABC <QSO_DATE:8>20240302 <TIME_ON:6>231000 <BAND:3>40m <FREQ:5>7.150 <MODE:3>SSB <SUBMODE:3>LSB
        <RST_SENT:2>59 <RST_RCVD:2>57 <QSL_RCVD:1>Y <QSLRDATE:8>20240410 <EOR>
        <CALL:6>DL1ABC <QSO_DATE:8>20240301 <TIME_ON:6>101530 <BAND:3>20m <MODE:3>FT8 <EOR>
        <CALL:3>XYZ <QSO_DATE:8>20240303 <TIME_ON:4>1200 <BAND:3>20m <MODE:2>CW <EOR>
        <CALL:5>F5AAA <QSO_DATE:8>20241340 <TIME_ON:4>1200 <BAND:3>20m <MODE:2>CW <EOR>
        """;

    /// <summary>Runs a handler's step that ends with a message box; returns the message once it is closed.</summary>
    private static async Task<string> Reported(MainWindow main, Func<Task> step)
    {
        var run = step();
        Window? box = null;
        // Polls up to 250 times at 20 ms, about five seconds; if no owned window becomes visible,
        // box stays null and the next line throws.
        for (int i = 0; i < 250 && box is null; i++)
        {
            await Task.Delay(20);
            Dispatcher.UIThread.RunJobs();
            box = main.OwnedWindows.FirstOrDefault(w => w.IsVisible);
        }
        box!.UpdateLayout();
        var text = box.GetVisualDescendants().OfType<TextBlock>().First().Text!;
        box.Close();
        // Awaited only after the box is closed, since the handler's step waits on that box.
        await run;
        return text;
    }

    [AvaloniaFact]
    public async Task Import_counts_new_duplicate_and_invalid_records_and_the_export_reads_back_equal()
    {
        var main = await TestApp.StartMainAsync();
        Assert.True(CtyService.TryImport("/usr/share/hamradio-files/cty.csv"));
        var folder = TestApp.NewFolder();
        var file = Path.Combine(folder, "in.adi");
        File.WriteAllText(file, File1);

        // W1ABC, logged on the later date, is listed above DL1ABC.
        Assert.Equal(AppServices.Loc.Format("import.result", 2, 1, 2), await Reported(main, () => main.ImportAdifAsync(file)));
        Assert.Equal(["W1ABC", "DL1ABC"], LogListViewModel.Instance.Rows.Select(r => r.Callsign));
        // A second import of the same file adds nothing.
        Assert.Equal(AppServices.Loc.Format("import.result", 0, 3, 2), await Reported(main, () => main.ImportAdifAsync(file)));

        await using var db = AppServices.OpenDatabase();
        var logged = await new QsoRepository(db).SearchAsync(new QsoFilter("", null), 0, 10);
        var dl = logged.Single(q => q.Callsign == "DL1ABC");
        Assert.Equal(("Fed. Rep. of Germany", 230, 14, "EU"), (dl.Country, dl.Dxcc, dl.CqZone, dl.Continent));
        Assert.Equal("IK0ABC", dl.StationCallsign);

        var export = Path.Combine(folder, "out.adi");
        Assert.Equal(AppServices.Loc.Format("export.result", 2, export), await Reported(main, () => main.ExportAdifAsync(export)));
        var written = AdifReader.ReadFile(export).Records;
        // Only the first two records were imported, so only they are compared; every field they
        // carry must come back unchanged, and the export adds a COUNTRY to each.
        var given = AdifReader.Parse(File1).Records.Take(2).ToList();
        Assert.Equal(2, written.Count);
        foreach (var r in given)
        {
            var back = written.Single(w => w.Get("CALL") == r.Get("CALL"));
            foreach (var (field, value) in r)
                Assert.Equal((field, value), (field, back.Get(field)));
            Assert.Equal(r.Get("CALL") == "W1ABC" ? "United States" : "Fed. Rep. of Germany", back.Get("COUNTRY"));
        }
    }
}
