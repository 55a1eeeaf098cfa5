using LogBook.Core.Domain;

namespace LogBook.Core.Domain;

/// <summary>Activation / activity reference on a QSO (POTA, SOTA, IOTA, BOTA…): the program and the
/// reference, either our own or the other end's — LogStation's "Partner". ADIF: MY_&lt;PROGRAM&gt;_REF /
/// SIG_&lt;PROGRAM&gt; and SIG_&lt;PROGRAM&gt;_INFO.</summary>
public class QsoReference
{
    /// <summary>
    /// A version 7 GUID embeds a timestamp, so ids sort roughly in creation order.
    /// </summary>
    public Guid Id { get; set; } = Guid.CreateVersion7();
    /// <summary>
    /// The owning QSO; IsMine separates our references from the other end's.
    /// </summary>
    public Guid QsoId { get; set; }

    /// <summary>Uppercase, the ADIF token middle name: POTA · SOTA · IOTA · WWFF · BOTA · LOTA…</summary>
    public string Program { get; set; } = "";

    /// <summary>The reference itself — "I-0012", "LH/LI-001", "EU-005", "NASN".</summary>
    public string Reference { get; set; } = "";

    /// <summary>false = the other end's reference (SIG_*); true = our own (MY_*).</summary>
    public bool IsMine { get; set; }
}
