/*
 * Starts inbound link listeners and turns what they receive into events. Each listener gets its
 * own cancellation source and a disposable resource, kept in a list shared under one lock. A TCP
 * listener accepts clients and reads each connection on its own task, collecting UTF-8 text and
 * passing the records that N3fjpCommand.Take yields to Deliver. Deliver sends records that carry
 * the draft command field to DraftReceived, drops records without CALL, fills in BAND from FREQ,
 * and suppresses repeats before raising QsoReceived. StopAll cancels and disposes every listener,
 * and DisposeAsync only calls it.
 */
using LogBook.Core.Adif;

namespace LogBook.Links;

/// <summary>A decoded record from a link + who sent it.</summary>
public sealed record ReceivedQso(AdifRecord Record, LinkKind Kind, string Sender);

/// <summary>
/// Inbound link listeners. Receivers decode their native protocol and hand a
/// normal ADIF record upward.
/// </summary>
public sealed partial class LinkListeners : IAsyncDisposable
{
    /// <summary>
    /// Each entry holds the token that stops the listener's loop and the resource whose Dispose
    /// closes its socket; it is only touched under _lock.
    /// </summary>
    private readonly List<(LinkKind Kind, int Port, CancellationTokenSource Cts, IDisposable Resource)> _running = new();
    /// <summary>
    /// Dedup key mapped to the UTC time it was first seen; Deliver prunes entries older than 10
    /// minutes.
    /// </summary>
    private readonly Dictionary<string, DateTime> _recent = new();
    private readonly Dictionary<string, string> _lastStatus = new();
    private readonly object _lock = new();

    public event Action<ReceivedQso>? QsoReceived;
    public event Action<ReceivedQso>? DraftReceived;
    public event Action<string>? Message;

    /// <summary>
    /// Returns a copy taken under the lock, so callers can enumerate it while listeners start or
    /// stop.
    /// </summary>
    public IReadOnlyList<(LinkKind Kind, int Port)> Running
    { get { lock (_lock) return _running.Select(r => (r.Kind, r.Port)).ToList(); } }

    /// <summary>Start one listener. False (and a message) if the port is taken.</summary>
    public bool Start(LinkKind kind, int port, System.Net.IPAddress? address = null)
    {
        // A null address binds the listener on all IPv4 interfaces.
        address ??= System.Net.IPAddress.Any;
        var cts = new CancellationTokenSource();
        try
        {
            if (kind == LinkKind.N3fjpTcp)
            {
                var tcp = new System.Net.Sockets.TcpListener(address, port);
                tcp.Start();
                // Stopper wraps tcp.Stop, so StopAll can stop TCP and UDP listeners alike through
                // Dispose.
                lock (_lock) _running.Add((kind, port, cts, new Stopper(tcp.Stop)));
                _ = Task.Run(() => AcceptLoop(tcp, cts.Token));
            }
            else
            {
                // The constructor binds at once, so a busy port throws here and nothing is added
                // to _running.
                var udp = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(address, port));
                lock (_lock) _running.Add((kind, port, cts, udp));
                _ = Task.Run(() => UdpLoop(udp, kind, cts.Token));
            }
            return true;
        }
        catch (System.Net.Sockets.SocketException ex)
        {
            Message?.Invoke($"{Name(kind)}: porta {port} non disponibile ({ex.SocketErrorCode})");
            return false;
        }
    }

    public void StopAll()
    {
        lock (_lock)
        {
            // Cancel comes first so the loops see the token, then Dispose closes the socket under
            // any pending accept or read.
            foreach (var (_, _, cts, res) in _running) { cts.Cancel(); res.Dispose(); }
            _running.Clear();
        }
    }

    public ValueTask DisposeAsync()
    {
        StopAll();
        return ValueTask.CompletedTask;
    }

    public static string Name(LinkKind k) => k switch
    {
        LinkKind.AdifUdp => "ADIF UDP",
        LinkKind.Wsjtx => "WSJT-X",
        LinkKind.N1mm => "N1MM",
        _ => "TCP (N3FJP)",
    };

    private async Task AcceptLoop(System.Net.Sockets.TcpListener tcp, CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            System.Net.Sockets.TcpClient client;
            // Cancellation or a stopped listener throws here and ends the accept loop.
            try { client = await tcp.AcceptTcpClientAsync(ct); }
            catch (Exception) { break; }
            _ = Task.Run(async () =>
            {
                using var _ = client;
                // Falls back to "TCP" when the remote endpoint is not an IP endpoint.
                var sender = (client.Client.RemoteEndPoint as System.Net.IPEndPoint)?.Address.ToString() ?? "TCP";
                var stream = client.GetStream();
                var buf = new byte[8192];
                var sb = new System.Text.StringBuilder();
                try
                {
                    while (!ct.IsCancellationRequested)
                    {
                        var n = await stream.ReadAsync(buf, ct);
                        // A zero-byte read means the peer closed the connection.
                        if (n == 0) break;
                        // Text accumulates across reads, so a command split over several packets
                        // can still complete on a later read.
                        sb.Append(System.Text.Encoding.UTF8.GetString(buf, 0, n));
                        foreach (var r in N3fjpCommand.Take(sb)) Deliver(r, LinkKind.N3fjpTcp, sender);
                    }
                }
                catch (Exception) { }
            }, ct);
        }
    }

    private void Deliver(AdifRecord r, LinkKind kind, string sender)
    {
        if (r.Get(Drafts.Command) is not null)
        {
            DraftReceived?.Invoke(new ReceivedQso(r, kind, sender));
            return;
        }
        // Records without a CALL are dropped silently.
        if (r.Get("CALL") is not { } call) return;

        // A record without BAND gets one from its FREQ.
        if (r.Get("BAND") is null && decimal.TryParse(r.Get("FREQ"),
                System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out var mhz) &&
            LogBook.Core.Domain.BandPlan.FromFrequency((long)(mhz * 1_000_000)) is { } band)
            r["BAND"] = band;

        // Dedup: the same contact can arrive more than once, also from another
        // path. Same call/date/time/band within 10 min = once.
        var key = $"{call.ToUpperInvariant()}|{r.Get("QSO_DATE")}|{(r.Get("TIME_ON") ?? "").PadRight(4, '0')[..4]}|{r.Get("BAND")?.ToLowerInvariant()}";
        // The key keeps only minutes: TIME_ON "123456" and "1234" both give "1234", "12" gives
        // "1200", and a missing time gives "0000".
        lock (_lock)
        {
            var now = DateTime.UtcNow;
            // Expired keys are pruned before the check, so a contact repeated after 10 minutes is
            // delivered again.
            foreach (var k in _recent.Where(kv => now - kv.Value > TimeSpan.FromMinutes(10)).Select(kv => kv.Key).ToList())
                _recent.Remove(k);
            if (_recent.ContainsKey(key)) return;
            // Only the first arrival stamps the time; duplicates inside the window return early
            // and do not extend it.
            _recent[key] = now;
        }
        // Raised outside the lock, on the listener's background task.
        QsoReceived?.Invoke(new ReceivedQso(r, kind, sender));
    }

    private sealed class Stopper(Action stop) : IDisposable
    {
        public void Dispose() => stop();
    }
}
