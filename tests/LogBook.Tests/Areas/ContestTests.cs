/*
 * Drives a contest session through loaded and added QSOs, changing its live settings between
 * checks so that each dupe rule and multiplier kind takes effect at once; WPX prefixes and serials
 * are checked on their own.
 */
using LogBook.Core.Contest;

namespace LogBook.Tests.Areas;

public class ContestTests
{
    private static readonly DateTime T0 = new(2024, 11, 23, 12, 0, 0, DateTimeKind.Utc);

    [Fact]
    public void Dupes_multipliers_and_rates_follow_the_live_settings()
    {
        var settings = new ContestSettings { Dupes = DupeRule.BandMode, Multiplier = MultiplierKind.Dxcc };
        var session = new ContestSession(settings);
        session.Load([new("DL1AAA", "20m", "CW", T0.AddMinutes(-70), "14", 230, 14), new("K1ABC", "20m", "CW", T0.AddMinutes(-5), "5", 291, 5)]);
        session.Add(new("DL2BBB", "40m", "PH", T0.AddMinutes(-1), "14", 230, 14));
        // The multipliers are DXCC 230 and 291. Rate counts the QSOs in the last N minutes, so the
        // QSOs at -5 and -1 minutes fall within 10, and the one at -70 falls outside 60.
        Assert.Equal((3, 2, 2, 2), (session.Qsos.Count, session.Multipliers, session.Rate(T0, 10), session.Rate(T0, 60)));
        Assert.Equal([("20m", 2), ("40m", 1)], session.PerBand());

        ContestQso again = new("dl1aaa", "40m", "CW", T0, "14", 230, 14);
        var check = session.Check(again);
        Assert.Equal((false, false, "230"), (check.IsDupe, check.NewMultiplier, check.MultiplierKey));
        // Under band-and-mode, DL1AAA on 40m is not a dupe, and case is ignored; 230 is no new
        // multiplier, and WorkedBands lists only that call's 20m.
        Assert.Equal(["20m"], check.WorkedBands);
        settings.Dupes = DupeRule.Band;
        Assert.False(session.Check(again).IsDupe);
        Assert.True(session.Check(again with { Band = "20m", ModeClass = "PH" }).IsDupe);
        settings.Dupes = DupeRule.Once;
        // Under Band, only a repeat on 20m counts as a dupe; under Once, any repeat does.
        Assert.True(session.Check(again).IsDupe);

        settings.MultiplierPerBand = true;
        Assert.Equal((false, "230 40m"), (session.Check(again).NewMultiplier, session.Check(again).MultiplierKey));
        Assert.True(session.Check(again with { Band = "15m" }).NewMultiplier);
        // Per band, the key joins entity and band. 230 on 40m came from DL2BBB, so it is not new,
        // while 15m is, and the count rises to 3.
        Assert.Equal(3, session.Multipliers);
        settings.Multiplier = MultiplierKind.Zone;
        settings.MultiplierPerBand = false;
        Assert.Equal("14", session.Check(again).MultiplierKey);
        settings.Multiplier = MultiplierKind.Exchange;
        Assert.Equal((false, "14"), (session.Check(again).NewMultiplier, session.Check(again).MultiplierKey));
        settings.Multiplier = MultiplierKind.None;
        // Zone and exchange keys are both 14 here; None gives no key and zero multipliers.
        Assert.Equal((0, null), (session.Multipliers, session.Check(again).MultiplierKey));
    }

    [Fact]
    public void Wpx_prefixes_and_serials()
    {
        var settings = new ContestSettings { Multiplier = MultiplierKind.Wpx };
        var session = new ContestSession(settings);
        string? Prefix(string call) => session.Check(new(call, "20m", "CW", T0, null, null, null)).MultiplierKey;
        // A call without a digit gets 0 appended, a slash prefix or a /digit suffix wins, and /P
        // is ignored.
        Assert.Equal(["WB8", "9A1", "RA0", "PA0", "KH6", "N4", "N8"],
            new[] { "WB8IMY", "9A1A", "RAEM", "PA/N8BJQ", "N8BJQ/KH6", "N8BJQ/4", "N8BJQ/P" }.Select(Prefix));
        // Serials are padded to three digits.
        Assert.Equal(["001", "042", "1234"], new[] { 1, 42, 1234 }.Select(ContestSession.Serial));
    }
}
