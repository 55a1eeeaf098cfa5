/*
 * Tests the ADIF path in both directions. QSOs are mapped to records, written to a file, read back
 * and mapped again, and must match the originals as compared by Shape. The reader must skip the
 * header and a record that has no end-of-record tag, and the mapper must reject rows it cannot
 * read. The upload copy must drop the fields kept only by the log.
 */
using System.Text.Json;
using LogBook.Core.Adif;
using LogBook.Core.Domain;

namespace LogBook.Tests.Adif;

public class AdifTests
{
    [Fact]
    public void Qso_rows_written_to_a_file_read_back_equal()
    {
        // The first QSO fills nearly every column, including a split RX frequency, text with
        // markup and non-ASCII characters, extra fields, three confirmations and five references.
        // The second QSO is minimal, to check that empty fields survive the round trip.
        var qsos = new[]
        {
            new Qso
            {
                Callsign = "K1ABC", QsoStartUtc = new DateTime(2024, 5, 1, 23, 58, 10, DateTimeKind.Utc),
                QsoEndUtc = new DateTime(2024, 5, 2, 0, 3, 0, DateTimeKind.Utc), FrequencyHz = 14_074_500,
                FrequencyRxHz = 14_076_000, Band = "20m", BandRx = "20m", Mode = "MFSK", Submode = "FT4",
                RstSent = "-10", RstRcvd = "+03", TxPowerW = 12.5, Name = "Jo <b>", Qth = "Boston", Gridsquare = "FN42",
                Country = "United States", Dxcc = 291, CqZone = 5, ItuZone = 8, Continent = "NA", State = "MA",
                Email = "k1abc@example.org", QslVia = "W1XYZ", Operator = "IK0XYZ", StationCallsign = "IK0XYZ",
                MyGridsquare = "JN61", ContestId = "CQ-WW-SSB", SrxString = "05", StxString = "15", PropMode = "SAT",
                SatName = "QO-100", SatMode = "SX", Comment = "tnx, 73 è", Notes = "mine only",
                ExtraFieldsJson = JsonSerializer.Serialize(new Dictionary<string, string> { ["CNTY"] = "MA,Middlesex", ["APP_X_ID"] = "a<b>c" }),
                Confirmations =
                {
                    new() { Service = ConfirmationService.Paper, SentStatus = QslStatus.Yes, SentDateUtc = new DateTime(2024, 6, 1, 0, 0, 0, DateTimeKind.Utc), SentVia = "B", ReceivedStatus = QslStatus.Requested },
                    new() { Service = ConfirmationService.Lotw, SentStatus = QslStatus.Yes, ReceivedStatus = QslStatus.Yes, ReceivedDateUtc = new DateTime(2024, 7, 2, 0, 0, 0, DateTimeKind.Utc) },
                    new() { Service = ConfirmationService.ClubLog, SentStatus = QslStatus.Queued },
                },
                References =
                {
                    new() { Program = "POTA", Reference = "K-0001", IsMine = false },
                    new() { Program = "POTA", Reference = "K-0002", IsMine = false },
                    new() { Program = "SOTA", Reference = "I/LA-001", IsMine = true },
                    new() { Program = "IOTA", Reference = "EU-005", IsMine = false },
                    new() { Program = "COTA", Reference = "I-123", IsMine = true },
                },
            },
            new Qso { Callsign = "DL1AA", QsoStartUtc = new DateTime(2024, 5, 3, 8, 0, 0, DateTimeKind.Utc), FrequencyHz = 7_030_000, Band = "40m", Mode = "CW", StationCallsign = "IK0XYZ" },
        };
        var path = Path.GetTempFileName();
        // The third argument goes into the file header.
        AdifWriter.WriteFile(path, qsos.Select(QsoAdifMapper.ToRecord), "1.2.3");
        // The second argument is the fallback station callsign; every QSO here sets its own.
        var back = AdifReader.ReadFile(path).Records.Select(r => QsoAdifMapper.ToQso(r, "N0CALL")!).ToList();
        // The temporary file is deleted before the assertion.
        File.Delete(path);

        // Comparing Shapes ignores database-only columns and the order of the collections.
        Assert.Equal(qsos.Select(Shape), back.Select(Shape));
    }

    [Fact]
    public void Reader_skips_the_header_and_a_record_without_eor_and_the_mapper_refuses_bad_rows()
    {
        // A header with two fields, one complete record, and a trailing record with no
        // end-of-record tag.
        var doc = AdifReader.Parse("<adif_ver:5>3.1.0<programid:6>WSJT-X<EOH><call:4>W1AW<qso_date:8>20240501<time_on:4>1200<freq:6>14.074<eor><CALL:4>K1AA");
        // Only the complete record is returned.
        var r = Assert.Single(doc.Records);
        Assert.Equal("W1AW", r.Get("call"));
        // Header fields do not appear in the record.
        Assert.Null(r.Get("PROGRAMID"));
        var q = QsoAdifMapper.ToQso(r, "IK0XYZ")!;
        // 14.074 MHz maps to 20m, the station callsign comes from the fallback, and the date and
        // time fields combine into the start time.
        Assert.Equal(("20m", "IK0XYZ", new DateTime(2024, 5, 1, 12, 0, 0)), (q.Band, q.StationCallsign, q.QsoStartUtc));
        // Month 13 is not a valid date, so the mapper returns null.
        Assert.Null(QsoAdifMapper.ToQso(new AdifRecord { ["CALL"] = "W1AW", ["QSO_DATE"] = "20241301", ["TIME_ON"] = "1200" }, ""));
        Assert.Null(QsoAdifMapper.ToQso(new AdifRecord { ["CALL"] = "NOCALL", ["QSO_DATE"] = "20240501", ["TIME_ON"] = "1200" }, ""));
        // A date without a time gives null.
        Assert.Null(QsoAdifMapper.ParseDateTimeOrNull("20240501", null));
    }

    [Fact]
    public void Upload_copy_leaves_out_what_only_the_log_keeps()
    {
        var r = new AdifRecord { ["CALL"] = "W1AW", ["NOTES"] = "x", ["APP_LOGSTATION_TIPO"] = "Time", ["LOTW_QSL_SENT"] = "Y", ["QSL_VIA"] = "W1XYZ" };
        // Notes, app-specific fields and the upload's own sent flag are dropped; only CALL and
        // QSL_VIA remain, in their order.
        Assert.Equal(["CALL", "QSL_VIA"], r.ForUpload().Keys);
        // Each field is written as name and value length, then the value: W1AW has length 4 and
        // W1XYZ has length 5. Fields are separated by spaces and the record ends with EOR.
        Assert.Equal("<CALL:4>W1AW <QSL_VIA:5>W1XYZ <EOR>", AdifText.Record(AdifText.ForUpload(r)));
    }

    /// <summary>
    /// Serializes every Qso property except identity, timestamps, row version, station profile and
    /// the two collections. It adds the confirmations sorted by service and the references sorted
    /// by IsMine, program and reference. Equal strings then mean equal content, whatever the order
    /// of the collections.
    /// </summary>
    private static string Shape(Qso q) => JsonSerializer.Serialize(new
    {
        Columns = typeof(Qso).GetProperties()
            .Where(p => p.Name is not ("Id" or "CreatedUtc" or "ModifiedUtc" or "RowVersion" or "StationProfile" or "Confirmations" or "References"))
            .ToDictionary(p => p.Name, p => p.GetValue(q)),
        Confirmations = q.Confirmations.OrderBy(c => c.Service)
            .Select(c => new { c.Service, c.SentStatus, c.SentDateUtc, c.SentVia, c.ReceivedStatus, c.ReceivedDateUtc, c.ReceivedVia }),
        References = q.References.OrderBy(x => x.IsMine).ThenBy(x => x.Program).ThenBy(x => x.Reference)
            .Select(x => new { x.Program, x.Reference, x.IsMine }),
    });
}
