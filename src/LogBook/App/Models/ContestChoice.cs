using System;

namespace LogBook.App.ViewModels
{

/// <summary>
/// Either date may be null, so users must handle a missing bound. A null id means every QSO of the period.
/// </summary>
public sealed record ContestChoice(
    string? ContestId,
    string Label,
    DateTime? First = null,
    DateTime? Last = null);
}
