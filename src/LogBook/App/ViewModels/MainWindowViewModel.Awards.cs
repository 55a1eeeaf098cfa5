using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;

using LogBook.App.Services;
using LogBook.Core.Awards;
using LogBook.Core.Stats;

namespace LogBook.App.ViewModels;

/// <summary>One cell of an award matrix: band-worked / band-confirmed, with a hover tip listing who/where.</summary>
public sealed class AwardCell
{
    private readonly WorkedState _state;
    public AwardCell(WorkedState state, string tip) { _state = state; Tip = tip; }
    /// <summary>
    /// Worked and Confirmed are exclusive states, so a confirmed cell reports IsWorked as false;
    /// style bindings must check both.
    /// </summary>
    public bool IsWorked => _state == WorkedState.Worked;
    public bool IsConfirmed => _state == WorkedState.Confirmed;
    public string Tip { get; }
}

/// <summary>A pre-resolved matrix row with its cells, so the list template needs no converters.</summary>
public sealed class AwardRowView
{
    public AwardRowView(AwardRow row, IReadOnlyList<AwardCell> cells)
    {
        Key = row.Key;
        Label = row.Label;
        // Zero or negative counts render as an empty string rather than "0", and numbers use the
        // current culture's digits.
        QsoText = row.Qsos > 0 ? row.Qsos.ToString(System.Globalization.CultureInfo.CurrentCulture) : "";
        Cells = cells;
        Row = row;
    }

    public string Key { get; }
    public string Label { get; }
    /// <summary>
    /// These flags read Row.State on each get, while Key, Label and QsoText are copied once at
    /// construction.
    /// </summary>
    public bool IsWorked => Row.State == WorkedState.Worked;
    public bool IsConfirmed => Row.State == WorkedState.Confirmed;
    public bool IsMissing => Row.State == WorkedState.NotWorked;
    public string QsoText { get; }
    public IReadOnlyList<AwardCell> Cells { get; }
    public AwardRow Row { get; }
}

/// <summary>An award: name, description and a resolved summary line (e.g. "87 / 416 confirmed").</summary>
public sealed partial class AwardItem : ObservableObject
{
    public AwardItem(AwardDefinition def) { Definition = def; }
    public AwardDefinition Definition { get; }
    /// <summary>
    /// The GRID award takes its display name from localization rather than from the definition.
    /// </summary>
    public string Name => Definition.Id == "GRID"
        ? AppServices.Loc["award.gridName"] : Definition.Name;
    public string Description => AppServices.Loc[Definition.DescriptionKey];
    [ObservableProperty] private string _summary = "";
}
