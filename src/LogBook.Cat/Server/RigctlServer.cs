using System.Net;
using System.Net.Sockets;
using System.Text;

namespace LogBook.Cat.Server;

/// <summary>
/// Server TCP come rigctld: ogni client ha la sua sessione, ogni riga va al protocollo e la
/// risposta torna sulla stessa connessione.
/// </summary>
public sealed class RigctlServer
{
    readonly CancellationTokenSource _cts = new();
    readonly List<TcpClient> _clients = [];
    TcpListener? _listener;
    Task? _accept;

    public RigctlServer(ICatTarget target, int port, bool allowNetwork)
    {
        Protocol = new RigctlProtocol(target);
        Port = port;
        AllowNetwork = allowNetwork;
    }

    public RigctlProtocol Protocol { get; }
    public int Port { get; }
    /// <summary>In ascolto su tutte le interfacce; altrimenti solo su 127.0.0.1.</summary>
    public bool AllowNetwork { get; }
    public bool Running { get; private set; }
    /// <summary>Perché il server non è in ascolto (porta occupata…).</summary>
    public string? Error { get; private set; }
    public IReadOnlyCollection<TcpClient> Clients { get { lock (_clients) return [.. _clients]; } }
    public event Action? ClientsChanged;

    /// <summary>Apre la porta; non lancia: un errore finisce in <see cref="Error"/>.</summary>
    public void Start()
    {
        try
        {
            _listener = new TcpListener(AllowNetwork ? IPAddress.Any : IPAddress.Loopback, Port);
            _listener.Start();
        }
        catch (SocketException e)
        {
            Error = e.Message;
            return;
        }
        Running = true;
        _accept = AcceptAsync(_listener, _cts.Token);
    }

    async Task AcceptAsync(TcpListener listener, CancellationToken ct)
    {
        try
        {
            while (true) _ = ServeAsync(await listener.AcceptTcpClientAsync(ct), ct);
        }
        catch (Exception e)
        {
            // fermato da StopAsync, oppure il socket è caduto
            if (!ct.IsCancellationRequested) Error = e.Message;
            Running = false;
        }
    }

    async Task ServeAsync(TcpClient client, CancellationToken ct)
    {
        lock (_clients) _clients.Add(client);
        ClientsChanged?.Invoke();
        var session = new RigctlSession();
        try
        {
            var stream = client.GetStream();
            // Latin-1: un byte per carattere, anche per il comando get_dcd (0x8B)
            using var reader = new StreamReader(stream, Encoding.Latin1);
            while (await reader.ReadLineAsync(ct) is { } line)
            {
                var (reply, closeAfter) = await Protocol.ExecuteAsync(line, session, ct);
                await stream.WriteAsync(Encoding.Latin1.GetBytes(reply), ct);
                if (closeAfter) break;
            }
        }
        catch (Exception) { }   // client scollegato o server fermato
        finally
        {
            client.Dispose();
            lock (_clients) _clients.Remove(client);
            ClientsChanged?.Invoke();
        }
    }

    /// <summary>Chiude la porta e scollega i client.</summary>
    public async Task StopAsync()
    {
        _cts.Cancel();
        _listener?.Stop();
        if (_accept is not null) await _accept;
    }
}
