/*
 * Exercises the SQLite log repository on new migrated databases: add, search, history, dupe check,
 * versioned update and delete, then time shifts over a range and per QSO.
 */
using LogBook.Core.Domain;
using LogBook.Data;
using LogBook.Data.Repositories;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Tests.Data;

public sealed class SqliteLogTests : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory("logstation-data-").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    /// <summary>A new SQLite log in a temporary folder, migrated as the program does at start.</summary>
    internal static LogBookDbContext NewLog(string folder)
    {
        // A GUID file name keeps each log in the folder separate.
        var db = DatabaseFactory.CreateSqlite(Path.Combine(folder, Guid.NewGuid().ToString("N") + ".sqlite"));
        DatabaseFactory.EnsureUpToDate(db);
        return db;
    }

    internal static Qso Qso(string call, DateTime start, string band = "20m", string mode = "SSB") =>
        new() { Callsign = call, QsoStartUtc = start, Band = band, Mode = mode, StationCallsign = "IK2XYZ" };

    private static readonly DateTime Day = new(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);

    [Fact]
    public async Task A_new_log_takes_a_qso_through_add_search_history_dupe_update_and_delete()
    {
        await using var db = NewLog(_folder);
        var repo = new QsoRepository(db);
        var q = Qso("K1ABC/P", Day);
        q.Name = "John";
        await repo.AddAsync(q);

        // The filter matches the name regardless of case, and history for K1ABC finds K1ABC/P; the
        // same call on a different band is no dupe.
        Assert.Single(await repo.SearchAsync(new QsoFilter("john", "20m")));
        Assert.Empty(await repo.SearchAsync(new QsoFilter(Band: "40m")));
        Assert.Single(await repo.HistoryAsync("K1ABC"));
        Assert.True(await repo.IsDuplicateAsync("K1ABC/P", "20m", "SSB"));
        Assert.False(await repo.IsDuplicateAsync("K1ABC/P", "40m", "SSB"));

        // Clearing the tracker makes GetAsync read the row from the database instead of returning
        // the instance added above.
        db.ChangeTracker.Clear();
        var loaded = (await repo.GetAsync(q.Id))!;
        var version = loaded.RowVersion;
        loaded.Name = "Jim";
        // The update is checked against the version read before it, and leaves a new version
        // behind.
        await repo.UpdateAsync(loaded, version);
        Assert.NotEqual(version, loaded.RowVersion);

        db.ChangeTracker.Clear();
        // DeleteAsync returns the number of rows removed.
        Assert.Equal(1, await repo.DeleteAsync([q.Id]));
        Assert.Equal(0, await repo.CountAsync());
    }

    [Fact]
    public async Task Time_shift_moves_a_range_once_and_single_qsos_by_their_own_minutes()
    {
        await using var db = NewLog(_folder);
        var repo = new QsoRepository(db);
        var (a, b, c) = (Qso("K1ABC", Day), Qso("DL1AA", Day.AddHours(1)), Qso("F5XX", Day.AddHours(2)));
        a.QsoEndUtc = Day.AddMinutes(5);
        foreach (var q in new[] { a, b, c }) await repo.AddAsync(q);

        // The window includes both ends, taking a at Day and b at Day+1h.
        Assert.Equal(2, (await QsoTimeShift.PreviewAsync(db, Day, Day.AddHours(1))).Count);
        // A QSO shifted into the part of the window still ahead is not shifted twice.
        Assert.Equal(2, await QsoTimeShift.ApplyAsync(db, Day, Day.AddHours(1), 60));
        // Applying +60 moves a to Day+1h and b to Day+2h; then c moves -60 to Day+1h, and the
        // unknown id adds nothing to the count.
        Assert.Equal(1, await QsoTimeShift.ApplyEachAsync(db, new() { [c.Id] = -60, [Guid.NewGuid()] = 60 }));

        var times = await db.Qsos.OrderBy(x => x.Callsign).Select(x => new { x.Callsign, x.QsoStartUtc, x.QsoEndUtc }).ToListAsync();
        Assert.Equal([("DL1AA", Day.AddHours(2)), ("F5XX", Day.AddHours(1)), ("K1ABC", Day.AddHours(1))],
            times.Select(x => (x.Callsign, x.QsoStartUtc)));
        // The end time moves with the start, so 5 minutes after Day becomes 65.
        Assert.Equal(Day.AddMinutes(65), times[2].QsoEndUtc);
    }
}
