namespace LogBook.App.Services;

/// <summary>Esito del controllo di una risorsa: nome, riuscita e messaggio.</summary>
public sealed record ResourceResult(string Name, bool Ok, string Message);
