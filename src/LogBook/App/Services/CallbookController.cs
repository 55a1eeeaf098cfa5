using System.Net.Http;

using LogBook.Core.Settings;
using LogBook.Lookup;

namespace LogBook.App.Services;

/// <summary>
/// Cablaggio delle callbook (DI artigianale come il resto dell'app): legge le impostazioni
/// di <see cref="LookupSettings"/>, le password dal portachiavi, e crea il servizio cache+rete.
/// </summary>
public static class CallbookController
{
    /// <summary>Nomi dei segreti nel portachiavi per le password delle callbook.</summary>
    public const string QrzSecret = "QRZ.com";
    public const string HamQthSecret = "HamQTH";

    /// <summary>
    /// Built lazily. Reset clears only the service, so the HttpClient is shared across rebuilds.
    /// </summary>
    private static CallbookService? _service;
    private static HttpClient? _http;

    /// <summary>User-Agent: LogStation-versione.</summary>
    public static string Agent => "LogStation-" + (typeof(CallbookController).Assembly.GetName().Version?.ToString(3) ?? "0");

    public static HttpClient Http
        => _http ??= CallbookService.CreateHttp(typeof(CallbookController).Assembly.GetName().Version?.ToString(3) ?? "0");

    /// <summary>Servizio condiviso (callbook + cache), costruito pigramente alla prima richiesta.
    /// Dopo un salvataggio delle impostazioni si invalida con <see cref="Reset"/>: il prossimo
    /// giro lo ricostruisce con le nuove impostazioni.</summary>
    public static CallbookService Service => _service ??= Build(AppServices.Settings.Lookup);

    public static void Use(CallbookService service) => _service = service;
    public static void Reset() => _service = null;

    /// <summary>
    /// Le callbook da impostazioni; password opzionali = valori NON ANCORA SALVATI
    /// dalla finestra (i pulsanti di prova devono provare ciò che la finestra mostra,
    /// non ciò che il portachiavi tiene già).
    /// </summary>
    public static IReadOnlyList<ICallbook> Books(LookupSettings s, string? qrzPassword = null, string? hamPassword = null)
    {
        var books = new List<ICallbook>();
        // A client is added when enabled with a user name. A missing password becomes an empty
        // string.
        if (s.QrzEnabled && s.QrzUser.Length > 0)
            books.Add(new QrzClient(Http, s.QrzUser, qrzPassword ?? AppServices.Secrets.Get(QrzSecret) ?? "", Agent));
        if (s.HamQthEnabled && s.HamQthUser.Length > 0)
            books.Add(new HamQthClient(Http, s.HamQthUser, hamPassword ?? AppServices.Secrets.Get(HamQthSecret) ?? "", Agent));
        // QRZ is queried first unless HamQthFirst reverses the order.
        if (s.HamQthFirst) books.Reverse();
        return books;
    }

    private static CallbookService? Build(LookupSettings s)
    {
        // With no callbook ready the service stays null, so each Service access tries Build again.
        if (Books(s, null, null) is not { Count: > 0 } books) return null; // nessuna pronta: disattivato
        // The cache lifetime is kept within 1 to 365 days: 0 gives 1, 1000 gives 365.
        return new CallbookService(books, AppServices.Store.CallbookFolder, Http,
            TimeSpan.FromDays(Math.Clamp(s.CacheDays, 1, 365)));
    }
}
