using LogBook.Core.Domain;

namespace LogBook.Core.Stats;

/// <summary>How far an entity, band or slot has got: not worked, worked but not confirmed, or
/// confirmed. The states exclude each other.</summary>
public enum WorkedState { NotWorked, Worked, Confirmed }

/// <summary>One logged QSO as the statistics see it, with the services that confirmed it.</summary>
public sealed record WorkedQso(string Callsign, string Band, string Mode, string? Gridsquare, IReadOnlySet<ConfirmationService> Confirmations);

/// <summary>What WorkedStats.Compute found for the entity of a call: per confirmation service the
/// state of the entity, of the entity on the band and in the mode class; per mode class one cell
/// per GridBands band, with whether this call made it; and the calls worked in the same square.</summary>
public sealed record WorkedSummary(
    IReadOnlyList<(ConfirmationService Service, WorkedState Entity, WorkedState Band, WorkedState Mode)> Services,
    IReadOnlyList<(string ModeClass, IReadOnlyList<(WorkedState State, bool ThisCall)> Cells)> Grid,
    IReadOnlyList<string> SquareCalls);

/// <summary>Worked/confirmed statistics for the contact panel and the cluster.</summary>
public static class WorkedStats
{
    /// <summary>The bands of the statistics grid and the cluster band filter, by BandPlan name.</summary>
    public static IReadOnlyList<string> GridBands { get; } =
        ["160m", "80m", "60m", "40m", "30m", "20m", "17m", "15m", "12m", "10m", "6m", "2m", "70cm"];

    /// <summary>The mode classes, in grid order.</summary>
    private static readonly string[] Classes = ["CW", "PH", "DG"];

    /// <summary>The class of an ADIF mode: "CW", "PH" for every voice mode (SSB and FM are both
    /// PH), "DG" for the rest.</summary>
    public static string ModeClass(string adifMode)
    {
        var mode = adifMode.Trim().ToUpperInvariant();
        if (mode == "CW") return "CW";
        return mode is "USB" or "LSB" || ModeCatalog.Modes.Any(m => m.Mode == mode && m.Report == ModeCatalog.ReportKind.Phone)
            ? "PH" : "DG";
    }

    private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    internal static WorkedState State<T>(IEnumerable<T> qsos, Func<T, bool> confirmed) =>
        qsos.Any(confirmed) ? WorkedState.Confirmed : qsos.Any() ? WorkedState.Worked : WorkedState.NotWorked;

    /// <summary>The statistics of one call: entity holds the QSOs with its entity, sameSquare those
    /// in its 4-character square; band and mode (ADIF) are the ones being entered.</summary>
    public static WorkedSummary Compute(string call, string? band, string? mode, List<WorkedQso> entity, List<WorkedQso>? sameSquare)
    {
        var modeClass = mode is null ? null : ModeClass(mode);
        var onBand = entity.Where(q => band is not null && Same(q.Band, band)).ToList();
        var inMode = entity.Where(q => ModeClass(q.Mode) == modeClass).ToList();
        var services = Enum.GetValues<ConfirmationService>().Select(s => (s,
            State(entity, q => q.Confirmations.Contains(s)),
            State(onBand, q => q.Confirmations.Contains(s)),
            State(inMode, q => q.Confirmations.Contains(s)))).ToList();
        var grid = Classes.Select(c => (c, (IReadOnlyList<(WorkedState, bool)>)GridBands.Select(b =>
        {
            var cell = entity.Where(q => Same(q.Band, b) && ModeClass(q.Mode) == c).ToList();
            return (State(cell, q => q.Confirmations.Count > 0), cell.Any(q => Same(q.Callsign, call)));
        }).ToList())).ToList();
        var square = (sameSquare ?? []).Select(q => q.Callsign.ToUpperInvariant()).Distinct().ToList();
        return new WorkedSummary(services, grid, square);
    }
}
