/*
 * Holds one confirmation service's settings and counters for binding. It also raises change
 * notices for its two computed texts whenever the properties they read change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.Core.Domain;

namespace LogBook.App.Services;

/// <summary>One confirmation service's row in the Upload screen.</summary>
public sealed partial class UploadServiceRow : ObservableObject
{
    public UploadServiceRow(ConfirmationService service, string name, bool canDownload)
    {
        Service = service;
        Name = name;
        CanDownload = canDownload;
        // Starts empty, so DownloadTip, which checks its length, shows only the base tip until a
        // value is set.
        LastDownload = "";
    }

    public ConfirmationService Service { get; }
    public string Name { get; }
    public bool CanDownload { get; }

    public string DownloadTip => AppServices.Loc["upload.downloadTip"]
        + (LastDownload.Length > 0 ? "\n" + AppServices.Loc.Format("upload.lastDownload", LastDownload) : "");
    [ObservableProperty] private bool _enabled;
    [ObservableProperty] private bool _auto;
    [ObservableProperty] private int _queued;
    [ObservableProperty] private int _sent;
    [ObservableProperty] private int _confirmed;
    [ObservableProperty] private int _neverSent;
    [ObservableProperty] private string _lastDownload;

    /// <summary>
    /// When disabled, this reads as off whatever Auto holds. When enabled, Auto picks auto or
    /// manual.
    /// </summary>
    public string ModeText => AppServices.Loc[!Enabled ? "upload.off" : Auto ? "upload.auto" : "upload.manual"];

    /// <summary>
    /// ModeText and DownloadTip are computed properties, so these hooks raise their change notices
    /// by hand; without them, bound text would not update.
    /// </summary>
    partial void OnEnabledChanged(bool value) => OnPropertyChanged(nameof(ModeText));
    partial void OnAutoChanged(bool value) => OnPropertyChanged(nameof(ModeText));
    partial void OnLastDownloadChanged(string value) => OnPropertyChanged(nameof(DownloadTip));
}
