using LogBook.Core.Adif;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Data;

/// <summary>The daily working copy: a SQLite snapshot every launch, the newest few kept,
/// and a way to get a fresh log database rebuilt from one of them.</summary>
public static class BackupService
{
    public static string Stamp(DateTime nowUtc) =>
        nowUtc.ToString("yyyyMMdd-HHmmss");

    /// <summary>Copy the active SQLite database into <paramref name="backupFolder"/> and prune
    /// everything but the newest <paramref name="keep"/>. The caller must have checkpointed the
    /// database (every <see cref="DbContext"/> of it disposed) — copying a live WAL file is how you
    /// ship torn pages. Returns the new backup's path, or null if there's no file to copy.</summary>
    public static string? BackupSqlite(string databasePath, string backupFolder, int keep = 10, DateTime? nowUtc = null)
    {
        if (!File.Exists(databasePath))
            return null;
        Directory.CreateDirectory(backupFolder);
        var name = Path.GetFileNameWithoutExtension(databasePath);
        var target = Path.Combine(backupFolder, $"{name}-{Stamp(nowUtc ?? DateTime.UtcNow)}.sqlite");
        File.Copy(databasePath, target, overwrite: true);
        Rotate(backupFolder, name, ".sqlite", keep);
        return target;
    }

    /// <summary>A transaction-consistent snapshot of <paramref name="from"/> at
    /// <paramref name="targetPath"/>. For SQLite the database itself has the say — <c>VACUUM
    /// INTO</c> reads the whole file under one read transaction, so a concurrent reader (the
    /// logstation capture server) is never in it. Copying through EF instead is what a backup
    /// restore exposed: half a summary's rows, and a child row referencing a parent missing
    /// from the same snapshot. <paramref name="from"/> must have no uncommitted changes.
    /// Returns the number of QSOs in the snapshot.</summary>
    public static async Task<int> SnapshotAsync(LogBookDbContext from, string targetPath,
        IProgress<int>? progress = null, CancellationToken ct = default)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(targetPath))!);
        if (File.Exists(targetPath))
            File.Delete(targetPath); // VACUUM INTO refuses one — and so does a half-made earlier attempt

        if (from.Database.IsSqlite())
        {
            await from.Database.ExecuteSqlRawAsync("VACUUM INTO {0}", [targetPath], ct);
            SqliteConnection.ClearAllPools();
            return await from.Qsos.CountAsync(ct);
        }

        // A server source has no file to hand sqlite3 — it crawls the tables one at a time
        var partial = targetPath + ".part";
        if (File.Exists(partial))
            File.Delete(partial);
        await using (var to = DatabaseFactory.CreateSqlite(partial))
        {
            await to.Database.MigrateAsync(ct);
            await LogCopy.CopyAsync(from, to, progress, ct);
        }
        SqliteConnection.ClearAllPools(); // a pooled connection holds the half-written file open — Windows won't rename over that
        File.Move(partial, targetPath);
        await using var check = DatabaseFactory.CreateSqlite(targetPath);
        var count = await check.Qsos.CountAsync(ct);
        SqliteConnection.ClearAllPools(); // same: the connection is pooled and would hold the file open past the test's delete
        return count;
    }

    /// <summary>A human-handed copy of the log.</summary>
    public static async Task WriteAdifAsync(LogBookDbContext from, string targetPath, string programVersion,
        CancellationToken ct = default)
    {
        var repo = new Repositories.QsoRepository(from);
        var records = new List<AdifRecord>();
        await foreach (var qso in repo.AllForExportAsync().WithCancellation(ct))
            records.Add(QsoAdifMapper.ToRecord(qso));
        await Task.Run(() => AdifWriter.WriteFile(targetPath, records, programVersion), ct);
    }

    /// <summary>Delete stamped backups of this log beyond the newest <paramref name="keep"/>. A file
    /// only counts if its name is <c>{prefix}-yyyyMMdd-HHmmss</c> — something dropped into the
    /// folder by hand stays put, and so does a second log's backups living in the same folder.</summary>
    public static void Rotate(string folder, string prefix, string extension, int keep)
    {
        if (!Directory.Exists(folder))
            return;
        var stamped = Directory.GetFiles(folder, prefix + "-*" + extension)
            .Where(f => IsStamped(Path.GetFileNameWithoutExtension(f), prefix));
        foreach (var old in stamped
                     .OrderByDescending(f => f, StringComparer.Ordinal) // yyyyMMdd-HHmmss sorts oldest-last
                     .Skip(Math.Max(1, keep)))
        {
            try { File.Delete(old); }
            catch (IOException) { } // a restore or sharing tool may briefly hold it — the next pass gets it
        }
    }

    private static bool IsStamped(string name, string prefix)
    {
        if (name.Length != prefix.Length + 1 + 15 || name[prefix.Length] != '-') // 15 = yyyyMMdd-HHmmss
            return false;
        return name[(prefix.Length + 1)..].Replace("-", "").All(char.IsDigit);
    }

    /// <summary>Rebuild a log database — a fresh one, from SQLite or MySQL — from a SQLite backup.
    /// <paramref name="to"/> must be created and empty (<see cref="DatabaseFactory.EnsureUpToDate"/>
    /// done); the backup is copied first so migrating <i>it</i> forward can never touch the live
    /// store.</summary>
    public static async Task<int> RecoverAsync(string backupSqlite, LogBookDbContext to,
        IProgress<int>? progress = null, CancellationToken ct = default)
    {
        var temp = Path.Combine(Path.GetTempPath(), $"logstation-recover-{Guid.NewGuid():N}.sqlite");
        File.Copy(backupSqlite, temp);
        try
        {
            await using var from = DatabaseFactory.CreateSqlite(temp);
            await from.Database.MigrateAsync(ct); // an old backup predates newer columns
            return await LogCopy.CopyAsync(from, to, progress, ct);
        }
        finally
        {
            SqliteConnection.ClearAllPools(); // the source's pooled connection (Pooling = false is set, but belt-and-braces) must release the temp copy
            try { File.Delete(temp); }
            catch (IOException) { /* pooled connection still warming down — the OS temp dir takes care of it */ }
        }
    }
}
