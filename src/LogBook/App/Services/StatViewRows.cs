using System.Collections.Generic;
using LogBook.Core.Stats;

namespace LogBook.App.Services;

/// <summary>
/// One entry of the Stat tab's callsign scope switcher.
/// </summary>
/// <param name="Label">The dimension's bare callsign, "-" for a blank name.</param>
/// <param name="Active">True when this is the active scope callsign.</param>
/// <param name="Known">False for an entry that only holds a slot.</param>
public sealed record StatFlag(string Label, bool Active, bool Known);

/// <summary>
/// One cell glyph with its worked state. IsWorked and IsConfirmed read the
/// state so the view can pick the cell's colour class.
/// </summary>
/// <param name="Text">The cell: a digit count, "-", or "?".</param>
/// <param name="State">The dimension's worked state under the active scope.</param>
/// <param name="ThisCallsign">True when the active scope callsign has a flag on this row.</param>
public sealed record StatCell(string Text, WorkedState State, bool ThisCallsign)
{
    /// <summary>
    /// True only for an exact Worked state, so a Confirmed cell reads false here rather than
    /// counting as worked too. The view can then give each cell a single colour class without the
    /// worked and confirmed styles stacking.
    /// </summary>
    public bool IsWorked => State == WorkedState.Worked;

    /// <summary>
    /// Also an exact match, so any state other than Confirmed gives false and keeps the cell's
    /// default colour class.
    /// </summary>
    public bool IsConfirmed => State == WorkedState.Confirmed;
}

/// <summary>
/// One service-matrix row: a service label and three cells, Country /
/// Band / Mode.
/// </summary>
public sealed record ServiceRow(string Service, StatCell Country, StatCell Band, StatCell Mode);

/// <summary>
/// One band-mode matrix row: the mode class and one cell per visible band.
/// </summary>
/// <param name="ModeClass">The row's mode class ("SSB", "FT8", ...).</param>
/// <param name="Cells">One cell per visible band column, same order as the header.</param>
public sealed record BandRow(string ModeClass, IReadOnlyList<StatCell> Cells);

/// <summary>
/// One History grid row: the selected cell's QSO count expanded per QSO.
/// </summary>
/// <param name="Date">QSO date.</param>
/// <param name="Band">QSO band.</param>
/// <param name="Mode">QSO mode.</param>
/// <param name="Rst">Sent RST, blank when not logged.</param>
/// <param name="Callsign">The other station.</param>
public sealed record HistoryRow(string Date, string Band, string Mode, string Rst, string Callsign);
