using System.Net.Sockets;
using LogBook.Core;
using LogBook.Core.Adif;

namespace LogBook.Links;

/// <summary>
/// Supported external transport types.
/// </summary>
public enum LinkKind
{
    /// <summary>
    /// Underlying values follow declaration order from zero; reordering changes them.
    /// </summary>
    AdifUdp,
    Wsjtx,
    N1mm,
    N3fjpTcp,
}
