/*
 * Runs the MySQL/MariaDB server code against a live server named in an environment variable:
 * connection test, listing, describing and creating databases, and reading Log4OM and HRD tables
 * for import.
 */
using LogBook.Data;
using MySql.Data.MySqlClient;

namespace LogBook.Tests.Data;

/// <summary>Against the server in LOGSTATION_TEST_MYSQL ("host;port;user;password", started by .ci/mariadb);
/// skipped where it is unset. The user may create and use databases named logstation_*.</summary>
public sealed class MariaDbTests : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory("logstation-data-").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    internal static MySqlTarget Server()
    {
        // The variable splits on ';' into host, port, user and password; when it is unset or
        // empty, the test is skipped.
        var v = Environment.GetEnvironmentVariable("LOGSTATION_TEST_MYSQL");
        Assert.SkipWhen(string.IsNullOrEmpty(v), "LOGSTATION_TEST_MYSQL is not set");
        var p = v!.Split(';');
        return new MySqlTarget(p[0], int.Parse(p[1]), p[2], p[3]);
    }

    internal static async Task<MySqlTarget> NewDatabase()
    {
        // Twelve hex digits of a new GUID give each test a database of its own, within the
        // logstation_ names the user may create.
        var t = Server() with { Database = "logstation_" + Guid.NewGuid().ToString("N")[..12] };
        await MySqlServer.CreateDatabaseAsync(t, t.Database);
        return t;
    }

    internal static async Task Exec(MySqlTarget t, string sql, params object[] values)
    {
        await using var c = new MySqlConnection(MySqlServer.ConnectionString(t));
        await c.OpenAsync();
        await using var cmd = new MySqlCommand(sql, c);
        // Values bind in order as @p0, @p1 and so on, matching the names in the SQL text.
        for (var i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
        await cmd.ExecuteNonQueryAsync();
    }

    [Fact]
    public async Task Server_is_tested_listed_described_and_given_a_new_database()
    {
        Assert.NotEmpty(await MySqlServer.TestAsync(Server()));
        var t = await NewDatabase();
        Assert.Equal(DatabaseContent.Empty, (await MySqlServer.DescribeAsync(t)).Content);
        Assert.Contains(await MySqlServer.ListAsync(Server()), d => d.Name == t.Database && d.Content == DatabaseContent.Empty);
        // A name with a hyphen is refused with ArgumentException; a wrong password surfaces as
        // MySqlException from the server.
        await Assert.ThrowsAsync<ArgumentException>(() => MySqlServer.CreateDatabaseAsync(Server(), "bad-name"));
        await Assert.ThrowsAsync<MySqlException>(() => MySqlServer.TestAsync(Server() with { Password = "wrong" }));
    }

    [Fact]
    public async Task Log4OM_confirmations_become_QSL_fields_and_an_HRD_DXCC_of_0_and_key_are_left_out()
    {
        var log4om = await NewDatabase();
        // One command holds both statements; only the log table gets a row.
        await Exec(log4om, "CREATE TABLE informations (id int); CREATE TABLE log (callsign varchar(20), band varchar(10), mode varchar(10), qsodate datetime, freq double, qsoconfirmations text)");
        await Exec(log4om, "INSERT INTO log VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
            "K1ABC", "20m", "FT8", new DateTime(2024, 5, 1, 12, 34, 56), 14074.0, """[{"CT":"LOTW","S":"Yes","R":"No"}]""");
        var r = Assert.Single(await LegacyImport.ReadAsync(log4om, DatabaseContent.Log4Om).ToListAsync());
        // The JSON confirmation for LOTW, with S Yes and R No, becomes the sent and received QSL
        // fields.
        Assert.Equal(("Y", "N"), (r["LOTW_QSL_SENT"], r["LOTW_QSL_RCVD"]));

        var hrd = await NewDatabase();
        await Exec(hrd, "CREATE TABLE TABLE_HRD_CONTACTS_V01 (COL_PRIMARY_KEY int, COL_CALL varchar(20), COL_BAND varchar(10), COL_MODE varchar(10), COL_FREQ bigint, COL_QSO_DATE date, COL_TIME_ON time, COL_DXCC int)");
        await Exec(hrd, "INSERT INTO TABLE_HRD_CONTACTS_V01 VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
            7, "DL1AA", "40m", "CW", 7_025_000L, new DateTime(2024, 5, 2), new TimeSpan(13, 5, 9), 0);
        r = Assert.Single(await LegacyImport.ReadAsync(hrd, DatabaseContent.Hrd).ToListAsync());
        // The COL_ prefix is dropped from field names, a DXCC of 0 is left unset, and the primary
        // key column is not carried over.
        Assert.Equal(("DL1AA", null, null), (r["CALL"], r.Get("DXCC"), r.Get("PRIMARY_KEY")));
    }
}
