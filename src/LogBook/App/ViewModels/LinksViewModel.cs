/*
 * Holds an editable copy of the link settings for one settings page. The constructor copies ports,
 * switches, flags and programs out of AppServices.Settings.Links, the view binds to the generated
 * properties and Programs rows, and Save writes everything back. Edits stay in this object until
 * Save; only the start command acts on the live LinkController at once.
 */
using System.Collections.ObjectModel;
using System.IO;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Core.Settings;

namespace LogBook.App.ViewModels;

/// <summary>
/// The links settings page: the listening ports and the external programs.  Edited values
/// are applied on Save; the start button of each program row works right away.
/// </summary>
public sealed partial class LinksViewModel : ObservableObject
{
    public ObservableCollection<ProgramRow> Programs { get; } = new();

    public LinksViewModel()
    {
        // Backing fields are set directly, so no change notifications fire while the page is being
        // built.
        var links = AppServices.Settings.Links;
        _adifOn = links.AdifUdp.Enabled;     _adifPort = links.AdifUdp.Port;
        _wsjtxOn = links.Wsjtx.Enabled;      _wsjtxPort = links.Wsjtx.Port;
        _n1mmOn = links.N1mm.Enabled;        _n1mmPort = links.N1mm.Port;
        _tcpOn = links.Tcp.Enabled;          _tcpPort = links.Tcp.Port;
        _localOnly = links.LocalOnly;
        _lookupReceived = links.LookupReceived;
        _followInForm = links.FollowInForm;
        // Each stored program is copied into a new row, so edits here leave the settings list
        // alone until Save replaces it.
        foreach (var e in links.Programs)
            Programs.Add(new ProgramRow
            {
                Name = e.Name, Path = e.Path, Arguments = e.Arguments, AutoStart = e.AutoStart,
            });
    }

    public LinkController Links => LinkController.Instance;

    [ObservableProperty] private bool _adifOn;
    [ObservableProperty] private decimal _adifPort;
    [ObservableProperty] private bool _wsjtxOn;
    [ObservableProperty] private decimal _wsjtxPort;
    [ObservableProperty] private bool _n1mmOn;
    [ObservableProperty] private decimal _n1mmPort;
    [ObservableProperty] private bool _tcpOn;
    [ObservableProperty] private decimal _tcpPort;
    [ObservableProperty] private bool _localOnly;
    [ObservableProperty] private bool _lookupReceived;
    [ObservableProperty] private bool _followInForm;

    [RelayCommand]
    private void AddProgram() => Programs.Add(new ProgramRow { Name = AppServices.Loc["links.newProgram"] });

    /// <summary>
    /// Adds a RttyStation entry at the top of the list.  If the list already carries one,
    /// only its path is pointed at the found program.
    /// </summary>
    [RelayCommand]
    private void AddRttyStation()
    {
        // A failed search gives an empty path: a new row is still added, but an existing row keeps
        // the path it already had.
        var path = LinkController.FindRttyStation() ?? "";
        var existing = Programs.FirstOrDefault(p =>
            p.Name.Equals("RttyStation", StringComparison.OrdinalIgnoreCase));
        if (existing is null)
        {
            Programs.Insert(0, new ProgramRow
            {
                Name = "RttyStation", Path = path,
            });
        }
        else if (path.Length > 0)
        {
            existing.Path = path;
        }
    }

    [RelayCommand]
    private void RemoveProgram(ProgramRow? row)
    {
        if (row != null) Programs.Remove(row);
    }

    [RelayCommand]
    private void StartProgram(ProgramRow? row)
    {
        if (row == null) return;
        // Launches from the row's current, possibly unsaved values; AutoStart is not passed on.
        LinkController.Instance.Launch(new ExternalProgram
        {
            Name = row.Name, Path = row.Path, Arguments = row.Arguments,
        });
    }

    /// <summary>Saves every edited value, then restarts the links.</summary>
    public void Save()
    {
        // Values outside 1–65535 fall back to the default, and values inside are truncated, e.g.
        // ADIF port 0 becomes 2240 and 2237.9 becomes 2237.
        static int Port(decimal v, int fallback) => v is >= 1 and <= 65535 ? (int)v : fallback;
        var links = AppServices.Settings.Links;
        links.AdifUdp = new LinkPortSetting { Enabled = AdifOn, Port = Port(AdifPort, 2240) };
        links.Wsjtx = new LinkPortSetting { Enabled = WsjtxOn, Port = Port(WsjtxPort, 2237) };
        links.N1mm = new LinkPortSetting { Enabled = N1mmOn, Port = Port(N1mmPort, 12060) };
        links.Tcp = new LinkPortSetting { Enabled = TcpOn, Port = Port(TcpPort, 1100) };
        links.LocalOnly = LocalOnly;
        links.LookupReceived = LookupReceived;
        links.FollowInForm = FollowInForm;
        // Rows with both name and path blank are dropped; a blank name is taken from the path's
        // file name, e.g. C:\Tools\rig.exe gives rig.
        links.Programs = Programs
            .Where(p => p.Name.Trim().Length > 0 || p.Path.Trim().Length > 0)
            .Select(p => new ExternalProgram
            {
                Name = p.Name.Trim().Length > 0 ? p.Name.Trim() : Path.GetFileNameWithoutExtension(p.Path),
                Path = p.Path.Trim(), Arguments = p.Arguments.Trim(), AutoStart = p.AutoStart,
            })
            .ToList();
        AppServices.SaveSettings();
        // The restart runs only after the new values are assigned and saved.
        LinkController.Instance.Restart();
    }
}
