/*
 * Opens Hamlib's dummy rig (model 1) through the radio class, sets frequency and data-USB mode,
 * and reads them back. It also checks one mode mapping against Hamlib's own name for the mapped
 * value.
 */
using System.Runtime.InteropServices;
using LogBook.Cat;
using LogBook.Cat.Hamlib;

namespace LogBook.Tests.Radio;

public class HamlibTests
{
    /// <summary>
    /// Declared directly from the native library so the mapped mode value can be named by Hamlib
    /// itself, independent of the class under test.
    /// </summary>
    [DllImport("libhamlib.so.4")] static extern nint rig_strrmode(ulong mode);

    [Fact]
    public async Task Dummy_rig_lists_reads_and_sets_frequency_and_mode()
    {
        var ct = TestContext.Current.CancellationToken;
        Assert.Contains(HamlibRadio.Models(), m => m.Display == "Hamlib Dummy (1)");
        await using var radio = new HamlibRadio(1, "/dev/null", 0, null, "Dummy");
        await radio.OpenAsync(ct);
        await radio.SetFrequencyAsync(7_074_000, ct);
        await radio.SetModeAsync(RadioMode.Usb, true, ct);
        var state = await radio.ReadAsync(ct);
        Assert.Equal((7_074_000L, RadioMode.Usb, true), (state.VfoAHz, state.Mode, state.Data));
        Assert.Equal("D-STAR", Marshal.PtrToStringUTF8(rig_strrmode(HamlibRadio.ToHamlib(RadioMode.Dv, false)!.Value)));
    }
}
