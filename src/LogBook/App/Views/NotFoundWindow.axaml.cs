/*
 * Lists the log QSOs that an upload review reported as having no matching confirmation, and lets
 * the user filter, inspect, open, copy or export them. Opening the window, Refresh and returning
 * from the QSO editor all run LoadAsync, which asks UploadController for the unmatched records and
 * the confirmed count, sorts them into _all and then calls ShowRows. ShowRows derives _rows, the
 * visible subset that the grid and the copy and export actions use, and writes the summary.
 * UpdateButtons keeps the Open button and advice box in step with the selected row after every
 * load and selection change.
 */
using System.Text;
using Avalonia.Controls;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using LogBook.App.Services;
using LogBook.Core.Adif;
using LogBook.Core.Diagnostics;
using LogBook.Online;

namespace LogBook.App.Views;

public partial class NotFoundWindow : Window
{
    public NotFoundWindow()
    {
        InitializeComponent();
        // Loading waits for Opened, and ReloadAsync lets other code run the same load again later.
        Opened += OnWindowOpened;
        KeyDown += OnKeyDown;
    }

    private List<NotFoundRow> _all = [];
    private List<NotFoundRow> _rows = [];
    /// <summary>
    /// Number of confirmations from the last review; the summary mentions it only when it is above
    /// zero.
    /// </summary>
    private int _confirmed;

    private static string L(string k) => AppServices.Loc[k];
    private static string F(string k, params object[] a) => AppServices.Loc.Format(k, a);

    public Task ReloadAsync() => LoadAsync();

    private async Task LoadAsync()
    {
        Busy.IsVisible = true;

        try
        {
            var (missed, confirmed) = await UploadController.Instance.ReviewNotFoundAsync();
            _confirmed = confirmed;

            // Rows are ranked by reason through Order, then by service and then by time, so rows
            // with the same reason stay grouped, from HourOff first to OwnCall last.
            _all = missed.Select(NotFoundRow.From)
                .OrderBy(r => Order(r.Kind)).ThenBy(r => r.Service).ThenBy(r => r.When)
                .ToList();
            ShowRows();
        }
        catch (Exception ex)
        {
            Diag.Error("Upload", "conferme non trovate", ex);
            // On failure the summary shows the exception message while the grid keeps its previous
            // rows.
            Summary.Text = ex.Message;
        }
        finally
        {
            Busy.IsVisible = false;
            // This runs even after a failure, so the button state and advice box always match the
            // current selection.
            UpdateButtons();
        }
    }

    /// <summary>Ordine dei motivi nell'elenco e nel riepilogo.</summary>
    private static int Order(ConfirmationMatcher.MissKind? k) => k switch
    {
        ConfirmationMatcher.MissKind.HourOff => 0,
        ConfirmationMatcher.MissKind.Time => 1,
        ConfirmationMatcher.MissKind.Date => 2,
        ConfirmationMatcher.MissKind.CallVariant => 3,
        ConfirmationMatcher.MissKind.Band => 4,
        ConfirmationMatcher.MissKind.Mode => 5,
        ConfirmationMatcher.MissKind.CallNotInLog => 6,
        ConfirmationMatcher.MissKind.Swl => 8,
        ConfirmationMatcher.MissKind.OwnCall => 9,
        _ => 7
    };

    /// <summary>
    ///     Per default gli ignorabili non si vedono, ma non si buttano via: si filtra solo
    ///     lato vista.
    /// </summary>
    private void ShowRows()
    {
        var showAll = ShowIgnorable.IsChecked == true;
        _rows = _all.Where(r => showAll || !r.Ignorable).ToList();
        Grid.ItemsSource = _rows;

        // The count comes from _all, not _rows, so the summary still reports rows the filter is
        // hiding.
        var ignorable = _all.Count(r => r.Ignorable);
        string text;
        if (_all.Count == 0)
        {
            text = L("nf.none");
        }
        else
        {
            // Ignorable rows are left out of the count: 10 rows with 3 ignorable gives 7.
            text = F("nf.count", _all.Count - ignorable);
            // Non-ignorable rows are grouped by reason in Order rank, and each group is written as
            // its localized name and size; a reason with no kind shows as "?".
            var kinds = string.Join(", "
                , _all.Where(r => !r.Ignorable).GroupBy(r => r.Kind).OrderBy(g => Order(g.Key))
                    .Select(g => $"{(g.Key is { } k ? L("nf.kind." + k) : "?")} {g.Count()}"));
            // When every row is ignorable the list of reasons is empty, so no colon is added.
            if (kinds.Length > 0) text += ": " + kinds;
            if (ignorable > 0) text += " · " + F("nf.ignorable", ignorable);
        }

        if (_confirmed > 0) text += " · " + F("nf.confirmedNowShort", _confirmed);
        Summary.Text = text;

        // The checkbox is hidden when there is nothing to reveal, but its checked state still
        // drives the filter.
        ShowIgnorable.IsVisible = ignorable > 0;
    }

    private void OnShowIgnorable(object? sender, RoutedEventArgs e) => ShowRows();

    private NotFoundRow? Current => Grid.SelectedItem as NotFoundRow;

    private void OnSelectionChanged(object? sender, SelectionChangedEventArgs e) => UpdateButtons();

    /// <summary>Apri solo con un QSO del log; il consiglio si vede quando c'è.</summary>
    private void UpdateButtons()
    {
        // Rows without a QSO id cannot be opened.
        OpenButton.IsEnabled = Current?.QsoId is not null;
        AdviceText.Text = Current?.Advice ?? "";
        AdviceBox.IsVisible = !string.IsNullOrEmpty(Current?.Advice);
    }

    private async void OnDoubleTapped(object? sender, Avalonia.Input.TappedEventArgs e) =>
        await OpenCurrentAsync();

    private async void OnOpen(object? sender, RoutedEventArgs e) => await OpenCurrentAsync();

    /// <summary>
    ///     Apre il QSO per rivederlo e correggerlo come una qualunque voce del log, poi
    ///     ricarica l'elenco.
    /// </summary>
    private async Task OpenCurrentAsync()
    {
        // Nothing happens when no row is selected or the row has no QSO id.
        if (Current?.QsoId is not { } id) return;
        await QsoEditWindow.OpenAsync(this, id);
        // The list is reloaded after the editor call completes, so it reflects any correction.
        await LoadAsync();
    }

    private async void OnRefresh(object? sender, RoutedEventArgs e) => await LoadAsync();

    /// <summary>
    ///     Selezionati, oppure tutti quelli mostrati se non se ne è selezionato più di uno:
    ///     "copia tutto e incollalo da qualche parte" è l'uso più naturale.
    /// </summary>
    private IReadOnlyList<NotFoundRow> Chosen()
    {
        var selected = Grid.SelectedItems?.OfType<NotFoundRow>().ToList() ?? [];
        // A single selected row counts as no selection: copy and export then use every shown row.
        return selected.Count > 1 ? selected : _rows;
    }

    private async void OnCopy(object? sender, RoutedEventArgs e)
    {
        var rows = Chosen();
        // Without a clipboard the copy is skipped silently.
        if (rows.Count == 0 || Clipboard is not { } cb) return;

        var sb = new StringBuilder();
        // The header row is tab-separated, so a paste into a spreadsheet splits it into columns.
        sb.AppendLine(string.Join('\t', L("nf.col.service"), L("nf.col.call"), L("nf.col.when")
            , L("nf.col.band"), L("nf.col.mode"), L("nf.col.problem"), L("nf.col.nearest")
            , L("nf.col.diff"), L("nf.col.advice")));
        foreach (var r in rows) sb.AppendLine(r.ToLine());

        await cb.SetTextAsync(sb.ToString());
        Summary.Text = F("nf.copied", rows.Count);
    }

    private async void OnExport(object? sender, RoutedEventArgs e)
    {
        var rows = Chosen();
        if (rows.Count == 0) return;

        var sp = StorageProvider;
        var file = await sp.SaveFilePickerAsync(new()
        {
            Title = L("nf.export"),
            SuggestedFileName = $"conferme-non-trovate-{DateTime.Now:yyyyMMdd}.adi",
            DefaultExtension = "adi",
            FileTypeChoices = [new("ADIF") { Patterns = ["*.adi", "*.adif"] }]
        });
        // Returns if the picker was cancelled or the chosen file has no local path.
        if (file?.TryGetLocalPath() is not { } path) return;

        try
        {
            // The version uses three parts, or "0" when the assembly has none.
            var version = typeof(NotFoundWindow).Assembly.GetName().Version?.ToString(3) ?? "0";
            // The write runs on the thread pool, which keeps the window responsive during a large
            // export.
            await Task.Run(() =>
                AdifWriter.WriteFile(path, rows.Select(r => r.Record).ToList(), version));
            Summary.Text = F("nf.exported", rows.Count, path);
        }
        catch (Exception ex)
        {
            Summary.Text = F("export.error", ex.Message);
        }
    }

    private void OnClose(object? sender, RoutedEventArgs e) => Close();

    private async void OnWindowOpened(object? sender, EventArgs e) => await LoadAsync();

    private void OnKeyDown(object? sender, Avalonia.Input.KeyEventArgs e)
    {
        // Escape closes the window and is marked handled so it goes no further.
        if (e.Key == Avalonia.Input.Key.Escape) { e.Handled = true; Close(); }
    }
}
