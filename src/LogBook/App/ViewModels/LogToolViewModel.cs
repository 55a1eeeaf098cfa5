/*
 * Builds the QSO log grid. The tool view model exposes the shared log list. QsoRow wraps a Qso
 * with its precomputed confirmation and reference text, its QSL entries and two optional map
 * points, and formats each cell on read. LogColumns.All pairs each column key with a QsoRow
 * property, since a typed column's binding path is its key, while optional ADIF columns bind
 * through the row indexer and get a width of title length × 8 + 30 clamped to 80–180. Effective
 * merges a saved view's column settings with All to give the final order, visibility and widths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Core.Adif;
using LogBook.Core.Domain;
using LogBook.Core.Geo;
using LogBook.Core.Settings;
using LogBook.Data.Repositories;

namespace LogBook.App.ViewModels;

/// <summary>View model for the center Log tool.</summary>
public sealed class LogToolViewModel : LocalizedTool
{
    public LogToolViewModel() : base("Log", "panel.log") { }
    /// <summary>Shared log contents and QSO actions.</summary>
    [System.Text.Json.Serialization.JsonIgnore] public LogListViewModel List => LogListViewModel.Instance;
}

/// <summary>A QSO row for the log grid.</summary>
public sealed class QsoRow
{
    /// <summary>
    /// Only stores its inputs. Every cell string is computed again on each read except the ADIF
    /// record, so settings and localization changes show up the next time a cell is read.
    /// </summary>
    public QsoRow(Qso q, string confirmations, string references, IReadOnlyList<QsoConfirmation> qsl, MapPoint? home, MapPoint? there)
    {
        _qso = q; _confirmations = confirmations; _references = references; _qsl = qsl; _home = home; _there = there;
    }

    public Guid Id => _qso.Id;
    public DateTime StartUtc => _qso.QsoStartUtc;
    public string Date => _qso.QsoStartUtc.ToString("yyyy-MM-dd");
    public string Time => _qso.QsoStartUtc.ToString("HH:mm");
    public string TimeEnd => _qso.QsoEndUtc?.ToString("HH:mm") ?? "";
    public string Callsign => _qso.Callsign;
    public string Frequency => Core.Domain.Frequency.FormatDisplay(_qso.FrequencyHz);
    /// <summary>
    /// A missing receive frequency is formatted as 0 here.
    /// </summary>
    public string FrequencyRx => Core.Domain.Frequency.FormatDisplay(_qso.FrequencyRxHz ?? 0);
    public long   FrequencyHz => _qso.FrequencyHz;
    /// <summary>
    /// Reports 0 when there is no receive frequency, so the FrequencyRx column sorts missing values
    /// as zero.
    /// </summary>
    public long   FrequencyRxHz => _qso.FrequencyRxHz ?? 0;
    public string Band => _qso.Band;
    /// <summary>
    /// Mode and submode are merged into one display name by the mode catalog.
    /// </summary>
    public string Mode => ModeCatalog.DisplayName(_qso.Mode, _qso.Submode);
    public string RstSent => _qso.RstSent ?? "";
    public string RstRcvd => _qso.RstRcvd ?? "";
    /// <summary>
    /// The "0.#" format with invariant culture keeps at most one decimal and always uses a dot: 100
    /// gives "100", 12.34 gives "12.3".
    /// </summary>
    public string Power => _qso.TxPowerW is { } p ? p.ToString("0.#", CultureInfo.InvariantCulture) : "";
    public string Name => _qso.Name ?? "";
    public string Qth => _qso.Qth ?? "";
    public string Locator => _qso.Gridsquare ?? "";
    public string Country => _qso.Country ?? "";
    /// <summary>
    /// The zone and DXCC numbers use invariant culture, so digit formatting does not depend on the
    /// user's locale.
    /// </summary>
    public string Dxcc => _qso.Dxcc is { } d ? d.ToString(CultureInfo.InvariantCulture) : "";
    public string CqZone => _qso.CqZone is { } z ? z.ToString(CultureInfo.InvariantCulture) : "";
    public string ItuZone => _qso.ItuZone is { } z ? z.ToString(CultureInfo.InvariantCulture) : "";
    public string Continent => _qso.Continent ?? "";
    public string State => _qso.State ?? "";
    public string Email => _qso.Email ?? "";
    public string QslVia => _qso.QslVia ?? "";
    public string Operator => _qso.Operator ?? "";
    public string StationCallsign => _qso.StationCallsign;
    public string MyLocator => _qso.MyGridsquare ?? "";
    public string Contest => _qso.ContestId ?? "";
    public string Srx => _qso.SrxString ?? "";
    public string Stx => _qso.StxString ?? "";
    public string PropMode => _qso.PropMode ?? "";
    public string Satellite => _qso.SatName ?? "";
    public string Comment => _qso.Comment ?? "";
    public string Notes => _qso.Notes ?? "";
    public string Confirmations => _confirmations;
    public string References => _references;

    /// <summary>Optional-field value from the ADIF mapping (Display format), for the editable columns.</summary>
    public string this[string field] { get { _adif ??= Core.Adif.QsoAdifMapper.ToRecord(_qso); return _adif.Get(field) is { } v ? AdifFields.Display(field, v) : ""; } }
    public string Distance
    {
        get
        {
            // The cell stays empty unless both the home and the remote point are known, because
            // DistanceKm is null otherwise.
            if (DistanceKm is not { } km)
            {
                return "";
            }

            // The unit is read from settings at each call, so switching between miles and
            // kilometres changes both the number and the localized unit suffix.
            var unitKey = AppServices.Settings.DistanceUnit == DistanceUnit.Miles ? "unit.mi" : "unit.km";
            return $"{GreatCircle.InUnit(km, AppServices.Settings.DistanceUnit)} {AppServices.Loc[unitKey]}";
        }
    }

    /// <summary>
    /// Great-circle distance in kilometres, or null if either point is missing. The Distance column
    /// sorts on this value so rows order numerically rather than by the unit-suffixed text.
    /// </summary>
    public double? DistanceKm => _home != null && _there != null ? GreatCircle.DistanceKm(_home.Lat, _home.Lon, _there.Lat, _there.Lon) : null;
    /// <summary>
    /// The bearing from home to the remote station is rounded to whole degrees with default
    /// rounding, e.g. 47.6 gives "48°".
    /// </summary>
    public string Bearing => _home != null && _there != null ? $"{Math.Round(GreatCircle.BearingDeg(_home.Lat, _home.Lon, _there.Lat, _there.Lon))}°" : "";

    /// <summary>Paper card (QSL manager) sent / received.</summary>
    public string PaperQslSent => Status(ConfirmationService.Paper, true);
    public string PaperQslRcvd => Status(ConfirmationService.Paper, false);
    /// <summary>eQSL.cc sent / received.</summary>
    public string EqslSent => Status(ConfirmationService.Eqsl, true);
    public string EqslRcvd => Status(ConfirmationService.Eqsl, false);
    /// <summary>LoTW sent / received.</summary>
    public string LotwSent => Status(ConfirmationService.Lotw, true);
    public string LotwRcvd => Status(ConfirmationService.Lotw, false);
    /// <summary>QRZ.com sent / received.</summary>
    public string QrzComSent => Status(ConfirmationService.Qrz, true);
    public string QrzComRcvd => Status(ConfirmationService.Qrz, false);
    /// <summary>HamQTH sent / received.</summary>
    public string HamQthSent => Status(ConfirmationService.HamQth, true);
    public string HamQthRcvd => Status(ConfirmationService.HamQth, false);
    /// <summary>HRD Log sent / received.</summary>
    public string HrdLogSent => Status(ConfirmationService.HrdLog, true);
    public string HrdLogRcvd => Status(ConfirmationService.HrdLog, false);
    /// <summary>Club Log sent / received.</summary>
    public string ClubLogSent => Status(ConfirmationService.ClubLog, true);
    public string ClubLogRcvd => Status(ConfirmationService.ClubLog, false);

    /// <summary>
    /// The wrapped record. All typed cell properties and the lazily built ADIF record read from it.
    /// </summary>
    private readonly Qso _qso;
    private readonly string _confirmations;
    private readonly string _references;
    /// <summary>
    /// QSL entries for this QSO. Each sent/received property searches it again per read, one entry
    /// per confirmation service at most being used.
    /// </summary>
    private readonly IReadOnlyList<QsoConfirmation> _qsl;
    /// <summary>
    /// Home and remote positions. Distance and bearing both need both to be non-null.
    /// </summary>
    private readonly MapPoint? _home;
    private readonly MapPoint? _there;

    /// <summary>
    /// Built from _qso on the first indexer access and reused for later optional-field lookups on
    /// this row.
    /// </summary>
    private AdifRecord? _adif;

    /// <summary>
    /// Builds a QSL cell as the localized status word, then the date as yyyy-MM-dd if present, then
    /// the via text in parentheses if not blank, all space-separated. The sent flag picks which of
    /// the three paired fields are used.
    /// </summary>
    private string Status(ConfirmationService service, bool sent)
    {
        // Only the first entry for the service is used. Any later duplicates for the same service
        // are ignored, and no entry gives an empty cell.
        var qc = _qsl.FirstOrDefault(x => x.Service == service);
        if (qc == null)
        {
            return "";
        }

        var s = sent ? qc.SentStatus : qc.ReceivedStatus;
        var date = sent ? qc.SentDateUtc : qc.ReceivedDateUtc;
        var via = sent ? qc.SentVia : qc.ReceivedVia;
        // The resource key is the enum name in lower case, e.g. QslStatus.No looks up "qsl.no".
        var text = AppServices.Loc["qsl." + s.ToString().ToLowerInvariant()];
        // A plain "No" with no date shows as an empty cell. A "No" that carries a date is still
        // written out.
        if (s == QslStatus.No && date == null)
        {
            return "";
        }

        if (date != null)
        {
            text += " " + date.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        if (!string.IsNullOrWhiteSpace(via))
        {
            text += " (" + via + ")";
        }

        return text;
    }
}

/// <summary>A QSO-grid column: stable saved key + resource key for the header + default width. <see cref="AdifField"/> makes it an optional-field column bound to that ADIF record value.</summary>
public sealed record LogColumnDef(string Key, string HeaderKey, double Width, bool DefaultVisible, string? SortPath = null, bool Bold = false, string? HeaderArg = null, string? AdifField = null)
{
    /// <summary>
    /// Header precedence: an ADIF column uses the field's title. A column with a HeaderArg formats
    /// its resource with that argument, so the QSL columns share "col.qslSent"/"col.qslRcvd" and
    /// differ only by service name. All others use a plain resource lookup.
    /// </summary>
    public string Header => AdifField != null ? AdifFields.Title(AdifField) : HeaderArg != null ? AppServices.Loc.Format(HeaderKey, HeaderArg) : AppServices.Loc[HeaderKey];
    /// <summary>Binding path into the row's indexer (never localized).</summary>
    public string BindingPath => AdifField != null ? "[" + AdifField + "]" : Key;
}

/// <summary>All QSO-grid columns and their resolution against the saved view.</summary>
public static class LogColumns
{
    // Fields already shown as the main typed columns — excluded from the optional-field pool.
    private static readonly HashSet<string> CoveredByMainColumns = new()
    {
        "CALL", "QSO_DATE", "TIME_ON", "TIME_OFF", "FREQ", "FREQ_RX", "BAND", "MODE", "SUBMODE", "RST_SENT", "RST_RCVD",
        "TX_PWR", "NAME", "QTH", "GRIDSQUARE", "COUNTRY", "DXCC", "CQZ", "ITUZ", "CONT", "STATE", "EMAIL", "QSL_VIA", "OPERATOR",
        "STATION_CALLSIGN", "MY_GRIDSQUARE", "CONTEST_ID", "SRX_STRING", "STX_STRING", "PROP_MODE", "SAT_NAME", "COMMENT", "NOTES",
    };

    /// <summary>Every known column, in default order: the typed columns first, then one hidden optional-field column per ADIF field not already covered.</summary>
    public static readonly IReadOnlyList<LogColumnDef> All = new List<LogColumnDef>
    {
        new("Date",        "col.date",        112, true,  "StartUtc"),
        new("Time",        "col.time",         64, true,  "StartUtc"),
        new("TimeEnd",     "col.timeEnd",      64, false),
        new("Callsign",    "field.callsign",  110, true,  Bold: true),
        new("Frequency",   "col.frequency",   112, true,  "FrequencyHz"),
        new("FrequencyRx", "col.frequencyRx", 112, false, "FrequencyRxHz"),
        new("Band",        "field.band",       80, true),
        new("Mode",        "field.mode",       92, true),
        new("RstSent",     "col.rstSent",      92, true),
        new("RstRcvd",     "col.rstRcvd",      92, true),
        new("Power",       "col.power",        80, false),
        new("Name",        "field.name",      120, true),
        new("Qth",         "field.qth",       140, true),
        new("Locator",     "field.locator",    92, true),
        new("Country",     "field.country",   150, true),
        new("Dxcc",        "col.dxcc",         72, false),
        new("CqZone",      "col.cqZone",       72, false),
        new("ItuZone",     "col.ituZone",      72, false),
        new("Continent",   "col.continent",    72, false),
        new("State",       "col.state",        90, false),
        new("Email",       "field.email",     180, false),
        new("QslVia",      "col.qslVia",      110, false),
        new("Distance",    "col.distance",     96, true,   "DistanceKm"),
        new("Bearing",     "col.bearing",      72, false),
        new("Confirmations", "col.confirmed", 120, false),
        new("PaperQslSent", "col.qslSent",  140, false, null, false, "QSL"),
        new("PaperQslRcvd", "col.qslRcvd",  140, true,  null, false, "QSL"),
        new("EqslSent",     "col.qslSent",  140, false, null, false, "eQSL"),
        new("EqslRcvd",     "col.qslRcvd",  140, true,  null, false, "eQSL"),
        new("LotwSent",     "col.qslSent",  140, false, null, false, "LoTW"),
        new("LotwRcvd",     "col.qslRcvd",  140, true,  null, false, "LoTW"),
        new("QrzComSent",   "col.qslSent",  140, false, null, false, "QRZ"),
        new("QrzComRcvd",   "col.qslRcvd",  140, false, null, false, "QRZ"),
        new("HamQthSent",   "col.qslSent",  140, false, null, false, "HamQTH"),
        new("HamQthRcvd",   "col.qslRcvd",  140, false, null, false, "HamQTH"),
        new("HrdLogSent",   "col.qslSent",  140, false, null, false, "HRDLog"),
        new("HrdLogRcvd",   "col.qslRcvd",  140, false, null, false, "HRDLog"),
        new("ClubLogSent",  "col.qslSent",  140, false, null, false, "Club Log"),
        new("ClubLogRcvd",  "col.qslRcvd",  140, true,  null, false, "Club Log"),
        new("References",  "col.references",  160, false),
        new("Operator",    "col.operator",    100, false),
        new("StationCallsign", "col.stationCallsign", 110, false),
        new("MyLocator",   "col.myLocator",    92, false),
        new("Contest",     "col.contest",     110, false),
        new("Srx",         "col.srx",          80, false),
        new("Stx",         "col.stx",          80, false),
        new("PropMode",    "col.propMode",     90, false),
        new("Satellite",   "col.satellite",   100, false),
        new("Comment",     "field.comment",   260, true),
        new("Notes",       "col.notes",       200, false),
    }.Concat(AdifFields.All.Where(f => !CoveredByMainColumns.Contains(f)).Select(f => new LogColumnDef("adif:" + f, "", Math.Clamp(AdifFields.Title(f).Length * 8 + 30, 80, 180), false, AdifField: f))).ToList();

    /// <summary>The columns to show and in what order: saved order/visibility/width applied to the known columns, new columns appended in default order, always at least one visible.</summary>
    public static List<LogColumnSetting> Effective(LogViewSettings view)
    {
        // Saved entries whose key is no longer in All are dropped. Duplicate keys keep the first
        // occurrence in saved-list order, before any sorting by Order. The kept entries are the
        // same objects as in view.Columns, so later steps change the caller's settings in place.
        var saved = view.Columns.Where(c => All.Any(d => d.Key == c.Key)).GroupBy(c => c.Key).Select(g => g.First()).ToList();
        // With nothing usable saved, every column gets its default visibility and width, with
        // Order equal to its index in All.
        if (saved.Count == 0)
        {
            return All.Select((d, i) => new LogColumnSetting { Key = d.Key, Visible = d.DefaultVisible, Width = d.Width, Order = i }).ToList();
        }

        // OrderBy is stable, so entries with equal saved Order keep their saved-list order.
        var result = saved.OrderBy(c => c.Order).ToList();
        // Columns the saved view does not know yet are appended in All's order with default
        // visibility and width. Their Order is left unset until the renumbering below.
        foreach (var d in All.Where(d => result.All(c => c.Key != d.Key)))
        {
            result.Add(new LogColumnSetting { Key = d.Key, Visible = d.DefaultVisible, Width = d.Width });
        }

        // Every key in All is present in result by this point, so the Callsign column is always
        // found when all columns are hidden.
        if (!result.Any(c => c.Visible))
        {
            result.First(c => c.Key == "Callsign").Visible = true;
        }

        // Renumbers to a contiguous 0..n-1 sequence, e.g. saved orders 3, 7, 9 plus one appended
        // column become 0, 1, 2, 3.
        for (var i = 0; i < result.Count; i++)
        {
            result[i].Order = i;
        }

        return result;
    }
}
