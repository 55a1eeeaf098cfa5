/*
 * Parses a cluster spot line into spotter, frequency, call, comment, locator, time, band and mode,
 * and rejects malformed lines.
 */
using LogBook.Cluster;

namespace LogBook.Tests.Radio;

public class ClusterTests
{
    [Fact]
    public void Spot_lines_parse_with_time_locator_and_mode()
    {
        // The reference time is five minutes past midnight. The spot's 23:58 is later in the day
        // than that, so it is placed on the previous day.
        var spot = SpotParser.Parse("DX de K1ABC-#:   14025.0  ja1xyz       CW 12 dB 22 WPM          2358Z FN42",
            new DateTime(2024, 5, 2, 0, 5, 0, DateTimeKind.Utc))!;
        Assert.Equal(("K1ABC", 14_025_000L, "JA1XYZ", "CW 12 dB 22 WPM", "FN42"),
            (spot.Spotter, spot.FrequencyHz, spot.Callsign, spot.Comment, spot.SpotterLocator));
        Assert.Equal(new DateTime(2024, 5, 1, 23, 58, 0), spot.TimeUtc);
        Assert.Equal(("20m", "CW"), (spot.Band, spot.Mode));
        // 75 is not a valid minute, so the line is rejected.
        Assert.Null(SpotParser.Parse("DX de K1ABC: 14025.0 JA1XYZ CW 2575Z"));
        Assert.Null(SpotParser.Parse("K1ABC de NODE >"));
    }
}
