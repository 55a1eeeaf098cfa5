/*
 * Holds the editable state of one confirmation service on a QSO as observable properties for data
 * binding. Derived values stay in step through change notices: setting Sent also raises notices
 * for AlreadySent and SendTip, and setting Result also raises one for HasResult.
 */
namespace LogBook.App.ViewModels;

using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.App.Services;
using LogBook.Core.Domain;

/// <summary>One confirmation service on a QSO, ready to edit.</summary>
public sealed partial class ConfirmationEdit : ObservableObject
{
    public required ConfirmationService Service { get; init; }
    public required string Name { get; init; }
    public IReadOnlyList<Choice<QslStatus>> Statuses { get; init; } = Array.Empty<Choice<QslStatus>>();

    /// <summary>
    /// Sending is offered for every service except Eqsl.
    /// </summary>
    public bool CanSend => Service != ConfirmationService.Eqsl;

    public bool JustSent { get; set; }

    public string? RemoteId { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(AlreadySent), nameof(SendTip))]
    private Choice<QslStatus>? _sent;

    /// <summary>
    /// True only when a sent choice is set and its value is QslStatus.Yes, so a null Sent gives
    /// false.
    /// </summary>
    public bool AlreadySent => Sent is { Value: var v } && v == QslStatus.Yes;
    /// <summary>
    /// The localized tip key follows AlreadySent, which is why Sent notifies this property too.
    /// </summary>
    public string SendTip => AppServices.Loc[AlreadySent ? "edit.sentTip" : "edit.sendTip"];

    [ObservableProperty]
    private string _sentDate = "";

    [ObservableProperty]
    private string _sentVia = "";

    [ObservableProperty]
    private Choice<QslStatus>? _received;

    [ObservableProperty]
    private string _receivedDate = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasResult))]
    private string _result = "";

    /// <summary>
    /// Any non-empty result text, success or failure, counts as having a result.
    /// </summary>
    public bool HasResult => Result.Length > 0;

    [ObservableProperty]
    private bool _resultOk;

    [ObservableProperty]
    private bool _failed;

    [ObservableProperty]
    private bool _sending;
}
