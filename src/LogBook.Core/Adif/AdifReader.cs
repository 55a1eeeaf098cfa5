namespace LogBook.Core.Adif;

/// <summary>The records of an ADIF text, in file order; the header is left out.</summary>
public sealed record AdifDocument(List<AdifRecord> Records);

/// <summary>Reads ADI text: tags &lt;NAME:length[:type]&gt;value, names in any case, lengths in characters.
/// The fields before &lt;EOH&gt; are the header, even when the text starts with '&lt;'; a last record
/// without &lt;EOR&gt; is dropped.</summary>
public static class AdifReader
{
    public static AdifDocument ReadFile(string path) => Parse(File.ReadAllText(path));

    public static AdifDocument Parse(string text)
    {
        var records = new List<AdifRecord>();
        var current = new AdifRecord();
        for (var i = text.IndexOf('<'); i >= 0; i = text.IndexOf('<', i))
        {
            var close = text.IndexOf('>', i);
            if (close < 0) break;
            var tag = text[(i + 1)..close].Split(':');
            var name = tag[0].Trim();
            i = close + 1;
            if (name.Equals("EOH", StringComparison.OrdinalIgnoreCase)) current = new AdifRecord();
            else if (name.Equals("EOR", StringComparison.OrdinalIgnoreCase))
            {
                if (current.Count > 0) records.Add(current);
                current = new AdifRecord();
            }
            // A tag without a length (free header text in angle brackets) carries no value.
            else if (tag.Length > 1 && int.TryParse(tag[1], out var length) && length >= 0)
            {
                length = Math.Min(length, text.Length - i);
                if (length > 0) current[name] = text.Substring(i, length);
                i += length;
            }
        }
        return new AdifDocument(records);
    }
}
