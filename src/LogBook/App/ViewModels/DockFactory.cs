/*
 * Builds the window's docking layout from five tool view models on top of the Dock library's MVVM
 * factory. CreateLayout makes new panel instances and then either nests them in horizontal rows
 * inside a vertical "Main" dock itself, or hands them to Compact for the two-row arrangement. Both
 * paths end the same way: a non-collapsable root whose only child, active dockable and default
 * dockable is Main. The two overrides give docks created through the factory methods the shared
 * minimum size.
 */
using Dock.Model.Controls;
using Dock.Model.Core;
using Dock.Model.Mvvm;
using Dock.Model.Mvvm.Controls;

namespace LogBook.App.ViewModels;

/// <summary>
/// Provides the Dock layout. Each call to <see cref="CreateLayout(bool)"/> creates fresh panel instances.
/// The normal layout has three stacked rows: a top row (entry and info), the QSO log, and a bottom row
/// (cluster and map). The compact layout has two rows: entry plus info/map on top, and log plus cluster below.
/// Tool and proportional docks get a minimum size so panels cannot be shrunk away.
/// </summary>
public sealed class DockFactory : Factory
{
    /// <summary>
    /// Minimum width in pixels, used for proportional docks, the root, and any tool dock made
    /// through CreateToolDock.
    /// </summary>
    public const double MinPanelWidth = 220;
    public const double MinPanelHeight = 130;

    /// <summary>
    /// Only docks created through this method get these minimums; the ToolDock literals in
    /// CreateLayout and Compact are constructed directly and set their own.
    /// </summary>
    public override IToolDock CreateToolDock()
    {
        var d = base.CreateToolDock();
        d.MinWidth = MinPanelWidth;
        d.MinHeight = MinPanelHeight;
        return d;
    }

    /// <summary>
    /// Same rule as CreateToolDock, for proportional docks made through the factory method rather
    /// than by direct construction.
    /// </summary>
    public override IProportionalDock CreateProportionalDock()
    {
        var d = base.CreateProportionalDock();
        d.MinWidth = MinPanelWidth;
        d.MinHeight = MinPanelHeight;
        return d;
    }

    /// <summary>
    /// The parameterless base entry point always yields the three-row layout.
    /// </summary>
    public override IRootDock CreateLayout() => CreateLayout(false);

    /// <summary>Builds a fresh layout: the default layout when not compact, a two-row layout when compact.</summary>
    public IRootDock CreateLayout(bool compact)
    {
        // Panels are created before the branch, so both layouts receive the same set of five new
        // instances and no two built layouts share a view model.
        var entry = new QsoEntryToolViewModel();
        var log = new LogToolViewModel();
        var info = new CallsignInfoToolViewModel();
        var map = new MapToolViewModel();
        var cluster = new ClusterToolViewModel();

        if (compact)
        {
            return Compact(entry, log, info, map, cluster);
        }

        // EntryDock and InfoDock split this row 0.68 to 0.32, with splitters placed between
        // siblings so the user can drag the boundary.
        var topRow = new ProportionalDock { Id = "TopRow", Proportion = 0.52, MinWidth = MinPanelWidth, MinHeight = MinPanelWidth, Orientation = Orientation.Horizontal, VisibleDockables = CreateList<IDockable>(new IDockable[]
        {
            new ToolDock { Id = "EntryDock", Proportion = 0.68, MinWidth = 480, MinHeight = MinPanelWidth, Alignment = Alignment.Right, ActiveDockable = entry, VisibleDockables = CreateList<IDockable>(new IDockable[] { entry }) },
            new ProportionalDockSplitter(),
            new ToolDock { Id = "InfoDock", Proportion = 0.32, MinWidth = 240, MinHeight = MinPanelWidth, Alignment = Alignment.Bottom, ActiveDockable = info, VisibleDockables = CreateList<IDockable>(new IDockable[] { info }) }
        }) };

        // The log is a single ToolDock placed straight into Main, not wrapped in its own row dock.
        var logRow = new ToolDock { Id = "LogDock", Proportion = 0.27, MinWidth = MinPanelWidth, MinHeight = 160, Alignment = Alignment.Left, ActiveDockable = log, VisibleDockables = CreateList<IDockable>(new[] { log }) };

        // Like the top row, two tool docks separated by a splitter, here in a 0.68 to 0.32 ratio.
        var bottomRow = new ProportionalDock { Id = "BottomRow", Proportion = 0.21, MinWidth = MinPanelWidth, MinHeight = 160, Orientation = Orientation.Horizontal, VisibleDockables = CreateList<IDockable>(new IDockable[]
        {
            new ToolDock { Id = "ClusterDock", Proportion = 0.68, MinWidth = 300, MinHeight = 160, Alignment = Alignment.Left, ActiveDockable = cluster, VisibleDockables = CreateList<IDockable>(new[] { cluster }) },
            new ProportionalDockSplitter(),
            new ToolDock { Id = "MapDock", Proportion = 0.32, MinWidth = 240, MinHeight = 160, Alignment = Alignment.Left, ActiveDockable = map, VisibleDockables = CreateList<IDockable>(new IDockable[] { map }) }
        }) };

        // Row proportions 0.52, 0.27 and 0.21 add up to 1.0. Main has no proportion of its own
        // because it is the root's only child.
        var main = new ProportionalDock { Id = "Main", Orientation = Orientation.Vertical, VisibleDockables = CreateList<IDockable>(new IDockable[]
        {
            topRow, new ProportionalDockSplitter(), logRow, new ProportionalDockSplitter(), bottomRow
        }) };

        var root = CreateRootDock();
        root.Id = "Root";
        root.IsCollapsable = false; // keep the root dock always visible so users can't collapse all panels away
        root.MinWidth = MinPanelWidth;
        root.MinHeight = MinPanelHeight;
        root.VisibleDockables = CreateList<IDockable>(new IDockable[] { main });
        // Main is both the active and the default dockable, so the root starts out showing it.
        root.ActiveDockable = main;
        root.DefaultDockable = main;
        return root;
    }

    /// <summary>
    /// Takes the panels created by CreateLayout and finishes with the same root setup, but uses
    /// only two rows of 0.5 each.
    /// </summary>
    private IRootDock Compact(QsoEntryToolViewModel entry, LogToolViewModel log, CallsignInfoToolViewModel info,
        MapToolViewModel map, ClusterToolViewModel cluster)
    {
        var topRow = new ProportionalDock { Id = "TopRow", Proportion = 0.5, MinWidth = MinPanelWidth, MinHeight = MinPanelWidth, Orientation = Orientation.Horizontal, VisibleDockables = CreateList<IDockable>(new IDockable[]
        {
            new ToolDock { Id = "EntryDock", Proportion = 0.7, MinWidth = 480, MinHeight = MinPanelWidth, Alignment = Alignment.Right, ActiveDockable = entry, VisibleDockables = CreateList<IDockable>(new[] { entry }) },
            new ProportionalDockSplitter(),
            new ToolDock { Id = "InfoDock", Proportion = 0.3, MinWidth = 240, MinHeight = MinPanelWidth, Alignment = Alignment.Bottom, ActiveDockable = info, VisibleDockables = CreateList<IDockable>(new IDockable[] { info, map }) }
        }) };

        // Keeps the "BottomRow" and "LogDock" ids from the normal layout, even though here the row
        // holds the log and the cluster side by side, split 0.6 to 0.4.
        var logCluster = new ProportionalDock { Id = "BottomRow", Proportion = 0.5, MinWidth = MinPanelWidth, MinHeight = 200, Orientation = Orientation.Horizontal, VisibleDockables = CreateList<IDockable>(new IDockable[]
        {
            new ToolDock { Id = "LogDock", Proportion = 0.6, MinWidth = 300, MinHeight = 200, Alignment = Alignment.Left, ActiveDockable = log, VisibleDockables = CreateList<IDockable>(new[] { log }) },
            new ProportionalDockSplitter(),
            new ToolDock { Id = "ClusterDock", Proportion = 0.4, MinWidth = 300, MinHeight = 200, Alignment = Alignment.Left, ActiveDockable = cluster, VisibleDockables = CreateList<IDockable>(new[] { cluster }) }
        }) };

        var main = new ProportionalDock { Id = "Main", Orientation = Orientation.Vertical, VisibleDockables = CreateList<IDockable>(new IDockable[]
        {
            topRow, new ProportionalDockSplitter(), logCluster
        }) };

        var root = CreateRootDock();
        root.Id = "Root";
        root.IsCollapsable = false;
        root.MinWidth = MinPanelWidth;
        root.MinHeight = MinPanelHeight;
        root.VisibleDockables = CreateList<IDockable>(new IDockable[] { main });
        root.ActiveDockable = main;
        root.DefaultDockable = main;
        return root;
    }

    /// <summary>
    /// Five names, listed in the same order as the view models CreateLayout creates: entry, log,
    /// info, map, cluster.
    /// </summary>
    public static readonly string[] PanelIds = { "QsoEntry", "Log", "CallsignInfo", "Map", "Cluster" };
}
