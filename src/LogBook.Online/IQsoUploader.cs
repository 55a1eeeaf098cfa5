using LogBook.Core.Adif;
using LogBook.Core.Domain;

namespace LogBook.Online;

/// <summary>Uploader verso un servizio di conferma contact (LoTW, HRDLog, eQSL, HamQTH...).</summary>
public interface IQsoUploader
{
    ConfirmationService Service { get; }
    string Name { get; }
    /// <summary>
    /// The implementations shown return a failed result for missing credentials instead of
    /// throwing.
    /// </summary>
    Task<UploadResult> UploadAsync(AdifRecord qso, CancellationToken ct = default);
}

/// <summary>
/// Uploader su un log remoto di QSO che sa anche cancellare un singolo QSO previamente
/// inviato (HRDLog DELETE, HamQTH delete).
/// </summary>
public interface IQsoDeleter
{
    /// <summary>
    /// In the implementations shown, a contact the service cannot find becomes a Missing result,
    /// kept apart from a failure.
    /// </summary>
    Task<UploadResult> DeleteAsync(AdifRecord qso, string remoteId, CancellationToken ct = default);
}

/// <summary>Uploader in grado di sostituire il record di un QSO già inviato.</summary>
public interface IQsoReplacer
{
    /// <summary>Sostituisce il record precedentemente inviato con quello attuale.
    /// <paramref name="keyChanged"/> = i campi chiave sono cambiati rispetto all'invio registrato
    /// (il servizio deve individuare il vecchio record dai campi con cui era stato inviato).</summary>
    Task<UploadResult> ReplaceAsync(AdifRecord qso, string remoteId, bool keyChanged, CancellationToken ct = default);
}

/// <summary>
/// Uploader che invia più QSO in un'unica operazione, restituendo un esito per ciascun QSO.
/// </summary>
public interface IBulkUploader
{
    /// <summary>Numero di QSO oltre il quale conviene l'invio in blocco.</summary>
    int BulkThreshold { get; }

    Task<IReadOnlyList<UploadResult>> UploadBulkAsync(
        IReadOnlyList<AdifRecord> qsos, CancellationToken ct = default);
}

/// <summary>
/// Uploader che consegna un blocco di QSO con un'unica richiesta e un unico esito.
/// </summary>
public interface IBatchUploader
{
    ConfirmationService Service { get; }
    string Name { get; }
    /// <summary>
    /// One outcome covers the whole block, so a failure cannot be traced to a single contact.
    /// </summary>
    Task<UploadResult> UploadAsync(IReadOnlyList<AdifRecord> qsos, CancellationToken ct = default);
}
