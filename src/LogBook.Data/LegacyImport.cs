/*
 * Streams every row of a Log4OM "log" table, or of the newest HRD contacts table, out of MySQL and
 * turns each row into an AdifRecord. ReadAsync picks the table, reads each row into a
 * case-insensitive dictionary without its NULL columns, and hands it to FromLog4Om or FromHrd.
 * Log4OM rows are mapped through lookup tables and JSON arrays, while HRD rows lose their COL_
 * prefix and have frequencies, times and dates reformatted. The shared helpers return null for
 * empty or unrecognised values, so the matching field is simply left unset.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using MySql.Data.MySqlClient;
using LogBook.Core.Adif;

namespace LogBook.Data;

/// <summary>
/// Read-only copy of a Log4OM or HRD log held in MySQL. The adapters only ever
/// issue SELECTs; the copied records leave as plain AdifRecords.
/// </summary>
public static class LegacyImport
{
    /// <summary>
    /// Every parse and format goes through the invariant culture, so decimals always use '.'
    /// whatever the machine's locale.
    /// </summary>
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    // --- Log4OM (MySQL) ---

    private static readonly Dictionary<string, string> Log4OmFields = new(StringComparer.OrdinalIgnoreCase)
    {
        ["callsign"] = "CALL", ["band"] = "BAND", ["mode"] = "MODE",
        ["address"] = "ADDRESS", ["arrlsect"] = "ARRL_SECT", ["age"] = "AGE",
        ["aindex"] = "A_INDEX", ["antaz"] = "ANT_AZ", ["antel"] = "ANT_EL",
        ["antpath"] = "ANT_PATH", ["antenna"] = "MY_ANTENNA", ["arrlcheck"] = "CHECK",
        ["bandrx"] = "BAND_RX", ["callsignurl"] = "WEB", ["class"] = "CLASS",
        ["cnty"] = "CNTY", ["comment"] = "COMMENT", ["cont"] = "CONT",
        ["contactedop"] = "CONTACTED_OP", ["contestid"] = "CONTEST_ID",
        ["country"] = "COUNTRY", ["cqzone"] = "CQZ", ["distance"] = "DISTANCE",
        ["dxcc"] = "DXCC", ["eqcall"] = "EQ_CALL", ["email"] = "EMAIL",
        ["gridsquare"] = "GRIDSQUARE", ["ituzone"] = "ITUZ", ["kindex"] = "K_INDEX",
        ["maxbursts"] = "MAX_BURSTS", ["msshower"] = "MS_SHOWER", ["mydxcc"] = "MY_DXCC",
        ["mycity"] = "MY_CITY", ["mycnty"] = "MY_CNTY", ["mycountry"] = "MY_COUNTRY",
        ["mycqzone"] = "MY_CQ_ZONE", ["mygridsquare"] = "MY_GRIDSQUARE",
        ["myituzone"] = "MY_ITU_ZONE", ["myname"] = "MY_NAME",
        ["mypostalcode"] = "MY_POSTAL_CODE", ["myrig"] = "MY_RIG", ["mysig"] = "MY_SIG",
        ["mysiginfo"] = "MY_SIG_INFO", ["mystate"] = "MY_STATE", ["mystreet"] = "MY_STREET",
        ["name"] = "NAME", ["notes"] = "NOTES", ["nrbursts"] = "NR_BURSTS",
        ["nrpings"] = "NR_PINGS", ["operator"] = "OPERATOR", ["ownercallsign"] = "OWNER_CALLSIGN",
        ["pfx"] = "PFX", ["precedence"] = "PRECEDENCE", ["propmode"] = "PROP_MODE",
        ["qslmsg"] = "QSLMSG", ["qslvia"] = "QSL_VIA", ["qsocomplete"] = "QSO_COMPLETE",
        ["qth"] = "QTH", ["rstrcvd"] = "RST_RCVD", ["rstsent"] = "RST_SENT",
        ["rxpwr"] = "RX_PWR", ["satmode"] = "SAT_MODE", ["satname"] = "SAT_NAME",
        ["sfi"] = "SFI", ["sig"] = "SIG", ["siginfo"] = "SIG_INFO",
        ["stationcallsign"] = "STATION_CALLSIGN", ["srx"] = "SRX", ["srxstring"] = "SRX_STRING",
        ["state"] = "STATE", ["stx"] = "STX", ["stxstring"] = "STX_STRING",
        ["txpwr"] = "TX_PWR", ["region"] = "REGION"
    };

    // service → (sent, rcvd, date-sent, date-rcvd, via-sent, via-rcvd)
    private static readonly Dictionary<string, (string Sent, string? Rcvd, string SDate, string? RDate, string? SVia, string? RVia)>
        Log4OmServices = new(StringComparer.OrdinalIgnoreCase)
        {
            ["QSL"] = ("QSL_SENT", "QSL_RCVD", "QSLSDATE", "QSLRDATE", "QSL_SENT_VIA", "QSL_RCVD_VIA"),
            ["EQSL"] = ("EQSL_QSL_SENT", "EQSL_QSL_RCVD", "EQSL_QSLSDATE", "EQSL_QSLRDATE", null, null),
            ["LOTW"] = ("LOTW_QSL_SENT", "LOTW_QSL_RCVD", "LOTW_QSLSDATE", "LOTW_QSLRDATE", null, null),
            ["QRZCOM"] = ("QRZCOM_QSO_UPLOAD_STATUS", "QRZCOM_QSO_DOWNLOAD_STATUS", "QRZCOM_QSO_UPLOAD_DATE", "QRZCOM_QSO_DOWNLOAD_DATE", null, null),
            ["CLUBLOG"] = ("CLUBLOG_QSO_UPLOAD_STATUS", null, "CLUBLOG_QSO_UPLOAD_DATE", null, null, null),
            ["HRDLOG"] = ("HRDLOG_QSO_UPLOAD_STATUS", null, "HRDLOG_QSO_UPLOAD_DATE", null, null, null),
            ["HAMQTH"] = ("HAMQTH_QSO_UPLOAD_STATUS", null, "HAMQTH_QSO_UPLOAD_DATE", null, null, null)
        };

    /// <summary>
    /// Maps the "AC" type code of a Log4OM reference to an ADIF field; FromLog4Om adds MY_ for the
    /// station's own references, so a SOTA entry in myreferences becomes MY_SOTA_REF.
    /// </summary>
    private static readonly Dictionary<string, string> Log4OmReferences = new(StringComparer.OrdinalIgnoreCase)
    {
        ["IOTA"] = "IOTA", ["SOTA"] = "SOTA_REF", ["POTA"] = "POTA_REF",
        ["WWFF"] = "WWFF_REF", ["DOK"] = "DARC_DOK"
    };

    /// <summary>
    /// Runs as a lazy iterator, so an unsupported kind only throws when enumeration starts, and the
    /// connection stays open until the caller finishes or disposes the enumerator.
    /// </summary>
    public static async IAsyncEnumerable<AdifRecord> ReadAsync(
        MySqlTarget source, DatabaseContent kind,
        [EnumeratorCancellation] CancellationToken ct = default)
    {
        // For HRD the table name is found first, over a separate short-lived connection.
        var table = kind switch
        {
            DatabaseContent.Log4Om => "log",
            DatabaseContent.Hrd => await HrdTableAsync(source, ct),
            _ => throw new ArgumentException("Not a Log4OM or HRD database", nameof(kind))
        };

        await using var c = new MySqlConnection(MySqlServer.ConnectionString(source, true));
        await c.OpenAsync(ct);
        // Backticks inside the name are doubled so it stays one quoted identifier; the command may
        // run for up to 600 seconds.
        await using var cmd = new MySqlCommand($"SELECT * FROM `{table.Replace("`", "``")}`", c) { CommandTimeout = 600 };
        await using var reader = await cmd.ExecuteReaderAsync(ct);
        var cols = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
        while (await reader.ReadAsync(ct))
        {
            // Each row gets a new dictionary because it is yielded and may outlive the loop; NULL
            // columns are left out, so converters see a missing key rather than DBNull.
            var row = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < cols.Length; i++)
                if (!reader.IsDBNull(i)) row[cols[i]] = reader.GetValue(i);
            yield return kind == DatabaseContent.Log4Om ? FromLog4Om(row) : FromHrd(row);
        }
    }

    /// <summary>
    /// Returns the name that sorts last among tables starting with TABLE_HRD_CONTACTS in the
    /// current schema, and throws InvalidOperationException when there is none.
    /// </summary>
    private static async Task<string> HrdTableAsync(MySqlTarget t, CancellationToken ct)
    {
        await using var c = new MySqlConnection(MySqlServer.ConnectionString(t, true));
        await c.OpenAsync(ct);
        await using var cmd = new MySqlCommand(
            "SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name LIKE 'TABLE_HRD_CONTACTS%' ORDER BY table_name DESC LIMIT 1", c);
        return (string?)await cmd.ExecuteScalarAsync(ct)
               ?? throw new InvalidOperationException("HRD table not found");
    }

    public static AdifRecord FromLog4Om(IReadOnlyDictionary<string, object?> row)
    {
        var r = new AdifRecord();
        foreach (var (col, v) in row)
        {
            if (!Log4OmFields.TryGetValue(col, out var field)) continue;
            var s = Text(v);
            // A DXCC or MY_DXCC of "0" is dropped, so no zero entity is written.
            if (s != null && (field is "DXCC" or "MY_DXCC") && s == "0") continue;
            if (s != null) r[field] = s;
        }

        // A date column that is not a DateTime is ignored, and then neither the date nor the time
        // field is set.
        if (row.TryGetValue("qsodate", out var d) && d is DateTime dt) SetDateTime(r, "QSO_DATE", "TIME_ON", dt);
        if (row.TryGetValue("qsoenddate", out var e) && e is DateTime et) SetDateTime(r, "QSO_DATE_OFF", "TIME_OFF", et);

        // The value is divided by 1000 to get MHz, so 14074 becomes "14.074000"; zero or negative
        // values are skipped.
        if (Decimal(row, "freq") is { } f && f > 0) r["FREQ"] = (f / 1000m).ToString("0.000000", Inv);
        if (Decimal(row, "freqrx") is { } f2 && f2 > 0) r["FREQ_RX"] = (f2 / 1000m).ToString("0.000000", Inv);
        // Only "1" sets SWL to Y; any other value leaves the field unset.
        if (row.TryGetValue("swl", out var swl) && Text(swl) == "1") r["SWL"] = "Y";

        // Each entry names its service in CT and carries S/R statuses, SD/RD dates and SV/RV
        // routes. Services whose tuple holds null have no such field and skip it. For example,
        // {"CT":"QSL","S":"Yes","SV":"Bureau"} gives QSL_SENT=Y and QSL_SENT_VIA=B.
        foreach (var q in JsonArray(row, "qsoconfirmations"))
        {
            var code = Str(q, "CT");
            if (code == null || !Log4OmServices.TryGetValue(code, out var def)) continue;
            if (Status(Str(q, "S")) is { } ss) r[def.Sent] = ss;
            if (def.Rcvd != null && Status(Str(q, "R")) is { } sr) r[def.Rcvd] = sr;
            if (Date(Str(q, "SD")) is { } sd) r[def.SDate] = sd;
            if (def.RDate != null && Date(Str(q, "RD")) is { } rd) r[def.RDate] = rd;
            // The route is kept only when the record's status for that direction is already Y,
            // which is why the statuses are written above first.
            if (def.SVia != null && Via(Str(q, "SV")) is { } sv && r.Get(def.Sent) == "Y") r[def.SVia] = sv;
            if (def.RVia != null && Via(Str(q, "RV")) is { } rv && r.Get(def.Rcvd!) == "Y") r[def.RVia] = rv;
        }

        // The same loop reads both arrays; the prefix tells the contacted station's references
        // from the station's own.
        foreach (var (array, prefix) in new[] { ("contactreferences", ""), ("myreferences", "MY_") })
            foreach (var x in JsonArray(row, array))
            {
                var type = Str(x, "AC");
                // Unknown types and entries without a string R are skipped; a later entry of the
                // same type overwrites an earlier one.
                if (type != null && Log4OmReferences.TryGetValue(type, out var sig) && Str(x, "R") is { } v)
                    r[prefix + sig] = v;
            }

        return r;
    }

    /// <summary>
    /// Matches words or single letters without regard to case or spacing and returns ADIF's
    /// one-letter codes; INVALID also becomes I.
    /// </summary>
    private static string? Status(string? s) => s?.Trim().ToUpperInvariant() switch
    {
        "YES" or "Y" => "Y", "NO" or "N" => "N", "REQUESTED" or "R" => "R",
        "QUEUED" or "Q" => "Q", "IGNORE" or "I" or "INVALID" => "I",
        "MODIFIED" or "M" => "M", _ => null
    };

    /// <summary>
    /// Trims and upper-cases again in each branch; only bureau, direct and manager are recognised.
    /// </summary>
    private static string? Via(string? s) => s?.Trim().ToUpperInvariant()
        is "BUREAU" or "B" ? "B"
        : s?.Trim().ToUpperInvariant() is "DIRECT" or "D" ? "D"
        : s?.Trim().ToUpperInvariant() is "MANAGER" or "M" ? "M" : null;

    /// <summary>
    /// The text is read as UTC and written as yyyyMMdd; null, unparsable text and years of 1900 or
    /// earlier give null.
    /// </summary>
    private static string? Date(string? s) =>
        DateTime.TryParse(s, Inv, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var d) && d.Year > 1900
            ? d.ToString("yyyyMMdd", Inv) : null;

    private static IEnumerable<System.Text.Json.JsonElement> JsonArray(
        IReadOnlyDictionary<string, object?> row, string column)
    {
        // Returns nothing for a missing column, or for text that does not start with '['.
        if (!row.TryGetValue(column, out var v) || Text(v) is not { } s || !s.StartsWith('['))
            return Array.Empty<System.Text.Json.JsonElement>();
        // The elements are copied into a list; JSON that fails to parse yields an empty sequence
        // instead of an exception.
        try { return System.Text.Json.JsonDocument.Parse(s).RootElement.EnumerateArray().ToList(); }
        catch (System.Text.Json.JsonException) { return Array.Empty<System.Text.Json.JsonElement>(); }
    }

    /// <summary>
    /// Returns only string-valued properties, so a numeric CT or R reads as null.
    /// </summary>
    private static string? Str(System.Text.Json.JsonElement e, string name) =>
        e.ValueKind == System.Text.Json.JsonValueKind.Object
        && e.TryGetProperty(name, out var p) && p.ValueKind == System.Text.Json.JsonValueKind.String
            ? p.GetString() : null;

    /// <summary>
    /// Common numeric types convert directly; anything else is formatted with the invariant culture
    /// and parsed as a float, and an absent column or unparsable text gives null.
    /// </summary>
    private static decimal? Decimal(IReadOnlyDictionary<string, object?> row, string column)
        => row.TryGetValue(column, out var v)
            ? v switch
            {
                decimal m => (decimal?)m,
                double x => (decimal?)(decimal)x,
                long l => (decimal?)l,
                int i => (decimal?)i,
                _ => decimal.TryParse(Convert.ToString(v, Inv), NumberStyles.Float, Inv, out var d)
                    ? (decimal?)d : null
            }
            : null;

    /// <summary>
    /// HRD columns are named COL_ plus the ADIF field, so stripping the prefix and upper-casing
    /// gives the field name directly.
    /// </summary>
    public static AdifRecord FromHrd(IReadOnlyDictionary<string, object?> row)
    {
        var r = new AdifRecord();
        foreach (var (col, v) in row)
        {
            if (!col.StartsWith("COL_", StringComparison.OrdinalIgnoreCase)) continue;
            var f = col[4..].ToUpperInvariant();
            // Skipped columns include internal keys, coordinates, program-specific columns and
            // user-defined columns.
            if (HrdSkip.Contains(f) || f.StartsWith("APP_HAMRADIODELUXE_") || f.StartsWith("USERDEF")) continue;
            switch (f)
            {
                // HRD stores hertz, so 14074000 becomes "14.074000"; zero or negative values are
                // skipped.
                case "FREQ":
                case "FREQ_RX":
                    // HRD stores Hz, ADIF needs MHz
                    var hz = Convert.ToDecimal(v, Inv);
                    if (hz > 0) r[f] = (hz / 1_000_000m).ToString("0.000000", Inv);
                    break;
                // Times arrive as TimeSpan, so 13:05:09 becomes "130509"; a value of any other
                // type is dropped.
                case "TIME_ON" or "TIME_OFF":
                    if (v is TimeSpan ts) r[f] = ts.ToString("hhmmss", Inv);
                    break;
                default:
                    // Any other DateTime column keeps only its date; a "0" in DXCC, MY_DXCC or SWL
                    // is dropped.
                    if (v is DateTime dt) r[f] = dt.ToString("yyyyMMdd", Inv);
                    else if (Text(v) is { } s && !(s == "0" && f is "DXCC" or "MY_DXCC" or "SWL"))
                        r[f] = s;
                    break;
            }
        }
        // HRD's "1" for SWL is rewritten to ADIF's Y once the loop has run.
        if (r.Get("SWL") == "1") r["SWL"] = "Y";
        return r;
    }

    /// <summary>
    /// The DateTime is written as it stands, with no time-zone conversion; HH gives a 24-hour time
    /// such as 183000.
    /// </summary>
    private static void SetDateTime(AdifRecord r, string dateField, string timeField, DateTime t)
    {
        r[dateField] = t.ToString("yyyyMMdd", Inv);
        r[timeField] = t.ToString("HHmmss", Inv);
    }

    /// <summary>
    /// Turns a column value into trimmed invariant text: decimals and doubles keep up to ten
    /// fractional digits without trailing zeros (14.0740000 gives "14.074"), and byte arrays are
    /// read as UTF-8.
    /// </summary>
    private static string? Text(object? v)
    {
        if (v is null or DBNull) return null;
        string? s = v switch
        {
            decimal x => x.ToString("0.##########", Inv),
            double x => x.ToString("0.##########", Inv),
            float x => x.ToString("0.######", Inv),
            byte[] b => System.Text.Encoding.UTF8.GetString(b),
            IFormattable f => f.ToString(null, Inv),
            _ => v.ToString()
        };
        // Whitespace-only text counts as absent, so callers never write an empty field.
        return string.IsNullOrWhiteSpace(s) ? null : s.Trim();
    }

    /// <summary>
    /// Field names as they stand once the COL_ prefix is removed; matching ignores case.
    /// </summary>
    private static readonly HashSet<string> HrdSkip = new(StringComparer.OrdinalIgnoreCase)
    {
        "PRIMARY_KEY", "LAT", "LON", "MY_LAT", "MY_LON", "FORCE_INIT",
        "QSO_RANDOM", "PUBLIC_KEY", "IOTA_ISLAND_ID", "MY_IOTA_ISLAND_ID"
    };
}
