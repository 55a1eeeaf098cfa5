namespace LogBook.Online;

/// <summary>Un servizio online non raggiungibile o che rifiuta: il messaggio è pronto da mostrare.</summary>
public sealed class OnlineServiceException(string message, Exception? inner = null) : Exception(message, inner);
