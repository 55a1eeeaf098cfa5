/*
 * Converts between Qso objects and ADIF records in both directions. ToRecord writes the fixed
 * fields, each entry of the Columns table, each confirmation through the Services table, then the
 * references grouped per program, and last the extras from ExtraFieldsJson. ToQso does the
 * reverse. It rejects records without a valid call or start, fills the columns, normalises mode
 * and band, and builds a confirmation for each service that has a field in the record. Reference
 * fields become QsoReference rows, and the remaining unknown fields go back into ExtraFieldsJson.
 * Known and ConfirmationFields, both derived from the two tables, decide which fields count as
 * extras.
 */
using System.Globalization;
using System.Text.Json;
using LogBook.Core.Domain;
using LogBook.Core.Validation;

namespace LogBook.Core.Adif;

/// <summary>Qso ⇄ ADIF record: every column; the confirmations (QSL_*, LOTW_*, EQSL_*, *_QSO_UPLOAD_*);
/// the references (IOTA, &lt;PROGRAM&gt;_REF, SIG + SIG_INFO, each with its MY_ twin); every other field
/// through ExtraFieldsJson.</summary>
public static class QsoAdifMapper
{
    /// <summary>
    /// Invariant culture keeps frequencies, powers, numbers and dates in ADIF form whatever the
    /// machine's locale, so a comma decimal separator never reaches FREQ or TX_PWR.
    /// </summary>
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    /// <summary>The columns that travel as one field each.</summary>
    private static readonly (string Field, Func<Qso, string?> Get, Action<Qso, string> Set)[] Columns =
    [
        ("FREQ", q => q.FrequencyHz > 0 ? Frequency.FormatMHz(q.FrequencyHz) : null, (q, v) => q.FrequencyHz = Hz(v) ?? 0),
        ("FREQ_RX", q => q.FrequencyRxHz is > 0 and { } rx ? Frequency.FormatMHz(rx) : null, (q, v) => q.FrequencyRxHz = Hz(v)),
        ("BAND_RX", q => q.BandRx, (q, v) => q.BandRx = v),
        ("RST_SENT", q => q.RstSent, (q, v) => q.RstSent = v),
        ("RST_RCVD", q => q.RstRcvd, (q, v) => q.RstRcvd = v),
        ("TX_PWR", q => q.TxPowerW?.ToString("0.###", Inv),
            (q, v) => q.TxPowerW = double.TryParse(v, NumberStyles.Float, Inv, out var w) ? w : null),
        ("NAME", q => q.Name, (q, v) => q.Name = v),
        ("QTH", q => q.Qth, (q, v) => q.Qth = v),
        ("GRIDSQUARE", q => q.Gridsquare, (q, v) => q.Gridsquare = v),
        ("COUNTRY", q => q.Country, (q, v) => q.Country = v),
        ("DXCC", q => q.Dxcc?.ToString(Inv), (q, v) => q.Dxcc = int.TryParse(v, Inv, out var n) ? n : null),
        ("CQZ", q => q.CqZone?.ToString(Inv), (q, v) => q.CqZone = int.TryParse(v, Inv, out var n) ? n : null),
        ("ITUZ", q => q.ItuZone?.ToString(Inv), (q, v) => q.ItuZone = int.TryParse(v, Inv, out var n) ? n : null),
        ("CONT", q => q.Continent, (q, v) => q.Continent = v),
        ("STATE", q => q.State, (q, v) => q.State = v),
        ("EMAIL", q => q.Email, (q, v) => q.Email = v),
        ("QSL_VIA", q => q.QslVia, (q, v) => q.QslVia = v),
        ("OPERATOR", q => q.Operator, (q, v) => q.Operator = v),
        ("MY_GRIDSQUARE", q => q.MyGridsquare, (q, v) => q.MyGridsquare = v),
        ("CONTEST_ID", q => q.ContestId, (q, v) => q.ContestId = v),
        ("SRX_STRING", q => q.SrxString, (q, v) => q.SrxString = v),
        ("STX_STRING", q => q.StxString, (q, v) => q.StxString = v),
        ("PROP_MODE", q => q.PropMode, (q, v) => q.PropMode = v),
        ("SAT_NAME", q => q.SatName, (q, v) => q.SatName = v),
        ("SAT_MODE", q => q.SatMode, (q, v) => q.SatMode = v),
        ("COMMENT", q => q.Comment, (q, v) => q.Comment = v),
        ("NOTES", q => q.Notes, (q, v) => q.Notes = v),
    ];

    /// <summary>The fields of one service's confirmation row; only the paper card has a via.</summary>
    private sealed record ServiceFields(ConfirmationService Service, string Sent, string? Rcvd, string SentDate,
        string? RcvdDate, string? SentVia = null, string? RcvdVia = null)
    {
        /// <summary>
        /// Only the field names the service actually has; null entries are dropped, so the QRZ row
        /// yields four names and the Club Log row two.
        /// </summary>
        public IEnumerable<string> All => new[] { Sent, Rcvd, SentDate, RcvdDate, SentVia, RcvdVia }.OfType<string>();
    }

    /// <summary>
    /// One row per service: ToRecord takes the first row matching a confirmation's service, and
    /// ToQso creates a confirmation for every row with at least one non-empty field.
    /// </summary>
    private static readonly ServiceFields[] Services =
    [
        new(ConfirmationService.Paper, "QSL_SENT", "QSL_RCVD", "QSLSDATE", "QSLRDATE", "QSL_SENT_VIA", "QSL_RCVD_VIA"),
        new(ConfirmationService.Lotw, "LOTW_QSL_SENT", "LOTW_QSL_RCVD", "LOTW_QSLSDATE", "LOTW_QSLRDATE"),
        new(ConfirmationService.Eqsl, "EQSL_QSL_SENT", "EQSL_QSL_RCVD", "EQSL_QSLSDATE", "EQSL_QSLRDATE"),
        new(ConfirmationService.Qrz, "QRZCOM_QSO_UPLOAD_STATUS", "QRZCOM_QSO_DOWNLOAD_STATUS", "QRZCOM_QSO_UPLOAD_DATE", "QRZCOM_QSO_DOWNLOAD_DATE"),
        new(ConfirmationService.ClubLog, "CLUBLOG_QSO_UPLOAD_STATUS", null, "CLUBLOG_QSO_UPLOAD_DATE", null),
        new(ConfirmationService.HrdLog, "HRDLOG_QSO_UPLOAD_STATUS", null, "HRDLOG_QSO_UPLOAD_DATE", null),
        new(ConfirmationService.HamQth, "HAMQTH_QSO_UPLOAD_STATUS", null, "HAMQTH_QSO_UPLOAD_DATE", null),
    ];

    /// <summary>The QSL and upload status, date and via fields: this log's own state, not the contact's.</summary>
    internal static readonly HashSet<string> ConfirmationFields =
        Services.SelectMany(s => s.All).ToHashSet(StringComparer.OrdinalIgnoreCase);

    /// <summary>Fields read into a column or a confirmation; the others are references or extras.</summary>
    private static readonly HashSet<string> Known = Columns.Select(c => c.Field)
        .Concat(["CALL", "QSO_DATE", "TIME_ON", "QSO_DATE_OFF", "TIME_OFF", "BAND", "MODE", "SUBMODE", "STATION_CALLSIGN"])
        .Concat(ConfirmationFields).ToHashSet(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Each field is set only when its value is non-empty, so a QSO with no end or a zero frequency
    /// leaves those fields out entirely.
    /// </summary>
    public static AdifRecord ToRecord(Qso q)
    {
        var r = new AdifRecord();
        // Put skips null and empty values, and a later Put of the same field replaces the earlier
        // one.
        void Put(string field, string? value) { if (!string.IsNullOrEmpty(value)) r[field] = value; }
        Put("CALL", q.Callsign);
        // The start is split into two fields; a start at 14:05:30 gives TIME_ON 140530.
        Put("QSO_DATE", q.QsoStartUtc.ToString("yyyyMMdd", Inv));
        Put("TIME_ON", q.QsoStartUtc.ToString("HHmmss", Inv));
        // Both end fields are null when the QSO has no end, so neither is written.
        Put("QSO_DATE_OFF", q.QsoEndUtc?.ToString("yyyyMMdd", Inv));
        Put("TIME_OFF", q.QsoEndUtc?.ToString("HHmmss", Inv));
        Put("BAND", q.Band);
        Put("MODE", q.Mode);
        Put("SUBMODE", q.Submode);
        Put("STATION_CALLSIGN", q.StationCallsign);
        // A column's getter returns null where there is nothing to write, such as FREQ at 0 Hz or
        // no TX power.
        foreach (var (field, get, _) in Columns) Put(field, get(q));
        foreach (var c in q.Confirmations)
        {
            // A confirmation whose service has no row in Services is skipped.
            if (Services.FirstOrDefault(s => s.Service == c.Service) is not { } s) continue;
            // Statuses go out as single letters; the received status and date are written only for
            // services that have those fields.
            Put(s.Sent, Letter(c.SentStatus));
            if (s.Rcvd is not null) Put(s.Rcvd, Letter(c.ReceivedStatus));
            Put(s.SentDate, c.SentDateUtc?.ToString("yyyyMMdd", Inv));
            if (s.RcvdDate is not null) Put(s.RcvdDate, c.ReceivedDateUtc?.ToString("yyyyMMdd", Inv));
            // Only the paper card row has via fields, so this and the next line write nothing for
            // the other services.
            if (s.SentVia is not null) Put(s.SentVia, c.SentVia);
            if (s.RcvdVia is not null) Put(s.RcvdVia, c.ReceivedVia);
        }
        // Several references of one program share its field, separated by commas.
        foreach (var g in q.References.GroupBy(x => (x.IsMine, x.Program)))
        {
            // The group key keeps the station's own references, written as MY_ fields, apart from
            // the other station's.
            var my = g.Key.IsMine ? "MY_" : "";
            // Two POTA references of the other station, for example, become one POTA_REF value
            // with the two joined by a comma.
            var refs = string.Join(",", g.Select(x => x.Reference));
            // IOTA takes no _REF suffix; POTA, SOTA and WWFF use PROGRAM_REF; any other program
            // goes out as SIG with its name and SIG_INFO with the references.
            if (g.Key.Program == "IOTA") Put(my + "IOTA", refs);
            else if (g.Key.Program is "POTA" or "SOTA" or "WWFF") Put(my + g.Key.Program + "_REF", refs);
            else { Put(my + "SIG", g.Key.Program); Put(my + "SIG_INFO", refs); }
        }
        // A column wins over an extra field of the same name.
        if (!string.IsNullOrEmpty(q.ExtraFieldsJson))
            foreach (var (field, value) in JsonSerializer.Deserialize<Dictionary<string, string>>(q.ExtraFieldsJson) ?? [])
                if (!string.IsNullOrEmpty(value)) r.TryAdd(field, value);
        return r;
    }

    /// <summary>The QSO of a record, or null without a valid CALL, QSO_DATE and TIME_ON.
    /// <paramref name="stationCallsign"/> stands in for a missing STATION_CALLSIGN.</summary>
    public static Qso? ToQso(AdifRecord r, string stationCallsign)
    {
        // The call is trimmed and upper-cased before validation, so lower-case calls with
        // surrounding spaces still pass and are stored upper-case.
        var call = r.Get("CALL")?.Trim().ToUpperInvariant();
        // A record gives null when the call is invalid or when ParseDateTimeOrNull rejects its
        // QSO_DATE and TIME_ON.
        if (!CallsignValidator.IsValid(call) || ParseDateTimeOrNull(r.Get("QSO_DATE"), r.Get("TIME_ON")) is not { } start)
            return null;
        // The record's STATION_CALLSIGN wins; the parameter applies only when the field is absent
        // or empty, since Get returns null for empty values.
        var q = new Qso
        {
            Callsign = call, QsoStartUtc = start,
            StationCallsign = r.Get("STATION_CALLSIGN")?.Trim().ToUpperInvariant() ?? stationCallsign,
        };
        // Only non-empty fields reach their setter, so a column missing from the record keeps the
        // Qso default.
        foreach (var (field, _, set) in Columns)
            if (r.Get(field) is { } v) set(q, v);
        (q.Mode, q.Submode) = ModeCatalog.Normalize(r.Get("MODE") ?? "", r.Get("SUBMODE"));
        // A BAND known to BandPlan takes its canonical name and an unknown one is kept
        // lower-cased; without BAND the band comes from the frequency, or is empty when none
        // matches.
        q.Band = r.Get("BAND") is { } band
            ? BandPlan.Find(band.Trim())?.Name ?? band.Trim().ToLowerInvariant()
            : BandPlan.FromFrequency(q.FrequencyHz) ?? "";
        // Without QSO_DATE_OFF an end earlier than the start is on the next day.
        var end = ParseDateTimeOrNull(r.Get("QSO_DATE_OFF") ?? r.Get("QSO_DATE"), r.Get("TIME_OFF"));
        // Start 23:50, TIME_OFF 0010 and no QSO_DATE_OFF: the end parses on the start date, falls
        // before the start and moves one day on. With QSO_DATE_OFF given, the end is kept as
        // written. A null end compares false and stays null.
        q.QsoEndUtc = end < start && r.Get("QSO_DATE_OFF") is null ? end?.AddDays(1) : end;

        // Missing statuses of a confirmed service become No, and its missing dates and vias null.
        foreach (var s in Services.Where(s => s.All.Any(f => r.Get(f) is not null)))
            q.Confirmations.Add(new QsoConfirmation
            {
                QsoId = q.Id, Service = s.Service,
                SentStatus = Status(r.Get(s.Sent)), ReceivedStatus = Status(Get(r, s.Rcvd)),
                SentDateUtc = Date(r.Get(s.SentDate)), ReceivedDateUtc = Date(Get(r, s.RcvdDate)),
                SentVia = Get(r, s.SentVia), ReceivedVia = Get(r, s.RcvdVia),
            });

        // Fields that are neither columns, confirmations nor references are kept here under
        // upper-case names and saved as JSON.
        var extras = new Dictionary<string, string>();
        foreach (var (key, value) in r)
        {
            if (string.IsNullOrEmpty(value)) continue;
            // The record matches names without case, but the checks below are ordinal, hence the
            // upper-casing.
            var field = key.ToUpperInvariant();
            var mine = field.StartsWith("MY_", StringComparison.Ordinal);
            // Stripping MY_ lets both sides share one classification, with mine recording which
            // side it was.
            var bare = mine ? field[3..] : field;
            // IOTA maps to IOTA; SIG_INFO maps to the name in the matching SIG field, or SIG when
            // that is absent; any X_REF with a non-empty X maps to X, so MY_POTA_REF gives POTA
            // marked as mine; anything else maps to null.
            var program = bare == "IOTA" ? "IOTA"
                : bare == "SIG_INFO" ? (r.Get(mine ? "MY_SIG" : "SIG") ?? "SIG").Trim().ToUpperInvariant()
                : bare.Length > 4 && bare.EndsWith("_REF", StringComparison.Ordinal) ? bare[..^4] : null;
            // Values are split on commas, trimmed, and empty entries are dropped, mirroring the
            // join in ToRecord. A SIG field with a SIG_INFO beside it is used up as a program name
            // and not kept as an extra.
            if (program is not null)
                foreach (var reference in value.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries))
                    q.References.Add(new QsoReference { QsoId = q.Id, Program = program, Reference = reference, IsMine = mine });
            else if (!Known.Contains(field) && !(bare == "SIG" && r.Get(field + "_INFO") is not null))
                extras[field] = value;
        }
        // Null rather than an empty object when nothing is left over, matching the IsNullOrEmpty
        // check in ToRecord.
        q.ExtraFieldsJson = extras.Count > 0 ? JsonSerializer.Serialize(extras) : null;
        return q;
    }

    /// <summary>QSO_DATE (yyyyMMdd) and TIME_ON (HHmm or HHmmss) as UTC; null when either is missing or wrong.</summary>
    public static DateTime? ParseDateTimeOrNull(string? yyyymmdd, string? hhmmss)
    {
        // A four-digit HHmm gets 00 seconds, so 1405 reads as 14:05:00.
        var time = hhmmss?.Trim();
        if (time?.Length == 4) time += "00";
        // A missing date leaves too few digits, so the parse fails and gives null; the styles
        // yield a UTC DateTime without shifting the clock time.
        return DateTime.TryParseExact(yyyymmdd?.Trim() + time, "yyyyMMddHHmmss", Inv,
            DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var t) ? t : null;
    }

    /// <summary>
    /// A null field name means the service lacks that field, and gives null without a lookup.
    /// </summary>
    private static string? Get(AdifRecord r, string? field) => field is null ? null : r.Get(field);

    /// <summary>
    /// FREQ is in MHz and parsed as decimal before scaling, so 14.074 gives exactly 14074000 Hz;
    /// zero, negative or unparseable values give null.
    /// </summary>
    private static long? Hz(string mhz) =>
        decimal.TryParse(mhz, NumberStyles.Float, Inv, out var m) && m > 0 ? (long)Math.Round(m * 1_000_000) : null;

    /// <summary>
    /// A date alone, at midnight UTC; anything not exactly yyyyMMdd gives null.
    /// </summary>
    private static DateTime? Date(string? yyyymmdd) =>
        DateTime.TryParseExact(yyyymmdd?.Trim(), "yyyyMMdd", Inv,
            DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var d) ? d : null;

    /// <summary>ADIF letters: M (modified since upload) is queued again, V (verified) is received.</summary>
    private static QslStatus Status(string? letter) => letter?.Trim().ToUpperInvariant() switch
    {
        "Y" or "V" => QslStatus.Yes,
        "R" => QslStatus.Requested,
        "Q" or "M" => QslStatus.Queued,
        "I" => QslStatus.Ignore,
        _ => QslStatus.No,
    };

    /// <summary>
    /// The inverse of Status for outgoing records: V and M are never written, since Yes writes Y,
    /// Queued writes Q, and any other status writes N.
    /// </summary>
    private static string Letter(QslStatus s) => s switch
    {
        QslStatus.Yes => "Y",
        QslStatus.Requested => "R",
        QslStatus.Queued => "Q",
        QslStatus.Ignore => "I",
        _ => "N",
    };
}
