namespace LogBook.Core.Settings;

/// <summary>Where the log is kept: a local SQLite file or a MySQL (MariaDB) server.</summary>
public enum DatabaseKind { Local, MySql }

/// <summary>The MySQL server of the log; the password is in the secret store.</summary>
public class RemoteDatabaseSettings
{
    public string Host { get; set; } = "";
    public int Port { get; set; } = 3306;
    public string Database { get; set; } = "";
    public string User { get; set; } = "";
}

/// <summary>One log of the logbook list, local or on a server.</summary>
public class LogbookEntry
{
    public string Name { get; set; } = "";
    public DatabaseKind Kind { get; set; }
    public string? SqlitePath { get; set; }
    public string Host { get; set; } = "";
    public int Port { get; set; } = 3306;
    public string Database { get; set; } = "";
    public string User { get; set; } = "";

    /// <summary>The same log whatever its name: the same file, or the same server, port and
    /// database.</summary>
    public bool SameLog(LogbookEntry other) => Kind == other.Kind && (Kind == DatabaseKind.Local
        ? string.Equals(Full(SqlitePath), Full(other.SqlitePath), OperatingSystem.IsWindows() ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)
        : string.Equals(Host.Trim(), other.Host.Trim(), StringComparison.OrdinalIgnoreCase) && Port == other.Port && Database == other.Database);

    private static string Full(string? path) => string.IsNullOrWhiteSpace(path) ? "" : Path.GetFullPath(path);
}
