using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.App.Services;
using System;
using System.IO;

namespace LogBook.App.ViewModels
{

/// Settings tab block for log backup.
public sealed partial class BackupViewModel : ObservableObject
{
    /// <summary>
    /// Read through on each access, so Save writes into whatever settings object is current.
    /// </summary>
    private static LogBook.Core.Settings.BackupSettings S => AppServices.Settings.Backup;

    public BackupViewModel()
    {
        // Fields are set directly so the change handlers, and with them Save, do not fire while
        // loading.
        _folder = S.Folder; _keep = S.Keep; _autoAtStart = S.AutoAtStart;
        _withAdif = S.WithAdif; _withConfig = S.WithConfig;
        Controller.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == "Status")
                Status = Controller.Status;
            if (e.PropertyName == "Busy")
            {
                Busy = Controller.Busy;
                if (!Busy)
                    RefreshLast();   // values only valid after the backup has finished
            }
        };
        _busy = Controller.Busy;     // a run may already be in progress
        RefreshLast();
    }

    [ObservableProperty]
    private string _folder;

    [ObservableProperty]
    private decimal _keep;           // [1, 100], decimal for the numeric box

    [ObservableProperty]
    private bool _autoAtStart;

    [ObservableProperty]
    private bool _withAdif;

    [ObservableProperty]
    private bool _withConfig;

    [ObservableProperty]
    private bool _busy;

    [ObservableProperty]
    private string _status = "";

    [ObservableProperty]
    private string _last = "";

    [ObservableProperty]
    private string _lastError = "";

    [ObservableProperty]
    private bool _configWithLog = true;

    /// The shared backup controller, also used to run a backup on demand.
    public BackupController Controller => BackupController.Instance;

    /// The log lives on a database server.
    public bool IsRemote => AppServices.IsRemote;

    /// The log is a local file.
    public bool IsLocal => !AppServices.IsRemote;

    /// The default folder for the current store.
    public string DefaultFolder => AppServices.Store.BackupFolder;

    /// What is stored and what is not, stated plainly.
    public string LogInUse => AppServices.IsRemote
        ? AppServices.Loc.Format("backup.logServer",
              AppServices.Settings.RemoteDatabase.Database, AppServices.Settings.RemoteDatabase.Host)
        : AppServices.Loc.Format("backup.logLocal", AppServices.DatabasePath);

    /// Explains the automatic backup for the current kind of log.
    public string AutoHint => AppServices.Loc[AppServices.IsRemote ? "backup.autoServer" : "backup.autoLocal"];

    /// The effective folder, shown read-only.
    public string FolderInUse => BackupController.Folder;

    partial void OnFolderChanged(string value)
    {
        Save();
        // Both are computed on read, so bindings must be told to fetch them again after saving.
        OnPropertyChanged(nameof(FolderInUse));
        OnPropertyChanged(nameof(SameDiskWarning));
    }

    /// Inside our own data folder or on the log's disk: a copy there shares the disk
    /// with the log, so it protects against corruption but not against losing the disk.
    public bool SameDiskWarning
    {
        get
        {
            try
            {
                // A server log has no local disk, so only the data-folder test applies.
                string? dbRoot = AppServices.IsRemote
                    ? null
                    : Path.GetPathRoot(Path.GetFullPath(AppServices.DatabasePath));
                string folder = Path.GetFullPath(BackupController.Folder);
                return folder.StartsWith(Path.GetFullPath(AppServices.Store.DataFolder),
                       StringComparison.OrdinalIgnoreCase)
                    || (dbRoot != null &&
                        string.Equals(dbRoot, Path.GetPathRoot(folder),
                                      StringComparison.OrdinalIgnoreCase));
            }
            catch(Exception)
            {
                // A path that cannot be resolved shows no warning instead of throwing from a bound
                // getter.
                return false;
            }
        }
    }

    /// <summary>
    /// Each change writes the whole block, not only the changed value.
    /// </summary>
    partial void OnKeepChanged(decimal value) => Save();

    partial void OnAutoAtStartChanged(bool value) => Save();

    partial void OnWithAdifChanged(bool value) => Save();

    partial void OnWithConfigChanged(bool value) => Save();

    /// Persisted as soon as it is changed.
    private void Save()
    {
        // Only the stored value is trimmed; the bound Folder keeps what was typed.
        S.Folder = Folder.Trim();
        // Clamped before the cast, which truncates: 0 saves as 1, 250 as 100, 3.7 as 3.
        S.Keep = (int)Math.Clamp(Keep, 1, 100);
        S.AutoAtStart = AutoAtStart;
        S.WithAdif = WithAdif;
        S.WithConfig = WithConfig;
        AppServices.SaveSettings();
    }

    /// Re-read the recorded result, e.g. after returning to the tab.
    public void RefreshLast()
    {
        // Stored in UTC, shown in local time with the culture's short date-time format.
        Last = S.LastUtc is { } t
            ? AppServices.Loc.Format("backup.last", t.ToLocalTime().ToString("g"), S.LastFile)
            : AppServices.Loc["backup.never"];
        LastError = S.LastError;
    }
}
}
