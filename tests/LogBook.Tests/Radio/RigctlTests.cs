/*
 * Feeds rigctl command lines one at a time to the protocol over FakeTarget. Each call returns the
 * reply text and whether the session should end. The test covers the short, backslash-extended and
 * "+" forms, errors for a bad mode and a missing radio, and quitting.
 */
using LogBook.Cat;
using LogBook.Cat.Server;

namespace LogBook.Tests.Radio;

public class RigctlTests
{
    [Fact]
    public async Task Protocol_answers_short_and_extended_and_sets_the_radio()
    {
        var ct = TestContext.Current.CancellationToken;
        var radio = new FakeTarget();
        var protocol = new RigctlProtocol(radio);
        var session = new RigctlSession();
        // The short form answers with the bare value; false keeps the session open.
        Assert.Equal(("14074000\n", false), await protocol.ExecuteAsync("f", session, ct));
        Assert.Equal("RPRT 0\n", (await protocol.ExecuteAsync("F7074000", session, ct)).Reply);
        // PKTUSB maps to USB with the data flag set, as the next assertion checks on the fake
        // radio.
        Assert.Equal("RPRT 0\n", (await protocol.ExecuteAsync("\\set_mode PKTUSB 2400", session, ct)).Reply);
        Assert.Equal((7_074_000L, RadioMode.Usb, true), (radio.State.VfoAHz, radio.State.Mode, radio.State.Data));
        // The "+" prefix asks for the labelled reply: command name, each field, then the status
        // line.
        Assert.Equal("get_mode:\nMode: PKTUSB\nPassband: 2400\nRPRT 0\n", (await protocol.ExecuteAsync("+m", session, ct)).Reply);
        Assert.Equal("RPRT -1\n", (await protocol.ExecuteAsync("M NOSUCH", session, ct)).Reply);
        Assert.Equal("RPRT 0\n", (await protocol.ExecuteAsync("S VFOA 1 VFOB", session, ct)).Reply);
        // Quitting returns no text and true, which ends the session.
        Assert.Equal(("", true), await protocol.ExecuteAsync("q", session, ct));
        radio.State = null!;   // nessuna radio collegata
        // Reading a frequency without a radio state gives this error reply instead of throwing.
        Assert.Equal("RPRT -6\n", (await protocol.ExecuteAsync("f", session, ct)).Reply);
    }
}
