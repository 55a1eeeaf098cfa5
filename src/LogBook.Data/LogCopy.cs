using Microsoft.EntityFrameworkCore;
using LogBook.Core.Domain;

namespace LogBook.Data;

/// <summary>
/// Copies a logbook from one provider to another (for example SQLite -> MySQL).
/// QSO ids are preserved, so the confirmations and references stay attached and
/// a repeated copy does not bring in any QSO twice.
/// </summary>
public static class LogCopy
{
    /// <summary>
    /// The station profiles are carried over first, because QSOs reference
    /// them by id. Returns how many were added.
    /// </summary>
    public static async Task<int> CopyStationProfilesAsync(LogBookDbContext from,
        LogBookDbContext to, CancellationToken ct = default)
    {
        var have = (await to.StationProfiles.Select(s => s.Id).ToListAsync(ct)).ToHashSet();
        // Untracked, so these instances can be added to the target context as new rows with their
        // ids.
        var profiles = await from.StationProfiles.AsNoTracking().ToListAsync(ct);
        var missing = profiles.Where(s => !have.Contains(s.Id)).ToList();

        // Copied profiles lose their default flag so the target keeps its existing default.
        if (await to.StationProfiles.AnyAsync(s => s.IsDefault, ct))
        {
            // The target already has a default profile; keep it.
            foreach (var p in missing) p.IsDefault = false;
        }

        to.StationProfiles.AddRange(missing);
        await to.SaveChangesAsync(ct);
        // Starts the QSO batches with an empty tracker.
        to.ChangeTracker.Clear();
        return missing.Count;
    }

    /// <summary>
    /// Copies every QSO that the target does not have, with its confirmations
    /// and references. Returns how many were added.
    /// </summary>
    public static async Task<int> CopyAsync(LogBookDbContext from, LogBookDbContext to,
        IProgress<int>? progress = null, CancellationToken ct = default)
    {
        await CopyStationProfilesAsync(from, to, ct);

        // Target ids are held in memory, so the source is checked against them without per-row
        // queries.
        var have = (await to.Qsos.Select(q => q.Id).ToListAsync(ct)).ToHashSet();
        int added = 0, seen = 0;

        // AsNoTracking plus explicit Includes: the children come along in the
        // same query instead of one round trip per QSO.
        await foreach (var q in from.Qsos.AsNoTracking()
                           .Include(x => x.Confirmations)
                           .Include(x => x.References)
                           .OrderBy(x => x.QsoStartUtc)
                           .AsAsyncEnumerable().WithCancellation(ct))
        {
            seen++;
            // Add returns false for an id the target already had, so a rerun adds nothing twice.
            if (!have.Add(q.Id)) continue;          // already in the target

            // The profiles were copied above; only the foreign key is kept.
            q.StationProfile = null;
            to.Qsos.Add(q);

            // Counts added QSOs, not seen ones. With 1,200 new QSOs, saves happen at 500, 1,000
            // and then at the end. Each saved batch survives a cancellation.
            if (++added % 500 == 0)
            {
                await to.SaveChangesAsync(ct);
                // Keeps the change tracker small on large logs.
                to.ChangeTracker.Clear();
                // Progress reports QSOs seen, including skipped ones.
                progress?.Report(seen);
            }
        }

        // Saves the last partial batch, which holds fewer than 500 QSOs.
        await to.SaveChangesAsync(ct);
        to.ChangeTracker.Clear();
        progress?.Report(seen);
        return added;
    }
}

/// <summary>Connection data for a MySQL/MariaDB server.</summary>
public sealed record MySqlTarget(string Host, int Port, string User, string Password, string Database = "");

/// <summary>One database in a MySQL/MariaDB server's listing.</summary>
public sealed record ServerDatabase(string Name, DatabaseContent Content, long Qsos);

/// <summary>What a server database holds, as DescribeAsync reads it from its tables.</summary>
public enum DatabaseContent { Empty, LogBook, Log4Om, Hrd, Other }
