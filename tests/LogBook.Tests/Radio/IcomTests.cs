using LogBook.Cat;
using LogBook.Cat.Icom;
using LogBook.Cat.Serial;

namespace LogBook.Tests.Radio;

public class IcomTests
{
    [Fact]
    public void Civ_frames_compose_and_parse_across_chunks()
    {
        // Frame layout: two 0xFE preamble bytes, then destination, source, command, subcommand and
        // data, closed by 0xFD.
        Assert.Equal([0xFE, 0xFE, 0x94, 0xE0, 0x1A, 0x06, 0x01, 0x02, 0xFD], Civ.Compose(0x94, 0xE0, 0x1A, 0x06, [0x01, 0x02]));
        // Two decimal digits per byte, lowest pair first: 14074000 splits into 00, 40, 07, 14 and
        // a leading 00.
        Assert.Equal([0x00, 0x40, 0x07, 0x14, 0x00], Civ.FrequencyToBcd(14_074_000));
        var parser = new Civ.Parser();
        // The stray 0x00 before the preamble is skipped, and the frame is still open, so nothing
        // is returned yet.
        Assert.Empty(parser.Feed([0x00, 0xFE, 0xFE, 0xE0, 0x94, 0x03, 0x00, 0x40]));
        // The parser keeps the partial frame between calls, so this chunk completes exactly one
        // reply.
        var reply = Assert.Single(parser.Feed([0x07, 0x14, 0x00, 0xFD]));
        Assert.Equal((0xE0, 0x94, 0x03), (reply.To, reply.From, reply.Command));
        Assert.Equal(14_074_000, Civ.BcdToFrequency(reply.Data));
        // 0x0A is not a decimal digit pair, so decoding refuses it.
        Assert.Null(Civ.BcdToFrequency([0x0A]));
    }

    [Fact]
    public async Task Icom_backend_finds_the_speed_reads_tunes_and_sets_mode_over_a_pty()
    {
        var ct = TestContext.Current.CancellationToken;
        var dir = Directory.CreateTempSubdirectory().FullName;
        using var socat = new Proc("socat", $"pty,raw,echo=0,link={dir}/radio", $"pty,raw,echo=0,link={dir}/app");
        // Waits for both pseudo-terminal links to appear before anything opens them.
        await Proc.Until(() => Task.FromResult(File.Exists($"{dir}/radio") && File.Exists($"{dir}/app")));
        using var stub = Proc.Stub("icom_radio.py", $"{dir}/radio");
        await using var radio = new IcomCivRadio(SerialPortLink.Factory(false, false), $"{dir}/app", 0, 0x94, 0xE0, "IC-7300");
        await radio.OpenAsync(ct);
        // The speed was not given (0), so the backend found it, and it shows in the description.
        Assert.Contains("19200", radio.Description);
        Assert.Equal(14_074_000, (await radio.ReadAsync(ct)).VfoAHz);
        await radio.SetFrequencyAsync(7_074_000, ct);
        await radio.SetModeAsync(RadioMode.Usb, true, ct);
        var state = await radio.ReadAsync(ct);
        // USB with the data flag reads back with the text "USB-D".
        Assert.Equal((7_074_000L, RadioMode.Usb, true, "USB-D"), (state.VfoAHz, state.Mode, state.Data, state.ModeText));
    }
}
