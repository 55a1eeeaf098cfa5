using System;
using System.Net.Http;
using System.Text.Json;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using LogBook.Core.Diagnostics;
using LogBook.Core.Settings;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LogBook.App.Services;

/// <summary>A point with its label: your QTH, the contact's, or a guessed position.</summary>
public sealed record MapPoint(double Lat, double Lon, string Label);

/// <summary>The map's observable state: your position, the current target and the route between them.</summary>
public sealed partial class MapContext : ObservableObject
{
    /// <summary>
    /// One shared instance; the map views bind to it, so positions and texts set here show on every
    /// map.
    /// </summary>
    public static MapContext Current { get; } = new();

    [ObservableProperty] private MapPoint? _home;
    [ObservableProperty] private MapPoint? _target;
    [ObservableProperty] private string _targetText = "";
    [ObservableProperty] private string _pathText = "";

    public bool HasTarget => Target is not null;

    private MapContext()
    {
        // Rebuilds the hint and path text when the language changes, so they always follow the
        // current language.
        AppServices.Loc.PropertyChanged += (_, _) => RefreshTexts();
    }

    /// <summary>Our position from the Maidenhead locator, or the grid of the station profile.</summary>
    public static MapPoint? HomeFor(string? myGrid)
    {
        // A valid locator passed in wins; otherwise the grid of the default station profile is
        // used.
        if (!string.IsNullOrWhiteSpace(myGrid) && Core.Validation.MaidenheadLocator.IsValid(myGrid))
        {
            var (lat, lon) = Core.Validation.MaidenheadLocator.ToCoordinates(myGrid);
            return new MapPoint(lat, lon, myGrid.ToUpperInvariant());
        }
        try
        {
            // Blocks until the profile is read; any failure here leaves the map without a home
            // point instead of throwing.
            using var ctx = AppServices.OpenDatabase();
            var profile = new Data.Repositories.StationProfileRepository(ctx).GetDefaultAsync().GetAwaiter().GetResult();
            var grid = profile?.Gridsquare;
            if (profile is null || !Core.Validation.MaidenheadLocator.IsValid(grid)) return null;
            var (lat, lon) = Core.Validation.MaidenheadLocator.ToCoordinates(grid);
            // Labelled with the profile's callsign, not the grid.
            return new MapPoint(lat, lon, profile.Callsign);
        }
        catch (Exception) { return null; }
    }

    /// <summary>The contact's position: its locator when there is one, otherwise the centre of the
    ///  entity from the cty.dat.</summary>
    public static MapPoint? TargetFor(string callsign, string? locator)
    {
        if (!string.IsNullOrWhiteSpace(locator) && Core.Validation.MaidenheadLocator.IsValid(locator))
        {
            var (lat, lon) = Core.Validation.MaidenheadLocator.ToCoordinates(locator);
            return new MapPoint(lat, lon, callsign + " · " + locator.ToUpperInvariant());
        }
        // Null when cty.dat is not loaded or the call matches no entity; then the contact has no
        // point.
        var match = CtyService.Database?.Lookup(callsign);
        if (match is null) return null;
        return new MapPoint(match.Latitude, match.Longitude, callsign + " · " + match.Entity.Name);
    }

    /// <summary>Shows the contact: the target and the great-circle path back to us.</summary>
    public void Show(MapPoint home, MapPoint target)
    {
        Home = home;
        Target = target;
        // The setters raise change only when the value differs, and records compare by value.
        // Showing the same points again would otherwise skip the refresh and keep stale text, for
        // example after the distance unit changed.
        RefreshTexts();
    }

    public void ClearTarget()
    {
        // Keeps a home already set and only looks it up from the profile when there is none.
        Home ??= HomeFor(null);
        Target = null;
    }

    partial void OnHomeChanged(MapPoint? value) => RefreshTexts();

    partial void OnTargetChanged(MapPoint? value)
    {
        // HasTarget is computed from Target, so its change must be raised here.
        OnPropertyChanged(nameof(HasTarget));
        RefreshTexts();
    }

    public void RefreshTexts()
    {
        var t = Target;
        if (t is null)
        {
            TargetText = AppServices.Loc["map.hint"];
            PathText = "";
            return;
        }
        TargetText = t.Label;
        var h = Home;
        // A target without a home still shows its label, but no path.
        if (h is null) { PathText = ""; return; }
        var km = LogBook.Core.Geo.GreatCircle.DistanceKm(h.Lat, h.Lon, t.Lat, t.Lon);
        var brg = LogBook.Core.Geo.GreatCircle.BearingDeg(h.Lat, h.Lon, t.Lat, t.Lon);
        var unit = AppServices.Settings.DistanceUnit;
        // The second value is the reciprocal of the bearing: 250° gives (250 + 180) % 360 = 70°.
        PathText = AppServices.Loc.Format("map.path", Math.Round(brg), Math.Round((brg + 180) % 360),
            LogBook.Core.Geo.GreatCircle.InUnit(km, unit), AppServices.Loc[unit == DistanceUnit.Miles ? "unit.mi" : "unit.km"]);
    }
}

/// <summary>
/// The map in its own window. Detaching removes the map panel from the dock; closing the window
/// puts it back.
/// </summary>
public static class MapWindowController
{
    private static Window? _owner;
    private static ViewModels.MainWindowViewModel? _vm;
    private static Window? _window;
    private static bool _appClosing;
    public static bool IsDetached => _window is not null;
    public static Window? Window => _window;
    public static event EventHandler? Changed;

    public static void Init(Window owner, ViewModels.MainWindowViewModel vm)
    {
        _owner = owner;
        _vm = vm;
        // A new main window is a running app again: closing the map window puts the panel back.
        _appClosing = false;
        // Reopens the map in its own window when it was detached at the last exit.
        if (AppServices.Settings.MapDetached) Detach();
    }

    public static void Toggle()
    {
        if (_window is not null) _window.Close();
        else Detach();
    }

    public static void Detach()
    {
        if (_owner is null || _vm is null) return;
        // There is never more than one map window; detaching again just brings it forward.
        if (_window is not null) { _window.Activate(); return; }
        // "Detach" means the map leaves the dock: remove its panel so the docked view stays empty.
        _vm.RemovePanel("Map");
        var window = new Window
        {
            Title = AppServices.Loc["panel.map"] + " – LogStation",
            Width = 720, Height = 480, MinWidth = 320, MinHeight = 220,
            Icon = _owner.Icon,
            Content = new Views.MapView { DataContext = new LogBook.App.ViewModels.MapToolViewModel() }
        };
        // Saved bounds are used only when they parse; otherwise the window opens centred on the
        // owner at 720×480.
        var bounds = Parse(AppServices.Settings.MapWindowBounds);
        if (bounds is { } b) { window.WindowStartupLocation = WindowStartupLocation.Manual; window.Position = new PixelPoint(b.X, b.Y); window.Width = b.W; window.Height = b.H; }
        else window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        // Saved on Closing, while the window still reports its position and size.
        window.Closing += (_, _) => AppServices.Settings.MapWindowBounds = string.Join(",", window.Position.X, window.Position.Y,
            (int)window.Bounds.Width, (int)window.Bounds.Height);
        window.Closed += (_, _) =>
        {
            _window = null;
            // During app exit, MapDetached stays true and the panel is not put back, so the next
            // start opens the map detached again.
            if (!_appClosing) { AppServices.Settings.MapDetached = false; _vm?.ReattachMap(); }
            AppServices.SaveSettings();
            Changed?.Invoke(null, EventArgs.Empty);
        };
        _window = window;
        AppServices.Settings.MapDetached = true;
        AppServices.SaveSettings();
        window.Show(_owner);
        Changed?.Invoke(null, EventArgs.Empty);
    }

    /// <summary>Called when the app closes — the detached window must not swallow the close.</summary>
    public static void AppClosing() { _appClosing = true; _window?.Close(); }

    /// <summary>
    /// Expects "X,Y,W,H" in invariant integers, e.g. "100,50,720,480". Anything else, or a width
    /// under 200 or a height under 150, gives null. Negative X or Y is accepted.
    /// </summary>
    private static (int X, int Y, int W, int H)? Parse(string text)
    {
        var p = text.Split(',');
        if (p.Length != 4) return null;
        var n = new int[4];
        for (var i = 0; i < 4; i++)
            if (!int.TryParse(p[i], System.Globalization.NumberStyles.Integer,
                System.Globalization.CultureInfo.InvariantCulture, out n[i])) return null;
        return n[2] >= 200 && n[3] >= 150 ? (n[0], n[1], n[2], n[3]) : null;
    }
}
