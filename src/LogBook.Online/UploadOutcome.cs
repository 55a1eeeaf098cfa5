namespace LogBook.Online;

/// <summary>
/// Duplicate means the contact is already present remotely and is kept apart from Error.
/// </summary>
public enum UploadOutcome
{
    /// <summary>Accettato dal servizio.</summary>
    Ok,
    /// <summary>Rifiutato perché duplicato (già presente remoto): non è un errore di coda.</summary>
    Duplicate,
    /// <summary>Errore di rete o del servizio.</summary>
    Error,
}
