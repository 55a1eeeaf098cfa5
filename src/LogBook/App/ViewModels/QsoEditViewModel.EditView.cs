/*
 * Holds the editable state of one contact record as bindable properties, plus fixed option lists
 * for the choice controls. The CommunityToolkit source generator turns each [ObservableProperty]
 * field into a public property that raises change notifications (for example, _rstSent becomes
 * RstSent), so views bind to the generated names. The collections are get-only, so bindings keep
 * one instance and see in-place changes.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Resources;
using LogBook.App.Services;
using LogBook.Core.Domain;
using LogBook.Data;
using Microsoft.EntityFrameworkCore;

namespace LogBook.App.ViewModels;
public partial class QsoEditViewModel : ObservableObject
{
    // ----- Observable properties --------------

    [ObservableProperty] private string _callsign = "";
    /// <summary>
    /// Frequency1 is non-nullable and starts at zero, while Frequency2 is nullable, so an unset
    /// second frequency stays distinguishable from zero.
    /// </summary>
    [ObservableProperty] private decimal _frequency1;
    [ObservableProperty] private decimal? _frequency2;
    [ObservableProperty] private string _band = "";
    /// <summary>
    /// Modes and ModesList hold different entries, so a binding must name the one it means.
    /// </summary>
    public ObservableCollection<string> Modes { get; } = new(["JS8", "FT4", "FT8", "PSKR", "CW", "SSB", "Digi"]);
    [ObservableProperty] private string _mode = "";
    [ObservableProperty] private string _rstSent = "";
    [ObservableProperty] private string _rstRcvd = "";
    [ObservableProperty] private string _power = "";
    [ObservableProperty] private string _comment = "";
    /// <summary>
    /// Holds DateTime.MinValue until assigned.
    /// </summary>
    [ObservableProperty] private DateTime _qsoDate;
    [ObservableProperty] private string _name = "";
    [ObservableProperty] private string _qth = "";
    [ObservableProperty] private string _locator = "";
    [ObservableProperty] private string _country = "";
    [ObservableProperty] private string _dxcc = "";
    [ObservableProperty] private string _cqZone = "";
    [ObservableProperty] private string _ituZone = "";
    [ObservableProperty] private string _state = "";
    [ObservableProperty] private string _county = "";
    [ObservableProperty] private string _email = "";
    [ObservableProperty] private string _qslVia = "";
    [ObservableProperty] private string _notes = "";
    public ObservableCollection<ConfirmationEdit> Confirmations { get; } = new();
    
    /// <summary>
    /// Starts with three rows rather than empty, so a new edit shows these until they are removed
    /// or changed.
    /// </summary>
    public ObservableCollection<ReferenceEdit> References { get; } = new()
    {
        new ReferenceEdit { Kind = "SOTA", Value = "W7I/CC-035" },
        new ReferenceEdit { Kind = "POTA",  Value = "US-1234"     },
        new ReferenceEdit { Kind = "WWFF",  Value = "KFF-1234"    },
    };

    public ObservableCollection<string> ModesList { get; } =
        ["SSB", "USB", "LSB", "CW", "FT8", "FT4", "FM", "AM", "Cross", "Other"];

    /// <summary>
    /// Band is a free string and is not checked against these entries here.
    /// </summary>
    public ObservableCollection<string> BandList { get; } =
        ["Cross", "160m", "80m", "60m", "40m", "30m", "20m", "17m", "15m",
         "12m", "10m", "6m", "2m", "1.25m", "70cm", "33cm"];

    public ObservableCollection<string> RefKindsList { get; } =
        ["SOTA", "POTA", "WWFF", "IOTA", "Other"];

    public ObservableCollection<string> QslStatusList { get; } =
        ["-", "Sent", "Request", "Received", "Requested", "Queued", "Ignore"];
}
