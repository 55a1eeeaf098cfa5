using System.Net.Sockets;
using System.Text;
using LogBook.Core.Adif;

namespace LogBook.Links;

public sealed partial class LinkListeners
{
    /// <summary>
    /// One UDP link: each datagram is decoded by its kind and handed to Deliver. The sender is the
    /// WSJT-X instance id, or else the remote address. A WSJT-X Status repeating the last one from
    /// the same sender raises no new draft.
    /// </summary>
    private async Task UdpLoop(UdpClient udp, LinkKind kind, CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            UdpReceiveResult packet;
            try { packet = await udp.ReceiveAsync(ct); }
            catch (Exception) { break; }   // stopped: the socket is closed or the token cancelled
            var sender = packet.RemoteEndPoint.Address.ToString();
            try
            {
                if (kind == LinkKind.Wsjtx)
                {
                    var records = WsjtxMessage.LoggedRecords(packet.Buffer, out var header);
                    if (header?.Id is { Length: > 0 } id) sender = id;
                    foreach (var r in records) Deliver(r, kind, sender);
                    if (WsjtxMessage.StatusDraft(packet.Buffer) is not { } draft) continue;
                    var text = AdifText.Record(draft);
                    lock (_lock)
                    {
                        if (_lastStatus.GetValueOrDefault(sender) == text) continue;
                        _lastStatus[sender] = text;
                    }
                    Deliver(draft, kind, sender);
                }
                else if (kind == LinkKind.N1mm)
                {
                    if (N1mmMessage.Parse(Encoding.UTF8.GetString(packet.Buffer)) is { } r) Deliver(r, kind, sender);
                }
                else
                    foreach (var r in AdifPacket.Parse(Encoding.UTF8.GetString(packet.Buffer))) Deliver(r, kind, sender);
            }
            catch (FormatException) { }   // a short or malformed WSJT-X datagram
        }
    }
}
