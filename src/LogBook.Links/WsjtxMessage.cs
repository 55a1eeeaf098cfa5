using System.Buffers.Binary;
using System.Globalization;
using System.IO;
using System.Text;
using LogBook.Core.Adif;

namespace LogBook.Links;

/// <summary>
/// WSJT-X's inbound log datagrams (NetworkMessage.hpp, protocol schema 2).
/// Frames share one header; "Logged ADIF" (type 12) carries a complete ADIF
/// fragment.
/// </summary>
public static class WsjtxMessage
{
    public const uint Magic = 0xADBCCBDA;
    public const uint Heartbeat = 0, Status = 1, QsoLogged = 5, Close = 6, LoggedAdif = 12;

    public sealed record Header(uint Type, string Id);

    /// <summary>
    /// Also returns the byte offset where the payload starts - callers reading
    /// type-specific fields (Status) continue from here.
    /// </summary>
    public static Header? ReadHeader(ReadOnlySpan<byte> data, out int offset)
    {
        offset = 0;
        if (data.Length < 16 || BinaryPrimitives.ReadUInt32BigEndian(data) != Magic) return null;
        offset = 8;
        var type = BinaryPrimitives.ReadUInt32BigEndian(data[offset..]);
        offset += 4;
        return new Header(type, ReadUtf8(data, ref offset) ?? "");
    }

    /// <summary>Qt-style UTF8: uint32 length, then bytes. 0xFFFFFFFF = null.</summary>
    public static string? ReadUtf8(ReadOnlySpan<byte> data, ref int offset)
    {
        if (offset + 4 > data.Length) throw new FormatException("short packet");
        var len = BinaryPrimitives.ReadUInt32BigEndian(data[offset..]);
        offset += 4;
        if (len == 0xFFFFFFFF) return null;
        if (offset + len > data.Length) throw new FormatException("short packet");
        var text = Encoding.UTF8.GetString(data.Slice(offset, (int)len));
        offset += (int)len;
        return text;
    }

    public static IReadOnlyList<AdifRecord> LoggedRecords(ReadOnlySpan<byte> data, out Header? header)
    {
        header = ReadHeader(data, out var o);
        if (header?.Type != LoggedAdif) return Array.Empty<AdifRecord>();
        return AdifPacket.Parse(ReadUtf8(data, ref o) ?? "");
    }

    /// <summary>
    /// Status (type 1) readback into an editable draft.
    /// A status without a DX call returns a CLEAR.
    /// </summary>
    public static AdifRecord? StatusDraft(ReadOnlySpan<byte> data)
    {
        var h = ReadHeader(data, out var o);
        if (h?.Type != Status) return null;
        if (o + 8 > data.Length) throw new FormatException("short packet");
        var dialHz = BinaryPrimitives.ReadUInt64BigEndian(data[o..]);
        o += 8;
        var mode = ReadUtf8(data, ref o);
        var dxCall = ReadUtf8(data, ref o);
        var report = ReadUtf8(data, ref o);
        string? dxGrid = null;
        try   // the later fields are optional
        {
            ReadUtf8(data, ref o);          // tx mode
            o += 11;                        // flags (3x bool, rx df, tx df)
            ReadUtf8(data, ref o);          // de call
            ReadUtf8(data, ref o);          // de grid
            dxGrid = ReadUtf8(data, ref o); // dx grid, when known
        }
        catch (FormatException) { }

        var r = new AdifRecord();
        if (string.IsNullOrWhiteSpace(dxCall))
        {
            r[Drafts.Command] = Drafts.Clear;
            return r;
        }
        r[Drafts.Command] = Drafts.Draft;
        r["CALL"] = dxCall.Trim();
        if (!string.IsNullOrWhiteSpace(mode)) r["MODE"] = mode.Trim();
        if (!string.IsNullOrWhiteSpace(report)) r["RST_SENT"] = report.Trim();
        if (!string.IsNullOrWhiteSpace(dxGrid)) r["GRIDSQUARE"] = dxGrid.Trim();
        if (dialHz > 0)
            r["FREQ"] = ((decimal)dialHz / 1_000_000)
                .ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture);
        return r;
    }

    /// <summary>A Status (type 1) datagram for the given instance.</summary>
    public static byte[] BuildStatus(string id, ulong dialHz, string mode, string dxCall,
        string report, string dxGrid)
    {
        using var ms = new MemoryStream();
        void P(Action<BinaryWriter> f) => f(new BinaryWriter(ms));
        P(w => WriteUInt32(w, Magic)); P(w => WriteUInt32(w, 2u)); P(w => WriteUInt32(w, Status));
        P(w => WriteUtf8(w, id));
        // Big-endian, like every other field.
        var dial = new byte[8];
        BinaryPrimitives.WriteUInt64BigEndian(dial, dialHz);
        ms.Write(dial);
        P(w => WriteUtf8(w, mode));
        P(w => WriteUtf8(w, dxCall));
        P(w => WriteUtf8(w, report));
        P(w => WriteUtf8(w, mode));   // tx_mode
        ms.Write(new byte[] { 0, 0, 0 });
        P(w => WriteUInt32(w, 1500u)); P(w => WriteUInt32(w, 1500u));   // rx/tx df
        P(w => WriteUtf8(w, "N0CALL"));     // de call
        P(w => WriteUtf8(w, "AA00"));       // de grid
        P(w => WriteUtf8(w, dxGrid));
        return ms.ToArray();
    }

    public static byte[] BuildLoggedAdif(string id, string adif)
    {
        using var ms = new MemoryStream();
        void P(Action<BinaryWriter> f) => f(new BinaryWriter(ms));
        P(w => WriteUInt32(w, Magic)); P(w => WriteUInt32(w, 2u)); P(w => WriteUInt32(w, LoggedAdif));
        P(w => WriteUtf8(w, id));
        P(w => WriteUtf8(w, adif));
        return ms.ToArray();
    }

    private static void WriteUInt32(BinaryWriter w, uint v)
    {
        Span<byte> be = stackalloc byte[4];
        BinaryPrimitives.WriteUInt32BigEndian(be, v);
        w.Write(be);
    }

    private static void WriteUtf8(BinaryWriter w, string s)
    {
        var bytes = Encoding.UTF8.GetBytes(s);
        // Qt-style: uint32 count, no terminator.
        var be = BitConverter.GetBytes((uint)bytes.Length);
        if (BitConverter.IsLittleEndian) Array.Reverse(be);
        w.Write(be);
        w.Write(bytes);
    }
}
