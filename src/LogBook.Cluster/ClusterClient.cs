using System.Net.Sockets;
using System.Text;

namespace LogBook.Cluster;

/// <summary>
/// Telnet client for one cluster node: sends the login and the init commands, then reports every
/// line it reads, and every "DX de" line again as a parsed spot. Events come from a pool thread.
/// </summary>
public sealed class ClusterClient
{
    private CancellationTokenSource? _cts;
    private NetworkStream? _stream;

    public ClusterStatus Status { get; private set; }
    public string? Error { get; private set; }
    public ClusterNode? Node { get; private set; }

    public event Action? StatusChanged;
    public event Action<string>? LineReceived;
    public event Action<Spot>? SpotReceived;

    public void Start(ClusterNode node, string login, string[] init)
    {
        Stop();
        Node = node;
        Error = null;
        _cts = new CancellationTokenSource();
        SetStatus(ClusterStatus.Connecting);
        _ = RunAsync(node, login, init, _cts.Token);
    }

    public void Stop()
    {
        if (_cts is null) return;
        // Cancelling closes the socket; the read loop then ends without reporting a loss.
        _cts.Cancel();
        _cts = null;
        _stream = null;
        SetStatus(ClusterStatus.Off);
    }

    /// <summary>Sends one command line. Throws when not connected.</summary>
    public Task SendAsync(string line) =>
        Send(_stream ?? throw new InvalidOperationException("Not connected to a cluster node"), line, CancellationToken.None);

    private static async Task Send(NetworkStream stream, string line, CancellationToken ct) =>
        await stream.WriteAsync(Encoding.UTF8.GetBytes(line + "\r\n"), ct);

    private async Task RunAsync(ClusterNode node, string login, string[] init, CancellationToken ct)
    {
        using var tcp = new TcpClient();
        string error = "Connection closed by the node";
        try
        {
            await tcp.ConnectAsync(node.Host, node.Port, ct);
            var stream = tcp.GetStream();
            // The node reads the login after its prompt; what is sent early waits in its buffer.
            await Send(stream, login, ct);
            foreach (var command in init) await Send(stream, command, ct);
            _stream = stream;
            SetStatus(ClusterStatus.Connected);
            using var reader = new StreamReader(stream, Encoding.UTF8);
            while (await reader.ReadLineAsync(ct) is { } line)
            {
                LineReceived?.Invoke(line);
                if (SpotParser.Parse(line) is { } spot) SpotReceived?.Invoke(spot);
            }
        }
        catch (Exception e) { error = e.Message; }
        if (ct.IsCancellationRequested) return;
        _stream = null;
        Error = error;
        SetStatus(ClusterStatus.Lost);
    }

    private void SetStatus(ClusterStatus status)
    {
        Status = status;
        StatusChanged?.Invoke();
    }
}
