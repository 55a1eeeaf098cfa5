/*
 * Backs the resources dialog. ClubRow holds one club source for editing and converts it to and
 * from the stored form. ResourcesViewModel copies the settings into observable properties, writes
 * them back in Save, and runs the download commands. Each update goes through RunAsync, which
 * saves, sets the shared Busy flag that disables every update command, awaits the work, rebuilds
 * the status lines from ResourceService and then prepends one result line per outcome. A failed
 * result replaces a club row's Status with its message and sets Failed until that row's next
 * refresh.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;

namespace LogBook.App.ViewModels;

/// <summary>One editable club source row.</summary>
public sealed partial class ClubRow : ObservableObject
{
    [ObservableProperty] private bool _enabled;
    [ObservableProperty] private string _name = "";
    [ObservableProperty] private string _url = "";
    /// <summary>
    /// Held as decimal here and cast to int in ToSource, which drops any fraction, so 2.7 is stored
    /// as 2.
    /// </summary>
    [ObservableProperty] private decimal _callColumn;
    [ObservableProperty] private decimal _numberColumn;
    [ObservableProperty] private string _notes = "";

    /// <summary>What the last download of this club achieved.</summary>
    [ObservableProperty] private string _status = "";
    /// <summary>
    /// Set only by ResourcesViewModel.Show when a result with this row's name is not Ok;
    /// RefreshStatus clears it.
    /// </summary>
    [ObservableProperty] private bool _failed;

    public static ClubRow From(LogBook.Core.Resources.ClubSource c) => new()
    {
        Enabled = c.Enabled,
        Name = c.Name,
        Url = c.Url,
        CallColumn = c.CallColumn,
        NumberColumn = c.NumberColumn,
        Notes = c.Notes
    };

    public LogBook.Core.Resources.ClubSource ToSource() => new()
    {
        Enabled = Enabled,
        Name = Name.Trim(),
        Url = Url.Trim(),
        CallColumn = (int)CallColumn,
        NumberColumn = (int)NumberColumn,
        Notes = Notes
    };

    /// <summary>Fills Status/Failed from the current in-memory roster and the remembered
    /// date; called on load and whenever something may have changed.</summary>
    public void RefreshStatus()
    {
        // The lookup uses Name as typed and compares it exactly. Status shows the loaded line only
        // when both a roster count and a remembered date exist; otherwise it shows the
        // never-loaded text.
        var loaded = ResourceService.Clubs.FirstOrDefault(r => r.Club == Name)?.Count;
        var when = ResourceService.ClubDate(Name);
        Status = when is { } d && loaded is { } n
            ? AppServices.Loc.Format("res.clubLoaded", n, Fmt(d))
            : AppServices.Loc["res.never"];
        Failed = false;
    }

    internal static string Fmt(DateTime d) => d.ToString("yyyy-MM-dd HH:mm",
        System.Globalization.CultureInfo.InvariantCulture);
}

/// <summary>Resources dialog: the ClubLog and LoTW lists, their update buttons and
/// the editable club table.</summary>
public sealed partial class ResourcesViewModel : ObservableObject
{
    [ObservableProperty] private bool _useClubLog;
    [ObservableProperty] private bool _showLotw;
    [ObservableProperty] private bool _showClubs;
    [ObservableProperty] private bool _autoUpdateWeekly;

    /// <summary>The editable club sources.</summary>
    public ObservableCollection<ClubRow> Clubs { get; } = [];

    /// <summary>Lines appended by completed updates (newest first).</summary>
    public ObservableCollection<string> Results { get; } = [];

    /// <summary>All update buttons share one busy state.</summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(UpdateAllCommand), nameof(UpdateClubLogCommand),
        nameof(UpdateLotwCommand), nameof(UpdateClubsCommand))]
    private bool _busy;
    [ObservableProperty] private string _clubLogStatus = "";
    [ObservableProperty] private string _lotwStatus = "";

    public ResourcesViewModel()
    {
        // Backing fields are assigned directly, so no change notifications fire during
        // construction.
        var settings = AppServices.Settings.Resources;
        _useClubLog = settings.UseClubLog;
        _showLotw = settings.ShowLotw;
        _showClubs = settings.ShowClubs;
        _autoUpdateWeekly = settings.AutoUpdateWeekly;
        foreach (var c in settings.Clubs)
            Clubs.Add(ClubRow.From(c));
        RefreshStatus();
    }

    /// <summary>
    /// Reads the stored ClubLog secret on every access and raises no change notification.
    /// </summary>
    public bool HasClubLogKey =>
        !string.IsNullOrWhiteSpace(AppServices.Secrets.Get("ClubLog.api"));

    /// <summary>
    /// The CanExecute for the four update commands; the NotifyCanExecuteChangedFor on _busy
    /// re-evaluates them whenever Busy changes.
    /// </summary>
    private bool NotBusy => !Busy;

    /// <summary>Refreshes every status line from the data already on disk.</summary>
    private void RefreshStatus()
    {
        var loc = AppServices.Loc;
        var cl = ResourceService.ClubLog;
        ClubLogStatus = cl is { } d && ResourceService.ClubLogDate is { } fd
            ? loc.Format("res.clubLogLoaded", d.ExceptionCount, d.InvalidCount, ClubRow.Fmt(fd))
            : loc["res.never"];
        var lotw = ResourceService.Lotw;
        LotwStatus = lotw is { } l && ResourceService.LotwDate is { } lotwDate
            ? loc.Format("res.lotwLoaded", l.Count, ClubRow.Fmt(lotwDate))
            : loc["res.never"];
        foreach (var c in Clubs)
            c.RefreshStatus();
    }

    /// <summary>Persists the switches and the club sources together.</summary>
    public void Save()
    {
        var settings = AppServices.Settings.Resources;
        settings.UseClubLog = UseClubLog;
        settings.ShowLotw = ShowLotw;
        settings.ShowClubs = ShowClubs;
        settings.AutoUpdateWeekly = AutoUpdateWeekly;
        // Rows whose names are blank or whitespace are left out of settings, though they stay in
        // the table.
        settings.Clubs = Clubs.Where(c => c.Name.Trim().Length > 0).Select(c => c.ToSource()).ToList();
        AppServices.SaveSettings();
        ResourceService.ApplyClubLog();
    }

    private void Show(IEnumerable<ResourceResult> results)
    {
        foreach (var r in results)
        {
            // Inserting at index 0 keeps the newest line first; each line starts with the local
            // time as HH:mm.
            Results.Insert(0, $"{DateTime.Now:HH:mm}  {r.Name}: {r.Message}");
            var row = Clubs.FirstOrDefault(c => c.Name == r.Name);
            // Only failures touch a row; successful rows already show what the preceding
            // RefreshStatus built.
            if (row is not null && !r.Ok)
            {
                row.Status = r.Message;
                row.Failed = true;
            }
        }
    }

    /// <summary>Runs one piece of work with the buttons disabled and the settings saved.</summary>
    private async Task RunAsync(Func<Task<IReadOnlyList<ResourceResult>>> work)
    {
        // Saving first means the work sees the switches and club sources as currently edited.
        Save();
        Busy = true;
        try
        {
            var results = await work();
            // RefreshStatus runs before Show, so the failure text that Show writes is not
            // overwritten by the rebuilt status.
            RefreshStatus();
            Show(results);
        }
        finally
        {
            // The finally block re-enables the buttons even when the work throws; the exception
            // still reaches the awaiting caller.
            Busy = false;
        }
    }

    [RelayCommand(CanExecute = nameof(NotBusy))]
    private Task UpdateAll() =>
        RunAsync(() => ResourceService.UpdateAllAsync(CancellationToken.None));

    /// <summary>
    /// The single result is wrapped in a collection expression to match the list that RunAsync
    /// expects.
    /// </summary>
    [RelayCommand(CanExecute = nameof(NotBusy))]
    private Task UpdateClubLog() =>
        RunAsync(async () => [await ResourceService.UpdateClubLogAsync(CancellationToken.None)]);

    [RelayCommand(CanExecute = nameof(NotBusy))]
    private Task UpdateLotw() =>
        RunAsync(async () => [await ResourceService.UpdateLotwAsync(CancellationToken.None)]);

    [RelayCommand(CanExecute = nameof(NotBusy))]
    private Task UpdateClubs() =>
        RunAsync(() => ResourceService.UpdateClubsAsync(CancellationToken.None));

    /// <summary>A club imported while its row is switched off would be a silent no-op,
    /// so importing enables it.</summary>
    public Task ImportClubFileAsync(ClubRow row, string path)
    {
        // RunAsync has already saved once; the inner Save persists the Enabled change made just
        // above before the import uses the source.
        return RunAsync(async () =>
        {
            if (!row.Enabled)
                row.Enabled = true;
            Save();
            return [await ResourceService.ImportClubFileAsync(row.ToSource(), path, CancellationToken.None)];
        });
    }

    /// <summary>
    /// AddClub and RemoveClub have no CanExecute, so they stay available while an update is Busy.
    /// </summary>
    [RelayCommand]
    private void AddClub() => Clubs.Add(new ClubRow
    {
        Enabled = true,
        Name = AppServices.Loc["res.newClub"],
        Status = AppServices.Loc["res.never"]
    });

    [RelayCommand]
    private void RemoveClub(ClubRow? row)
    {
        if (row is not null)
            Clubs.Remove(row);
    }

    /// <summary>Puts every built-in source back. Clubs that already exist keep
    /// their current settings; missing defaults are appended.</summary>
    [RelayCommand]
    private void RestoreClubs()
    {
        // Names are compared case-insensitively here, so an existing row named "abc" keeps a
        // default named "ABC" from being added again.
        foreach (var c in LogBook.Core.Settings.ResourceSettings.DefaultClubs())
            if (!Clubs.Any(row => row.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase)))
                Clubs.Add(ClubRow.From(c));
        foreach (var row in Clubs)
            row.RefreshStatus();
    }
}
