/*
 * Parses the LoTW activity list and a club roster, including the roster's own text form.
 */
using LogBook.Core.Resources;

namespace LogBook.Tests.Areas;

public class ResourceTests
{
    [Fact]
    public void Lotw_activity_list_gives_each_calls_last_upload()
    {
        // CRLF and LF both end lines and the unparsable line is skipped; a repeated call keeps its
        // latest upload, read as UTC.
        var users = LotwUsers.Parse("K1ABC,2024-05-01,12:34:56\r\nK1ABC,2023-01-01,00:00:00\nDL1AAA,2024-06-02,08:00:00\ngarbage\n");
        Assert.Equal(2, users.Count);
        Assert.Equal(new DateTime(2024, 5, 1, 12, 34, 56, DateTimeKind.Utc), users.LastUpload("k1abc"));
        Assert.Equal(DateTimeKind.Utc, users.LastUpload("DL1AAA")!.Value.Kind);
        Assert.Null(users.LastUpload("F5XYZ"));
    }

    [Fact]
    public void Club_roster_reads_its_columns_and_its_own_text_back()
    {
        // Columns 1 and 2 hold the call and the number. Quotes are stripped, the header and the
        // row without a call are dropped, and a missing number reads as empty.
        var roster = ClubRoster.Parse("ARI", "Name;Call;Number\nMario;ik2abc;123\n\"Luigi\";\"IK3DEF\";\nBroken;;9\n", 1, 2);
        Assert.Equal(("ARI", 2), (roster.Club, roster.Count));
        Assert.Equal(("123", "", null), (roster.Member("IK2ABC"), roster.Member("ik3def"), roster.Member("IK4GHI")));
        var back = ClubRoster.Parse("ARI", roster.ToText());
        Assert.Equal(("123", ""), (back.Member("IK2ABC"), back.Member("IK3DEF")));
        // A number column of -1 gives an empty number.
        Assert.Equal("", ClubRoster.Parse("ARI", "IK2ABC,123", 0, -1).Member("IK2ABC"));
    }
}
