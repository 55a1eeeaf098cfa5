namespace LogBook.Core.Resources;

/// <summary>A club member list: where to fetch it and which columns hold the call and the member
/// number (-1 = no number column).</summary>
public class ClubSource
{
    public bool Enabled { get; set; }
    public string Name { get; set; } = "";
    public string Url { get; set; } = "";
    public int CallColumn { get; set; }
    public int NumberColumn { get; set; } = -1;
    public string Notes { get; set; } = "";
}
