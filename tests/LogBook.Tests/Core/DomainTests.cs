/*
 * Checks frequency parsing and formatting, mode normalization and upload keys.
 */
using LogBook.Core.Domain;

namespace LogBook.Tests.Core;

public class DomainTests
{
    [Fact]
    public void Frequency_parses_khz_and_mhz_and_formats_back()
    {
        // 14.074 reads as MHz and 7074 as kHz; in 3.625,5 the comma adds half a kHz, giving
        // 3,625,500 Hz.
        Assert.Equal(14_074_000, Frequency.ParseToHz("14.074"));
        Assert.Equal(7_074_000, Frequency.ParseToHz("7074"));
        Assert.Equal(3_625_500, Frequency.ParseToHz("3.625,5"));
        Assert.Null(Frequency.ParseToHz("abc"));
        Assert.Equal("14.074,000", Frequency.FormatDisplay(14_074_000));
        Assert.Equal("14.0745", Frequency.FormatMHz(14_074_500));
    }

    [Fact]
    public void Mode_catalog_normalizes_and_reports()
    {
        // FT4 becomes mode MFSK with submode FT4, while FT8 stays a mode of its own.
        Assert.Equal(("MFSK", "FT4"), ModeCatalog.Normalize("ft4", null));
        Assert.Equal(("FT8", (string?)null), ModeCatalog.Normalize("FT8", null));
        Assert.Equal("599", ModeCatalog.Find("rtty")!.DefaultRst);
        Assert.Equal("LSB", ModeCatalog.SidebandFor(7_100_000));
    }

    [Fact]
    public void Upload_key_cuts_to_the_minute_and_describes_itself()
    {
        var q = new Qso { Callsign = " k1abc", QsoStartUtc = new DateTime(2024, 5, 1, 12, 34, 56), Band = "20m", Mode = "SSB", Submode = "USB" };
        var key = UploadKey.Of(q);
        // Seconds are dropped and the call is trimmed and uppercased; the description shows the
        // submode in place of the mode.
        Assert.Equal("K1ABC|202405011234|20M|SSB|USB", key);
        Assert.Equal("K1ABC 2024-05-01 12:34 20M USB", UploadKey.Describe(key));
    }
}
