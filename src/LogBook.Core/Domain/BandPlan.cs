namespace LogBook.Core.Domain;

/// <summary>The amateur bands with their ADIF names and edges, and the usual starting frequency
/// for each kind of report (phone, CW, digital) and for FT4.</summary>
public static class BandPlan
{
    /// <summary>One band: ADIF name, edges in Hz, typical frequencies (null where the band has none).</summary>
    public sealed record Band(string Name, long LowHz, long HighHz, long? PhoneHz, long? CwHz, long? DigitalHz, long? Ft4Hz);

    public static IReadOnlyList<Band> Bands { get; } =
    [
        new("2190m", 135_700, 137_800, null, 136_000, 136_000, null),
        new("630m", 472_000, 479_000, null, 474_000, 474_200, null),
        new("160m", 1_800_000, 2_000_000, 1_850_000, 1_830_000, 1_840_000, null),
        new("80m", 3_500_000, 4_000_000, 3_700_000, 3_530_000, 3_573_000, 3_575_000),
        new("60m", 5_060_000, 5_450_000, 5_363_000, 5_351_500, 5_357_000, null),
        new("40m", 7_000_000, 7_300_000, 7_150_000, 7_025_000, 7_074_000, 7_047_500),
        new("30m", 10_100_000, 10_150_000, null, 10_120_000, 10_136_000, 10_140_000),
        new("20m", 14_000_000, 14_350_000, 14_200_000, 14_030_000, 14_074_000, 14_080_000),
        new("17m", 18_068_000, 18_168_000, 18_130_000, 18_080_000, 18_100_000, 18_104_000),
        new("15m", 21_000_000, 21_450_000, 21_250_000, 21_030_000, 21_074_000, 21_140_000),
        new("12m", 24_890_000, 24_990_000, 24_950_000, 24_900_000, 24_915_000, 24_919_000),
        new("10m", 28_000_000, 29_700_000, 28_500_000, 28_030_000, 28_074_000, 28_180_000),
        new("6m", 50_000_000, 54_000_000, 50_150_000, 50_090_000, 50_313_000, 50_318_000),
        new("4m", 70_000_000, 71_000_000, 70_200_000, 70_050_000, 70_154_000, null),
        new("2m", 144_000_000, 148_000_000, 144_300_000, 144_050_000, 144_174_000, 144_170_000),
        new("1.25m", 222_000_000, 225_000_000, 223_500_000, 222_100_000, null, null),
        new("70cm", 420_000_000, 450_000_000, 432_200_000, 432_050_000, 432_174_000, null),
        new("33cm", 902_000_000, 928_000_000, null, null, null, null),
        new("23cm", 1_240_000_000, 1_300_000_000, 1_296_200_000, 1_296_050_000, null, null),
        new("13cm", 2_300_000_000, 2_450_000_000, null, null, null, null),
        new("9cm", 3_300_000_000, 3_500_000_000, null, null, null, null),
        new("6cm", 5_650_000_000, 5_925_000_000, null, null, null, null),
        new("3cm", 10_000_000_000, 10_500_000_000, null, null, null, null),
    ];

    /// <summary>The band holding <paramref name="hz"/>, edges included; null outside every band.</summary>
    public static string? FromFrequency(long hz) =>
        Bands.FirstOrDefault(b => hz >= b.LowHz && hz <= b.HighHz)?.Name;

    internal static Band? Find(string band) =>
        Bands.FirstOrDefault(b => string.Equals(b.Name, band, StringComparison.OrdinalIgnoreCase));

    /// <summary>The FT4 calling frequency of the band, where it has one.</summary>
    public static long? Ft4Frequency(string band) => Find(band)?.Ft4Hz;

    /// <summary>The usual frequency on the band for a mode with this kind of report.</summary>
    public static long? TypicalFrequency(string band, ModeCatalog.ReportKind kind) => Find(band) is not { } b ? null : kind switch
    {
        ModeCatalog.ReportKind.Phone => b.PhoneHz,
        ModeCatalog.ReportKind.Cw => b.CwHz,
        _ => b.DigitalHz,
    };
}
