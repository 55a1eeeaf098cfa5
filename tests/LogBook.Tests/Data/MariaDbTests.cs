using LogBook.Core.Domain;
using LogBook.Data;
using LogBook.Data.Repositories;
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
        var v = Environment.GetEnvironmentVariable("LOGSTATION_TEST_MYSQL");
        Assert.SkipWhen(string.IsNullOrEmpty(v), "LOGSTATION_TEST_MYSQL is not set");
        var p = v!.Split(';');
        return new MySqlTarget(p[0], int.Parse(p[1]), p[2], p[3]);
    }

    internal static async Task<MySqlTarget> NewDatabase()
    {
        var t = Server() with { Database = "logstation_" + Guid.NewGuid().ToString("N")[..12] };
        await MySqlServer.CreateDatabaseAsync(t, t.Database);
        return t;
    }

    internal static async Task Exec(MySqlTarget t, string sql, params object[] values)
    {
        await using var c = new MySqlConnection(MySqlServer.ConnectionString(t));
        await c.OpenAsync();
        await using var cmd = new MySqlCommand(sql, c);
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
        await Assert.ThrowsAsync<ArgumentException>(() => MySqlServer.CreateDatabaseAsync(Server(), "bad-name"));
        await Assert.ThrowsAsync<MySqlException>(() => MySqlServer.TestAsync(Server() with { Password = "wrong" }));
    }

    [Fact]
    public async Task A_log_migrates_on_the_server_takes_and_deletes_a_qso_and_receives_a_sqlite_log()
    {
        var t = await NewDatabase();
        await using var db = DatabaseFactory.CreateMySql(t);
        DatabaseFactory.EnsureUpToDate(db);
        var repo = new QsoRepository(db);
        var q = SqliteLogTests.Qso("K1ABC", new DateTime(2024, 5, 1, 10, 0, 0));
        await repo.AddAsync(q);
        Assert.True(await repo.IsDuplicateAsync("K1ABC", "20m", "SSB"));
        Assert.Equal(1, await repo.DeleteAsync([q.Id]));

        await using var local = SqliteLogTests.NewLog(_folder);
        var profile = new StationProfile { ProfileName = "Home", Callsign = "IK2XYZ", Gridsquare = "JN45", IsDefault = true };
        local.StationProfiles.Add(profile);
        var copied = SqliteLogTests.Qso("DL1AA", new DateTime(2024, 5, 2, 10, 0, 0));
        copied.StationProfileId = profile.Id;
        copied.Confirmations.Add(new QsoConfirmation { Service = ConfirmationService.Qrz, SentStatus = QslStatus.Yes });
        await new QsoRepository(local).AddAsync(copied);
        Assert.Equal(1, await LogCopy.CopyAsync(local, db));
        Assert.Equal(0, await LogCopy.CopyAsync(local, db));
        Assert.Equal(new ServerDatabase(t.Database, DatabaseContent.LogBook, 1), await MySqlServer.DescribeAsync(t));
        Assert.Single((await repo.GetAsync(copied.Id))!.Confirmations);
    }

    [Fact]
    public async Task Log4OM_and_HRD_tables_are_read_as_ADIF_records()
    {
        var log4om = await NewDatabase();
        await Exec(log4om, "CREATE TABLE informations (id int); CREATE TABLE log (callsign varchar(20), band varchar(10), mode varchar(10), qsodate datetime, freq double, qsoconfirmations text)");
        await Exec(log4om, "INSERT INTO log VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
            "K1ABC", "20m", "FT8", new DateTime(2024, 5, 1, 12, 34, 56), 14074.0, """[{"CT":"LOTW","S":"Yes","R":"No"}]""");
        Assert.Equal(DatabaseContent.Log4Om, (await MySqlServer.DescribeAsync(log4om)).Content);
        var r = Assert.Single(await LegacyImport.ReadAsync(log4om, DatabaseContent.Log4Om).ToListAsync());
        Assert.Equal(("K1ABC", "20240501", "123456", "14.074000", "Y", "N"),
            (r["CALL"], r["QSO_DATE"], r["TIME_ON"], r["FREQ"], r["LOTW_QSL_SENT"], r["LOTW_QSL_RCVD"]));

        var hrd = await NewDatabase();
        await Exec(hrd, "CREATE TABLE TABLE_HRD_CONTACTS_V01 (COL_PRIMARY_KEY int, COL_CALL varchar(20), COL_BAND varchar(10), COL_MODE varchar(10), COL_FREQ bigint, COL_QSO_DATE date, COL_TIME_ON time, COL_DXCC int)");
        await Exec(hrd, "INSERT INTO TABLE_HRD_CONTACTS_V01 VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
            7, "DL1AA", "40m", "CW", 7_025_000L, new DateTime(2024, 5, 2), new TimeSpan(13, 5, 9), 0);
        Assert.Equal(DatabaseContent.Hrd, (await MySqlServer.DescribeAsync(hrd)).Content);
        r = Assert.Single(await LegacyImport.ReadAsync(hrd, DatabaseContent.Hrd).ToListAsync());
        Assert.Equal(("DL1AA", "20240502", "130509", "7.025000", null), (r["CALL"], r["QSO_DATE"], r["TIME_ON"], r["FREQ"], r.Get("DXCC")));
        Assert.Null(r.Get("PRIMARY_KEY"));
    }
}
