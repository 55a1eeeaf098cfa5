using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace LogBook.Rotator;

/// <summary>
/// Il rotore nella convenzione UDP di PstRotator: i comandi vanno a 127.0.0.1 sulla porta scelta,
/// la risposta ad "AZ?" ("AZ:123.0") torna sulla porta successiva.
/// </summary>
public sealed class PstClient(int udpPort)
{
    readonly UdpClient _send = new();
    UdpClient? _reply;

    /// <summary>L'azimut attuale, o null se nessuno risponde entro <paramref name="timeout"/>.</summary>
    public async Task<double?> QueryAsync(TimeSpan timeout)
    {
        try
        {
            _reply ??= new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort + 1));
            // una risposta arrivata tardi a una domanda precedente non vale più
            while (_reply.Available > 0) await _reply.ReceiveAsync();
            await SendAsync("<PST>AZ?</PST>");
            using var cts = new CancellationTokenSource(timeout);
            while (true)
            {
                var text = Encoding.ASCII.GetString((await _reply.ReceiveAsync(cts.Token)).Buffer).Trim();
                if (text.StartsWith("AZ:", StringComparison.OrdinalIgnoreCase)
                    && double.TryParse(text[3..], NumberStyles.Float, CultureInfo.InvariantCulture, out var az))
                    return az;
            }
        }
        catch (Exception e) when (e is OperationCanceledException or SocketException) { return null; }
    }

    public Task TurnAsync(double bearing) =>
        SendAsync(string.Create(CultureInfo.InvariantCulture, $"<PST><AZIMUTH>{bearing:0}</AZIMUTH></PST>"));

    public Task StopAsync() => SendAsync("<PST><STOP>1</STOP></PST>");

    Task SendAsync(string text)
    {
        var bytes = Encoding.ASCII.GetBytes(text);
        return _send.SendAsync(bytes, bytes.Length, "127.0.0.1", udpPort);
    }
}

/// <summary>Conti sugli azimut.</summary>
public static class RotorMath
{
    /// <summary>Riporta un azimut in [0, 360): -10 diventa 350, 370 diventa 10.</summary>
    public static double Normalize(double degrees) => (degrees % 360 + 360) % 360;
}
