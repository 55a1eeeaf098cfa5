using LogBook.Core.Validation;

namespace LogBook.Core.Resources;

/// <summary>A club's member list: call → member number ("" for a member without one). Lines are
/// split at commas, semicolons or tabs; columns count from 0, and lines whose call column holds
/// no callsign (headers) are skipped.</summary>
public sealed class ClubRoster
{
    private readonly Dictionary<string, string> _members = new(StringComparer.OrdinalIgnoreCase);

    public string Club { get; }
    public int Count => _members.Count;
    private ClubRoster(string club) => Club = club;

    /// <summary>numberColumn -1: the list has no numbers. The defaults read ToText's form.</summary>
    public static ClubRoster Parse(string club, string text, int callColumn = 0, int numberColumn = 1)
    {
        var roster = new ClubRoster(club);
        foreach (var line in text.Split('\n'))
        {
            var f = line.Split([',', ';', '\t']).Select(c => c.Trim().Trim('"').Trim()).ToArray();
            if (callColumn < f.Length && CallsignValidator.IsValid(f[callColumn]))
                roster._members.TryAdd(CallsignValidator.Normalize(f[callColumn]),
                    numberColumn >= 0 && numberColumn < f.Length ? f[numberColumn] : "");
        }
        return roster;
    }

    /// <summary>The member number, "" for a member without one, null for a call not in the list.</summary>
    public string? Member(string call) => _members.GetValueOrDefault(call.Trim());

    /// <summary>"CALL,NUMBER" lines, which Parse reads back with its default columns.</summary>
    public string ToText() => string.Join("\n", _members.Select(m => m.Key + "," + m.Value));
}
