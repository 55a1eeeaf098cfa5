using LogBook.Core.Domain;

namespace LogBook.Core.Domain;

/// <summary>One row per (QSO, confirmation service): our upload to LoTW / eQSL / QRZ, and theirs coming
/// down — the "ricevuta" the operator does not care about until they want to confirm a QSO. Two
/// directions, two kinds of source.</summary>
public class QsoConfirmation
{
    /// <summary>
    /// A version 7 GUID embeds a timestamp, so ids sort roughly in creation order.
    /// </summary>
    public Guid Id { get; set; } = Guid.CreateVersion7();
    /// <summary>
    /// Together with Service this identifies the row: one confirmation per QSO per service.
    /// </summary>
    public Guid QsoId { get; set; }
    public ConfirmationService Service { get; set; }

    // ── OUR side — written by the upload pass (ADIF, or eQSL per-QSO) ──
    public QslStatus SentStatus { get; set; }
    public DateTime? SentDateUtc { get; set; }
    public string? SentVia { get; set; }

    // ── THEIR side — written by a DOWNLOAD and nothing else (QRZ / ClubLog) ──
    public QslStatus ReceivedStatus { get; set; }
    public DateTime? ReceivedDateUtc { get; set; }
    public string? ReceivedVia { get; set; }

    /// <summary>That service's own id for the QSO (QRZ logid, …) — find again without guessing.</summary>
    public string? RemoteId { get; set; }

    /// <summary>The provenance of the current sent state — which identity produced "Sent to X".</summary>
    public string? ResendFrom { get; set; }
}
