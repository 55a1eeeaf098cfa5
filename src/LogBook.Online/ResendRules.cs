using LogBook.Core.Adif;
using LogBook.Core.Domain;

namespace LogBook.Online;

/// <summary>Quando un QSO già inviato va rispedito dopo una modifica.</summary>
public static class ResendRules
{
    /// <summary>
    /// Se il record d'invio è cambiato, le righe inviate dei servizi abilitati tornano in coda;
    /// ResendFrom conserva la chiave con cui il QSO era stato inviato la prima volta.
    /// </summary>
    public static void Apply(ICollection<QsoConfirmation> confirmations, AdifRecord? before, AdifRecord after,
        string beforeKey, string afterKey, Func<ConfirmationService, bool> enabled)
    {
        if (before is not null && before.Count == after.Count
            && before.All(kv => after.Get(kv.Key) == kv.Value))
            return;
        foreach (var c in confirmations.Where(c => c.SentStatus == QslStatus.Yes && enabled(c.Service)))
        {
            c.SentStatus = QslStatus.Queued;
            c.ResendFrom ??= beforeKey;
        }
    }
}
