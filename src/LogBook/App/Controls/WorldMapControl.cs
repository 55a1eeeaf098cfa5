/*
 * Draws an equirectangular world map inside an Avalonia control. Coastline and graticule geometry
 * is built once in map degrees, with latitude negated so north is up, and is shared by every
 * instance. Each render maps those degrees to pixels with one matrix built from this instance's
 * center and zoom. The path, beam, markers and label are then drawn directly in screen space
 * through ToScreen, which uses the same mapping. Pointer handlers change the center and zoom, call
 * Clamp and repaint, and a one-minute timer repaints so the day/night shading keeps moving.
 */
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;
using LogBook.App.Services;
using LogBook.Core.Geo;
using LogBook.Core.Localization;

namespace LogBook.App.Controls;

/// <summary>
/// A minimal world map for the logbook: the world-wide coastline, the day/night
/// terminator at the current time, and the station-to-DXCC-entity great-circle
/// bearing (short path solid; long path through the antipode dashed), targeted
/// from the shared <see cref="MapContext"/>.
///
/// Rendered directly onto the control's own bounds and clipped to them.
/// Scroll to zoom (about the cursor), drag to pan; double-click resets, and
/// right-click offers to turn a connected rotator. Continent outlines come from
/// `data/world.map.gz`.
/// </summary>
public sealed class WorldMapControl : Control
{
    private const double DefaultCenterLon = 0;
    private const double DefaultCenterLat = 12;
    // Show 360 deg of longitude and ~146 deg of latitude at 1x zoom: almost the
    // whole globe, just without the two polar bands.
    private const double DefaultHeightDeg = 146;
    private const double MaxZoom = 16;

    /// <summary>
    /// Static, so it is loaded once and shared across every map control; EnsureGeometry fills these
    /// on the first render.
    /// </summary>
    private static LogBook.Core.Geo.WorldMap? _map;
    private static Geometry? _land;
    private static Geometry? _graticule;

    /// <summary>
    /// View state in degrees; Clamp keeps _zoom between 1 and MaxZoom and keeps the center where
    /// the visible span stays inside ±180 and ±90.
    /// </summary>
    private double _centerLon;
    private double _centerLat;
    private double _zoom;
    /// <summary>
    /// Pointer position at the last drag event, or null when no drag is in progress; each move pans
    /// by the distance since the previous move, not since the press.
    /// </summary>
    private Point? _dragFrom;
    private readonly DispatcherTimer _clock;

    public WorldMapControl()
    {
        _centerLat = DefaultCenterLat;
        _zoom = 1;
        ClipToBounds = true;
        Focusable = true;
        // Nothing changes on a tick: the repaint only lets Render call NightGeometry again with
        // the new UTC time.
        _clock = new DispatcherTimer { Interval = TimeSpan.FromMinutes(1) };
        _clock.Tick += (_, _) => InvalidateVisual();
        // Subscriptions are added on attach and removed on detach, so the shared MapContext and
        // RotatorController events keep no handler pointing at a control that has left the tree.
        AttachedToVisualTree += (_, _) =>
        {
            MapContext.Current.PropertyChanged += OnContextChanged;
            RotatorController.Instance.PropertyChanged += OnRotatorChanged;
            _clock.Start();
        };
        DetachedFromVisualTree += (_, _) =>
        {
            MapContext.Current.PropertyChanged -= OnContextChanged;
            RotatorController.Instance.PropertyChanged -= OnRotatorChanged;
            _clock.Stop();
        };
        ActualThemeVariantChanged += (_, _) => InvalidateVisual();
    }

    private static MapContext Context => MapContext.Current;

    private void OnContextChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change to Home or Target alters the drawing; other context properties are
        // ignored.
        if (e.PropertyName is nameof(MapContext.Home) or nameof(MapContext.Target))
            InvalidateVisual();
    }

    private void OnRotatorChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(RotatorController.Heading))
            InvalidateVisual();
    }

    private static void EnsureGeometry()
    {
        // _graticule is assigned last and unconditionally, so it marks the whole setup as done,
        // even when the map file is missing or fails to load; in that case _land stays null and
        // only ocean and grid are drawn, with no later retry.
        if (_graticule is not null) return;

        try
        {
            var path = Path.Combine(AppContext.BaseDirectory, "data", "world.map.gz");
            if (File.Exists(path))
                _map = WorldMap.Load(path);
        }
        catch (Exception)
        {
            _map = null;
        }

        if (_map is not null)
        {
            var land = new StreamGeometry();
            using (var g = land.Open())
            {
                // With even-odd filling, a ring lying inside another ring is left unfilled rather
                // than painted twice.
                g.SetFillRule(FillRule.EvenOdd);
                foreach (var ring in _map.Rings)
                {
                    var lls = ring.LonLat;
                    // LonLat is a flat array of lon,lat pairs: indices 0 and 1 hold the first
                    // vertex, and the loop steps by 2 from index 2. Latitude is negated because y
                    // grows downward on screen.
                    g.BeginFigure(new Point(lls[0], -lls[1]), true);
                    for (var k = 2; k < lls.Length; k += 2)
                        g.LineTo(new Point(lls[k], -lls[k + 1]), isStroked: true);
                    g.EndFigure(isClosed: true);
                }
            }
            _land = land;
        }

        var grid = new StreamGeometry();
        using (var g = grid.Open())
        {
            // Meridians every 30° from -180 to 180 give 13 lines; parallels run from -60 to 60
            // only, giving 5 lines and none at the poles.
            for (var lon = -180; lon <= 180; lon += 30)
            {
                g.BeginFigure(new Point(lon, -90), false);
                g.LineTo(new Point(lon, 90), isStroked: true);
                g.EndFigure(isClosed: false);
            }
            for (var lat = -60; lat <= 60; lat += 30)
            {
                g.BeginFigure(new Point(-180, -lat), false);
                g.LineTo(new Point(180, -lat), isStroked: true);
                g.EndFigure(isClosed: false);
            }
        }
        _graticule = grid;
    }

    /// <summary>
    /// Pixels per degree: the fit to 360° of width or 146° of height, whichever is tighter, times
    /// the zoom. A 720×292 control gives min(2, 2) = 2; a 1000×292 control gives min(2.78, 2) = 2,
    /// so height governs.
    /// </summary>
    private double Scale =>
        Math.Min(Bounds.Width / 360.0, Bounds.Height / DefaultHeightDeg) * _zoom;

    /// <summary>
    /// The center point lands at the middle of the control. This matches the matrix Render applies
    /// to the static geometry, so overlays line up with the land.
    /// </summary>
    private Point ToScreen(double lat, double lon) =>
        new(Bounds.Width / 2 + (lon - _centerLon) * Scale,
            Bounds.Height / 2 - (lat - _centerLat) * Scale);

    private (double Lat, double Lon) ToWorld(Point p) =>
        (_centerLat - (p.Y - Bounds.Height / 2) / Scale,
         _centerLon + (p.X - Bounds.Width / 2) / Scale);

    /// <summary>
    /// The zoom is clamped first because halfLon and halfLat depend on Scale. If the view already
    /// spans the whole range on an axis, that axis is centered at 0. For a 720×292 control at zoom
    /// 1, halfLon = 180 forces centerLon to 0, while halfLat = 73 limits centerLat to [-17, 17], so
    /// the default 12 survives.
    /// </summary>
    private void Clamp()
    {
        _zoom = Math.Clamp(_zoom, 1, MaxZoom);
        var halfLon = Bounds.Width / 2 / Scale;
        var halfLat = Bounds.Height / 2 / Scale;
        _centerLon = halfLon >= 180 ? 0 : Math.Clamp(_centerLon, -180 + halfLon, 180 - halfLon);
        _centerLat = halfLat >= 90 ? 0 : Math.Clamp(_centerLat, -90 + halfLat, 90 - halfLat);
    }

    /// <summary>
    /// A new palette is built on every access. The Night entries use eight-digit values, which
    /// Color.Parse reads with a leading alpha byte, so the shading stays translucent over land and
    /// sea.
    /// </summary>
    private Palette Colors => ActualThemeVariant == ThemeVariant.Dark
        ? new Palette(
            Ocean: Color.Parse("#13232B"),
            Land: Color.Parse("#2B323A"),
            Border: Color.Parse("#4A5562"),
            Grid: Color.Parse("#22343E"),
            Night: Color.Parse("#66000010"),
            Home: Color.Parse("#5CC4D6"),
            Target: Color.Parse("#FF6B5E"),
            ShortPath: Color.Parse("#5CC4D6"),
            LongPath: Color.Parse("#C9A86A"),
            Label: Color.Parse("#E6EAEE"))
        : new Palette(
            Ocean: Color.Parse("#CFE5EE"),
            Land: Color.Parse("#F4F2EA"),
            Border: Color.Parse("#B7B2A3"),
            Grid: Color.Parse("#B9D6E2"),
            Night: Color.Parse("#40102040"),
            Home: Color.Parse("#1F7A8C"),
            Target: Color.Parse("#D23B2E"),
            ShortPath: Color.Parse("#1F7A8C"),
            LongPath: Color.Parse("#A0742A"),
            Label: Color.Parse("#1C2430"));

    public override void Render(DrawingContext ctx)
    {
        EnsureGeometry();
        // Clamping again here covers resizes, since Bounds may have changed since the last pointer
        // input.
        Clamp();
        var c = Colors;
        var bounds = new Rect(Bounds.Size);
        ctx.FillRectangle(new SolidColorBrush(c.Ocean), bounds);

        var scale = Scale;
        // Shifts the center to the origin (+_centerLat, because stored y is -lat), scales degrees
        // to pixels, then moves the origin to the control's middle. Pen widths below are divided
        // by scale so that, after scaling, strokes stay 1 and 0.7 pixels wide.
        var transform = Matrix.CreateTranslation(-_centerLon, _centerLat) *
                        Matrix.CreateScale(scale, scale) *
                        Matrix.CreateTranslation(Bounds.Width / 2, Bounds.Height / 2);

        using (ctx.PushTransform(transform))
        {
            ctx.DrawGeometry(null, new Pen(new SolidColorBrush(c.Grid), 1.0 / scale), _graticule);
            if (_land is not null)
                ctx.DrawGeometry(new SolidColorBrush(c.Land), new Pen(new SolidColorBrush(c.Border), 0.7 / scale), _land);
            // The night polygon is rebuilt on every render from the current UTC time.
            ctx.DrawGeometry(new SolidColorBrush(c.Night), null, NightGeometry(DateTime.UtcNow));
        }

        var home = Context.Home;
        var target = Context.Target;
        if (home is not null && target is not null)
        {
            // The dashed long path is drawn first so that the solid short path sits on top where
            // the two overlap.
            DrawPath(ctx, home, target, longPath: true, new Pen(new SolidColorBrush(c.LongPath), 1.5)
            {
                DashStyle = new DashStyle(new double[] { 4, 4 }, 0)
            });
            DrawPath(ctx, home, target, longPath: false, new Pen(new SolidColorBrush(c.ShortPath), 2.2));
        }

        // Rotor antenna beam — only with a connected rotator.
        if (home is not null && RotatorController.IsInstalled &&
            RotatorController.Instance.Heading is { } heading)
        {
            DrawBeam(ctx, home, heading, c);
        }

        if (home is not null)
            DrawMarker(ctx, ToScreen(home.Lat, home.Lon), c.Home, 5);
        if (target is not null)
        {
            var p = ToScreen(target.Lat, target.Lon);
            DrawMarker(ctx, p, c.Target, 6.5);
            // Only the text before the first " · " separator is shown as the label.
            DrawLabel(ctx, p, target.Label.Split(" · ")[0], c);
        }
    }

    private static Geometry NightGeometry(DateTime utc)
    {
        var (declination, subsolarLon) = SunPosition.Subsolar(utc);
        // pole is a y value in the flipped map space, so +90 is the southern edge. With the sun
        // north of the equator, the polygon closes over the south, the hemisphere in polar night.
        var pole = declination >= 0 ? 90.0 : -90.0;
        var geometry = new StreamGeometry();
        using var g = geometry.Open();
        g.BeginFigure(new Point(-180, pole), true);
        // The terminator is sampled every 2° of longitude, giving 181 points, and each latitude is
        // negated into map y.
        for (var lon = -180; lon <= 180; lon += 2)
            g.LineTo(new Point(lon, -SunPosition.TerminatorLat(lon, (declination, subsolarLon))), isStroked: true);
        g.LineTo(new Point(180, pole), isStroked: true);
        g.EndFigure(isClosed: true);
        return geometry;
    }

    private void DrawPath(DrawingContext ctx, MapPoint from, MapPoint to, bool longPath, Pen pen)
    {
        // The points are converted with ToScreen and drawn without the render matrix, so the pen
        // widths are plain pixels.
        var points = GreatCircle.Path(from.Lat, from.Lon, to.Lat, to.Lon, longPath, 240);
        var geometry = new StreamGeometry();
        using (var g = geometry.Open())
        {
            g.BeginFigure(ToScreen(points[0].Lat, points[0].Lon), false);
            for (var i = 1; i < points.Count; i++)
            {
                var p = ToScreen(points[i].Lat, points[i].Lon);
                // Break the stroke across the ±180 antimeridian wrap.
                if (Math.Abs(points[i].Lon - points[i - 1].Lon) > 180)
                {
                    // A jump such as 179 to -179 (358° apart) ends the figure and restarts it at
                    // the new point, instead of drawing a line across the whole map.
                    g.EndFigure(false);
                    g.BeginFigure(p, false);
                }
                else
                {
                    g.LineTo(p, isStroked: true);
                }
            }
            g.EndFigure(false);
        }
        ctx.DrawGeometry(null, pen, geometry);
    }

    /// <summary>The directional beam from home along the commanded heading,
    /// with a small "ANT NNN°" tag.</summary>
    private void DrawBeam(DrawingContext ctx, MapPoint home, double heading, Palette c)
    {
        var amber = Color.Parse(ActualThemeVariant == ThemeVariant.Dark ? "#FFB347" : "#D98B0B");
        var pen = new Pen(new SolidColorBrush(amber), 2.6) { LineCap = PenLineCap.Round };

        var geometry = new StreamGeometry();
        using (var g = geometry.Open())
        {
            (double Lat, double Lon)? previous = null;
            // Samples the great circle from home out to 12000 km in 100 km steps, giving 121
            // points, and uses the same antimeridian split as DrawPath.
            for (var km = 0; km <= 12000; km += 100)
            {
                var point = GreatCircle.Destination(home.Lat, home.Lon, heading, km);
                var screen = ToScreen(point.Lat, point.Lon);
                if (previous is null) g.BeginFigure(screen, false);
                else if (Math.Abs(point.Lon - previous.Value.Lon) > 180)
                {
                    g.EndFigure(false);
                    g.BeginFigure(screen, false);
                }
                else g.LineTo(screen, isStroked: true);
                previous = point;
            }
            g.EndFigure(false);
        }
        ctx.DrawGeometry(null, pen, geometry);

        // The heading is rounded and zero-padded to three digits, so 45.6 shows as "ANT 046°".
        var tag = new FormattedText(
            $"ANT {Math.Round(heading):000}°",
            CultureInfo.InvariantCulture,
            FlowDirection.LeftToRight,
            new Typeface(FontFamily.Default, FontStyle.Normal, FontWeight.SemiBold),
            11.5, new SolidColorBrush(amber));
        var start = ToScreen(home.Lat, home.Lon);
        // The tag is centered 9 px below home and kept inside the control. Math.Max keeps the
        // upper bound at least 2, because Math.Clamp throws when its minimum exceeds its maximum,
        // as it would on a control narrower than the tag.
        var x = Math.Clamp(start.X - tag.Width / 2, 2, Math.Max(2, Bounds.Width - tag.Width - 4));
        var y = Math.Min(start.Y + 9, Bounds.Height - tag.Height - 2);
        ctx.DrawRectangle(new SolidColorBrush(c.Ocean, 0.85), null,
            new Rect(x - 3, y - 1, tag.Width + 6, tag.Height + 2), 3, 3);
        ctx.DrawText(tag, new Point(x, y));
    }

    private static void DrawMarker(DrawingContext ctx, Point p, Color color, double radius)
    {
        ctx.DrawEllipse(
            new SolidColorBrush(color), new Pen(Brushes.White, 2),
            p, radius, radius);
    }

    private void DrawLabel(DrawingContext ctx, Point p, string text, Palette c)
    {
        var formatted = new FormattedText(
            text,
            CultureInfo.InvariantCulture,
            FlowDirection.LeftToRight,
            new Typeface(FontFamily.Default, FontStyle.Normal, FontWeight.SemiBold),
            12,
            new SolidColorBrush(c.Label));

        // The label sits 9 px right of and above the marker, and is pushed left or down when it
        // would leave the control.
        var x = Math.Min(p.X + 9, Bounds.Width - formatted.Width - 4);
        var y = Math.Max(p.Y - formatted.Height - 4, 2);
        var pill = new Rect(x - 3, y - 1, formatted.Width + 6, formatted.Height + 2);
        ctx.DrawRectangle(new SolidColorBrush(c.Ocean, 0.85), null, pill, 3, 3);
        ctx.DrawText(formatted, new Point(x, y));
    }

    protected override void OnPointerWheelChanged(PointerWheelEventArgs e)
    {
        base.OnPointerWheelChanged(e);
        var anchor = e.GetPosition(this);
        // Zooming about the cursor works by reading the world point under the cursor before and
        // after the zoom and moving the center by the difference. The first Clamp makes "after"
        // use the final zoom; the second keeps the shifted center in range.
        var before = ToWorld(anchor);
        // 1.25 and 0.8 are reciprocals, so one notch in followed by one out returns exactly to the
        // earlier zoom.
        _zoom *= e.Delta.Y > 0 ? 1.25 : 0.8;
        Clamp();
        var after = ToWorld(anchor);
        // Keep the cursor's world point steady.
        _centerLon += before.Lon - after.Lon;
        _centerLat += before.Lat - after.Lat;
        Clamp();
        InvalidateVisual();
        e.Handled = true;
    }

    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        base.OnPointerPressed(e);
        var properties = e.GetCurrentPoint(this).Properties;
        // Right-click offers to turn the connected rotator onto the point's
        // bearing from home; honoured only with a rotor.
        if (properties.IsRightButtonPressed)
        {
            ShowAntennaMenu(e.GetPosition(this));
            e.Handled = true;
            return;
        }
        if (e.ClickCount == 2)
        {
            ResetView();
            e.Handled = true;
            return;
        }
        _dragFrom = e.GetPosition(this);
        // Capturing the pointer keeps move and release events arriving even when the drag leaves
        // the control.
        e.Pointer.Capture(this);
    }

    protected override void OnPointerMoved(PointerEventArgs e)
    {
        base.OnPointerMoved(e);
        if (_dragFrom is not { } from) return;
        var to = e.GetPosition(this);
        // Pixels are turned into degrees by dividing by Scale; the signs make the map follow the
        // pointer. At Scale 2, dragging 40 px right moves the center 20° west.
        _centerLon -= (to.X - from.X) / Scale;
        _centerLat += (to.Y - from.Y) / Scale;
        _dragFrom = to;
        Clamp();
        InvalidateVisual();
    }

    protected override void OnPointerReleased(PointerReleasedEventArgs e)
    {
        base.OnPointerReleased(e);
        _dragFrom = null;
        e.Pointer.Capture(null);
    }

    private void ShowAntennaMenu(Point at)
    {
        // Nothing is shown without a rotator or a home point; when Context.Home is null, the value
        // of MapContext.HomeFor(null) is used instead.
        if (!RotatorController.IsInstalled ||
            (Context.Home ?? MapContext.HomeFor(null)) is not { } home)
            return;

        var (lat, lonRaw) = ToWorld(at);
        // Clicks above or below the map's latitude range are ignored. Longitude is clamped
        // instead, because a zoomed-out view can show space beyond ±180.
        if (lat < -90 || lat > 90) return;
        var lon = Math.Clamp(lonRaw, -180, 180);
        var az = GreatCircle.BearingDeg(home.Lat, home.Lon, lat, lon);
        var loc = AppServices.Loc;

        var turn = new MenuItem { Header = loc.Format("rotor.mapTurn", Math.Round(az)) };
        turn.Click += (_, _) => RotatorController.Instance.TurnAsync(az, false, loc["rotor.mapSource"]);
        // The menu text reduces the reverse bearing modulo 360, so az 270 shows 90.
        var longPath = new MenuItem { Header = loc.Format("rotor.mapTurnLp", Math.Round((az + 180) % 360)) };
        longPath.Click += (_, _) => RotatorController.Instance.TurnAsync(
            az + 180, false, loc["rotor.mapSource"] + " LP");
        var stop = new MenuItem { Header = loc["rotor.stopTip"] };
        stop.Click += (_, _) => RotatorController.Instance.StopAsync();
        new ContextMenu { ItemsSource = new[] { turn, longPath, stop } }.Open(this);
    }

    /// <summary>
    /// No Clamp here: the next Render clamps the restored view to the current bounds.
    /// </summary>
    public void ResetView()
    {
        _centerLon = DefaultCenterLon;
        _centerLat = DefaultCenterLat;
        _zoom = 1;
        InvalidateVisual();
    }

    /// <summary>
    /// Under an infinite constraint, such as a scroll viewer, the control asks for 360×180;
    /// otherwise it takes all the space offered.
    /// </summary>
    protected override Size MeasureOverride(Size availableSize) =>
        new(double.IsInfinity(availableSize.Width) ? 360 : availableSize.Width,
            double.IsInfinity(availableSize.Height) ? 180 : availableSize.Height);

    /// <summary>
    /// One color per drawn element, chosen per theme variant by the Colors property.
    /// </summary>
    private sealed record Palette(
        Color Ocean, Color Land, Color Border, Color Grid, Color Night,
        Color Home, Color Target, Color ShortPath, Color LongPath, Color Label);
}
