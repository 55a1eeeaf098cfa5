/*
 * Checks callsign and Maidenhead locator validation and band plan lookups.
 */
using LogBook.Core.Domain;
using LogBook.Core.Validation;

namespace LogBook.Tests.Core;

public class ValidationTests
{
    [Fact]
    public void Callsigns_with_prefix_and_designators_pass_and_garbage_fails()
    {
        Assert.True(CallsignValidator.IsValid("k1abc"));
        Assert.True(CallsignValidator.IsValid("PA/K1ABC/P"));
        Assert.True(CallsignValidator.IsValid("3DA0RU"));
        Assert.True(CallsignValidator.IsValid("OE2008XYZ"));
        // ABC, with no digit, fails, as do an empty slash part and null.
        Assert.False(CallsignValidator.IsValid("ABC"));
        Assert.False(CallsignValidator.IsValid("K1ABC//"));
        Assert.False(CallsignValidator.IsValid(null));
        Assert.Equal("IK2ABC", CallsignValidator.Normalize(" ik2abc "));
    }

    [Fact]
    public void Locators_of_two_to_eight_characters_and_their_centre()
    {
        Assert.True(MaidenheadLocator.IsValid("jn45ab"));
        Assert.True(MaidenheadLocator.IsValid("JN45AB12"));
        Assert.False(MaidenheadLocator.IsValid("JN4"));
        // Odd lengths fail, and S is past the last field letter R; normalizing uppercases the
        // field and lowercases the subsquare.
        Assert.False(MaidenheadLocator.IsValid("SZ45"));
        Assert.Equal("JN45ab", MaidenheadLocator.Normalize("jn45AB"));
        var (lat, lon) = MaidenheadLocator.ToCoordinates("JN45");
        // J is field 9 from -180 at 20° each, giving 0, and square 4 adds 8, so with half a square
        // the longitude is 9. N gives -90 + 130 = 40, then 5 for the square and 0.5 for the
        // centre, so the latitude is 45.5.
        Assert.Equal(45.5, lat, 6);
        Assert.Equal(9.0, lon, 6);
    }

    [Fact]
    public void Band_plan_finds_bands_by_frequency()
    {
        Assert.Equal("20m", BandPlan.FromFrequency(14_074_000));
        // 15 MHz lies in no band.
        Assert.Null(BandPlan.FromFrequency(15_000_000));
        Assert.Equal(14_080_000, BandPlan.Ft4Frequency("20m"));
        Assert.Equal(7_025_000, BandPlan.TypicalFrequency("40m", ModeCatalog.ReportKind.Cw));
    }
}
