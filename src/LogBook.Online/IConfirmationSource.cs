using LogBook.Core.Adif;
using LogBook.Core.Domain;

namespace LogBook.Online;

/// <summary>
/// Fonte di conferme da un servizio: scarica i QSO aggiornati e ne estrae lo stato (by-call).
/// </summary>
public interface IConfirmationSource
{
    /// <summary>
    /// Callers needing only recent contacts must filter by date themselves, since sources may
    /// return the full log.
    /// </summary>
    ConfirmationService Service { get; }
    string Name { get; }

    /// <summary>Scarica i QSO del log presso il servizio. <paramref name="sinceUtc"/> è un
    /// suggerimento per la delta query (QSO ricevuti dopo): la fonte può anche ignorarlo.</summary>
    Task<IReadOnlyList<AdifRecord>> DownloadAsync(DateTime? sinceUtc, CancellationToken ct = default);
}
