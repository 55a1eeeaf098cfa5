/*
 * Loads four QSOs that have no country fields and opens the Awards window from the menu. The
 * window must work out entity, zone and continent from the imported country file, then total each
 * award and filter the rows by confirmation service, mode, status and search text. The CSV export
 * is checked as well. The totals must change as the eQSL and mode filters are set, and the CSV
 * rows must follow the status filter.
 */
using Avalonia.Headless.XUnit;
using LogBook.App.Services;
using LogBook.App.Views;
using LogBook.Core.Domain;
using LogBook.Data.Repositories;
using LogBook.Tests.App;
using LogBook.Tests.Radio;

namespace LogBook.Tests.Jobs.Stats;

[Collection("App")]
public class AwardsTests
{
    /// <summary>
    /// Every QSO shares one start time, frequency and station call, and only the band, mode, state
    /// and grid vary.
    /// </summary>
    private static Qso Qso(string call, string band, string mode, string? state = null, string? grid = null, ConfirmationService? by = null)
    {
        var q = new Qso { Callsign = call, Band = band, Mode = mode, State = state, Gridsquare = grid, StationCallsign = "IK0ABC",
            QsoStartUtc = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc), FrequencyHz = 14_020_000 };
        // A confirmation is added only when a service is given, and it is marked as received.
        if (by is { } s) q.Confirmations.Add(new QsoConfirmation { QsoId = q.Id, Service = s, ReceivedStatus = QslStatus.Yes });
        return q;
    }

    [AvaloniaFact]
    public async Task Awards_window_totals_the_log_filters_its_rows_and_exports_them()
    {
        var main = await TestApp.StartMainAsync();
        Assert.True(CtyService.TryImport("/usr/share/hamradio-files/cty.csv"));
        // Logged without country data: the window takes entity, zone and continent from the country file.
        await using (var db = AppServices.OpenDatabase())
            foreach (var q in new[]
            {
                Qso("DL1ABC", "20m", "SSB", grid: "JO62qm", by: ConfirmationService.Lotw),
                Qso("K1ABC", "40m", "CW", state: "CT", grid: "FN31", by: ConfirmationService.Eqsl),
                Qso("JA1XYZ", "20m", "FT8", grid: "PM95"),
                Qso("DL2XYZ", "40m", "CW"),
            })
                await new QsoRepository(db).AddAsync(q);

        var awards = Menus.Open<AwardsWindow>(main, "award.title").Vm;
        await Proc.Until(() => Task.FromResult(!awards.Loading));
        var summaries = awards.Awards.ToDictionary(a => a.Definition.Id, a => a.Summary);
        // The number of entities is counted as the distinct DXCC numbers in the country file,
        // leaving out entries without one.
        var entities = CtyService.Database!.Entities.Where(e => e.Dxcc is not null).DistinctBy(e => e.Dxcc).Count();
        // Three entities are worked, since the two German calls share one. Only one is confirmed
        // because eQSL is not counted yet, so only the LoTW confirmation counts.
        Assert.Equal($"3 / {entities} · 1 ✓", summaries["DXCC"]);
        // WAS shows one state with no confirmation, because that state's only confirmation came
        // through eQSL. WAZ and WAC count three zones and three continents. GRID counts three
        // squares, because one QSO has no grid.
        Assert.Equal(("1 / 50 · 0 ✓", "3 / 40 · 1 ✓", "3 / 6 · 1 ✓", "3 · 1 ✓"),
            (summaries["WAS"], summaries["WAZ"], summaries["WAC"], summaries["GRID"]));
        Assert.Equal(AppServices.Loc.Format("award.summaryOf", 3, 1, entities), awards.Summary);

        awards.Eqsl = true;                                  // eQSL confirmations count too
        awards.ModeIndex = 2;                                // CW only
        // Counting only CW QSOs leaves two entities, and the eQSL confirmation of one of them now
        // counts.
        Assert.Equal(AppServices.Loc.Format("award.summaryOf", 2, 1, entities), awards.Summary);
        awards.ShowIndex = 2;                                // worked, not confirmed
        // Only the entity of the unconfirmed CW QSO is worked but not confirmed.
        Assert.Equal(["230"], awards.Rows.Select(r => r.Key));
        awards.ShowIndex = 0;
        awards.Search = "united st";
        var us = Assert.Single(awards.Rows);
        Assert.True(us.IsConfirmed);

        awards.SelectedAward = awards.Awards.Single(a => a.Definition.Id == "WAZ");
        awards.ModeIndex = 0;
        awards.Search = "";
        awards.ShowIndex = 1;                                // not worked
        // With 3 of 40 zones worked, 37 rows remain.
        Assert.Equal(37, awards.Rows.Count);
        awards.ShowIndex = 3;                                // confirmed
        var csv = awards.Csv().Split(Environment.NewLine);
        // The CSV uses semicolons and has one column per award band after Key, Name, State and
        // QSO.
        Assert.Equal("Key;Name;State;QSO;" + string.Join(';', awards.Bands), csv[0]);
        var bands = awards.Bands.ToList();
        Assert.Equal(string.Join(';', new[] { "5", AppServices.Loc.Format("award.zone", 5), "C", "1" }
            .Concat(bands.Select(b => b == "40m" ? "C" : ""))), csv[1]);
        // Only two zones are confirmed, and splitting on the final newline leaves an empty last
        // entry.
        Assert.Equal(["5", "14", ""], csv[1..].Select(l => l.Split(';')[0]));
        main.Close();
    }
}
