/*
 * Runs the standard awards over four hand-built QSOs against a two-entity country table, checking
 * worked, confirmed and total counts overall, per band and under changed filters.
 */
using LogBook.Core.Awards;
using LogBook.Core.Domain;
using LogBook.Core.Dxcc;
using LogBook.Core.Stats;

namespace LogBook.Tests.Areas;

public class AwardTests
{
    private static AwardQso Qso(string call, string band, string mode, int dxcc, int zone, string cont, string? state,
        ConfirmationService[] conf, string? prop = null, string[]? pota = null) =>
        new(call, band, mode, dxcc, null, zone, cont, state, "JN45ab", [], conf.ToHashSet(), prop, [], pota ?? [], []);

    [Fact]
    public void Awards_count_worked_and_confirmed_keys_per_band_under_the_filter()
    {
        var cty = CtyDatabase.Parse("K,United States,291,NA,5,8,37.60,91.87,5.0,K W;\nI,Italy,248,EU,15,28,42.82,-12.58,-1.0,I;\n", csv: true);
        AwardQso[] qsos =
        [
            Qso("K1ABC", "20m", "SSB", 291, 5, "NA", "CT", [ConfirmationService.Lotw], pota: ["K-0001", "k-0002"]),
            Qso("W6XYZ", "40m", "CW", 291, 3, "NA", "CA", [ConfirmationService.Eqsl]),
            Qso("I2ABC", "20m", "FT8", 248, 15, "EU", null, []),
            Qso("I3ABC", "20m", "SSB", 248, 15, "EU", null, [ConfirmationService.Lotw], prop: "INTERNET"),
        ];
        var awards = AwardEngine.Standard(cty).ToDictionary(d => d.Id);
        // Only LoTW confirmations count, across all modes; the third argument drops confirmations
        // of INTERNET-propagated QSOs, as the last check shows by turning it off.
        AwardFilter lotw = new(AwardModeClass.Mixed, new HashSet<ConfirmationService> { ConfirmationService.Lotw }, true);

        var dxcc = AwardEngine.Compute(awards["DXCC"], qsos, lotw);
        // Entities 291 and 248 are worked, but only 291 is confirmed, by K1ABC, because I3ABC's
        // LoTW card came over INTERNET. On 40m there is only W6XYZ, whose eQSL card is outside the
        // filter, so that band stays Worked.
        Assert.Equal((2, 1, 2), (dxcc.Worked, dxcc.Confirmed, dxcc.Total));
        var us = dxcc.Rows.Single(r => r.Key == "291");
        Assert.Equal(("United States", WorkedState.Confirmed, 2), (us.Label, us.State, us.Qsos));
        Assert.Equal(WorkedState.Worked, us.Bands[AwardEngine.Bands.ToList().IndexOf("40m")]);
        Assert.Equal((2, 1), dxcc.ByBand[AwardEngine.Bands.ToList().IndexOf("20m")]);
        Assert.Equal(WorkedState.Worked, dxcc.Rows.Single(r => r.Key == "248").State);

        var was = AwardEngine.Compute(awards["WAS"], qsos, lotw);
        // CT and CA are worked and CT alone is confirmed, out of 50; WAZ sees zones 5, 3 and 15.
        Assert.Equal((2, 1, 50), (was.Worked, was.Confirmed, was.Total));
        Assert.Equal(WorkedState.NotWorked, was.Rows.Single(r => r.Key == "NY").State);
        Assert.Equal((3, 6), (AwardEngine.Compute(awards["WAZ"], qsos, lotw).Worked, AwardEngine.Compute(awards["WAC"], qsos, lotw).Total));
        var pota = AwardEngine.Compute(awards["POTA"], qsos, lotw);
        // Both park references sit on the LoTW-confirmed K1ABC; a null total means the award has
        // no fixed count.
        Assert.Equal((2, 2, null), (pota.Worked, pota.Confirmed, pota.Total));

        var cw = AwardEngine.Compute(awards["DXCC"], qsos, lotw with { ModeClass = AwardModeClass.Cw });
        Assert.Equal((1, 0), (cw.Worked, cw.Confirmed));
        Assert.Equal(WorkedState.Confirmed, AwardEngine.Compute(awards["DXCC"], qsos, lotw with { ExcludeInternet = false })
            .Rows.Single(r => r.Key == "248").State);
    }
}
