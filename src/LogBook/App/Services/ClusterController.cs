/*
 * Connects one long-lived cluster client to the Cluster window and mirrors its state into bindable
 * properties. Client events are posted to the UI thread and land in the console or the spot list.
 * Every kept spot is held in `_all`, newest first and capped, while `Spots` shows only the rows
 * that pass the band and need filters. A worked index built from the log's QSOs judges each spot,
 * and it is rebuilt whenever the log changes. Property hooks save each setting as it changes, and
 * the column choices keep the saved column order.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.ViewModels;
using LogBook.Cluster;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;
using LogBook.Core.Dxcc;
using LogBook.Core.Settings;
using LogBook.Core.Stats;
using LogBook.Core.Validation;
using LogBook.Data;
using Microsoft.EntityFrameworkCore;

namespace LogBook.App.Services;

/// <summary>
/// Client della finestra Cluster: console, riga comando, elenco spot con
/// filtri ed evidenziazione Need/Worked. L'elenco degli spot si ricalcola quando cambia il log.
/// Il client rimane vivo cambiando vista, il controller è un singleton.
/// </summary>
public sealed partial class ClusterController : ObservableObject
{
    /// <summary>
    /// Set while `RebuildIndexAsync` runs, so a call that arrives during a rebuild returns at once
    /// and does not open a second database.
    /// </summary>
    private bool _indexing;
    /// <summary>
    /// Last status already written to the diagnostics log, so `RefreshStatus` records each
    /// transition once and not on every refresh.
    /// </summary>
    private ClusterStatus _lastStatus;
    private const string Area = "Cluster";

    public static ClusterController Instance { get; } = new();
    public ClusterClient Client { get; } = new();

    /// <summary>
    /// Master list of kept spots, newest first; `Spots` holds the subset passing `Passes`, in the
    /// same order.
    /// </summary>
    private readonly List<SpotRow> _all = [];
    /// <summary>
    /// Starts empty so `Row` can judge spots that arrive before the first rebuild finishes.
    /// </summary>
    private WorkedIndex _worked = WorkedIndex.Build(Array.Empty<WorkedIndex.Entry>());

    [ObservableProperty] private string _statusText = "";
    [ObservableProperty] private bool _oneLine;
    [ObservableProperty] private string _command = "";
    [ObservableProperty] private ClusterNode? _selectedNode;
    [ObservableProperty] private bool _onlyNeeded;
    [ObservableProperty] private string _band;   // tutte le bande o una singola
    [ObservableProperty] private bool _isActive;
    [ObservableProperty] private bool _isConnected;
    [ObservableProperty] private string _newNodeName = "";
    [ObservableProperty] private string _newNodeHost = "";
    [ObservableProperty] private string _newNodePort = "23";
    /// <summary>Commento facoltativo aggiunto in coda alla riga DX dello spot.</summary>
    [ObservableProperty] private string _spotComment = "";
    [ObservableProperty] private bool _connectAtStart;
    [ObservableProperty] private bool _turnAntenna;

    public IReadOnlyList<string> BandChoices { get; }

    /// <summary>
    /// Backing fields are assigned directly, so the generated `On…Changed` hooks do not fire and
    /// re-save settings during construction. `LoadNodes` must run before the node lookup below.
    /// </summary>
    private ClusterController()
    {
        var c = AppServices.Settings.Cluster;
        LoadNodes();
        // Falls back to the first node when the saved name is not in the list.
        _selectedNode = Nodes.FirstOrDefault(n => n.Name == c.Node) ?? Nodes[0];
        _onlyNeeded = c.OnlyNeeded;
        _connectAtStart = c.ConnectAtStart;
        _turnAntenna = AppServices.Settings.Rotator.TurnOnSpotClick;
        var all = AppServices.Loc["log.allBands"];
        BandChoices = [all, ..WorkedStats.GridBands];
        // An empty saved band means all bands, shown as the localized first choice.
        _band = string.IsNullOrEmpty(c.Band) ? BandChoices[0] : c.Band;

        // Client events are posted to the UI thread, so `Console`, `Spots` and the status
        // properties are only changed there.
        Client.StatusChanged += () => Dispatcher.UIThread.Post(RefreshStatus);
        Client.LineReceived += l => Dispatcher.UIThread.Post(() => AddConsole(l));
        Client.SpotReceived += sp => Dispatcher.UIThread.Post(() => AddSpot(sp));
        // Fire-and-forget: the returned task is discarded, and `_indexing` stops overlapping runs.
        ContactContext.Current.LogChanged += (_, _) => _ = RebuildIndexAsync();
        AppServices.Loc.PropertyChanged += (_, _) =>
        {
            RefreshStatus();
            foreach (var r in _all) r.Need = r.Need; // etichette localizzate
        };
        _oneLine = c.OneLine;
        LoadColumnChoices();
        _ = RebuildIndexAsync();
        RefreshStatus();
    }

    public event Action? LayoutChanged;

    public IReadOnlyList<SpotColumn> VisibleColumns => SpotColumns.Parse(AppServices.Settings.Cluster.Columns);

    private void LoadColumnChoices()
    {
        foreach (var item in ColumnChoices) item.PropertyChanged -= OnChoiceChanged;
        ColumnChoices.Clear();
        var visible = VisibleColumns;
        // Visible columns come first in their saved order, then the hidden ones in enum order. If
        // saved are C and A out of A, B, C, the list is C, A, B.
        var all = visible.Concat(Enum.GetValues<SpotColumn>().Except(visible));
        foreach (var column in all)
        {
            var item = new SpotColumnChoice(column) { Visible = visible.Contains(column) };
            item.PropertyChanged += OnChoiceChanged;
            ColumnChoices.Add(item);
        }
    }

    private void OnChoiceChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(SpotColumnChoice.Visible)) return;
        // Unchecking the last visible column is undone. Setting `Visible` back to true re-enters
        // this handler, which then finds a visible column and saves.
        if (ColumnChoices.All(c => !c.Visible) && sender is SpotColumnChoice choice) { choice.Visible = true; return; }
        SaveColumns();
    }

    private void SaveColumns()
    {
        // Saves only the visible columns, in their current order in the list, which sets the
        // display order.
        AppServices.Settings.Cluster.Columns = [.. ColumnChoices.Where(c => c.Visible).Select(c => c.Column.ToString())];
        AppServices.SaveSettings(); LayoutChanged?.Invoke();
    }

    [RelayCommand] private void MoveColumnUp(SpotColumnChoice? c) => MoveColumn(c, -1);
    [RelayCommand] private void MoveColumnDown(SpotColumnChoice? c) => MoveColumn(c, 1);

    /// <summary>
    /// Moves hidden items too; only the relative order of the visible ones reaches the settings. A
    /// step past either end is ignored: the first item with step -1 gives j = -1.
    /// </summary>
    private void MoveColumn(SpotColumnChoice? c, int step)
    {
        if (c is null) return;
        var i = ColumnChoices.IndexOf(c); var j = i + step;
        if (i < 0 || j < 0 || j >= ColumnChoices.Count) return;
        ColumnChoices.Move(i, j); SaveColumns();
    }

    [RelayCommand] private void ResetColumns()
    {
        AppServices.Settings.Cluster.Columns = [.. ClusterSettings.DefaultColumns];
        // `OneLine = true` only runs `OnOneLineChanged` when the value actually changes.
        LoadColumnChoices(); SaveColumns(); OneLine = true;
    }

    /// <summary>Testo del pulsante di connessione secondo lo stato.</summary>
    public string ConnectLabel => AppServices.Loc[IsActive ? "radio.disconnect" : "radio.connect"];

    /// <summary>Il rotore è raggiungibile: senza, il tasto del pannello non c'è neppure.</summary>
    public bool RotatorInstalled => RotatorController.IsInstalled;

    public ObservableCollection<ClusterNode> Nodes { get; } = [];
    public ObservableCollection<SpotRow> Spots { get; } = [];
    public ObservableCollection<string> Console { get; } = [];
    public ObservableCollection<SpotColumnChoice> ColumnChoices { get; } = [];

    // ---- nodi ----------------------------------------------------------------------------------

    private void LoadNodes()
    {
        // Built-in nodes come first, then custom ones with a non-empty host; an unnamed custom
        // node is shown by its host.
        Nodes.Clear();
        foreach (var d in ClusterNode.Defaults) Nodes.Add(d);
        foreach (var c in AppServices.Settings.Cluster.CustomNodes.Where(c => c.Host.Length > 0))
            Nodes.Add(new ClusterNode(c.Name.Length > 0 ? c.Name : c.Host, c.Host, c.Port));
    }

    /// <summary>
    /// Without an own callsign the login is "NOCALL", and `AutoStart` will not connect with it.
    /// </summary>
    private static string Login => StationBarViewModel.Instance.OwnCallsign is { Length: > 0 } c ? c : "NOCALL";

    [RelayCommand]
    private void ToggleConnection()
    {
        if (IsActive) Disconnect(); else Connect();
    }

    public void Connect()
    {
        Diag.Info(Area, $"Collegamento a {SelectedNode!.Name} ({SelectedNode.Host}:{SelectedNode.Port}) come {Login}");
        // Init commands are stored one per line; lines are trimmed and blank ones dropped.
        var init = AppServices.Settings.Cluster.InitCommands.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        Client.Start(SelectedNode, Login, init);
        RefreshStatus();
    }

    public void Disconnect()
    {
        Diag.Info(Area, "Scollegato dall'operatore");
        Client.Stop();
        RefreshStatus();
    }

    /// <summary>All'avvio del programma: collega il nodo se l'impostazione lo prevede.</summary>
    public void AutoStart()
    {
        // Connects only when the option is on, a node is selected, the client is off and a real
        // callsign is set.
        if (ConnectAtStart && SelectedNode is not null && !IsActive && Login != "NOCALL") Connect();
    }

    [RelayCommand]
    private async Task SendCommandAsync()
    {
        // The text is echoed and cleared only after a successful send. On failure it stays in the
        // box and a "! " line reports the error.
        var text = Command.Trim();
        if (text.Length == 0) return;
        try
        {
            await Client.SendAsync(text);
            AddConsole("> " + text);
            Command = "";
        }
        catch (Exception ex) { AddConsole("! " + ex.Message); }
    }

    /// <summary>
    /// Invia uno spot DX dal QSO in corso: frequenza e nominativo del form più il commento.
    /// </summary>
    [RelayCommand]
    private async Task SendSpotAsync()
    {
        var form = QsoEntryFormViewModel.Instance;
        // A spot needs a valid callsign and a parseable frequency from the entry form.
        if (!CallsignValidator.IsValid(form.Callsign) || Frequency.ParseToHz(form.FrequencyText) is not { } hz)
        {
            AddConsole("! " + AppServices.Loc["cluster.spotNeedsForm"]);
            return;
        }
        // Hz become kHz with one decimal, always with a dot: 14074000 gives "DX 14074.0 CALL
        // comment". The outer `Trim` drops the trailing space when the comment is empty.
        var line = string.Create(CultureInfo.InvariantCulture, $"DX {hz / 1000d:0.0} {form.Callsign} {SpotComment.Trim()}").Trim();
        try
        {
            await Client.SendAsync(line);
            AddConsole("> " + line);
            SpotComment = "";
        }
        catch (Exception ex) { AddConsole("! " + ex.Message); }
    }

    // ---- nodi: aggiunta e rimozione ------------------------------------------------------------

    [RelayCommand]
    private void AddNode()
    {
        // Needs a host and a port from 1 to 65535; otherwise nothing happens.
        if (NewNodeHost.Trim().Length == 0 || !int.TryParse(NewNodePort, out var port) || port is <= 0 or > 65535) return;
        var name = NewNodeName.Trim().Length > 0 ? NewNodeName.Trim() : NewNodeHost.Trim();
        // A custom node with the same name is replaced, not duplicated.
        AppServices.Settings.Cluster.CustomNodes.RemoveAll(n => n.Name == name);
        AppServices.Settings.Cluster.CustomNodes.Add(new() { Name = name, Host = NewNodeHost.Trim(), Port = port });
        AppServices.SaveSettings();
        LoadNodes();
        SelectedNode = Nodes.First(n => n.Name == name);
        NewNodeName = NewNodeHost = "";
        NewNodePort = "23";
    }

    [RelayCommand]
    private void RemoveNode()
    {
        // Built-in nodes are kept, so only custom entries can be removed.
        if (ClusterNode.Defaults.Contains(SelectedNode)) return; // non si tolgono i nodi di serie
        AppServices.Settings.Cluster.CustomNodes.RemoveAll(n => n.Name == SelectedNode!.Name);
        AppServices.SaveSettings();
        LoadNodes();
        SelectedNode = Nodes[0];
    }

    // ---- spot ----------------------------------------------------------------------------------
    /// <summary>Usa lo spot: sintonizza la radio, compila il form e, se richiesto, gira l'antenna.</summary>
    public async Task UseSpotAsync(SpotRow row)
    {
        var form = QsoEntryFormViewModel.Instance;
        // Tunes only when the radio is connected; the form is filled either way.
        if (RadioController.Instance.IsConnected)
            await RadioController.Instance.TuneAsync(row.Spot.FrequencyHz, row.Mode);
        form.FrequencyText = Frequency.FormatDisplay(row.Spot.FrequencyHz);
        // The mode is copied only if the form offers it.
        if (form.Modes.Contains(row.Mode)) form.Mode = row.Mode;
        form.Callsign = row.Callsign;
        // The antenna turns only when a rotator exists, the option is on and a bearing to the
        // callsign can be found.
        if (RotatorController.IsInstalled && TurnAntenna && RotatorController.BearingTo(row.Callsign, null) is { } bearing)
            await RotatorController.Instance.TurnAsync(bearing, true, row.Callsign);
    }

    // ---- console, filtro ed elenco -------------------------------------------------------------

    private void AddConsole(string line)
    {
        // Lines starting with "! " are local errors and are logged without the prefix. Everything
        // else is logged as detail.
        if (line.StartsWith("! ", StringComparison.Ordinal)) Diag.Error(Area, line[2..], null);
        else Diag.Detail(Area, line);
        Console.Add(line);
        while (Console.Count > 300) Console.RemoveAt(0);
    }

    private SpotRow Row(Spot s)
    {
        // With no country database loaded, or no match, the country, continent and zone stay
        // empty.
        var m = CtyService.Database?.Lookup(s.Callsign);
        var mode = s.Mode;
        // Judged by the catalog's main mode for this mode, falling back to the spot's own mode.
        var major = ModeCatalog.Find(mode)?.Mode ?? mode;
        return new SpotRow
        {
            Spot = s,
            Mode = mode,
            Country = m?.Entity.Name ?? "",
            Continent = m?.Continent ?? "",
            CqZone = m is { CqZone: > 0 } ? m.CqZone.ToString(CultureInfo.InvariantCulture) : "",
            Need = _worked.Judge(s.Callsign, m?.Entity.Name, s.Band, major)
        };
    }

    /// <summary>Nuovo spot dalla rete: sostituisce quello dello stesso nominativo sulla stessa banda entro 5 kHz.</summary>
    public void AddSpot(Spot s)
    {
        // A repeat is the same callsign on the same band (a null band counts as "") less than 5
        // kHz away. 14025000 and 14029000 Hz differ by 4000, so the new one replaces the old. At
        // 14030000 the gap is exactly 5000, so both are kept.
        var old = _all.FirstOrDefault(r => r.Callsign == s.Callsign && r.Band == (s.Band ?? "")
            && Math.Abs(r.Spot.FrequencyHz - s.FrequencyHz) < 5000);
        if (old is not null) { _all.Remove(old); Spots.Remove(old); }
        var row = Row(s);
        _all.Insert(0, row);
        // `MaxSpots` is clamped to 50–2000. The oldest rows are trimmed from the tail of both
        // lists.
        var max = Math.Clamp(AppServices.Settings.Cluster.MaxSpots, 50, 2000);
        while (_all.Count > max) { var last = _all[^1]; _all.RemoveAt(_all.Count - 1); Spots.Remove(last); }
        // Both lists are newest first, so inserting at the top keeps `Spots` in the same order as
        // `_all`.
        if (Passes(row)) Spots.Insert(0, row);
    }

    /// <summary>
    /// A row must meet both filters; the first band choice means any band.
    /// </summary>
    private bool Passes(SpotRow r)
        => (!OnlyNeeded || r.IsNeeded) && (Band == BandChoices[0] || r.Band == Band);

    /// <summary>
    /// Ricostruisce l'elenco visibile da tutti gli spot secondo i filtri.
    /// </summary>
    private void Refilter()
    {
        Spots.Clear();
        foreach (var r in _all.Where(Passes)) Spots.Add(r);
    }

    /// <summary>
    /// Ricalcola Need/Worked da tutti i QSO del log. Un ricalcolo per volta:
    /// il filtro bande/needed e gli spot successivi non riaprono il database.
    /// </summary>
    public async Task RebuildIndexAsync()
    {
        if (_indexing) return;
        _indexing = true;
        try
        {
            // Each rebuild opens its own context and disposes it at the end.
            await using var db = AppServices.OpenDatabase();
            // Read-only projection; a QSO counts as confirmed if any confirmation has a received
            // status of Yes.
            var all = await db.Qsos.AsNoTracking()
                .Select(q => new { q.Callsign, q.Country, q.Band, q.Mode, Confirmed = q.Confirmations.Any(c => c.ReceivedStatus == QslStatus.Yes) })
                .ToListAsync();
            _worked = WorkedIndex.Build(
                all.Select(r => new WorkedIndex.Entry(r.Callsign, r.Country, r.Band, r.Mode, r.Confirmed)));
            // Existing rows are judged again in place, and then refiltered because needed rows may
            // have changed.
            foreach (var r in _all)
            {
                var m = CtyService.Database?.Lookup(r.Callsign);
                r.Need = _worked.Judge(r.Callsign, m?.Entity.Name, r.Spot.Band,
                    ModeCatalog.Find(r.Mode)?.Mode ?? r.Mode);
            }
            Refilter();
        }
        catch { }
        finally { _indexing = false; }
    }

    private void RefreshStatus()
    {
        // Each transition is logged once; `Lost` is logged as an error with the client's error
        // text.
        if (Client.Status != _lastStatus)
        {
            var change = $"{_lastStatus} → {Client.Status}";
            if (Client.Status == ClusterStatus.Lost) Diag.Error(Area, change + " · " + Client.Error, null);
            else Diag.Info(Area, change);
            _lastStatus = Client.Status;
        }
        var loc = AppServices.Loc;
        // Connecting counts as active, so the button offers to disconnect, while `IsConnected` is
        // true only once connected.
        IsActive = Client.Status != ClusterStatus.Off;
        IsConnected = Client.Status == ClusterStatus.Connected;
        // Shows the node the client is using, or the selected one when the client has none.
        var node = Client.Node?.Name ?? SelectedNode!.Name;
        StatusText = Client.Status switch
        {
            ClusterStatus.Connected => loc.Format("cluster.connected", node, Login),
            ClusterStatus.Connecting => loc.Format("cluster.connecting", node),
            ClusterStatus.Lost => loc.Format("cluster.lost", node, Client.Error ?? ""),
            _ => loc["cluster.off"]
        };
    }

    /// <summary>
    /// Saves the layout choice and tells the view to rebuild its columns.
    /// </summary>
    partial void OnOneLineChanged(bool value)
    {
        AppServices.Settings.Cluster.OneLine = value;
        AppServices.SaveSettings();
        LayoutChanged?.Invoke();
    }

    partial void OnSelectedNodeChanged(ClusterNode? value)
    {
        // A null selection is not saved.
        if (value is null) return;
        AppServices.Settings.Cluster.Node = value.Name;
        AppServices.SaveSettings();
    }

    partial void OnOnlyNeededChanged(bool value)
    {
        AppServices.Settings.Cluster.OnlyNeeded = value;
        AppServices.SaveSettings();
        Refilter();
    }

    partial void OnBandChanged(string value)
    {
        // "All bands" is stored as "", not as the localized label, so the saved value does not
        // depend on the language.
        AppServices.Settings.Cluster.Band = value == BandChoices[0] ? "" : value;
        AppServices.SaveSettings();
        Refilter();
    }

    /// <summary>
    /// `ConnectLabel` is computed, so its change is raised by hand whenever `IsActive` changes.
    /// </summary>
    partial void OnIsActiveChanged(bool value) => OnPropertyChanged(nameof(ConnectLabel));

    partial void OnConnectAtStartChanged(bool value)
    {
        AppServices.Settings.Cluster.ConnectAtStart = value;
        AppServices.SaveSettings();
    }

    partial void OnTurnAntennaChanged(bool value)
    {
        // This option is stored with the rotator settings, not the cluster settings.
        AppServices.Settings.Rotator.TurnOnSpotClick = value;
        AppServices.SaveSettings();
    }
}
