using System.Collections.Generic;

namespace LogBook.App.Services;

/// <summary>
/// One band-row across the whole scorecard. <see cref="ModeClass"/> names the
/// per-row label; <see cref="Cells"/> carries the row's stat cells.
/// </summary>
/// <param name="ModeClass">Mode-class label rendered in the per-row mode column.</param>
/// <param name="Cells">The row's stat cells.</param>
public sealed record BandRow(string ModeClass, IReadOnlyList<StatCell> Cells);
