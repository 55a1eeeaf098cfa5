/*
 * Opens MySQL connections from a MySqlTarget and uses them to check that a server answers, list
 * its databases, and classify each database by the tables it holds. For recognised logbook layouts
 * it also counts the rows in the main log table. It can also create new utf8mb4 databases. Every
 * public operation opens its own connection without a default database and disposes it when done.
 * ListAsync reuses one connection for every database it describes.
 */
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace LogBook.Data;

public static partial class MySqlServer
{
    /// <summary>
    /// Allows 1 to 64 ASCII letters, digits or underscores, so a name that passes can sit inside
    /// backquotes in CREATE DATABASE without escaping.
    /// </summary>
    [GeneratedRegex("^[A-Za-z0-9_]{1,64}$")]
    private static partial Regex NameRegex();

    /// <summary>
    /// சேவையக தரவுத்தள பெயர்களை அனுமதிக்கின்றது
    /// </summary>
    public static bool IsValidName(string name) => NameRegex().IsMatch(name);

    public static string ConnectionString(MySqlTarget t, bool withDatabase = true)
    {
        var b = new MySqlConnectionStringBuilder
        {
            Server = t.Host.Trim(),
            Port = (uint)(t.Port is > 0 and < 65536 ? t.Port : 3306),
            UserID = t.User.Trim(),
            Password = t.Password,
            CharacterSet = "utf8mb4",
            SslMode = MySqlSslMode.Preferred,
            AllowPublicKeyRetrieval = true,
            ConnectionTimeout = 10,
            DefaultCommandTimeout = 60,
        };
        // An empty Database, or withDatabase false, leaves no default schema on the connection.
        if (withDatabase && t.Database.Length > 0) b.Database = t.Database;
        return b.ConnectionString;
    }

    private static async Task<MySqlConnection> OpenAsync(
        MySqlTarget t, bool withDatabase, CancellationToken ct)
    {
        // The caller owns the returned open connection; if opening fails, it is disposed here
        // before the exception is rethrown.
        var c = new MySqlConnection(ConnectionString(t, withDatabase));
        try
        {
            await c.OpenAsync(ct);
            return c;
        }
        catch
        {
            await c.DisposeAsync();
            throw;
        }
    }

    /// <summary>
    /// சேர்ப்புக்கு பரிசோதனை —<br/>
    /// வழங்கிகளின் பெயர் <see cref="MySqlConnection.ServerVersion"/>, பிழை இருந்தால் வீசுகிறது.
    /// </summary>
    public static async Task<string> TestAsync(MySqlTarget t,
        CancellationToken ct = default)
    {
        await using var c = await OpenAsync(t, false, ct);
        return c.ServerVersion;
    }

    public static async Task<List<ServerDatabase>> ListAsync(MySqlTarget t,
        CancellationToken ct = default)
    {
        await using var c = await OpenAsync(t, false, ct);

        // Names are gathered and the reader is closed before any DescribeAsync call, because the
        // connection cannot run another command while a reader is still open.
        var names = new List<string>();
        await using (var cmd = new MySqlCommand("SHOW DATABASES", c))
        await using (var r = await cmd.ExecuteReaderAsync(ct))
            while (await r.ReadAsync(ct))
            {
                var n = r.GetString(0);
                // System schemas are skipped, matched without regard to case.
                if (!SystemDatabases.Contains(n)) names.Add(n);
            }

        var list = new List<ServerDatabase>();
        foreach (var n in names)
            list.Add(await DescribeAsync(c, n, ct));
        return list;
    }

    public static async Task<ServerDatabase> DescribeAsync(MySqlTarget t,
        CancellationToken ct = default)
    {
        await using var c = await OpenAsync(t, false, ct);
        // Queries the schema named in t.Database; an empty name finds no tables and is reported as
        // Empty.
        return await DescribeAsync(c, t.Database, ct);
    }

    private static async Task<ServerDatabase> DescribeAsync(
        MySqlConnection c, string db, CancellationToken ct)
    {
        var tables = new List<string>();
        await using (var cmd = new MySqlCommand(
            "SELECT table_name FROM information_schema.tables WHERE table_schema = @db", c))
        {
            cmd.Parameters.AddWithValue("@db", db);
            await using var r = await cmd.ExecuteReaderAsync(ct);
            while (await r.ReadAsync(ct)) tables.Add(r.GetString(0));
        }

        // An HRD log table is found by name prefix; the first match in listing order is used.
        var hrd = tables.FirstOrDefault(x =>
            x.StartsWith("TABLE_HRD_CONTACTS", StringComparison.OrdinalIgnoreCase));

        (DatabaseContent kind, string? table) = true switch
        {
            _ when Has("qso", tables) && Has("station_profile", tables) => (DatabaseContent.LogBook, "qso"),
            _ when Has("log", tables) && Has("informations", tables)   => (DatabaseContent.Log4Om, "log"),
            _ when hrd is not null                                      => (DatabaseContent.Hrd, hrd),
            _ when tables.Count == 0                                    => (DatabaseContent.Empty, null),
            _                                                           => (DatabaseContent.Other, null),
        };

        // The count stays 0 for Empty and Other, and when the COUNT query fails with a
        // MySqlException, for example for lack of privilege.
        long count = 0;
        if (table is not null)
        {
            try
            {
                // Backquotes inside the names are doubled, so each name stays a single quoted
                // identifier.
                await using var cmd = new MySqlCommand(
                    $"SELECT COUNT(*) FROM `{db.Replace("`", "``")}`.`{table.Replace("`", "``")}`", c);
                var v = await cmd.ExecuteScalarAsync(ct);
                count = Convert.ToInt64(v);
            }
            catch (MySqlException)
            {
            }
        }

        return new ServerDatabase(db, kind, count);

        static bool Has(string name, List<string> xs) =>
            xs.Any(x => x.Equals(name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// புதிய தரவுத்தளம் → <c>CREATE DATABASE</c>.<br/>
    /// MariaDB'யோட <c>CHARACTER SET</c> குறியை இயற்றும்.
    /// </summary>
    public static async Task CreateDatabaseAsync(MySqlTarget t, string name,
        CancellationToken ct = default)
    {
        // The name is checked before any connection is opened, so an invalid name never reaches
        // the server.
        if (!IsValidName(name))
            throw new ArgumentException("Database name: letters, digits and _ only.", nameof(name));
        await using var c = await OpenAsync(t, false, ct);
        await using var cmd = new MySqlCommand(
            "CREATE DATABASE `" + name + "` CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci", c);
        await cmd.ExecuteNonQueryAsync(ct);
    }

    /// <summary>
    /// Server schemas hidden from ListAsync, compared ignoring case.
    /// </summary>
    private static readonly HashSet<string> SystemDatabases =
        new(StringComparer.OrdinalIgnoreCase)
        { "information_schema", "mysql", "performance_schema", "sys" };
}
