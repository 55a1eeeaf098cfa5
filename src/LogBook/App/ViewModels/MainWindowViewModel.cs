/*
 * Drives the main window: it builds or restores the dock layout, exposes status and About text,
 * and provides commands that change zoom, theme, language, distance unit and diagnostics level. At
 * construction a saved layout is used only if IsUsable accepts it; otherwise the default layout is
 * created and flagged so AdaptToScreen may later swap it for the compact one. The panel methods
 * (ShowPanel, RemovePanel, ReattachMap) look up dockables by Id in the current Layout and edit
 * that tree through the shared factory. Each setting change is saved through
 * AppServices.SaveSettings and then announced with OnPropertyChanged, so bound views re-read the
 * computed properties.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Dock.Model.Core;
using Dock.Model.Mvvm.Controls;
using LogBook.App;
using Dock.Model.Controls;
using LogBook.Core.Localization;
using LogBook.Core.Settings;
using LogBook.Data.Repositories;
using LogBook.Core.Diagnostics;
using LogBook.App.Services;

namespace LogBook.App.ViewModels;

public sealed partial class MainWindowViewModel : ObservableObject
{
    public StationBarViewModel StationBar => StationBarViewModel.Instance;
    /// <summary>
    /// The single factory both creates whole layouts and edits the live one; it is also exposed as
    /// Factory.
    /// </summary>
    private readonly DockFactory _factory = new();

    [ObservableProperty]
    private IRootDock? _layout;

    [ObservableProperty]
    private string _stationText = "";

    /// <summary>
    /// The default returns 0, which UseCompact treats as unknown, so AdaptToScreen does nothing
    /// until the host assigns a real height source.
    /// </summary>
    public Func<double> ScreenHeight { get; set; } = () => 0;

    public MainWindowViewModel()
    {
        // Languages is filled once here and is not refreshed afterwards.
        Languages = new ObservableCollection<LanguageInfo>(AppServices.Loc.AvailableLanguages());
        LoadLayout();
        RefreshStation();
        // The handler reruns RefreshStation on any localization change, so the station text is
        // re-formatted after a language switch; it is never detached.
        AppServices.Loc.PropertyChanged += (_, _) =>
        {
            RefreshStation();
        };
    }

    public IFactory Factory => _factory;

    public ObservableCollection<LanguageInfo> Languages { get; }

    /// <summary>
    /// Remote mode shows "MySQL user@host:port/database", otherwise the local file path; either way
    /// it is an argument to the localized format, so it must be re-raised after a language or
    /// station refresh.
    /// </summary>
    public string DatabaseText => AppServices.Loc.Format("status.database",
        AppServices.IsRemote
            ? $"MySQL {AppServices.Settings.RemoteDatabase.User}@" +
              $"{AppServices.Settings.RemoteDatabase.Host}:{AppServices.Settings.RemoteDatabase.Port}/" +
              AppServices.Settings.RemoteDatabase.Database
            : AppServices.DatabasePath);


    /// <summary>
    /// ToString(3) keeps major.minor.build, e.g. 1.4.2; a missing version passes null to the
    /// format.
    /// </summary>
    public string AboutText => AppServices.Loc.Format("about.text",
        typeof(App).Assembly.GetName().Version?.ToString(3));

    private void LoadLayout()
    {
        // Disposition sauvegardée si elle est exploitable, sinon la disposition
        // par défaut est recréée.
        IRootDock? layout = null;
        // The type pattern rejects both a null result and a non-root object before IsUsable is
        // consulted.
        if (LayoutStore.TryLoad(AppServices.Settings.LayoutProfile) is IRootDock saved && IsUsable(saved))
        {
            layout = saved;
        }
        if (layout is null)
        {
            layout = _factory.CreateLayout();
            // IsDefaultLayout is set only here, so AdaptToScreen can replace a freshly built
            // default but never a layout the user saved.
            IsDefaultLayout = true;
        }
        _factory.InitLayout(layout);
        // Titles are refreshed across the whole tree so that restored tools follow the current
        // language.
        foreach (var tool in AllDockables(layout).OfType<LocalizedTool>())
        {
            tool.RefreshTitle();
        }

        Layout = layout;
    }

    /// <summary>Vrai si une disposition sauvegardée n'a ni fenêtre flottante ni
    /// panneau épinglé, ne référence que des panneaux connus et ne contient
    /// aucun volet écrasé.</summary>
    public static bool IsUsable(IRootDock layout)
    {
        // Any floating window or any pinned dockable, on any side, rejects the layout.
        if ((layout.Windows?.Count ?? 0) > 0
            || (layout.LeftPinnedDockables?.Count ?? 0) > 0
            || (layout.RightPinnedDockables?.Count ?? 0) > 0
            || (layout.TopPinnedDockables?.Count ?? 0) > 0
            || (layout.BottomPinnedDockables?.Count ?? 0) > 0)
        {
            return false;
        }
        var all = AllDockables(layout).ToList();
        // Tools without an Id are tolerated; only a non-null Id missing from PanelIds rejects.
        if (all.OfType<ITool>().Any(t => t.Id != null && !DockFactory.PanelIds.Contains(t.Id!)))
        {
            return false;
        }

        foreach (var dock in all.OfType<IProportionalDock>())
        {
            // Splitters are skipped. A NaN proportion counts as unset and passes; for example 0.05
            // rejects the layout while 0.08 is accepted.
            var visible = dock.VisibleDockables?.Where(d => d is not IProportionalDockSplitter).ToList()
                ?? new System.Collections.Generic.List<IDockable>();
            if (visible.Any(d => !double.IsNaN(d.Proportion) && d.Proportion < 0.08))
            {
                return false;   // volet écrasé : reconstruire la disposition
            }
        }
        return true;
    }

    /// <summary>
    /// This is a lazy depth-first pre-order walk: the root comes first, then each child's subtree.
    /// Only VisibleDockables are followed, so hidden dockables are never yielded.
    /// </summary>
    internal static System.Collections.Generic.IEnumerable<IDockable> AllDockables(IDockable root)
    {
        yield return root;
        if (root is IDock dock && dock.VisibleDockables is not null)
        {
            foreach (var child in dock.VisibleDockables)
            {
                foreach (var descendant in AllDockables(child))
                {
                    yield return descendant;
                }
            }
        }
    }

    public void SaveLayout()
    {
        if (Layout is not null)
        {
            LayoutStore.Save(AppServices.Settings.LayoutProfile, Layout);
        }
    }

    /// <summary>Vrai si la disposition par défaut a été créée au chargement.</summary>
    public bool IsDefaultLayout { get; private set; }

    private bool UseCompact()
    {
        var h = ScreenHeight();
        // 0 or a negative value means unknown and is not compact; 1080 is compact, while 1100 and
        // 1200 are not.
        return h > 0 && h < 1100;
    }

    /// <summary>Remplace la disposition par défaut par la disposition compacte
    /// sur les écrans de faible hauteur.</summary>
    public void AdaptToScreen()
    {
        // Runs at most once per load, and only on the default layout.
        if (!IsDefaultLayout || !UseCompact())
        {
            return;
        }
        // The flag is cleared before the rebuild, so a second call returns early.
        IsDefaultLayout = false;
        var layout = _factory.CreateLayout(true);
        _factory.InitLayout(layout);
        Layout = layout;
        // This second threshold is stricter: a height of 900 gives the compact layout with stats
        // hidden, while 1050 gives the compact layout only.
        if (ScreenHeight() < 1000)
        {
            // 1366x768 : la zone de saisie est déjà trop serrée, les
            // statistiques s'effacent pour la laisser respirer.
            QsoEntryFormViewModel.Instance.ShowStats = false;
        }
        RefreshStation();
    }

    [RelayCommand]
    private void ResetLayout()
    {
        LayoutStore.Delete(AppServices.Settings.LayoutProfile);
        // Unlike AdaptToScreen, this picks compact mode directly from the height and leaves
        // IsDefaultLayout untouched.
        var layout = _factory.CreateLayout(UseCompact());
        _factory.InitLayout(layout);
        Layout = layout;
        // While the map is detached, the Map panel that the new layout contains is removed again.
        if (MapWindowController.IsDetached)
            RemovePanel("Map");
        RefreshStation();
    }

    /// <summary>File des uploads.</summary>
    public UploadController Uploads => UploadController.Instance;
    /// <summary>Échelle de l'interface (1.0 = taille native).</summary>
    public double UiScale => AppServices.Settings.UiScale;

    [RelayCommand]
    private void Zoom(string step)
    {
        // "in" adds 0.1, "out" subtracts 0.1, and any other value resets to 1.0.
        var s = step == "in" ? UiScale + 0.1 : step == "out" ? UiScale - 0.1 : 1.0;
        // The value is clamped and then rounded: 1.95 + 0.1 = 2.05 becomes 2.0, and 0.8 - 0.1
        // becomes 0.8. Rounding also drops drift such as 1.2000000000000002.
        AppServices.Settings.UiScale = Math.Round(Math.Clamp(s, 0.8, 2.0), 1);
        AppServices.SaveSettings();
        OnPropertyChanged(nameof(UiScale));
    }

    [RelayCommand]
    private void SetTheme(string mode)
    {
        // Enum.Parse is case-sensitive and throws for a name outside ThemeMode, before anything is
        // saved.
        var theme = Enum.Parse<ThemeMode>(mode);
        AppServices.Settings.Theme = theme;
        AppServices.SaveSettings();
        ThemeService.Apply(theme);
    }

    [RelayCommand]
    private void SetLanguage(string code)
    {
        // Loc switches first, so the PropertyChanged handler and the two re-raised texts format in
        // the new language.
        AppServices.Loc.SetLanguage(code);
        AppServices.Settings.Language = code;
        AppServices.SaveSettings();
        OnPropertyChanged(nameof(DatabaseText));
        OnPropertyChanged(nameof(AboutText));
    }

    /// <summary>
    /// These four mutually exclusive flags mirror Diag.Level for menu check marks.
    /// </summary>
    public bool IsDiagOff      => Diag.Level == DiagLevel.Off;
    public bool IsDiagErrors   => Diag.Level == DiagLevel.Errors;
    public bool IsDiagNormal   => Diag.Level == DiagLevel.Normal;
    public bool IsDiagDetailed => Diag.Level == DiagLevel.Detailed;

    [RelayCommand]
    public void SetDiagLevel(string level)
    {
        DiagnosticsService.SetLevel(Enum.Parse<DiagLevel>(level));
        // RefreshDiagLevel is public so callers that change the level elsewhere can refresh the
        // flags too.
        RefreshDiagLevel();
    }

    public void RefreshDiagLevel()
    {
        OnPropertyChanged(nameof(IsDiagOff));
        OnPropertyChanged(nameof(IsDiagErrors));
        OnPropertyChanged(nameof(IsDiagNormal));
        OnPropertyChanged(nameof(IsDiagDetailed));
    }

    // ── Unité des distances ──────────────────────────────────────────────────
    public bool IsKilometres => AppServices.Settings.DistanceUnit == DistanceUnit.Kilometres;
    public bool IsMiles      => AppServices.Settings.DistanceUnit == DistanceUnit.Miles;

    [RelayCommand]
    private void SetDistanceUnit(string unit)
    {
        // An unknown unit name throws here, before the settings are saved.
        AppServices.Settings.DistanceUnit = Enum.Parse<DistanceUnit>(unit);
        AppServices.SaveSettings();
        OnPropertyChanged(nameof(IsKilometres));
        OnPropertyChanged(nameof(IsMiles));
        // Distances affichées par la saisie, la carte et la liste.
        QsoEntryFormViewModel.Instance.RefreshInfo();
        MapContext.Current.RefreshTexts();
        // RefreshAsync is started without awaiting, so the command returns before the list has
        // reloaded.
        LogListViewModel.Instance.RefreshAsync();
    }

    public void RemovePanel(string id)
    {
        if (Layout is null)
        {
            return;
        }
        // Only the first dockable with a matching Id is removed.
        var d = _factory.FindDockable(Layout, it => it.Id == id);
        if (d is not null)
        {
            _factory.RemoveDockable(d, true);
        }
    }

    public void ReattachMap()
    {
        // Does nothing when there is no layout or a Map panel already exists.
        if (Layout is null || _factory.FindDockable(Layout, d => d.Id == "Map") is not null)
        {
            return;
        }
        var map = new MapToolViewModel();
        var callsignInfo = _factory.FindDockable(Layout, d => d.Id == "CallsignInfo");
        var cluster  = _factory.FindDockable(Layout, d => d.Id == "Cluster");
        // The owner of the Log tool's owner is the container that holds Log's tool group.
        var logRow = _factory.FindDockable(Layout, d => d.Id == "Log")?.Owner?.Owner;
        // When Log sits in BottomRow, both cluster branches are skipped and the map goes beside
        // CallsignInfo instead.
        var logInBottomRow = logRow is IDock && logRow.Id == "BottomRow";

        // First case: the cluster group sits in a horizontal proportional dock, so the group
        // shrinks to 0.68 and a new MapDock takes 0.32, giving 1.0 together.
        if (!logInBottomRow
            && cluster?.Owner is IToolDock clusterPane
            && clusterPane.Owner is IProportionalDock column
            && column.Orientation == Dock.Model.Core.Orientation.Horizontal)
        {
            // La carte prend place à côté du groupe du cluster, dans sa colonne.
            clusterPane.Proportion = 0.68;
            var tool = new Dock.Model.Mvvm.Controls.ToolDock
            {
                Id = "MapDock",
                Proportion = 0.32,
                MinWidth = 240,
                MinHeight = 160,
                Alignment = Dock.Model.Core.Alignment.Left,
                ActiveDockable = map,
                VisibleDockables = _factory.CreateList<IDockable>(map),
            };
            // The splitter is added before the new group so that it separates the two.
            _factory.AddDockable(column, new ProportionalDockSplitter());
            _factory.AddDockable(column, tool);
            // InitLayout is rerun on the whole layout after the new docks are added.
            _factory.InitLayout(Layout);
        }
        else if (!logInBottomRow
            && cluster?.Owner is IToolDock pane
            && pane.Owner is IDock parent
            && parent.VisibleDockables is { } siblings
            && siblings.IndexOf(pane) is var index and >= 0)
        {
            // Le groupe du cluster est remplacé par une rangée cluster + carte.
            var tool = new Dock.Model.Mvvm.Controls.ToolDock
            {
                Id = "MapDock",
                Proportion = 0.32,
                MinWidth = 240,
                MinHeight = 160,
                Alignment = Dock.Model.Core.Alignment.Left,
                ActiveDockable = map,
                VisibleDockables = _factory.CreateList<IDockable>(map),
            };
            // The new row takes the pane's old proportion, so the parent's split stays the same
            // while cluster and map share the row 0.68 to 0.32.
            var row = new Dock.Model.Mvvm.Controls.ProportionalDock
            {
                Id = "BottomRow",
                Proportion = pane.Proportion,
                MinWidth = DockFactory.MinPanelWidth,
                MinHeight = 160,
                Orientation = Dock.Model.Core.Orientation.Horizontal,
                VisibleDockables = _factory.CreateList<IDockable>(pane, new ProportionalDockSplitter(), tool),
            };
            pane.Proportion = 0.68;
            // The pane is replaced in place at its index rather than appended, keeping the sibling
            // order.
            siblings[index] = row;
            _factory.InitLayout(Layout);
        }
        else if (callsignInfo?.Owner is IDock host)
        {
            // With no usable cluster group, the map becomes another tab beside CallsignInfo.
            _factory.AddDockable(host, map);
        }
        else
        {
            // ShowPanel activates the map and refreshes the station itself, hence the early
            // return.
            ShowPanel("Map");
            return;
        }
        _factory.SetActiveDockable(map);
        RefreshStation();
    }

    [RelayCommand]
    private void ShowPanel(string id)
    {
        if (Layout is null)
        {
            return;
        }
        // A panel that already exists is only activated, never duplicated.
        var existing = _factory.FindDockable(Layout, d => d.Id == id);
        if (existing is not null)
        {
            _factory.SetActiveDockable(existing);
            return;
        }
        // panneau fermé : on le recrée dans le premier groupe d'outils
        IDockable created = id switch
        {
            "QsoEntry" => new QsoEntryToolViewModel(),
            "Log" => new LogToolViewModel(),
            "CallsignInfo" => new CallsignInfoToolViewModel(),
            "Cluster" => new ClusterToolViewModel(),
            _ => new MapToolViewModel()
        };
        // The new panel goes into the first tool dock FindDockable returns; any id other than the
        // four named ones creates a map tool.
        var host = _factory.FindDockable(Layout, d => d is IToolDock) as IDock;
        if (host is null)
        {
            // With no tool dock anywhere, the whole layout is rebuilt instead of adding the panel.
            ResetLayout();
            return;
        }
        _factory.AddDockable(host, created);
        _factory.SetActiveDockable(created);
        RefreshStation();
    }

    public void RefreshStation()
    {
        try
        {
            using var db = AppServices.OpenDatabase();
            // GetResult blocks the calling thread until the default station profile is read.
            var station = new StationProfileRepository(db).GetDefaultAsync().GetAwaiter().GetResult();
            StationText = station is null ? ""
                : AppServices.Loc.Format("status.station", station.Callsign, station.Gridsquare);
            // Indicatif et locator de la station pour la barre de station.
            if (station is not null)
            {
                // The station bar is updated only when a profile exists; otherwise its previous
                // values remain.
                StationBarViewModel.Instance.OwnCallsign = station.Callsign;
                StationBarViewModel.Instance.OwnLocator = station.Gridsquare;
            }
        }
        catch (Exception)
        {
            // Any failure, in opening or in the query, blanks the status text without changing the
            // station bar.
            StationText = "";
        }
        // DatabaseText is re-raised on success and on failure alike.
        OnPropertyChanged(nameof(DatabaseText));
    }
}
