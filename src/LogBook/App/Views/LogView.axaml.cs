using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using Avalonia.Styling;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.Core.Adif;
using LogBook.Core.Settings;

namespace LogBook.App.Views;

/// <summary>
/// QSO 로그 탭.
/// 컬럼 순서·표시·너비는 <see cref="LogColumns"/> 정의와 설정에서 만든다.
/// 글꼴·색은 화면 뷰에 종속된 설정이며 ApplyAppearance·PaintRow 가 다룬다.
/// 화면을 잠깐 빠졌다 들어와도(문서 탭 전환) 값을 다시 읽도록 변경 이벤트를 붙잡고,
/// 지역화도 따라간다.
/// </summary>
public partial class LogView : UserControl
{
    /// <summary>지금 이 화면에 붙어 있는 로그 뷰(복원 전 저장용).</summary>
    private static LogView? _current;

    // 선택 강조는 DataGridRow 에 선택 색 속성이 없어 셀렉터로 행의 배경 사각형·문자 색을
    // 덮어 써 구현한다(사용자 지정 색일 때만).
    private Style? _selectionStyle;
    private Style? _selectionTextStyle;

    public LogView() {
        InitializeComponent();

        // Rows are recycled as the grid scrolls, so colour is set each time a row is loaded; a row
        // painted once would keep a colour that no longer matches its new index.
        Grid.LoadingRow += (_, e) => PaintRow(e.Row);
        Grid.ColumnReordered += (_, _) => SaveColumnLayout();
        Grid.SelectionChanged += (_, _) => ShowOnMap(Grid.SelectedItem as QsoRow);
        Grid.Tapped += (_, _) => ShowInForm();
        // Tunnel routing sees the wheel before the grid's scroll viewer consumes it; the event is
        // marked handled only with Ctrl, so plain scrolling is unchanged.
        Grid.AddHandler(PointerWheelChangedEvent, (_, e) =>
        {
            // Ctrl+휠로 줌(좌우 스크롤은 그대로) — 옵션 창을 거치지 않는 기본 제스처.
            if (e.KeyModifiers.HasFlag(KeyModifiers.Control) && e.Delta.Y != 0) {
                Options.StepFontSize(e.Delta.Y > 0 ? 1 : -1);
                e.Handled = true;
            }
        }, RoutingStrategies.Tunnel, handledEventsToo: false);
        // KeyUp runs after the grid has moved the selection, so the form shows the row just
        // reached.
        Grid.KeyUp += (_, e) =>
        {
            if (e.Key is Key.Up or Key.Down or Key.PageUp or Key.PageDown or Key.Home or Key.End)
                ShowInForm();
        };
        ActualThemeVariantChanged += (_, _) => RepaintRows();
        // 화면을 잠깐 빠졌다 들어와도(문서 탭 열기·전환) AttachedToVisualTree 가 다시 걸려 값을 다시 읽는다.
        AttachedToVisualTree += (_, _) =>
        {
            _current = this;
            // Handlers are added on every attach and removed on detach; the options and
            // localisation objects are static, so a missing removal would double the handlers and
            // keep a detached view alive.
            Options.ColumnsChanged += OnColumnsChanged;
            Options.RowsChanged += OnRowsChanged;
            AppServices.Loc.PropertyChanged += OnLanguageChanged;
            BuildColumns();
            ApplyAppearance();
        };
        DetachedFromVisualTree += (_, _) =>
        {
            // Save before unsubscribing, while the grid still holds the user's order and widths.
            SaveColumnLayout();
            Options.ColumnsChanged -= OnColumnsChanged;
            Options.RowsChanged -= OnRowsChanged;
            AppServices.Loc.PropertyChanged -= OnLanguageChanged;
            // Clear only if no other view has attached and taken the slot since.
            if (_current == this) _current = null;
        };
    }

    /// <summary>모든 로그 화면이 공유하는 로그 목록.</summary>
    private static LogListViewModel List => LogListViewModel.Instance;

    private static LogViewOptionsViewModel Options => LogViewOptionsViewModel.Instance;

    /// <summary>지금 화면의 컬럼 배치를 설정에 기록한다.</summary>
    public static void SaveCurrentColumns() => _current?.SaveColumnLayout();

    /// <summary>컬럼은 표시 여부·순서대로 새로 만든다(화면이 떠 있는 동안 설정이 바뀌면 다시 호출).</summary>
    private void BuildColumns() {
        Grid.Columns.Clear();
        foreach (var setting in LogColumns.Effective(AppServices.Settings.LogView).Where(c => c.Visible)) {
            // First throws if a key is missing, so Effective must yield only keys defined in All.
            var def = LogColumns.All.First(d => d.Key == setting.Key);
            // A stored width of 20 or less, including 0 for unset, falls back to the column's
            // default width.
            double width = setting.Width > 20 ? setting.Width : def.Width;
            var col = new DataGridTextColumn {
                Header = def.Header,
                Binding = new ReflectionBinding(def.BindingPath),
                SortMemberPath = def.SortPath ?? def.Key,
                // ADIF 필드 값은 숫자로 비교한다(사전순이면 7.035 가 14.25 보다 뒤에 온다).
                CustomSortComparer = def.AdifField is { } field ? new AdifComparer(field) : null,
                Width = new DataGridLength(width),
                MinWidth = Math.Min(def.Width, 56),
                Tag = def,
            };
            if (def.Bold) col.FontWeight = FontWeight.SemiBold;
            Grid.Columns.Add(col);
        }
    }

    /// <summary>사용자가 컬럼 순서·너비를 손보면 설정에 기록(미표시 컬럼은 그대로 둔다).</summary>
    private void SaveColumnLayout() {
        var layout = Grid.Columns
            .Where(c => c.Tag is LogColumnDef)
            .Select(c => (((LogColumnDef)c.Tag!).Key, c.DisplayIndex,
                c.ActualWidth > 0 ? c.ActualWidth : c.Width.Value))
            .ToList();
        // An empty grid must not overwrite the stored layout.
        if (layout.Count > 0)
            Options.SaveColumnLayout(layout);
    }

    private void OnColumnsChanged(object? sender, EventArgs e) {
        BuildColumns();
        ApplyAppearance();
    }

    private void OnRowsChanged(object? sender, EventArgs e) => RepaintRows();

    private void OnLanguageChanged(object? sender, PropertyChangedEventArgs e) {
        // 컬럼 머리는 빌드 때 Header 로 한 번 굳으므로 지역화만 따라간다(너비·순서는 그대로).
        foreach (var col in Grid.Columns)
            if (col.Tag is LogColumnDef def)
                col.Header = def.Header;
    }

    private void RepaintRows() {
        ApplyAppearance();
        // Only rows that currently exist get repainted here; rows realised later are coloured by
        // the LoadingRow handler.
        foreach (var row in Grid.GetVisualDescendants().OfType<DataGridRow>())
            PaintRow(row);
    }

    /// <summary>
    /// 화면 뷰에 종속된 모양 설정 — 글꼴은 DataGrid 와
    /// 각 텍스트 컬럼에(DataGridTextColumn 은 컨트롤을 만들 때 값을 복사해 두므로 따로),
    /// 선택 색은 스타일로, 행 색은 PaintRow 가 행별로 그린다.
    /// </summary>
    private void ApplyAppearance() {
        var options = AppServices.Settings.LogView;

        // A size of 0 or less means unset, and the theme's value returns.
        if (options.FontSize > 0) Grid.FontSize = options.FontSize;
        else Grid.ClearValue(Avalonia.Controls.Primitives.TemplatedControl.FontSizeProperty);

        FontFamily? family = null;
        if (!string.IsNullOrWhiteSpace(options.FontFamily)) {
            // An unusable family name falls back to the default font instead of throwing.
            try { family = new FontFamily(options.FontFamily); } catch (Exception) { family = null; }
        }
        if (family != null) Grid.FontFamily = family;
        else Grid.ClearValue(Avalonia.Controls.Primitives.TemplatedControl.FontFamilyProperty);

        // 설정이 비면 컬럼에 남은 값도 명시적으로 지운다.
        foreach (var col in Grid.Columns.OfType<DataGridTextColumn>()) {
            if (options.FontSize > 0) col.FontSize = options.FontSize;
            else col.ClearValue(DataGridTextColumn.FontSizeProperty);
            if (family != null) col.FontFamily = family;
            else col.ClearValue(DataGridTextColumn.FontFamilyProperty);
        }

        // Remove the previous selection styles first; without this, repeated calls would stack
        // styles.
        if (_selectionStyle != null) Grid.Styles.Remove(_selectionStyle);
        if (_selectionTextStyle != null) Grid.Styles.Remove(_selectionTextStyle);
        _selectionStyle = _selectionTextStyle = null;
        // With non-custom colours the theme's own selection look stays.
        if (options.RowColor != RowColor.Custom) return;
        var selBack = RowBrushes.Parse(options.Custom.SelectedBack, Colors.SteelBlue);
        var selFore = RowBrushes.Parse(options.Custom.SelectedFore, Colors.White);
        _selectionStyle = new Style(x => x.OfType<DataGridRow>().Class(":selected")
            .Template().OfType<Rectangle>().Name("BackgroundRectangle"))
        {
            Setters = { new Setter(Shape.FillProperty, selBack), new Setter(OpacityProperty, 1.0) },
        };
        _selectionTextStyle = new Style(x => x.OfType<DataGridRow>().Class(":selected"))
        {
            Setters = { new Setter(ForegroundProperty, selFore) },
        };
        Grid.Styles.Add(_selectionStyle);
        Grid.Styles.Add(_selectionTextStyle);
    }

    private void PaintRow(DataGridRow row) {
        var options = AppServices.Settings.LogView;
        // Odd indexes are the stripe rows: the second, fourth and so on.
        bool alternate = options.RowStyle == RowStyle.Alternate && row.Index % 2 == 1;
        if (options.RowColor == RowColor.Custom) {
            var c = options.Custom;
            row.Background = RowBrushes.Parse(alternate ? c.AlternateBack : c.NormalBack, Colors.Transparent);
            row.Foreground = RowBrushes.Parse(alternate ? c.AlternateFore : c.NormalFore, Colors.Black);
            return;
        }
        // 사용자 문자색이 남지 않도록 비운다(배경을 다시 그릴 뿐 문자색은 건드리지 않으므로).
        row.ClearValue(ForegroundProperty);

        // Theme-dependent brushes are why a theme change repaints all rows.
        bool dark = ActualThemeVariant == ThemeVariant.Dark;
        // Uniform paints every row unless the colour is None; any other style paints only
        // the stripe rows.
        bool paint = options.RowStyle switch {
            RowStyle.Uniform => options.RowColor != RowColor.None,
            _ => alternate,
        };
        row.Background = paint ? RowBrushes.For(options.RowColor, dark) : Brushes.Transparent;
    }

    private async void ShowInForm() {
        // The form reloads only for a single selection; exceptions are dropped because this is
        // async void and would otherwise go unobserved.
        if (Grid.SelectedItems.Count != 1 || Grid.SelectedItem is not QsoRow row) return;
        try {
            await QsoEntryFormViewModel.Instance.ShowLoggedAsync(row.Id);
        } catch (Exception) { }
    }

    private static void ShowOnMap(QsoRow? row) {
        if (row == null) return;
        MapContext.Current.Show(
            MapContext.HomeFor(row.MyLocator),
            MapContext.TargetFor(row.Callsign, row.Locator));
    }

    private async void OnViewOptions(object? sender, RoutedEventArgs e) {
        if (TopLevel.GetTopLevel(this) is Window owner)
            await new LogViewOptionsWindow().ShowDialog(owner);
    }

    private void OnDoubleTapped(object? sender, TappedEventArgs e) => OpenEditor();
    private void OnEdit(object? sender, RoutedEventArgs e) => OpenEditor();

    private async void OpenEditor() {
        if (Grid.SelectedItem is QsoRow row && TopLevel.GetTopLevel(this) is Window owner)
            await QsoEditWindow.OpenAsync(owner, row.Id);
    }

    /// <summary>
    /// 선택 행들의 ADIF(내보내기·복사 공용). 화면 표시값이 아니라 batch 로 로드해 원본 레코드로
    /// 복원한다.
    /// </summary>
    private async Task<(List<AdifRecord> Records, string Version)> SelectedAdifAsync() {
        var ids = Grid.SelectedItems.OfType<QsoRow>().Select(r => r.Id).ToList();
        // An empty selection returns no records and an empty version; callers check Count.
        if (ids.Count == 0) return (new List<AdifRecord>(), "");
        var db = AppServices.OpenDatabase();
        try {
            var qsos = await new LogBook.Data.Repositories.QsoRepository(db).ForExportAsync(ids);
            return (qsos.Select(QsoAdifMapper.ToRecord).ToList(),
                typeof(App).Assembly.GetName().Version?.ToString(3) ?? "");
        } finally { await db.DisposeAsync(); }
    }

    /// <summary>선택 행만 ADIF(.adi)로 저장 — 전체 내보내기와 달리 선택한 기록만 담긴다.</summary>
    private async void OnExportSelected(object? sender, RoutedEventArgs e) {
        if (TopLevel.GetTopLevel(this) is not Window owner) return;
        var loc = AppServices.Loc;
        var rows = Grid.SelectedItems.OfType<QsoRow>().ToList();
        if (rows.Count == 0) {
            await Dialogs.MessageAsync(owner, loc["log.exportSelected"], loc["log.noneSelected"]);
            return;
        }
        string suggested = rows.Count == 1
            ? $"{rows[0].Callsign.Replace('/', '_')}-{rows[0].StartUtc:yyyyMMdd-HHmm}.adi"
            : $"logbook-{rows.Count}-qso-{DateTime.Now:yyyyMMdd}.adi";
        var file = await owner.StorageProvider.SaveFilePickerAsync(new FilePickerSaveOptions {
            Title = loc["log.exportSelected"],
            SuggestedFileName = suggested,
            DefaultExtension = "adi",
            FileTypeChoices = [new FilePickerFileType("ADIF") { Patterns = ["*.adi", "*.adif"] }],
        });
        // A cancelled picker or a non-local location gives null, and nothing is written.
        string? path = file?.TryGetLocalPath();
        if (path == null) return;
        try {
            var (records, version) = await SelectedAdifAsync();
            // File writing runs off the UI thread so a large selection does not freeze the window.
            await Task.Run(() => AdifWriter.WriteFile(path, records, version));
            await Dialogs.MessageAsync(owner, loc["log.exportSelected"],
                loc.Format("export.result", records.Count, path));
        } catch (Exception ex) {
            await Dialogs.MessageAsync(owner, loc["log.exportSelected"],
                loc.Format("export.error", ex.Message));
        }
    }

    /// <summary>선택 행을 ADIF 텍스트로 클립보드에 복사 — 메일·메신저에 붙여 주고받는 경우.</summary>
    private async void OnCopyAdif(object? sender, RoutedEventArgs e) {
        var clipboard = TopLevel.GetTopLevel(this)?.Clipboard;
        if (clipboard == null) return;
        List<AdifRecord> records; string version;
        try { (records, version) = await SelectedAdifAsync(); } catch (Exception) { return; }
        // Unlike export, copying with nothing selected shows no message.
        if (records.Count == 0) return;

        // 파일 내보내기와 같은 ADIF 를 임시 파일로 쓴 뒤 그 텍스트를 옮긴다.
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"logbook-copy-{Guid.NewGuid():N}.adi");
        try {
            AdifWriter.WriteFile(path, records, version);
            await clipboard.SetTextAsync(await File.ReadAllTextAsync(path));
            QsoEntryFormViewModel.Instance.Message =
                AppServices.Loc.Format("log.copied", records.Count);
        } catch (Exception) { }  // 보조 기능 — 메인 화면을 문구 줄 하나로 흔들지 않는다
        finally {
            // The temporary file is removed even when copying fails; a failed delete is ignored.
            try { File.Delete(path); } catch (Exception) { }
        }
    }

    private async void OnDelete(object? sender, RoutedEventArgs e) => await ConfirmDeleteAsync();

    // Delete 도 삭제 확인으로 — DataGrid 는 명령 바인딩이 없으니 키로 받는다.
    private async void OnKeyDown(object? sender, KeyEventArgs e) {
        if (e.Key is Key.Delete) {
            // Marked handled so the grid does not also act on the key.
            e.Handled = true;
            await ConfirmDeleteAsync();
        } else if (e.Key is Key.Return or Key.Enter) {
            // Enter 로 편집 대화상자(QsoEditWindow)를 연다.
            e.Handled = true;
            OpenEditor();
        }
    }

    /// <summary>
    /// 선택 QSO 삭제 — 묻고 지운다. 메시지에 대상을 지역화해 넣고, 확인과 삭제는
    /// QsoDeleteFlow 가 LogListViewModel.DeleteAsync 로 처리한다.
    /// </summary>
    private async Task ConfirmDeleteAsync() {
        var rows = Grid.SelectedItems.OfType<QsoRow>().ToList();
        if (rows.Count == 0 || TopLevel.GetTopLevel(this) is not Window parent)
            return;
        string what = rows.Count == 1
            ? AppServices.Loc.Format("log.deleteOne", rows[0].Callsign, rows[0].Date)
            : AppServices.Loc.Format("log.deleteMany", rows.Count);
        // The row list is taken before awaiting, so a selection change during the dialog does not
        // change what gets deleted.
        await QsoDeleteFlow.RunAsync(parent, rows.Select(r => r.Id).ToList(),
            what, () => List.DeleteAsync(rows));
    }

    /// <summary>
    /// ADIF 필드 값 기준의 정렬 — 둘 다 숫자면 수치로, 아니면 대소문자 무시 사전순으로 비교한다.
    /// </summary>
    private sealed class AdifComparer(string field) : System.Collections.IComparer
    {
        public int Compare(object? x, object? y) {
            // A non-row item or an absent field compares as empty text.
            string a = (x as QsoRow)?[field] ?? "";
            string b = (y as QsoRow)?[field] ?? "";
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            // Numeric order applies only when both values parse; "9" sorts before "10" here, while
            // text order would put "10" first.
            if (double.TryParse(a, System.Globalization.NumberStyles.Float, inv, out var da)
                && double.TryParse(b, System.Globalization.NumberStyles.Float, inv, out var db))
                return da.CompareTo(db);
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
