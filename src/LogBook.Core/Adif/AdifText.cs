using System.Text;

namespace LogBook.Core.Adif;

/// <summary>ADI text: one record a line, and a file with its header.</summary>
public static class AdifText
{
    /// <summary>&lt;TAG:n&gt;value … &lt;EOR&gt; on one line, n the value's length in characters; empty
    /// fields are left out.</summary>
    public static string Record(AdifRecord r) =>
        string.Concat(r.Where(kv => !string.IsNullOrEmpty(kv.Value))
            .Select(kv => $"<{kv.Key.ToUpperInvariant()}:{kv.Value.Length}>{kv.Value} ")) + "<EOR>";

    /// <summary>A header (ADIF_VER, PROGRAMID, PROGRAMVERSION when given, &lt;EOH&gt;), then the records.</summary>
    public static string File(IEnumerable<AdifRecord> records, string? programVersion = null)
    {
        var sb = new StringBuilder("LogStation ADIF\n<ADIF_VER:5>3.1.4 <PROGRAMID:10>LogStation ");
        if (!string.IsNullOrEmpty(programVersion))
            sb.Append($"<PROGRAMVERSION:{programVersion.Length}>{programVersion} ");
        sb.Append("<EOH>\n");
        foreach (var r in records) sb.Append(Record(r)).Append('\n');
        return sb.ToString();
    }

    /// <summary>The record as it goes to an online service: a copy without what only this log keeps —
    /// QSL and upload statuses and dates, NOTES and the APP_ fields.</summary>
    public static AdifRecord ForUpload(this AdifRecord r)
    {
        var copy = new AdifRecord();
        foreach (var (field, value) in r)
            if (!field.StartsWith("APP_", StringComparison.OrdinalIgnoreCase)
                && !field.Equals("NOTES", StringComparison.OrdinalIgnoreCase)
                && !QsoAdifMapper.ConfirmationFields.Contains(field))
                copy[field] = value;
        return copy;
    }
}
