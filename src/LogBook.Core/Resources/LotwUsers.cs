using System.Globalization;

namespace LogBook.Core.Resources;

/// <summary>LoTW's user activity list: each call with the time of its last upload, from lines
/// "CALL,YYYY-MM-DD,HH:MM:SS".</summary>
public sealed class LotwUsers
{
    private readonly Dictionary<string, DateTime> _last = new(StringComparer.OrdinalIgnoreCase);

    public int Count => _last.Count;

    public static LotwUsers Parse(string text)
    {
        var users = new LotwUsers();
        foreach (var line in text.Split('\n'))
        {
            var f = line.Trim().Split(',');
            if (f.Length < 2 || f[0].Length == 0 || !DateTime.TryParse(f[1] + " " + (f.Length > 2 ? f[2] : ""), CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var when)) continue;
            if (!users._last.TryGetValue(f[0], out var seen) || when > seen) users._last[f[0]] = when;
        }
        return users;
    }

    /// <summary>The last upload in UTC, or null when the call is not a LoTW user.</summary>
    public DateTime? LastUpload(string call) => _last.TryGetValue(call.Trim(), out var t) ? t : null;
}
