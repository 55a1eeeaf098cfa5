using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using LogBook.Core.Adif;

namespace LogBook.Links;

public static class N3fjpCommand
{
    /// <summary>
    /// Drains every complete &lt;CMD&gt;…&lt;/CMD&gt; envelope carrying an
    /// &lt;ADDADIFRECORD&gt; out of <paramref name="buffer"/>, parsing the ADIF
    /// between &lt;VALUE&gt; and &lt;/VALUE&gt;. Incomplete tail data stays
    /// buffered for the next read; non-record commands and bodies without a
    /// value are consumed but contribute nothing.
    /// </summary>
    public static IReadOnlyList<AdifRecord> Take(StringBuilder buffer)
    {
        var records = new List<AdifRecord>();
        while (true)
        {
            // Snapshot again each pass because Remove shifted the buffer.
            var text = buffer.ToString();
            var end = text.IndexOf("</CMD>", StringComparison.OrdinalIgnoreCase);
            if (end < 0) break;
            var envelope = text[..end];
            // Consumed before any check so unrelated commands are dropped too; otherwise the loop
            // would find the same </CMD> forever.
            buffer.Remove(0, end + "</CMD>".Length);
            var open = envelope.IndexOf("<ADDADIFRECORD>", StringComparison.OrdinalIgnoreCase);
            if (open < 0) continue;
            var vs = envelope.IndexOf("<VALUE>", open, StringComparison.OrdinalIgnoreCase);
            // Last </VALUE> in the envelope, so the value extends to it.
            var ve = envelope.LastIndexOf("</VALUE>", StringComparison.OrdinalIgnoreCase);
            if (vs < 0 || ve < vs) continue;
            records.AddRange(AdifPacket.Parse(envelope[(vs + "<VALUE>".Length)..ve]));
        }
        return records;
    }
}
