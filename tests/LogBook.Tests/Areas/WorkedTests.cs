/*
 * Judges spots against an index of worked QSOs, and computes per-call worked statistics and the
 * band/mode grid.
 */
using LogBook.Core.Domain;
using LogBook.Core.Stats;

namespace LogBook.Tests.Areas;

public class WorkedTests
{
    [Fact]
    public void Spots_are_judged_against_the_log()
    {
        var index = WorkedIndex.Build(
        [
            new("DL1AAA", "Germany", "20m", "CW", false),
            new("DL2BBB", "Germany", "40m", "SSB", true),
            new("F5CCC", "France", "20m", "FT8", false),
        ]);
        // The log holds Germany on 20m CW and on 40m SSB (confirmed), and France on 20m FT8. An
        // unknown or null entity is new, the same call on the same band and mode is a dupe, and an
        // unworked band or mode gives NewBand or NewMode; otherwise the entity's confirmation
        // decides.
        Assert.Equal(SpotNeed.NewOne, index.Judge("JA1XYZ", "Japan", "20m", "CW"));
        Assert.Equal(SpotNeed.Dupe, index.Judge("dl1aaa", "Germany", "20m", "CW"));
        Assert.Equal(SpotNeed.NewBand, index.Judge("DL3CCC", "Germany", "15m", "CW"));
        Assert.Equal(SpotNeed.NewMode, index.Judge("DL3CCC", "Germany", "20m", "FT8"));
        Assert.Equal(SpotNeed.Confirmed, index.Judge("DL3CCC", "Germany", "40m", "CW"));
        Assert.Equal(SpotNeed.NotConfirmed, index.Judge("F6DDD", "France", "20m", "FT8"));
        Assert.Equal(SpotNeed.NewOne, index.Judge("F6DDD", null, "20m", "FT8"));
    }

    [Fact]
    public void Contact_stats_give_service_states_and_the_band_mode_grid()
    {
        Assert.Equal(["PH", "PH", "CW", "DG", "DG"], new[] { "SSB", "FM", "CW", "RTTY", "MFSK" }.Select(WorkedStats.ModeClass));
        HashSet<ConfirmationService> lotw = [ConfirmationService.Lotw], none = [];
        var stats = WorkedStats.Compute("DL1AAA", "20m", "SSB",
            [new("DL1AAA", "20m", "CW", null, lotw), new("DL2BBB", "40m", "SSB", null, none)],
            [new("DL9ZZZ", "2m", "FM", "JO31", none), new("dl9zzz", "6m", "FM", "JO31aa", none)]);
        var l = stats.Services.Single(s => s.Service == ConfirmationService.Lotw);
        // For LoTW, the entity and 20m are confirmed by DL1AAA, while SSB was worked only by the
        // unconfirmed DL2BBB; with no QRZ confirmations, every state stays Worked.
        Assert.Equal((WorkedState.Confirmed, WorkedState.Confirmed, WorkedState.Worked), (l.Entity, l.Band, l.Mode));
        var q = stats.Services.Single(s => s.Service == ConfirmationService.Qrz);
        Assert.Equal((WorkedState.Worked, WorkedState.Worked, WorkedState.Worked), (q.Entity, q.Band, q.Mode));
        var band20 = WorkedStats.GridBands.ToList().IndexOf("20m");
        var band40 = WorkedStats.GridBands.ToList().IndexOf("40m");
        // The flag is set in the cell holding a QSO with DL1AAA itself, here CW on 20m.
        Assert.Equal((WorkedState.Confirmed, true), stats.Grid.Single(r => r.ModeClass == "CW").Cells[band20]);
        Assert.Equal((WorkedState.Worked, false), stats.Grid.Single(r => r.ModeClass == "PH").Cells[band40]);
        Assert.Equal((WorkedState.NotWorked, false), stats.Grid.Single(r => r.ModeClass == "PH").Cells[band20]);
        // Both square QSOs fall in JO31 with the same call in different case, so the call is
        // listed once.
        Assert.Equal(["DL9ZZZ"], stats.SquareCalls);
    }
}
