using System;
using LogBook.App.Services;
using LogBook.Core.Adif;
using MissKind = LogBook.Online.ConfirmationMatcher.MissKind;

namespace LogBook.App.Views;

/// <summary>
/// One row of a service's "not found" list: the contacted station's call, when
/// and on which band it was made, what is wrong with it and what to do.
/// </summary>
public sealed class NotFoundRow
{
    public required string Service { get; init; }
    public required string Call { get; init; }
    public required string When { get; init; }
    public required string Band { get; init; }
    public required string Mode { get; init; }
    public required string Problem { get; init; }
    public required string Nearest { get; init; }
    public required string Diff { get; init; }
    public required string Advice { get; init; }

    /// <summary>The kind of mismatch; <c>null</c> when the record names none.</summary>
    public MissKind? Kind { get; init; }

    /// <summary>The contact in our log, when the row names one.</summary>
    public Guid? QsoId { get; init; }

    public bool Ignorable =>
        Kind is MissKind.Swl or MissKind.OwnCall;

    public required AdifRecord Record { get; init; }

    /// <summary>The row as one tab-separated line, for the plain-text report.</summary>
    public string ToLine() => string.Join('\x09', Service, Call, When, Band, Mode, Problem, Nearest, Diff, Advice);

    /// <summary>Describes a not-found list entry: the station worked, when and on which mode, what is wrong, and what to do.</summary>
    public static NotFoundRow From(UploadController.NotFoundItem item)
    {
        var r = item.Record;
        var loc = AppServices.Loc;
        var date = QsoAdifMapper.ParseDateTimeOrNull(r.Get("QSO_DATE"), r.Get("TIME_ON"));
        var mode = r.Get("MODE") ?? "";
        if (r.Get("SUBMODE") is { } submode) mode = $"{mode}/{submode}";

        var tipo = r.Get("APP_LOGSTATION_TIPO");
        // A missing or unrecognised kind leaves null, and the problem then shows the raw reason
        // text.
        MissKind? kind = tipo is not null && Enum.TryParse<MissKind>(tipo, out var k)
            ? k : (MissKind?)null;
        var problem = kind is { } m ? loc["nf.kind." + m] : r.Get("APP_LOGSTATION_MOTIVO") ?? "";
        var nearest = r.Get("APP_LOGSTATION_VICINO") ?? "";
        // Whole hours of the gap with the sign dropped; a missing or unparsable minute count
        // counts as zero. Math.Round rounds halves to even, so 90 minutes gives 2 and 150 gives 2.
        var hours = Math.Round(Math.Abs(double.TryParse(r.Get("APP_LOGSTATION_MINUTI"),
            System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture,
            out var minuti) ? minuti : 0.0) / 60.0);
        var offset = hours.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        // The variant is the first word after the fixed prefix of the reason text, taken only when
        // a nearest entry exists; otherwise it stays empty.
        var variant = nearest.Length == 0 ? ""
            : r.Get("APP_LOGSTATION_MOTIVO") is { } motivo && motivo.StartsWith("nel log come ", StringComparison.Ordinal)
                ? motivo["nel log come ".Length..].Split(' ')[0]
                : "";

        // Some kinds get a more specific text.
        if (kind == MissKind.CallVariant && variant.Length > 0)
            problem = loc.Format("nf.kind.CallVariantAs", variant);
        if (kind == MissKind.HourOff)
            problem = loc.Format("nf.kind.HourOffN", offset);

        // Every advice text receives the hour offset and the variant as its two format arguments,
        // whether it uses them or not.
        var advice = kind is { } a ? loc.Format("nf.advice." + a, offset, variant) : "";

        return new NotFoundRow
        {
            Service = UploadController.Instance.ServiceName(item.Service),
            Call = r.Get("CALL") ?? "",
            When = date?.ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)
                   ?? $"{r.Get("QSO_DATE")} {r.Get("TIME_ON")}",
            Band = r.Get("BAND") ?? "",
            Mode = mode,
            Problem = problem,
            Nearest = nearest,
            Diff = tipo is "Time" or "Date" or "HourOff" or "CallVariant"
                ? FormatDiff(r.Get("APP_LOGSTATION_MINUTI")) : "",
            Advice = advice,
            Kind = kind,
            QsoId = Guid.TryParse(r.Get("APP_LOGSTATION_QSO"), out var q) ? q : null,
            Record = r,
        };
    }

    /// <summary>The gap between the QSOs in minutes, or in days from a day upwards, signed.</summary>
    public static string FormatDiff(string? minutes)
    {
        if (!double.TryParse(minutes, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out var m)) return "";
        var sign = m > 0 ? "+" : m < 0 ? "−" : "";
        var a = Math.Abs(m);
        // 1440 minutes is one day: 2880 gives +2 days and −90 gives −90 minutes. Zero carries no
        // sign, and the minus is the typographic sign, not a hyphen.
        return a >= 1440
            ? AppServices.Loc.Format("nf.diffDays", sign + Math.Round(a / 1440.0).ToString("0", System.Globalization.CultureInfo.InvariantCulture))
            : AppServices.Loc.Format("nf.diffMinutes", sign + a.ToString("0", System.Globalization.CultureInfo.InvariantCulture));
    }
}
