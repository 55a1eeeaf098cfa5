using System.Net;
using System.Net.Sockets;
using System.Text;
using LogBook.Core.Adif;
using LogBook.Links;

namespace LogBook.Tests.Links;

public class LinkTests
{
    private const string Adif = "<call:4>W1AW <qso_date:8>20240501 <time_on:6>120000 <freq:6>14.074 <mode:3>FT8";

    [Theory]
    [InlineData(LinkKind.AdifUdp)]
    [InlineData(LinkKind.Wsjtx)]
    [InlineData(LinkKind.N1mm)]
    [InlineData(LinkKind.N3fjpTcp)]
    public async Task Each_link_delivers_a_qso_received_on_a_loopback_port(LinkKind kind)
    {
        var ct = TestContext.Current.CancellationToken;
        await using var links = new LinkListeners();
        var got = new TaskCompletionSource<ReceivedQso>();
        links.QsoReceived += q => got.TrySetResult(q);
        var port = FreePort();
        Assert.True(links.Start(kind, port, IPAddress.Loopback));
        var data = Encoding.UTF8.GetBytes(kind switch
        {
            LinkKind.N1mm => "<?xml version=\"1.0\"?><contactinfo><call>w1aw</call><timestamp>2024-05-01 12:00:00</timestamp>"
                             + "<txfreq>1407400</txfreq><mode>FT8</mode><contestname>DX</contestname></contactinfo>",
            LinkKind.N3fjpTcp => "<CMD><ADDADIFRECORD><VALUE>" + Adif + " <EOR></VALUE></CMD>",
            _ => Adif,   // no <EOR>: some senders leave it out
        });
        if (kind == LinkKind.Wsjtx)
            data = WsjtxMessage.BuildLoggedAdif("WSJT-X", "<adif_ver:5>3.1.0<programid:6>WSJT-X<EOH>" + Adif + " <EOR>");
        using var tcp = new TcpClient();
        if (kind == LinkKind.N3fjpTcp)
        {
            await tcp.ConnectAsync(IPAddress.Loopback, port, ct);
            await tcp.GetStream().WriteAsync(data, ct);
        }
        else
        {
            using var udp = new UdpClient();
            await udp.SendAsync(data, new IPEndPoint(IPAddress.Loopback, port), ct);
        }
        var received = await got.Task.WaitAsync(TimeSpan.FromSeconds(5), ct);
        var q = QsoAdifMapper.ToQso(received.Record, "IK0XYZ")!;
        Assert.Equal(("W1AW", "20m", "FT8", new DateTime(2024, 5, 1, 12, 0, 0)), (q.Callsign, q.Band, q.Mode, q.QsoStartUtc));
        Assert.Equal(kind == LinkKind.Wsjtx ? "WSJT-X" : "127.0.0.1", received.Sender);
    }

    [Fact]
    public async Task Wsjtx_status_raises_a_draft_once_per_change_and_clears()
    {
        var ct = TestContext.Current.CancellationToken;
        await using var links = new LinkListeners();
        var drafts = new List<AdifRecord>();
        var two = new TaskCompletionSource();
        links.DraftReceived += d => { lock (drafts) { drafts.Add(d.Record); if (drafts.Count == 2) two.TrySetResult(); } };
        links.QsoReceived += _ => Assert.Fail("a status is not a QSO");
        var port = FreePort();
        Assert.True(links.Start(LinkKind.Wsjtx, port, IPAddress.Loopback));
        using var udp = new UdpClient();
        var to = new IPEndPoint(IPAddress.Loopback, port);
        var status = WsjtxMessage.BuildStatus("WSJT-X", 14_074_000, "FT8", "K1ABC", "-12", "FN42");
        await udp.SendAsync(status, to, ct);
        await udp.SendAsync(status, to, ct);
        await udp.SendAsync(WsjtxMessage.BuildStatus("WSJT-X", 14_074_000, "FT8", "", "", ""), to, ct);
        await two.Task.WaitAsync(TimeSpan.FromSeconds(5), ct);

        Assert.Equal(("DRAFT", "K1ABC", "FN42", "14.074000", "-12"),
            (drafts[0].Get(Drafts.Command), drafts[0].Get("CALL"), drafts[0].Get("GRIDSQUARE"), drafts[0].Get("FREQ"), drafts[0].Get("RST_SENT")));
        Assert.True(Drafts.IsClear(drafts[1]));
    }

    private static int FreePort()
    {
        using var probe = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        probe.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        return ((IPEndPoint)probe.LocalEndPoint!).Port;
    }
}
