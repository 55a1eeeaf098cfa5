/*
 * Tests the confirmation matching rules against a small fixed log. A and B share call, band and
 * mode 20 minutes apart, and C is a portable call with a submode. One matcher instance also knows
 * one own call, so it can classify confirmations that name the station itself. Further tests cover
 * the hour-shift advisor fed with the matcher's reasons, and the resend rules applied when an edit
 * changes a QSO's upload record.
 */
using LogBook.Core.Adif;
using LogBook.Core.Domain;
using LogBook.Online;
using Kind = LogBook.Online.ConfirmationMatcher.MissKind;

namespace LogBook.Tests.Online;

public class ConfirmationTests
{
    private static readonly ConfirmationMatcher.LogQso A = new(Guid.NewGuid(), "K1ABC", new DateTime(2024, 5, 1, 12, 0, 0), "20m", "FT8", null);
    private static readonly ConfirmationMatcher.LogQso B = new(Guid.NewGuid(), "K1ABC", new DateTime(2024, 5, 1, 12, 20, 0), "20m", "FT8", null);
    private static readonly ConfirmationMatcher.LogQso C = new(Guid.NewGuid(), "IK0ABC/P", new DateTime(2024, 5, 2, 10, 0, 0), "15m", "SSB", "USB");
    /// <summary>
    /// The second list holds own calls; the portable form of that call below is diagnosed as
    /// OwnCall.
    /// </summary>
    private static readonly ConfirmationMatcher Matcher = new([A, B, C], ["IK0XYZ"]);

    /// <summary>
    /// Builds a minimal ADIF record. A null call or band leaves that field out entirely.
    /// </summary>
    private static AdifRecord Rec(string? call, string date, string time, string? band = "20M", string mode = "FT8", string? submode = null)
    {
        var r = new AdifRecord { ["QSO_DATE"] = date, ["TIME_ON"] = time, ["MODE"] = mode };
        if (call is not null) r["CALL"] = call;
        if (band is not null) r["BAND"] = band;
        if (submode is not null) r["SUBMODE"] = submode;
        return r;
    }

    [Fact]
    public void Matcher_takes_the_nearest_qso_of_the_same_call_band_and_mode_group_within_30_minutes()
    {
        // At 12:15, A is 15 minutes away and B is 5, so B wins. MFSK with submode FT4 still
        // matches the logged FT8 as the same mode group, and the lower-case call matches too.
        var r = Rec("k1abc", "20240501", "121500", mode: "MFSK", submode: "FT4");
        r["QSLRDATE"] = "20240610";
        var m = Matcher.Find(r)!;
        Assert.Equal((B.Id, new DateTime(2024, 6, 10)), (m.QsoId, m.ConfirmedUtc));
        // A four-digit HHMM time is accepted, and a missing band does not prevent a match. 12:50
        // is exactly 30 minutes after B.
        Assert.Equal(B.Id, Matcher.Find(Rec("K1ABC", "20240501", "1250", band: null))?.QsoId);
        // 12:51 is 31 minutes after B, one past the window, so there is no match.
        Assert.Null(Matcher.Find(Rec("K1ABC", "20240501", "1251")));
        Assert.Null(Matcher.Find(Rec("K1ABC", "20240501", "1215", band: "40m")));
        Assert.Null(Matcher.Find(Rec("K1ABC", "20240501", "1215", mode: "SSB")));
        // 13:20 is exactly 60 minutes after B, so the hour-shift search reports B with a shift of
        // 60.
        Assert.Equal((B.Id, 60), Matcher.FindHourShift(Rec("K1ABC", "20240501", "1320")));
    }

    [Fact]
    public void Matcher_tells_why_a_confirmation_has_no_qso()
    {
        // Expected kinds line up with the records below. Day 32 gives BadDate. The call without /P
        // gives CallVariant of C. 13:20 is an hour from B (HourOff), while 13:00 is 40 minutes
        // from B (Time).
        Assert.Equal(
            [Kind.NoCall, Kind.Swl, Kind.OwnCall, Kind.BadDate, Kind.CallNotInLog, Kind.CallVariant, Kind.Date, Kind.HourOff, Kind.Time, Kind.Band, Kind.Mode],
            new[]
            {
                Rec(null, "20240501", "1200"), Rec("SWL-1234", "20240501", "1200"), Rec("IK0XYZ/P", "20240501", "1200"),
                Rec("K1ABC", "20240532", "1200"), Rec("W9ZZZ", "20240501", "1200"), Rec("IK0ABC", "20240502", "1000", "15m", "SSB"),
                Rec("K1ABC", "20240505", "1200"), Rec("K1ABC", "20240501", "1320"), Rec("K1ABC", "20240501", "1300"),
                Rec("K1ABC", "20240501", "1220", "40m"), Rec("K1ABC", "20240501", "1220", mode: "CW"),
            }.Select(r => Matcher.Diagnose(r).Kind));
    }

    [Fact]
    public void Advisor_proposes_the_hour_shift_that_enough_misses_agree_on()
    {
        // Our log runs one hour ahead: each confirmation misses its QSO by 60 minutes.
        var log = Enumerable.Range(0, 20).Select(i => new ConfirmationMatcher.LogQso(Guid.NewGuid(), $"K{i}AA",
            new DateTime(2024, 5, 1, 10, 0, 0).AddHours(7 * i), "20m", "CW", null)).ToList();
        // Twenty QSOs 7 hours apart, so the last is 133 hours after the first, on the fifth day
        // after it.
        var matcher = new ConfirmationMatcher(log);
        var misses = log.Select(q =>
        {
            var r = Rec(q.Callsign, q.StartUtc.AddHours(-1).ToString("yyyyMMdd"), q.StartUtc.AddHours(-1).ToString("HHmmss"), mode: "CW");
            // The advisor works only from the records, so each one carries the matcher's reason in
            // this field.
            r["APP_LOGSTATION_MOTIVO"] = matcher.Why(r);
            return r;
        }).ToList();

        var p = TimeShiftAdvisor.Propose(misses)!;
        // The proposal moves the log back 60 minutes, spans whole UTC days from the first QSO's
        // day to the end of the last one's, and cites all 20 misses.
        Assert.Equal((-60, new DateTime(2024, 5, 1), new DateTime(2024, 5, 6, 23, 59, 59), 20), (p.Minutes, p.FromUtc, p.ToUtc, p.Evidence));
        // With 19 agreeing misses there is no proposal.
        Assert.Null(TimeShiftAdvisor.Propose(misses.Skip(1)));
    }

    [Fact]
    public void An_edit_that_changes_the_upload_record_queues_the_sent_rows_of_enabled_services_again()
    {
        var rows = new List<QsoConfirmation>
        {
            new() { Service = ConfirmationService.Lotw, SentStatus = QslStatus.Yes },
            new() { Service = ConfirmationService.Qrz, SentStatus = QslStatus.Yes },
            new() { Service = ConfirmationService.Eqsl, SentStatus = QslStatus.Queued },
        };
        var before = Rec("K1ABC", "20240501", "1200");
        // The before and after records are identical, so nothing is queued again.
        ResendRules.Apply(rows, before, Rec("K1ABC", "20240501", "1200"), "old", "old", _ => true);
        Assert.All(rows.Take(2), c => Assert.Equal(QslStatus.Yes, c.SentStatus));
        // The band changed. Only the enabled row that was already sent is queued again, and it is
        // marked with the first of the two strings. The disabled row and the row already queued
        // keep a null mark.
        ResendRules.Apply(rows, before, Rec("K1ABC", "20240501", "1200", "40m"), "old", "new", s => s != ConfirmationService.Qrz);
        Assert.Equal([(QslStatus.Queued, "old"), (QslStatus.Yes, null), (QslStatus.Queued, null)], rows.Select(c => (c.SentStatus, c.ResendFrom)));
    }
}
