using System;

namespace LogBook.App.Models
{

/// <summary>
/// Either date may be null, so users must handle a missing bound.
/// </summary>
public sealed record ContestChoice(
    string ContestId,
    string Label,
    DateTime? First,
    DateTime? Last);
}
