using System.IO.Compression;
using System.Text.Json;
using LogBook.Core.Settings;
using LogBook.Data;

namespace LogBook.App.Services;

/// <summary>What a configuration backup holds, shown before it is restored.</summary>
public sealed class ConfigBackupInfo
{
    public string Version { get; set; } = "";
    public DateTime CreatedUtc { get; set; }
    public string Computer { get; set; } = "";
    public string Callsign { get; set; } = "";
    public string Locator { get; set; } = "";
    public DatabaseKind DatabaseKind { get; set; }
    /// <summary>"database · host:port" of a server log.</summary>
    public string Server { get; set; } = "";
    public int LogQsos { get; set; }
    public bool HasLog { get; set; }
}

/// <summary>
/// The configuration as one zip: info.json, settings.json, lang/ (the user's languages),
/// secrets/ and, when given, the log as log.sqlite. A restore is staged in the data folder and
/// applied at the next start, before anything reads the settings.
/// </summary>
public static class ConfigBackup
{
    private const string InfoEntry = "info.json", SettingsEntry = "settings.json", LogEntry = "log.sqlite";

    /// <summary>True when the last <see cref="ApplyPending"/> restored a configuration.</summary>
    public static bool LastApplied { get; private set; }

    private static string PendingZip(SettingsStore store) => Path.Combine(store.DataFolder, "restore-pending.zip");
    private static string PendingLog(SettingsStore store) => Path.Combine(store.DataFolder, "restore-pending.sqlite");

    /// <summary>Where what a restore replaces is kept: apart from the backups of the same second, and from their rotation.</summary>
    private static string Replaced(SettingsStore store) => Path.Combine(store.BackupFolder, "before-restore");

    /// <summary>The zip folders and the data folders they come from.</summary>
    private static (string Entry, string Folder)[] Folders(SettingsStore store)
        => [("lang/", store.UserLanguageFolder), ("secrets/", store.SecretsFolder)];

    public static void Create(string zipPath, SettingsStore store, ConfigBackupInfo info, string? logSnapshot)
    {
        info.HasLog = logSnapshot != null;
        using var zip = new ZipArchive(File.Create(zipPath), ZipArchiveMode.Create);
        if (logSnapshot != null) zip.CreateEntryFromFile(logSnapshot, LogEntry);
        using (var s = zip.CreateEntry(InfoEntry).Open()) JsonSerializer.Serialize(s, info);
        if (File.Exists(store.SettingsFile)) zip.CreateEntryFromFile(store.SettingsFile, SettingsEntry);
        foreach (var (entry, folder) in Folders(store).Where(f => Directory.Exists(f.Folder)))
            foreach (var file in Directory.GetFiles(folder))
                zip.CreateEntryFromFile(file, entry + Path.GetFileName(file));
    }

    /// <summary>The backup's description, or null when the file is no configuration backup.</summary>
    public static ConfigBackupInfo? ReadInfo(string zipPath)
    {
        try
        {
            using var zip = ZipFile.OpenRead(zipPath);
            using var s = zip.GetEntry(InfoEntry)?.Open();
            return s == null ? null : JsonSerializer.Deserialize<ConfigBackupInfo>(s);
        }
        catch (Exception ex) when (ex is InvalidDataException or JsonException or IOException)
        {
            return null;
        }
    }

    /// <summary>Keeps the backup, and its log when that is restored too, for the next start.</summary>
    public static void Stage(string zipPath, SettingsStore store, bool withLog)
    {
        File.Copy(zipPath, PendingZip(store), overwrite: true);
        File.Delete(PendingLog(store));
        if (!withLog) return;
        using var zip = ZipFile.OpenRead(zipPath);
        zip.GetEntry(LogEntry)!.ExtractToFile(PendingLog(store));
    }

    /// <summary>
    /// Restores a staged backup: the configuration in use is first saved as a configuration
    /// backup in the backup folder (before-restore), then settings, languages and secrets are replaced. Returns
    /// the staged log, which <see cref="PlaceLog"/> puts in place once the settings are read.
    /// </summary>
    public static string? ApplyPending(SettingsStore store, DateTime nowUtc)
    {
        LastApplied = false;
        if (!File.Exists(PendingZip(store))) return null;
        if (File.Exists(store.SettingsFile))
        {
            Directory.CreateDirectory(Replaced(store));
            Create(Path.Combine(Replaced(store), $"{BackupController.ConfigPrefix}-{BackupService.Stamp(nowUtc)}.zip"), store,
                new ConfigBackupInfo { CreatedUtc = nowUtc, Computer = Environment.MachineName }, null);
        }
        using (var zip = ZipFile.OpenRead(PendingZip(store)))
            foreach (var e in zip.Entries)
            {
                var target = e.FullName == SettingsEntry ? store.SettingsFile
                    : Folders(store).Where(f => e.FullName.StartsWith(f.Entry, StringComparison.Ordinal)).Select(f => Path.Combine(f.Folder, Path.GetFileName(e.FullName))).FirstOrDefault();
                if (target == null) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(target)!);
                e.ExtractToFile(target, overwrite: true);
            }
        File.Delete(PendingZip(store));
        LastApplied = true;
        return File.Exists(PendingLog(store)) ? PendingLog(store) : null;
    }

    /// <summary>Puts the restored log at <paramref name="databasePath"/>; a log already there is
    /// moved to the backup folder (before-restore) under a dated name.</summary>
    public static void PlaceLog(string snapshot, string databasePath, SettingsStore store, DateTime nowUtc)
    {
        if (File.Exists(databasePath))
        {
            Directory.CreateDirectory(Replaced(store));
            var aside = Path.Combine(Replaced(store), $"{Path.GetFileNameWithoutExtension(databasePath)}-{BackupService.Stamp(nowUtc)}.sqlite");
            // SQLite's journal files go with their database.
            foreach (var suffix in new[] { "", "-wal", "-shm" }.Where(x => File.Exists(databasePath + x)))
                File.Move(databasePath + suffix, aside + suffix, overwrite: true);
        }
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(databasePath))!);
        File.Move(snapshot, databasePath);
    }
}
