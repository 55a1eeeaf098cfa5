/*
 * A single shared view model backs the log view's options: which columns are shown, their order
 * and widths, the row colour scheme and its custom colours, the font size and family, and the row
 * style. Most setters write into the shared LogView settings object, persist it with
 * AppServices.SaveSettings, and raise ColumnsChanged or RowsChanged so the grid can redraw.
 * ColumnOption and RowColorOption wrap single entries, and their PropertyChanged events feed back
 * into the view model. A _loading flag mutes that feedback while the code changes those entries
 * itself. RowBrushes turns palette entries or hex strings into brushes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Avalonia.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Core.Settings;

namespace LogBook.App.ViewModels;

public sealed partial class ColumnOption : ObservableObject
{
    /// <summary>
    /// The owning view model subscribes to this property's change notification to persist it and to
    /// keep at least one column visible.
    /// </summary>
    [ObservableProperty]
    private bool _isVisible;

    public ColumnOption(LogColumnDef def, bool visible)
    {
        Def = def;
        // Assigning the field instead of the generated property sets the initial state without
        // raising a change notification.
        _isVisible = visible;
    }

    public LogColumnDef Def { get; }

    public string Header => Def.Header;

    /// <summary>
    /// RefreshFilter matches filter text against this hint and sorts columns whose hint is null
    /// ahead of the others.
    /// </summary>
    public string? Hint => Def.AdifField;

    /// <summary>
    /// Called when the localisation source reports a change, so bindings re-read Header.
    /// </summary>
    internal void RefreshHeader()
    {
        OnPropertyChanged(nameof(Header));
    }
}

public sealed partial class RowColorOption : ObservableObject
{
    /// <summary>
    /// Acts like a radio button: when it turns true, the view model's handler calls SelectColor,
    /// which clears every other option.
    /// </summary>
    [ObservableProperty]
    private bool _isSelected;

    public RowColorOption(RowColor color, IBrush swatch)
    {
        Color = color;
        Swatch = swatch;
    }

    public RowColor Color { get; }

    public IBrush Swatch { get; }

    /// <summary>
    /// The resource key comes from the lowercased enum name, so RowColor.LightBlue looks up
    /// "rowColor.lightblue".
    /// </summary>
    public string Name => AppServices.Loc["rowColor." + Color.ToString().ToLowerInvariant()];

    internal void RefreshName()
    {
        OnPropertyChanged(nameof(Name));
    }
}

public sealed partial class LogViewOptionsViewModel : ObservableObject
{
    /// <summary>
    /// The constructor is private, so every options view shares this one instance and its state.
    /// </summary>
    public static LogViewOptionsViewModel Instance { get; } = new();

    public ObservableCollection<ColumnOption> Columns { get; } = new();

    /// <summary>
    /// A filtered and sorted subset of Columns for display, rebuilt by RefreshFilter. Columns
    /// itself keeps the persisted column order.
    /// </summary>
    public ObservableCollection<ColumnOption> FilteredColumns { get; } = new();

    public ObservableCollection<RowColorOption> Colors { get; }

    public event EventHandler? ColumnsChanged;

    public event EventHandler? RowsChanged;

    /// <summary>
    /// True while the code itself changes IsVisible, IsSelected or Columns, so OnColumnChanged and
    /// SelectColor ignore those events.
    /// </summary>
    private bool _loading;

    [ObservableProperty]
    private string _columnFilter = "";

    [ObservableProperty]
    private bool _onlyVisible;

    public int VisibleCount => Columns.Count(c => c.IsVisible);

    public int TotalCount => Columns.Count;

    partial void OnColumnFilterChanged(string value) => RefreshFilter();

    partial void OnOnlyVisibleChanged(bool value) => RefreshFilter();

    private void RefreshFilter()
    {
        // Trimming makes a filter of only spaces count as empty, which shows every column.
        string filter = ColumnFilter.Trim();

        FilteredColumns.Clear();
        // The header is matched case-insensitively in the current culture and the hint ordinally,
        // so a hint "CALL" matches the filter "call". Columns without a hint come first, then all
        // are sorted by header.
        foreach (ColumnOption option in Columns
                     .Where(c => !OnlyVisible || c.IsVisible)
                     .Where(c => filter.Length == 0 ||
                                 c.Header.Contains(filter, StringComparison.CurrentCultureIgnoreCase) ||
                                 (c.Hint?.Contains(filter, StringComparison.OrdinalIgnoreCase) ?? false))
                     .OrderBy(c => c.Hint is null ? 0 : 1)
                     .ThenBy(c => c.Header, StringComparer.CurrentCultureIgnoreCase))
        {
            FilteredColumns.Add(option);
        }

        // Both counts are computed properties, so they are re-announced here after visibility or
        // membership may have changed.
        OnPropertyChanged(nameof(VisibleCount));
        OnPropertyChanged(nameof(TotalCount));
    }

    [RelayCommand]
    private void HideAllColumns()
    {
        // With _loading set, the per-column handler neither saves on each toggle nor applies its
        // last-visible rule. The column keyed "Callsign" stays visible, and a single save follows.
        _loading = true;
        foreach (ColumnOption option in Columns)
        {
            option.IsVisible = option.Def.Key == "Callsign";
        }
        _loading = false;
        SaveVisibility();
    }

    private void SaveVisibility()
    {
        // First needs an option for each setting key. Load builds Columns from the same Effective
        // list, so the keys line up.
        List<LogColumnSetting> settings = LogColumns.Effective(View);
        foreach (LogColumnSetting setting in settings)
        {
            setting.Visible = Columns.First(o => o.Def.Key == setting.Key).IsVisible;
        }

        View.Columns = settings;
        AppServices.SaveSettings();
        // The filter is rebuilt because the OnlyVisible filter depends on the visibility flags
        // that just changed.
        RefreshFilter();
        ColumnsChanged?.Invoke(this, EventArgs.Empty);
    }

    public bool IsCustom => View.RowColor == RowColor.Custom;

    public Color NormalBack
    {
        // The stored hex string is parsed on each read, and an unparsable value shows as gray.
        get => Get(View.Custom.NormalBack);
        set => SetCustom(v => View.Custom.NormalBack = v, value);
    }

    public Color NormalFore
    {
        get => Get(View.Custom.NormalFore);
        set => SetCustom(v => View.Custom.NormalFore = v, value);
    }

    public Color AlternateBack
    {
        get => Get(View.Custom.AlternateBack);
        set => SetCustom(v => View.Custom.AlternateBack = v, value);
    }

    public Color AlternateFore
    {
        get => Get(View.Custom.AlternateFore);
        set => SetCustom(v => View.Custom.AlternateFore = v, value);
    }

    public Color SelectedBack
    {
        get => Get(View.Custom.SelectedBack);
        set => SetCustom(v => View.Custom.SelectedBack = v, value);
    }

    public Color SelectedFore
    {
        get => Get(View.Custom.SelectedFore);
        set => SetCustom(v => View.Custom.SelectedFore = v, value);
    }

    private static Color Get(string hex) => Color.TryParse(hex, out Color color) ? color : global::Avalonia.Media.Colors.Gray;

    private void SetCustom(Action<string> store, Color value, [CallerMemberName] string? name = null)
    {
        // Alpha is dropped: R=255, G=128, B=0 is stored as "#FF8000". CallerMemberName lets the
        // notification name the property that called, such as NormalBack.
        store($"#{value.R:X2}{value.G:X2}{value.B:X2}");

        if (View.RowColor != RowColor.Custom)
        {
            // Editing a custom colour switches the scheme to Custom by selecting its option, whose
            // handler runs SelectColor. Colors holds one option per enum value, so First finds it.
            Colors.First(c => c.Color == RowColor.Custom).IsSelected = true;
        }

        AppServices.SaveSettings();
        OnPropertyChanged(name);
        RowsChanged?.Invoke(this, EventArgs.Empty);
    }

    public decimal FontSize
    {
        // A stored size of zero or less means unset and reads as 13. The setter clamps, so 30 is
        // stored as 24.
        get => (decimal)(View.FontSize > 0 ? View.FontSize : 13d);
        set
        {
            View.FontSize = (double)Math.Clamp(value, 9m, 24m);
            AppServices.SaveSettings();
            OnPropertyChanged();
            RowsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public IReadOnlyList<string> FontFamilies { get; } = BuildFontList();

    private static List<string> BuildFontList()
    {
        // The first entry is a localised label meaning "no explicit family". System fonts are
        // added, deduplicated case-insensitively and sorted; if listing them throws, only the
        // label remains.
        var list = new List<string> { AppServices.Loc["log.fontDefault"] };

        try
        {
            list.AddRange(global::Avalonia.Media.FontManager.Current.SystemFonts
                .Select(family => family.Name)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Order(StringComparer.CurrentCultureIgnoreCase));
        }
        catch (Exception)
        {
        }

        return list;
    }

    public string SelectedFont
    {
        get => string.IsNullOrEmpty(View.FontFamily) ? FontFamilies[0] : View.FontFamily;
        set
        {
            // Choosing the label or null stores an empty string, which the getter maps back to the
            // label. An unchanged value returns early, with no save or redraw.
            string resolved = value is null || value == FontFamilies[0] ? "" : value;
            if (resolved == View.FontFamily)
            {
                return;
            }

            View.FontFamily = resolved;
            AppServices.SaveSettings();
            OnPropertyChanged();
            RowsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public void StepFontSize(int step)
    {
        // For example, 24 plus 1 is clamped back to 24, and the FontSize setter clamps again.
        FontSize = Math.Clamp(FontSize + step, 9m, 24m);
    }

    /// <summary>
    /// Read on each access, so the code always uses the settings object AppServices holds at that
    /// moment.
    /// </summary>
    private static LogViewSettings View => AppServices.Settings.LogView;

    public bool IsAlternate
    {
        // This property and IsUniform work as a radio pair. Setting false is ignored, because
        // deselection comes from selecting the other.
        get => View.RowStyle == RowStyle.Alternate;
        set
        {
            if (value)
            {
                SetStyle(RowStyle.Alternate);
            }
        }
    }

    public bool IsUniform
    {
        get => View.RowStyle == RowStyle.Uniform;
        set
        {
            if (value)
            {
                SetStyle(RowStyle.Uniform);
            }
        }
    }

    private LogViewOptionsViewModel()
    {
        // The Custom swatch comes from the stored AlternateBack hex, shown as gray if it cannot be
        // parsed.
        Colors = new ObservableCollection<RowColorOption>(
            Enum.GetValues<RowColor>().Select(
                c => new RowColorOption(c, RowBrushes.Parse(RowBrushes.Preview(c), global::Avalonia.Media.Colors.Gray))));

        foreach (RowColorOption option in Colors)
        {
            option.PropertyChanged += (_, e) =>
            {
                // Only selection acts; options being cleared by SelectColor fall through here.
                if (e.PropertyName == nameof(RowColorOption.IsSelected) && option.IsSelected)
                {
                    SelectColor(option.Color);
                }
            };
        }

        // Load sets IsSelected on the colour options, so it must run after Colors and its handlers
        // exist.
        Load();

        AppServices.Loc.PropertyChanged += (_, _) =>
        {
            foreach (ColumnOption option in Columns)
            {
                option.RefreshHeader();
            }

            foreach (RowColorOption color in Colors)
            {
                color.RefreshName();
            }
        };
    }

    private void Load()
    {
        // Handlers are detached from the discarded options, so old objects can no longer trigger
        // saves. Each setting key must exist in LogColumns.All, or First throws.
        _loading = true;

        foreach (ColumnOption old in Columns)
        {
            old.PropertyChanged -= OnColumnChanged;
        }

        Columns.Clear();
        foreach (LogColumnSetting setting in LogColumns.Effective(View))
        {
            var option = new ColumnOption(
                LogColumns.All.First(d => d.Key == setting.Key), setting.Visible);
            option.PropertyChanged += OnColumnChanged;
            Columns.Add(option);
        }

        foreach (RowColorOption option in Colors)
        {
            // This runs under _loading, so syncing the selection from settings does not re-save
            // it.
            option.IsSelected = option.Color == View.RowColor;
        }

        _loading = false;
        RefreshFilter();
        OnPropertyChanged(nameof(IsAlternate));
        OnPropertyChanged(nameof(IsUniform));
    }

    private void OnColumnChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (_loading || e.PropertyName != nameof(ColumnOption.IsVisible) ||
            sender is not ColumnOption option)
        {
            return;
        }

        // Hiding the last visible column is refused by re-checking it. That nested set re-enters
        // this handler with IsVisible true, which saves and raises ColumnsChanged.
        if (!option.IsVisible && Columns.Count(c => c.IsVisible) == 0)
        {
            option.IsVisible = true;
            return;
        }

        List<LogColumnSetting> settings = LogColumns.Effective(View);
        // Only this column's flag changes in a fresh Effective list, which then replaces the
        // stored columns.
        settings.First(c => c.Key == option.Def.Key).Visible = option.IsVisible;
        View.Columns = settings;
        AppServices.SaveSettings();

        OnPropertyChanged(nameof(VisibleCount));
        ColumnsChanged?.Invoke(this, EventArgs.Empty);
    }

    public void SaveColumnLayout(IEnumerable<(string Key, int Index, double Width)> grid)
    {
        List<LogColumnSetting> settings = LogColumns.Effective(View);
        // The grid keys must be unique, or ToDictionary throws. Shown columns are ordered by grid
        // index, hidden ones follow in their current order, and Order is renumbered from 0.
        var shown = grid.ToDictionary(g => g.Key);

        List<LogColumnSetting> ordered = settings
            .Where(c => shown.ContainsKey(c.Key))
            .OrderBy(c => shown[c.Key].Index)
            .Concat(settings.Where(c => !shown.ContainsKey(c.Key)))
            .ToList();

        for (int i = 0; i < ordered.Count; i++)
        {
            ordered[i].Order = i;
            // Widths of 20 or less keep their old value. Example: grid B at index 0 with width 15,
            // A at index 1 with width 80.4, hidden C gives B=0, A=1, C=2, stores 80 for A and
            // leaves B's width unchanged.
            if (shown.TryGetValue(ordered[i].Key, out var column) && column.Width > 20)
            {
                ordered[i].Width = Math.Round(column.Width);
            }
        }

        View.Columns = ordered;
        AppServices.SaveSettings();

        // Columns is reordered to match, reusing the same option objects so their handlers stay
        // attached. While a load is running, this reorder is skipped.
        if (!_loading)
        {
            _loading = true;
            var byKey = Columns.ToDictionary(c => c.Def.Key);
            Columns.Clear();
            foreach (LogColumnSetting setting in ordered)
            {
                Columns.Add(byKey[setting.Key]);
            }

            _loading = false;
        }
    }

    private void SetStyle(RowStyle style)
    {
        // Reselecting the current style does nothing, which avoids an extra save and redraw.
        if (View.RowStyle == style)
        {
            return;
        }

        View.RowStyle = style;
        AppServices.SaveSettings();
        OnPropertyChanged(nameof(IsAlternate));
        OnPropertyChanged(nameof(IsUniform));
        RowsChanged?.Invoke(this, EventArgs.Empty);
    }

    private void SelectColor(RowColor color)
    {
        if (_loading)
        {
            return;
        }

        // Other options are cleared even when the colour is unchanged, so exactly one stays
        // selected.
        foreach (RowColorOption other in Colors.Where(c => c.Color != color))
        {
            other.IsSelected = false;
        }

        if (View.RowColor == color)
        {
            return;
        }

        View.RowColor = color;
        AppServices.SaveSettings();
        OnPropertyChanged(nameof(IsCustom));
        RowsChanged?.Invoke(this, EventArgs.Empty);
    }

    [RelayCommand]
    private void ResetColumns()
    {
        // An empty list is stored, and Load rebuilds Columns from whatever LogColumns.Effective
        // returns for it.
        View.Columns = new List<LogColumnSetting>();
        AppServices.SaveSettings();
        Load();
        ColumnsChanged?.Invoke(this, EventArgs.Empty);
    }
}

public static class RowBrushes
{
    /// <summary>
    /// Each colour has a bright and a dark theme hex pair, and None is fully transparent. Custom
    /// has no entry, so Preview reads it from settings instead.
    /// </summary>
    private static readonly Dictionary<RowColor, (string Bright, string Dark)> Palette = new()
    {
        [RowColor.None] = ("#00000000", "#00000000"),
        [RowColor.Silver] = ("#E4E8EC", "#323A44"),
        [RowColor.LightBlue] = ("#D3E5F8", "#1E3A57"),
        [RowColor.LightGreen] = ("#D5EDDB", "#1F4430"),
        [RowColor.Amber] = ("#F6EAB8", "#4A3F17"),
        [RowColor.Rose] = ("#F6D6E0", "#4D2535"),
        [RowColor.Lavender] = ("#E0D9F6", "#352E5E"),
    };

    public static string Preview(RowColor c)
    {
        return c == RowColor.Custom ? AppServices.Settings.LogView.Custom.AlternateBack : Palette[c].Bright;
    }

    public static IBrush Parse(string hex, Color fallback)
    {
        // A hex string that cannot be parsed gives the fallback colour; opacity is always 1.
        return new SolidColorBrush(Color.TryParse(hex, out Color parsed) ? parsed : fallback, 1);
    }

    public static IBrush For(RowColor c, bool dark)
    {
        // Picks the dark or bright variant. The colour must have a Palette entry, or the indexer
        // throws.
        return new SolidColorBrush(Color.Parse(dark ? Palette[c].Dark : Palette[c].Bright), 1);
    }
}
