namespace LogBook.Online;

/// <summary>
/// Esito di un invio o di una cancellazione. <see cref="StopService"/>: il servizio ha rifiutato
/// l'accesso, inutile continuare; <see cref="NotFound"/>: il QSO non c'è presso il servizio.
/// </summary>
public sealed record UploadResult(UploadOutcome Outcome, string Message = "", string? RemoteId = null,
    bool StopService = false, bool NotFound = false)
{
    /// <summary>Il QSO è presso il servizio: accettato ora o già presente.</summary>
    public bool IsSent => Outcome is UploadOutcome.Ok or UploadOutcome.Duplicate;

    public static UploadResult Ok(string message = "", string? remoteId = null) => new(UploadOutcome.Ok, message, remoteId);
    public static UploadResult Dupe(string message) => new(UploadOutcome.Duplicate, message);
    public static UploadResult Fail(string message) => new(UploadOutcome.Error, message);
    public static UploadResult Missing(string message) => new(UploadOutcome.Error, message, NotFound: true);
    public static UploadResult Refused(string message) => new(UploadOutcome.Error, message, StopService: true);
}
