using LogBook.Core.Resources;

namespace LogBook.Core.Settings;

/// <summary>The reference files: Club Log exceptions, LoTW users and club member lists.</summary>
public class ResourceSettings
{
    public bool UseClubLog { get; set; } = true;
    public bool ShowLotw { get; set; } = true;
    public bool ShowClubs { get; set; } = true;
    public bool AutoUpdateWeekly { get; set; }
    public List<ClubSource> Clubs { get; set; } = [.. DefaultClubs()];

    /// <summary>The clubs offered from the start, off and without an address: the member list is
    /// imported from a file until an address is set.</summary>
    public static IEnumerable<ClubSource> DefaultClubs() =>
        from name in new[] { "CWops", "FOC", "SKCC" }
        select new ClubSource { Name = name, CallColumn = 0, NumberColumn = 1, Notes = "Callsign, member number" };
}
