using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;
using LogBook.Cluster;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LogBook.App.Services;

/// <summary>Which columns are shown, observable, so the list header and the rows rebuild live.</summary>
public sealed partial class SpotColumnChoice : ObservableObject
{
    public SpotColumnChoice(SpotColumn column) => Column = column;

    public SpotColumn Column { get; }
    [ObservableProperty] private bool _visible;

    /// <summary>
    /// The key is built from the lower-cased enum name, so CqZone reads "cluster.col.cqzone".
    /// </summary>
    public string Name => AppServices.Loc["cluster.col." + Column.ToString().ToLowerInvariant()];
}

/// <summary>
/// Builds the spot list's header and rows from the user's chosen columns.
///
/// The colours and the Need badge all follow the selected theme, so they are
/// classes rather than literals.
/// </summary>
public static class SpotColumns
{
    /// <summary>
    /// Names match case-insensitively and unknown ones are dropped. A repeat keeps its first
    /// position, so ["band","Band","x","Mode"] gives [Band, Mode].
    /// </summary>
    public static IReadOnlyList<SpotColumn> Parse(IEnumerable<string> names)
    {
        var cols = (names ?? [])
            .Select(n => Enum.TryParse<SpotColumn>(n, ignoreCase: true, out var c) ? c : (SpotColumn?)null)
            .OfType<SpotColumn>()
            .Distinct()
            .ToList();
        // A null list, or one with no usable name, falls back to the default five columns.
        return cols.Count > 0 ? cols : [SpotColumn.Time, SpotColumn.Frequency, SpotColumn.Callsign, SpotColumn.Country, SpotColumn.Need];
    }

    /// <summary>
    /// Fixed columns are in pixels, and Country and Comment share the spare width by star. With
    /// both shown, Comment gets 0.9 to Country's 1, so 190 spare pixels split 100 and 90. Columns
    /// not listed size to their content.
    /// </summary>
    private static Avalonia.Controls.GridLength Width(SpotColumn c, bool hasCountry) => c switch
    {
        SpotColumn.Time => new(42),
        SpotColumn.Frequency => new(70),
        SpotColumn.Band => new(42),
        SpotColumn.Callsign => new(96),
        SpotColumn.Country => new(1, GridUnitType.Star),
        SpotColumn.Continent => new(32),
        SpotColumn.CqZone => new(26),
        SpotColumn.Mode => new(44),
        SpotColumn.Comment => new(hasCountry ? 0.9 : 1, GridUnitType.Star),
        SpotColumn.Spotter => new(76),
        SpotColumn.Need => new(108),
        _ => Avalonia.Controls.GridLength.Auto
    };

    /// <summary>
    /// A 6-pixel gap column sits between each pair of chosen columns, so n columns make 2n−1
    /// definitions. Five columns give nine.
    /// </summary>
    private static Grid NewGrid(IReadOnlyList<SpotColumn> cols)
    {
        var grid = new Grid();
        var hasCountry = cols.Contains(SpotColumn.Country);
        for (var i = 0; i < cols.Count; i++)
        {
            if (i > 0) grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(6)));
            var def = new ColumnDefinition(Width(cols[i], hasCountry));
            // A star column is allowed by the grid to shrink below its
            // content and clip it instead of wrapping, so give the two
            // grow-to-fill columns a floor they can't be squeezed past.
            if (cols[i] is SpotColumn.Country or SpotColumn.Comment)
                def.MinWidth = 40;
            grid.ColumnDefinitions.Add(def);
        }
        return grid;
    }

    /// <summary>
    /// User column i lands at grid column 2i, matching the layout NewGrid builds.
    /// </summary>
    private static void Place(Grid grid, Avalonia.Controls.Control c, int index)
    {
        Grid.SetColumn(c, index * 2); // the odd columns are the gaps
        grid.Children.Add(c);
    }

    /// <summary>The header row's content, in the user's order.</summary>
    public static Avalonia.Controls.Control Header(IReadOnlyList<SpotColumn> cols)
    {
        // The header and every row come from NewGrid with the same list, so their columns line up.
        var grid = NewGrid(cols);
        grid.Margin = new Thickness(7, 0, 7, 2);
        for (var i = 0; i < cols.Count; i++)
        {
            // These two get a shorter wording — their full labels (Continent,
            // Zone) are the widest in the header and otherwise drag the comment
            // column, the one that absorbs all the spare width, down with them.
            var t = new TextBlock
            {
                Text = AppServices.Loc[(cols[i] is SpotColumn.Continent or SpotColumn.CqZone ? "cluster.colShort." : "cluster.col.") + cols[i].ToString().ToLowerInvariant()]
            };
            t.Classes.Add("muted");
            t.FontSize = 11;
            t.TextTrimming = TextTrimming.CharacterEllipsis;
            Place(grid, t, i);
        }
        return grid;
    }

    /// <summary>One row's content, in the user's order.</summary>
    public static Avalonia.Controls.Templates.IDataTemplate Template(IReadOnlyList<SpotColumn> cols)
        => new Avalonia.Controls.Templates.FuncDataTemplate<Services.SpotRow>(
            (_, _) => Row(cols), supportsRecycling: true);

    /// <summary>
    /// With recycling on, a row built here is reused for other spots. Every cell is a binding, so
    /// it shows the new item's data.
    /// </summary>
    private static Avalonia.Controls.Control Row(IReadOnlyList<SpotColumn> cols)
    {
        var grid = NewGrid(cols);
        grid.Classes.Add("spot");
        // The whole row carries the dupe class while IsDupe is true, for the theme to style.
        grid.BindClass("dupe", new Avalonia.Data.Binding("IsDupe"), null);
        // The full comment, for whatever truncation has squeezed out.
        grid.Bind(ToolTip.TipProperty, new Avalonia.Data.Binding("Comment"));
        for (var i = 0; i < cols.Count; i++) Place(grid, Cell(cols[i]), i);
        return grid;
    }

    private static TextBlock Text(string path, double size = 12)
    {
        var t = new TextBlock();
        t[!TextBlock.TextProperty] = new Avalonia.Data.Binding(path);
        t.VerticalAlignment = VerticalAlignment.Center;
        t.FontSize = size;
        t.TextTrimming = TextTrimming.CharacterEllipsis;
        return t;
    }

    /// <summary>
    /// The need flags become classes on both the callsign and the badge, so the theme colours them
    /// alike.
    /// </summary>
    private static void NeedClasses(StyledElement e)
    {
        e.BindClass("newone", new Avalonia.Data.Binding("IsNewOne"), null);
        e.BindClass("newband", new Avalonia.Data.Binding("IsNewBand"), null);
        e.BindClass("newmode", new Avalonia.Data.Binding("IsNewMode"), null);
        e.BindClass("notconfirmed", new Avalonia.Data.Binding("IsNotConfirmed"), null);
    }

    private static Control Cell(SpotColumn c)
    {
        switch (c)
        {
            case SpotColumn.Time:
            {
                var t = Text("Time", 11.5);
                t.Classes.Add("muted");
                return t;
            }
            case SpotColumn.Frequency:
            {
                var t = Text("Frequency");
                // If there is no application or no MonoFontFamily resource, the cell keeps the
                // inherited font.
                if (Application.Current is { } app && app.TryFindResource("MonoFontFamily", out var r) && r is FontFamily f)
                    t.FontFamily = f;
                return t;
            }
            case SpotColumn.Band:
                return Text("Band");
            case SpotColumn.Callsign:
            {
                // A point larger than the other cells
                var t = Text("Callsign", 13);
                t.Classes.Add("spotcall"); // styled by the theme
                NeedClasses(t);
                return t;
            }
            case SpotColumn.Country:
                return Text("Country");
            case SpotColumn.Continent:
                return Text("Continent");
            case SpotColumn.CqZone:
                return Text("CqZone");
            case SpotColumn.Mode:
                return Text("Mode");
            case SpotColumn.Comment:
            {
                var t = Text("CommentText", 11.5);
                t.Classes.Add("muted");
                return t;
            }
            case SpotColumn.Spotter:
            {
                var t = Text("Spotter", 11.5);
                t.Classes.Add("muted");
                return t;
            }
            // Reached by Need and by any column without a case above.
            default: // Need — the badge itself
            {
                var badge = new Border { Classes = { "need" }, HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
                NeedClasses(badge);
                var inner = new TextBlock();
                inner[!TextBlock.TextProperty] = new Avalonia.Data.Binding("NeedText");
                badge.Child = inner;
                return badge;
            }
        }
    }
}
