using LogBook.Core.Adif;
using LogBook.Core.Domain;
using LogBook.Online;

namespace LogBook.Tests.Online.Services;

/// <summary>Upload, confirmation download and delete through the program's own clients, against stubs/services.py.</summary>
[Collection("services")]
public sealed class OnlineServiceTests(StandIn standIn)
{
    /// <summary>
    /// One static client serves every test and every service client built here.
    /// </summary>
    private static readonly HttpClient Http = OnlineHttp.Create("test");
    /// <summary>
    /// Every request uses the xUnit test's cancellation token, so aborting a run cancels calls that
    /// are still in flight.
    /// </summary>
    private static CancellationToken Ct => TestContext.Current.CancellationToken;
    /// <summary>
    /// Formatted as an ADIF date such as "20240115", because the confirmation dates that downloads
    /// return are compared with it as plain text.
    /// </summary>
    private static readonly string Today = DateTime.UtcNow.ToString("yyyyMMdd");

    /// <summary>
    /// Only the call varies, so two calls with the same argument build identical records; this is
    /// what makes a second upload come back as a duplicate.
    /// </summary>
    private static AdifRecord Qso(string call) => new()
    {
        ["CALL"] = call, ["QSO_DATE"] = "20240115", ["TIME_ON"] = "1430", ["BAND"] = "20m", ["MODE"] = "FT8",
        ["STATION_CALLSIGN"] = "IZ0ABC",
    };

    /// <summary>
    /// Posts the record as ADIF text to a path such as "confirm/qrz/IZ0ABC", so that the next
    /// download from that service and account includes it as confirmed.
    /// </summary>
    private Task Confirm(string service, string account, string call) =>
        standIn.Control($"confirm/{service}/{account}", AdifText.Record(Qso(call)));

    [Fact]
    public async Task Qrz_upload_is_sent_once_then_a_duplicate_and_a_replace_drops_the_old_record()
    {
        var qrz = new QrzLogbook(Http, "QRZ-KEY-1");
        var sent = await qrz.UploadAsync(Qso("DL1QRZ"), Ct);
        // The first upload must succeed and return a non-empty remote id, which the replace below
        // needs.
        Assert.Equal((UploadOutcome.Ok, true), (sent.Outcome, sent.RemoteId is { Length: > 0 }));
        Assert.Equal(UploadOutcome.Duplicate, (await qrz.UploadAsync(Qso("DL1QRZ"), Ct)).Outcome);
        var moved = Qso("DL1QRZ");
        moved["TIME_ON"] = "1500";
        // Moving TIME_ON from 1430 to 1500 makes a different record, which replaces the one stored
        // under the first upload's remote id.
        var replaced = await qrz.ReplaceAsync(moved, sent.RemoteId!, true, Ct);
        Assert.Equal((UploadOutcome.Ok, ""), (replaced.Outcome, replaced.Message));
        // The status text has to begin with the station call and then the " · " separator.
        Assert.StartsWith("IZ0ABC · ", await qrz.StatusAsync(Ct));
    }

    [Fact]
    public async Task Qrz_download_brings_the_confirmation_with_its_date()
    {
        var qrz = new QrzLogbook(Http, "QRZ-KEY-1");
        await qrz.UploadAsync(Qso("DL2QRZ"), Ct);
        await Confirm("qrz", "IZ0ABC", "DL2QRZ");

        // Asks for records since yesterday. Assert.Single with a predicate fails if zero or more
        // than one record matches the call.
        var got = Assert.Single(await qrz.DownloadAsync(DateTime.UtcNow.AddDays(-1), Ct), r => r.Get("CALL") == "DL2QRZ");
        Assert.Equal(Today, got.Get("QSLRDATE"));
    }

    [Fact]
    public async Task Qrz_delete_finds_the_log_id_by_call_and_date()
    {
        var qrz = new QrzLogbook(Http, "QRZ-KEY-1");
        await qrz.UploadAsync(Qso("DL3QRZ"), Ct);
        // With an empty remote id, the client must find the log entry itself. The repeated delete
        // below then has nothing left and reports NotFound.
        Assert.Equal(UploadOutcome.Ok, (await qrz.DeleteAsync(Qso("DL3QRZ"), "", Ct)).Outcome);
        Assert.True((await qrz.DeleteAsync(Qso("DL3QRZ"), "", Ct)).NotFound);
    }

    [Fact]
    public async Task Eqsl_upload_then_inbox_download_of_the_confirmed_card()
    {
        var eqsl = new Eqsl(Http, "IZ0ABC", "eqslpass", "");
        Assert.Equal(UploadOutcome.Ok, (await eqsl.UploadAsync(Qso("DL1EQ"), Ct)).Outcome);
        Assert.Equal(UploadOutcome.Duplicate, (await eqsl.UploadAsync(Qso("DL1EQ"), Ct)).Outcome);
        await Confirm("eqsl", "IZ0ABC", "DL1EQ");

        var card = Assert.Single(await eqsl.DownloadAsync(DateTime.UtcNow.AddDays(-1), Ct), r => r.Get("CALL") == "DL1EQ");
        Assert.Equal(Today, card.Get("QSLRDATE"));
        await eqsl.TestAsync(Ct);
    }

    [Fact]
    public async Task Lotw_upload_goes_through_tqsl_and_the_report_brings_the_qsl()
    {
        // TQSL is the stub script in the stubs folder, run with station location "Home".
        var lotw = new Lotw(Http, Path.Combine(StandIn.Stubs, "tqsl"), "Home", "IZ0ABC", "lotwpass", null);
        Assert.Equal(UploadOutcome.Ok, (await lotw.UploadAsync([Qso("DL1LW")], Ct)).Outcome);
        Assert.Equal(UploadOutcome.Duplicate, (await lotw.UploadAsync([Qso("DL1LW")], Ct)).Outcome);
        var elsewhere = new Lotw(Http, Path.Combine(StandIn.Stubs, "tqsl"), "Nowhere", "IZ0ABC", "lotwpass", null);
        // The same account with the location "Nowhere" must produce a message that contains this
        // phrase.
        Assert.Contains("posizione di stazione", (await elsewhere.UploadAsync([Qso("DL1LW")], Ct)).Message);
        await Confirm("lotw", "IZ0ABC", "DL1LW");

        // A null date asks for the report without a lower bound; the confirmed record must come
        // back with QSL_RCVD "Y" and today's date.
        var qsl = Assert.Single(await lotw.DownloadAsync(null, Ct), r => r.Get("CALL") == "DL1LW");
        Assert.Equal(("Y", Today), (qsl.Get("QSL_RCVD"), qsl.Get("QSLRDATE")));

        // A caller's cancel while TQSL still runs stays a cancel, not TQSL's ten-minute timeout.
        var slowTqsl = Path.Combine(Directory.CreateTempSubdirectory("logstation-tqsl-").FullName, "tqsl");
        File.WriteAllText(slowTqsl, "#!/bin/sh\nsleep 30\n");
        // Without the execute bit the script could not be started as a program. SetUnixFileMode is
        // not supported on Windows, so this part needs a Unix host.
        File.SetUnixFileMode(slowTqsl, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        // The token fires after 500 ms, long before the script's 30-second sleep ends.
        // ThrowsAnyAsync also accepts TaskCanceledException.
        using var cancel = new CancellationTokenSource(TimeSpan.FromMilliseconds(500));
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() =>
            new Lotw(Http, slowTqsl, "Home", "IZ0ABC", "lotwpass", null).UploadAsync([Qso("DL2LW")], cancel.Token));
    }

    [Fact]
    public async Task ClubLog_rest_upload_batch_and_delete_by_id_or_by_search()
    {
        // Empty email and password with a token select the REST path named in the test.
        var clublog = new ClubLog(Http, "", "", "IZ0ABC", "cl_token1", "LogStation/test");
        var sent = await clublog.UploadAsync(Qso("DL1CL"), Ct);
        Assert.Equal(UploadOutcome.Ok, sent.Outcome);
        var batch = await clublog.UploadBulkAsync([Qso("DL1CL"), Qso("DL2CL")], Ct);
        // Results come back in input order. DL1CL was already sent above, so only DL2CL is new.
        Assert.Equal([UploadOutcome.Duplicate, UploadOutcome.Ok], batch.Select(r => r.Outcome));

        // The first delete goes by the remote id from the upload; the next two have no id and must
        // search.
        Assert.Equal(UploadOutcome.Ok, (await clublog.DeleteAsync(Qso("DL1CL"), sent.RemoteId, Ct)).Outcome);
        Assert.Equal(UploadOutcome.Ok, (await clublog.DeleteAsync(Qso("DL2CL"), null, Ct)).Outcome);
        Assert.True((await clublog.DeleteAsync(Qso("DL2CL"), null, Ct)).NotFound);
    }

    [Fact]
    public async Task ClubLog_legacy_forms_upload_one_and_a_file_then_delete()
    {
        // An email and password select the legacy form path named in the test.
        var clublog = new ClubLog(Http, "op@example.org", "clpass", "IZ0ABC", "app-key", "LogStation/test");
        Assert.Equal(UploadOutcome.Ok, (await clublog.UploadAsync(Qso("DL3CL"), Ct)).Outcome);
        Assert.Equal(UploadOutcome.Duplicate, (await clublog.UploadAsync(Qso("DL3CL"), Ct)).Outcome);
        Assert.All(await clublog.UploadBulkAsync([Qso("DL4CL"), Qso("DL5CL")], Ct), r => Assert.Equal(UploadOutcome.Ok, r.Outcome));

        // DL4CL was uploaded only through the batch, so the delete has to find it by search.
        Assert.Equal(UploadOutcome.Ok, (await clublog.DeleteAsync(Qso("DL4CL"), null, Ct)).Outcome);
        Assert.True((await clublog.DeleteAsync(Qso("DL4CL"), null, Ct)).NotFound);
    }

    [Fact]
    public async Task HrdLog_upload_duplicate_and_delete()
    {
        var hrd = new HrdLog(Http, "IZ0ABC", "HRD-CODE", "LogStation-test");
        Assert.Equal(UploadOutcome.Ok, (await hrd.UploadAsync(Qso("DL1HRD"), Ct)).Outcome);
        Assert.Equal(UploadOutcome.Duplicate, (await hrd.UploadAsync(Qso("DL1HRD"), Ct)).Outcome);
        Assert.Equal(UploadOutcome.Ok, (await hrd.DeleteAsync(Qso("DL1HRD"), "", Ct)).Outcome);
        Assert.True((await hrd.DeleteAsync(Qso("DL1HRD"), "", Ct)).NotFound);
    }

    [Fact]
    public async Task HamQth_upload_duplicate_and_delete()
    {
        var hamqth = new HamQthLog(Http, "hamuser", "hampass", "IZ0ABC", "LogStation-test");
        Assert.Equal(UploadOutcome.Ok, (await hamqth.UploadAsync(Qso("DL1HQ"), Ct)).Outcome);
        Assert.Equal(UploadOutcome.Duplicate, (await hamqth.UploadAsync(Qso("DL1HQ"), Ct)).Outcome);
        Assert.Equal(UploadOutcome.Ok, (await hamqth.DeleteAsync(Qso("DL1HQ"), "", Ct)).Outcome);
        Assert.True((await hamqth.DeleteAsync(Qso("DL1HQ"), "", Ct)).NotFound);
    }

    [Fact]
    public async Task A_refused_login_is_told_apart_by_each_client()
    {
        // A bad credential makes status, test and download calls throw OnlineServiceException.
        await Assert.ThrowsAsync<OnlineServiceException>(() => new QrzLogbook(Http, "WRONG").StatusAsync(Ct));
        await Assert.ThrowsAsync<OnlineServiceException>(() => new Eqsl(Http, "IZ0ABC", "wrong", "").TestAsync(Ct));
        await Assert.ThrowsAsync<OnlineServiceException>(() => new Lotw(Http, null, null, "IZ0ABC", "wrong", null).DownloadAsync(null, Ct));
        // Uploads do not throw. They report Error, or for Club Log set StopService so the caller
        // can stop sending to that service.
        Assert.Equal(UploadOutcome.Error, (await new Eqsl(Http, "IZ0ABC", "wrong", "").UploadAsync(Qso("DL9X"), Ct)).Outcome);
        Assert.True((await new ClubLog(Http, "", "", "IZ0ABC", "cl_wrong").UploadAsync(Qso("DL9X"), Ct)).StopService);
        Assert.True((await new ClubLog(Http, "op@example.org", "wrong", "IZ0ABC", "app-key").UploadAsync(Qso("DL9X"), Ct)).StopService);
        Assert.Equal(UploadOutcome.Error, (await new HrdLog(Http, "IZ0ABC", "WRONG", "x").UploadAsync(Qso("DL9X"), Ct)).Outcome);
        Assert.Equal(UploadOutcome.Error, (await new HamQthLog(Http, "hamuser", "wrong", "IZ0ABC", "x").UploadAsync(Qso("DL9X"), Ct)).Outcome);
    }
}
