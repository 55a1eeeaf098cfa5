using System.Globalization;
using System.Text.RegularExpressions;
using LogBook.Core.Adif;

namespace LogBook.Online;

/// <summary>
/// Deriva, dai QSO segnalati con motivo «orario diverso ... più vicino nel log: YYYY-MM-DD HH:mm»,
/// l'offset orario da proporre come correzione rapida. Per ogni QSO l'offset è
/// orarioPiùVicino − orarioNostro; gli offset si raggruppano per ora intera e si propone il
/// gruppo più numeroso, se ha abbastanza evidenze. Nessuna scrittura: si restituisce solo
/// una proposta.
/// </summary>
public static partial class TimeShiftAdvisor
{
    /// <summary>
    /// The reason text must contain this exact phrase with a minute-precision timestamp, otherwise
    /// Offset returns null.
    /// </summary>
    [GeneratedRegex(@"più vicino nel log: (\d{4}-\d{2}-\d{2} \d{2}:\d{2})")]
    private static partial Regex NearestRx();

    public sealed record Proposal(int Minutes, DateTime FromUtc, DateTime ToUtc,
                                  int Evidence, DateTime FirstLogUtc, DateTime LastLogUtc);

    /// <summary>Offset del singolo QSO (minuti, positivo = log indietro) da una risposta
    /// «orario diverso»; null se non ricavabile.</summary>
    public static (double Minutes, DateTime Nearest)? Offset(AdifRecord r)
    {
        // The prefix test is ordinal and case-sensitive.
        var motivo = r.Get("APP_LOGSTATION_MOTIVO");
        if (motivo == null || !motivo.StartsWith("orario diverso", StringComparison.Ordinal))
            return null;
        var m = NearestRx().Match(motivo);
        var our = QsoAdifMapper.ParseDateTimeOrNull(r.Get("QSO_DATE"), r.Get("TIME_ON"));
        if (!m.Success || our == null
            || !DateTime.TryParseExact(m.Groups[1].Value, "yyyy-MM-dd HH:mm",
                CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal,
                out var nearest))
            return null;
        // Seconds are dropped so both times have minute precision. For example, ours is 10:15:40
        // and nearest is 12:15, giving ourMin 10:15 and an offset of +120.
        var ourMin = our.Value.AddSeconds(-our.Value.Second);
        return ((nearest - ourMin).TotalMinutes, nearest);
    }

    /// <summary>Proposta di shift alla UTC di campo. Richiede <paramref name="minEvidence"/>
    /// osservazioni concordi (offset arrotondato alla stessa ora intera, con scarto ≤30');
    /// non propone quando il nearest è troppo vicino (≤30') o molto lontano (>3h: notifiche
    /// sparse, non un orario sistematico).</summary>
    public static Proposal? Propose(IEnumerable<AdifRecord> notFound, int minEvidence = 20)
    {
        // Offsets rounded to the nearest hour with ties to even: 125 gives 2, and both 90 and 150
        // give 2. Groups are sorted largest first, so if the largest group is short of
        // minEvidence, none qualifies and null is returned.
        var cluster = notFound
            .Select(Offset)
            .OfType<(double Minutes, DateTime Nearest)>()
            .Where(x => Math.Abs(x.Minutes) is > 30 and <= 180)
            .Select(x => (Q: (int)Math.Round(x.Minutes / 60.0), x.Minutes, x.Nearest))
            .Where(x => Math.Abs(x.Minutes - x.Q * 60) <= 30)
            .GroupBy(x => x.Q)
            .OrderByDescending(g => g.Count())
            .FirstOrDefault(g => g.Count() >= minEvidence);
        if (cluster == null)
            return null;
        var nearest = cluster.Select(x => x.Nearest).OrderBy(x => x).ToList();
        // I nearest anomali cadono in periodi «vuoti» del log, isolati nel tempo. Si potano gli
        // estremi con salto >90 giorni, al più l'1 % del cluster e senza scendere sotto 2 date:
        // il nucleo temporalmente contiguo resta (risultato invariante se non ci sono estremi isolati).
        var span = TimeSpan.FromDays(90);
        // At most max(1, count/100) dates are removed, so 250 dates allow 2 removals. The end is
        // checked before the start on each pass.
        for (var g = Math.Max(1, nearest.Count / 100); g > 0 && nearest.Count > 2; g--)
        {
            if (nearest[^1] - nearest[^2] > span)
                nearest.RemoveAt(nearest.Count - 1);
            else if (nearest[1] - nearest[0] > span)
                nearest.RemoveAt(0);
            else break;
        }
        var from = nearest[0];
        var to = nearest[^1];
        // The proposal is the correction to apply to our log, so its sign is the opposite of the
        // offset. Q 2 gives -120 minutes.
        var minutes = -cluster.Key * 60;
        // The range covers whole days, from midnight of the first date to 23:59:59 of the last.
        // Evidence counts the dates left after pruning.
        return new Proposal(minutes, from.Date, to.Date.AddDays(1).AddSeconds(-1),
                            nearest.Count, from, to);
    }
}
