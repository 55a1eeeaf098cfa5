using LogBook.Core.Adif;

namespace LogBook.Links;

/// <summary>
/// Marker field for provisional contacts (such as a WSJT-X Status readback)
/// and for clearing them.
/// </summary>
public static class Drafts
{
    public const string Command = "APP_LOGBOOK_CMD";
    public const string Draft = "DRAFT";
    public const string Clear = "CLEAR";

    /// <summary>
    /// Clear is matched ignoring case; a record without the Command field is never a clear.
    /// </summary>
    public static bool IsClear(AdifRecord r) =>
        string.Equals(r.Get(Command), Clear, StringComparison.OrdinalIgnoreCase);
}
