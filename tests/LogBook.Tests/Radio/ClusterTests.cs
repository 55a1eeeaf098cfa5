using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Text;
using LogBook.Cluster;

namespace LogBook.Tests.Radio;

public class ClusterTests
{
    [Fact]
    public void Spot_lines_parse_with_time_locator_and_mode()
    {
        var spot = SpotParser.Parse("DX de K1ABC-#:   14025.0  ja1xyz       CW 12 dB 22 WPM          2358Z FN42",
            new DateTime(2024, 5, 2, 0, 5, 0, DateTimeKind.Utc))!;
        Assert.Equal(("K1ABC", 14_025_000L, "JA1XYZ", "CW 12 dB 22 WPM", "FN42"),
            (spot.Spotter, spot.FrequencyHz, spot.Callsign, spot.Comment, spot.SpotterLocator));
        Assert.Equal(new DateTime(2024, 5, 1, 23, 58, 0), spot.TimeUtc);
        Assert.Equal(("20m", "CW"), (spot.Band, spot.Mode));
        Assert.Null(SpotParser.Parse("DX de K1ABC: 14025.0 JA1XYZ CW 2575Z"));
        Assert.Null(SpotParser.Parse("K1ABC de NODE >"));
    }

    [Fact]
    public async Task Client_logs_in_receives_spots_from_others_and_sees_its_commands_echoed()
    {
        var port = Proc.FreePort();
        using var node = Proc.Stub("cluster_node.py", port.ToString());
        var client = new ClusterClient();
        var lines = new ConcurrentQueue<string>();
        var spot = new TaskCompletionSource<Spot>();
        client.LineReceived += lines.Enqueue;
        client.SpotReceived += s => spot.TrySetResult(s);
        client.Start(new ClusterNode("Test", "127.0.0.1", port), "IK2ABC", ["SET/NOBEEP"]);
        await Proc.Until(() => Task.FromResult(lines.Any(l => l.Contains("Hello IK2ABC")) && lines.Contains("SET/NOBEEP")));
        Assert.Equal(ClusterStatus.Connected, client.Status);

        using var other = new TcpClient("127.0.0.1", port);
        await other.GetStream().WriteAsync(Encoding.ASCII.GetBytes("k1abc\r\nDX 14025.3 JA1XYZ up 2\r\n"));
        var got = await spot.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Equal(("K1ABC", 14_025_300L, "JA1XYZ", "up 2"), (got.Spotter, got.FrequencyHz, got.Callsign, got.Comment));

        await client.SendAsync("SH/DX 5");
        await Proc.Until(() => Task.FromResult(lines.Contains("SH/DX 5")));
        client.Stop();
        Assert.Equal(ClusterStatus.Off, client.Status);
        await Assert.ThrowsAsync<InvalidOperationException>(() => client.SendAsync("SH/DX"));
    }
}
