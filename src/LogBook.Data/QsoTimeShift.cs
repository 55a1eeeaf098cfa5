using LogBook.Core.Domain;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Data;

public static class QsoTimeShift
{
    public sealed record Sample(string Callsign, DateTime StartUtc);

    public static async Task<(int Count, Sample? First, Sample? Last)> PreviewAsync(
        LogBookDbContext db, DateTime fromUtc, DateTime toUtc, CancellationToken ct = default)
    {
        // Both ends of the window are inclusive.
        var q = db.Qsos.AsNoTracking().Where(x => x.QsoStartUtc >= fromUtc && x.QsoStartUtc <= toUtc);
        var count = await q.CountAsync(ct);
        // Return early on an empty window because FirstAsync throws on an empty sequence.
        if (count == 0) return (0, null, null);
        var first = await q.OrderBy(x => x.QsoStartUtc)
            .Select(x => new Sample(x.Callsign, x.QsoStartUtc)).FirstAsync(ct);
        var last  = await q.OrderByDescending(x => x.QsoStartUtc)
            .Select(x => new Sample(x.Callsign, x.QsoStartUtc)).FirstAsync(ct);
        return (count, first, last);
    }

    /// <summary>Shifts the start and end of every QSO in the window (both ends inclusive) by
    /// <paramref name="minutes"/>. Returns how many QSOs changed.</summary>
    public static async Task<int> ApplyAsync(LogBookDbContext db, DateTime fromUtc, DateTime toUtc, int minutes,
        IProgress<int>? progress = null, CancellationToken ct = default)
    {
        // The ids are read first, because a shifted QSO may move into the part of the window still to come.
        var ids = await db.Qsos.Where(x => x.QsoStartUtc >= fromUtc && x.QsoStartUtc <= toUtc).Select(x => x.Id).ToListAsync(ct);
        return await ApplyEachAsync(db, ids.ToDictionary(id => id, _ => minutes), progress, ct);
    }

    /// <summary>Shifts each listed QSO by its own number of minutes; ids no longer in the log are passed over.
    /// Saves in batches of 500, through SaveChanges, so each QSO gets a new row version.</summary>
    public static async Task<int> ApplyEachAsync(LogBookDbContext db, Dictionary<Guid, int> minutesById,
        IProgress<int>? progress = null, CancellationToken ct = default)
    {
        var changed = 0;
        foreach (var batch in minutesById.Keys.Chunk(500))
        {
            foreach (var q in await db.Qsos.Where(x => batch.Contains(x.Id)).ToListAsync(ct))
            {
                q.QsoStartUtc = q.QsoStartUtc.AddMinutes(minutesById[q.Id]);
                q.QsoEndUtc = q.QsoEndUtc?.AddMinutes(minutesById[q.Id]);
                changed++;
            }
            await db.SaveChangesAsync(ct);
            db.ChangeTracker.Clear();
            progress?.Report(changed);
        }
        return changed;
    }
}
