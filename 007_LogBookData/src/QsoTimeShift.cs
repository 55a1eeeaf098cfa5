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
}
