using System.Globalization;
using System.Text.RegularExpressions;
using LogBook.Core.Adif;

namespace LogBook.Online;

/// <summary>
/// Associa le conferme ADIF (eQSL/LoTW) ai QSO del log per <b>nominativo, data, banda, modo</b> — non per
/// timbro globale.
/// </summary>
public sealed class ConfirmationMatcher
{
    /// <summary>
    /// This is inclusive: an entry exactly 30 minutes away, earlier or later, still matches.
    /// </summary>
    public static readonly TimeSpan Window = TimeSpan.FromMinutes(30);

    private readonly Dictionary<string, List<LogQso>> _byCall;
    private readonly Dictionary<string, List<LogQso>> _byBase;
    private readonly HashSet<string> _own;

    public sealed record LogQso(Guid Id, string Callsign, DateTime StartUtc, string Band, string Mode, string? Submode);

    public sealed record Match(Guid QsoId, AdifRecord Record, DateTime? ConfirmedUtc);

    /// <summary>Estrae il nominativo-base da varianti con prefisso o suffisso separati da '/'.</summary>
    public static string BaseCall(string call)
    {
        var parts = call.Trim().ToUpperInvariant().Split('/', StringSplitOptions.RemoveEmptyEntries);
        // Empty input or only slashes gives "". "EA8/IK0ABC" gives "IK0ABC", the longer part with
        // digits and letters. On equal lengths the earlier part wins.
        if (parts.Length <= 1) return parts.Length == 1 ? parts[0] : "";
        // la parte più lunga con cifre E lettere, altrimenti la più lunga
        return parts.Where(p => p.Any(char.IsDigit) && p.Any(char.IsLetter))
                    .OrderByDescending(p => p.Length).FirstOrDefault()
               ?? parts.OrderByDescending(p => p.Length).First();
    }

    public ConfirmationMatcher(IEnumerable<LogQso> log, IEnumerable<string>? ownCallsigns = null)
    {
        var l = log.ToList();
        _byCall = l.GroupBy(q => q.Callsign.Trim().ToUpperInvariant()).ToDictionary(g => g.Key, g => g.ToList());
        _byBase = l.GroupBy(q => BaseCall(q.Callsign)).ToDictionary(g => g.Key, g => g.ToList());
        // Own calls are reduced to their base, so every '/' variant of them is recognised.
        _own = (ownCallsigns ?? Array.Empty<string>()).Where(c => !string.IsNullOrWhiteSpace(c))
            .Select(BaseCall).ToHashSet();
    }

    // --- diagnostica: NON fa parte della regola di match ---

    /// <summary>SWL: rapporto d'ascolto di una stazione non nel log, non un QSO.</summary>
    public static bool IsSwl(AdifRecord r) =>
        string.Equals(r.Get("APP_EQSL_SWL"), "Y", StringComparison.OrdinalIgnoreCase)
        || string.Equals(r.Get("SWL"), "Y", StringComparison.OrdinalIgnoreCase)
        || ((r.Get("CALL") ?? "").ToUpperInvariant().Contains("SWL", StringComparison.Ordinal)
            || Regex.IsMatch((r.Get("CALL") ?? "").ToUpperInvariant(), @"-\d"));

    /// <summary>Gruppo di modo NORMALIZZATO CW/PHONE/DATA per MODE+SUBMODE (DSTAR→PHONE, FT8/RTTY→DATA).</summary>
    public static string ModeGroup(string? mode, string? submode)
    {
        var m = (mode ?? "").Trim().ToUpperInvariant();
        var s = (submode ?? "").Trim().ToUpperInvariant();
        // CW is checked first. Any mode that is neither CW nor phone, including an empty one,
        // falls into DATA.
        if (m == "CW") return "CW";
        bool phone = m is "SSB" or "USB" or "LSB" or "AM" or "FM" or "PHONE" or "DSTAR" or "DIGITALVOICE"
                     || s is "USB" or "LSB";
        return phone ? "PHONE" : "DATA";
    }

    public enum MissKind
    {
        NoCall, BadDate, CallNotInLog, Band, Mode, Date, Time,
        Swl,        // rapporto d'ascolto (eQSL), non un QSO
        OwnCall,    // il tuo nominativo
        CallVariant, // stessa stazione su una variante d'indicativo (prefisso o suffisso con '/')
        HourOff,    // scarto di ore intere
    }

    public sealed record Miss(MissKind Kind, LogQso? Nearest, double? Minutes);

    /// <summary>Perché una conferma non ha un QSO corrispondente — vedi <see cref="Find"/> per la regola.</summary>
    public Miss Diagnose(AdifRecord r)
    {
        var call = r.Get("CALL")?.Trim().ToUpperInvariant();
        if (string.IsNullOrEmpty(call)) return new Miss(MissKind.NoCall, null, null);
        if (IsSwl(r)) return new Miss(MissKind.Swl, null, null);
        // SWL and own-call checks come before date parsing. Such rows report their kind even with
        // a bad date.
        if (_own.Contains(BaseCall(call))) return new Miss(MissKind.OwnCall, null, null); // te stesso
        var when = QsoAdifMapper.ParseDateTimeOrNull(r.Get("QSO_DATE"), r.Get("TIME_ON"));
        if (when is null) return new Miss(MissKind.BadDate, null, null);
        if (!_byCall.TryGetValue(call, out var cand))
        {
            // nessun post col nominativo esatto: stessa stazione su variante d'indicativo?
            if (!_byBase.TryGetValue(BaseCall(call), out var baseCand))
                return new Miss(MissKind.CallNotInLog, null, null);
            // For a call variant, band, mode and time are not checked. The nearest base-call entry
            // by time is reported, whatever its distance.
            var nearestVariant = baseCand.OrderBy(q => (q.StartUtc - when.Value).Duration()).First();
            return new Miss(MissKind.CallVariant, nearestVariant, (nearestVariant.StartUtc - when.Value).TotalMinutes);
        }
        string? band = r.Get("BAND")?.ToLowerInvariant();
        string group = ModeGroup(r.Get("MODE"), r.Get("SUBMODE"));
        double delta(LogQso q) => (q.StartUtc - when.Value).TotalMinutes; // + = log dopo r
        var near = cand.OrderBy(q => Math.Abs(delta(q))).First();
        // 1440 minutes is one day. The nearest exact-call entry is at least that far in either
        // direction.
        if (Math.Abs(delta(near)) >= 1440) return new Miss(MissKind.Date, near, delta(near));
        var cand24 = cand.Where(q => Math.Abs(delta(q)) < 1440).ToList();
        // A record without BAND accepts any logged band.
        bool bandOk(LogQso q) => band is null || q.Band.Equals(band, StringComparison.OrdinalIgnoreCase);
        bool modeOk(LogQso q) => bandOk(q) && ModeGroup(q.Mode, q.Submode) == group;
        var inBand = cand24.Where(modeOk);
        var nearestSameBandMode = inBand.OrderBy(q => Math.Abs(delta(q))).FirstOrDefault();
        if (nearestSameBandMode is not null)
        {
            double d = delta(nearestSameBandMode);
            double hours = Math.Round(d / 60.0);
            // A whole-hour shift counts only when it is non-zero and within 5 minutes. For
            // example, -62 rounds to -1 h, which is 2 off, so HourOff. 20 rounds to 0 h, so Time.
            // 90 rounds to even, 2 h, which is 30 off, so Time.
            var kind = hours != 0 && Math.Abs(d - hours * 60.0) <= 5 ? MissKind.HourOff : MissKind.Time;
            return new Miss(kind, nearestSameBandMode, d);
        }
        // modo giusto ma su un'altra banda: la banda è il problema
        var kindRest = cand24.Any(q => ModeGroup(q.Mode, q.Submode) == group) ? MissKind.Band
            : cand24.Any(bandOk) ? MissKind.Mode : MissKind.Band;
        // The overall nearest is already under a day away, because the Date case returned earlier.
        // If any same-group entry exists in that day, none can be on this band, so the band is
        // blamed.
        return new Miss(kindRest, near, delta(near));
    }

    /// <summary>
    /// Scarto di circa ±1 h (entro 5′) rispetto a un solo QSO del log con la stessa banda e lo stesso gruppo
    /// di modo: restituisce (QsoId, segno × 60), così da poter correggere l'ora del proprio QSO.
    /// </summary>
    public (Guid QsoId, int Minutes)? FindHourShift(AdifRecord r)
    {
        var call = r.Get("CALL")?.ToUpperInvariant();
        var when = QsoAdifMapper.ParseDateTimeOrNull(r.Get("QSO_DATE"), r.Get("TIME_ON"));
        if (call is null || when is null || !_byCall.TryGetValue(call, out var cand)) return null;
        string? band = r.Get("BAND")?.ToLowerInvariant();
        string group = ModeGroup(r.Get("MODE"), r.Get("SUBMODE"));
        var hits = cand.Where(q => band is null || q.Band.Equals(band, StringComparison.OrdinalIgnoreCase))
                       .Where(q => ModeGroup(q.Mode, q.Submode) == group)
                       .Select(q => (q, d: (when.Value - q.StartUtc).TotalMinutes))
                       .Where(x => Math.Abs(Math.Abs(x.d) - 60) <= 5)
                       .ToList();
        // Both no hit and several hits give null.
        if (hits.Count != 1) return null; // ambiguo: nell'incertezza non correggiamo
        // Here d is confirmation minus log, the opposite of Diagnose's delta. The result is +60
        // when the confirmation time is later than the logged start.
        return (hits[0].q.Id, Math.Sign(hits[0].d) * 60);
    }

    /// <summary>Italiano della causa, con il QSO più vicino e i minuti di scarto se c'è.</summary>
    public string Why(AdifRecord r)
    {
        var m = Diagnose(r);
        switch (m.Kind)
        {
            case MissKind.NoCall: return "manca il nominativo";
            case MissKind.Swl: return "rapporto d'ascolto (SWL), non un QSO";
            case MissKind.OwnCall: return "il tuo nominativo";
            case MissKind.BadDate: return $"data o ora non valide: {r.Get("QSO_DATE")} {r.Get("TIME_ON")}";
        }
        var q = m.Nearest;
        // Among the kinds left, only CallNotInLog comes without a nearest entry.
        if (q is null) return "nominativo non presente nel log";
        // A missing Minutes counts as 0.
        var d = TimeSpan.FromMinutes(Math.Abs(m.Minutes ?? 0));
        string near = $"QSO più vicino nel log: {q.StartUtc:yyyy-MM-dd HH:mm} {q.Band} {q.Mode}{(q.Submode is null ? "" : "/" + q.Submode)}";
        return m.Kind switch
        {
            MissKind.CallVariant => $"nel log come {q.Callsign} · {near}",
            MissKind.Band => $"banda diversa · {near}",
            MissKind.Mode => $"modo diverso · {near}",
            MissKind.Date => $"data diversa ({d.TotalDays:0} giorni) · {near}",
            MissKind.HourOff => $"orario diverso ({d.TotalMinutes:0} minuti, ore intere) · {near}",
            _ => $"orario diverso ({d.TotalMinutes:0} minuti) o banda/modo diversi · {near}"
        };
    }

    /// <summary>
    /// REGOLA della conferma: stesso nominativo esatto, entro 30′, stessa banda (se indicata) e stesso
    /// GRUPPO DI MODO (CW/telefonia/dati); tra più validi vince il più vicino nel tempo.
    /// </summary>
    public Match? Find(AdifRecord r)
    {
        var call = r.Get("CALL")?.ToUpperInvariant();
        var when = QsoAdifMapper.ParseDateTimeOrNull(r.Get("QSO_DATE"), r.Get("TIME_ON"));
        if (call is null || when is null || !_byCall.TryGetValue(call, out var cand)) return null;
        string? band = r.Get("BAND")?.ToLowerInvariant();
        string group = ModeGroup(r.Get("MODE"), r.Get("SUBMODE"));
        var hit = cand.Select(q => (q, dt: (q.StartUtc - when.Value).Duration()))
                      .Where(x => x.dt <= Window)
                      .Where(x => band is null || x.q.Band.Equals(band, StringComparison.OrdinalIgnoreCase))
                      .Where(x => ModeGroup(x.q.Mode, x.q.Submode) == group)
                      .OrderBy(x => x.dt).Select(x => x.q).FirstOrDefault();
        if (hit is null) return null;
        // QSLRDATE wins over the LoTW and eQSL fields. Only an 8-character yyyyMMdd value becomes
        // a UTC date. Any other value leaves ConfirmedUtc null but keeps the match.
        string? s = r.Get("QSLRDATE") ?? r.Get("LOTW_QSLRDATE") ?? r.Get("EQSL_QSLRDATE");
        DateTime? c = s is { Length: 8 } && DateTime.TryParseExact(s, "yyyyMMdd",
            CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var d) ? d : null;
        return new Match(hit.Id, r, c);
    }
}
