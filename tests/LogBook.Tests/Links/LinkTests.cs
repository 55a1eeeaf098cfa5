/*
 * Starts the Wsjtx link listener on a free loopback UDP port and sends it three status datagrams.
 * Two are identical and name a call, and the third has every field empty. The test expects exactly
 * two drafts, one for the call and one that clears it, and no QSO.
 */
using System.Net;
using System.Net.Sockets;
using LogBook.Core.Adif;
using LogBook.Links;

namespace LogBook.Tests.Links;

public class LinkTests
{
    [Fact]
    public async Task Wsjtx_status_raises_a_draft_once_per_change_and_clears()
    {
        var ct = TestContext.Current.CancellationToken;
        await using var links = new LinkListeners();
        var drafts = new List<AdifRecord>();
        var two = new TaskCompletionSource();
        // Drafts arrive on the listener's side, so the list is locked, and the wait ends once the
        // second draft is in.
        links.DraftReceived += d => { lock (drafts) { drafts.Add(d.Record); if (drafts.Count == 2) two.TrySetResult(); } };
        links.QsoReceived += _ => Assert.Fail("a status is not a QSO");
        var port = FreePort();
        Assert.True(links.Start(LinkKind.Wsjtx, port, IPAddress.Loopback));
        using var udp = new UdpClient();
        var to = new IPEndPoint(IPAddress.Loopback, port);
        var status = WsjtxMessage.BuildStatus("WSJT-X", 14_074_000, "FT8", "K1ABC", "-12", "FN42");
        await udp.SendAsync(status, to, ct);
        // The identical repeat must not raise a second draft.
        await udp.SendAsync(status, to, ct);
        await udp.SendAsync(WsjtxMessage.BuildStatus("WSJT-X", 14_074_000, "FT8", "", "", ""), to, ct);
        await two.Task.WaitAsync(TimeSpan.FromSeconds(5), ct);

        // The frequency sent in Hz (14_074_000) comes back in MHz as "14.074000", and the report
        // field lands in RST_SENT.
        Assert.Equal(("DRAFT", "K1ABC", "FN42", "14.074000", "-12"),
            (drafts[0].Get(Drafts.Command), drafts[0].Get("CALL"), drafts[0].Get("GRIDSQUARE"), drafts[0].Get("FREQ"), drafts[0].Get("RST_SENT")));
        Assert.True(Drafts.IsClear(drafts[1]));
    }

    private static int FreePort()
    {
        // Binding port 0 lets the system pick an unused port. The socket is closed on return so
        // the listener can take the port.
        using var probe = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        probe.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        return ((IPEndPoint)probe.LocalEndPoint!).Port;
    }
}
