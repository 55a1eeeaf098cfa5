using LogBook.Core.Adif;

namespace LogBook.Online;

/// <summary>Confronto di un QSO con quelli di un servizio: stesso minuto d'inizio e stessa banda.</summary>
public static class QsoMatch
{
    /// <summary>QSO_DATE + TIME_ON in UTC.</summary>
    public static DateTime? Start(AdifRecord r) => QsoAdifMapper.ParseDateTimeOrNull(r.Get("QSO_DATE"), r.Get("TIME_ON"));

    /// <summary>Banda senza spazi, in maiuscolo ("20M", "70CM"); "" se manca.</summary>
    public static string Band(string? band) => (band ?? "").Trim().ToUpperInvariant();

    /// <summary>Entrambi presenti e nello stesso minuto.</summary>
    public static bool Same(DateTime? a, DateTime? b) =>
        a is { } x && b is { } y && x.Ticks / TimeSpan.TicksPerMinute == y.Ticks / TimeSpan.TicksPerMinute;
}
