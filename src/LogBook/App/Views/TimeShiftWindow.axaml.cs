/*
 * Shifts the start times of logged QSOs in two ways: by a fixed number of minutes over a UTC
 * range, or one QSO at a time from a plan built from ADIF files in the diagnostics folder. The
 * range path runs Propose (optional), then Preview, then Apply. Any edit of the boxes clears
 * _previewed and disables Apply, so Apply acts on the values of the last good preview. The per-QSO
 * path runs Find, which stores the plan in _each, and then Apply Each. Both apply handlers ask for
 * confirmation, back up first, write through QsoTimeShift, log the result and reset the
 * confirmation services' download times.
 */
using System.IO;
using Avalonia.Controls;
using Avalonia.Threading;
using LogBook.App.Services;
using LogBook.Core.Adif;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;
using LogBook.Data;
using LogBook.Online;

namespace LogBook.App.Views;

public partial class TimeShiftWindow : Window
{
    /// <summary>
    /// Used to parse the range boxes and to show times, with the invariant culture, so input is
    /// year-month-day and a 24-hour clock.
    /// </summary>
    private const string Format = "yyyy-MM-dd HH:mm";
    /// <summary>
    /// Inputs of the last successful preview plus the QSO count it found. Null means there is
    /// nothing valid to apply, and OnApply returns at once.
    /// </summary>
    private (DateTime fromUtc, DateTime toUtc, int minutes, int count)? _previewed;
    /// <summary>
    /// Plan from the last successful Find: QSO id mapped to a minute offset. The messages and log
    /// count the negative and positive offsets separately.
    /// </summary>
    private Dictionary<Guid, int>? _each;

    public TimeShiftWindow()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Looks up a localised string by key in the shared table; F below formats one with arguments.
    /// </summary>
    private static string L(string k)
    {
        return AppServices.Loc[k];
    }

    private static string F(string k, params object[] a)
    {
        return AppServices.Loc.Format(k, a);
    }

    private void OnClose(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        Close();
    }

    private void OnInputChanged(object? sender, TextChangedEventArgs e)
    {
        Invalidate();
    }

    private void OnMinutesChanged(object? sender, NumericUpDownValueChangedEventArgs e)
    {
        Invalidate();
    }

    /// <summary>
    /// ApplyButton is checked for null because this can run from a change event before that field
    /// is set.
    /// </summary>
    private void Invalidate()
    {
        _previewed = null;
        if (ApplyButton != null)
        {
            ApplyButton.IsEnabled = false;
        }
    }

    /// <summary>
    /// Reads a full "date time" or a date alone as UTC; any other text, empty included, gives null.
    /// As an end bound the value is widened to be inclusive: a time hh:mm becomes hh:mm:59, and a
    /// date alone becomes 23:59:59 of that day, while as a start it stays at 00:00.
    /// </summary>
    private static DateTime? Parse(string? text, bool end)
    {
        var s = (text ?? "").Trim();
        DateTime moment;
        // AssumeUniversal with AdjustToUniversal yields a Utc-kind value without shifting it by
        // the local time zone.
        if (DateTime.TryParseExact(s, Format, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out moment))
        {
            return end ? moment.AddSeconds(59) : moment;
        }
        if (DateTime.TryParseExact(s, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out moment))
        {
            return end ? moment.AddDays(1).AddSeconds(-1) : moment;
        }
        return null;
    }

    /// <summary>
    /// Parses the records of every matching file in the diagnostics folder into one list. An unset
    /// or missing folder gives no files and no records. Callers use files.Length to tell "no files"
    /// apart from "nothing found".
    /// </summary>
    private static (string[] files, List<AdifRecord> records) NotFound()
    {
        var folder = Diag.Folder;
        var files = folder == null || !Directory.Exists(folder)
            ? Array.Empty<string>()
            : Directory.GetFiles(folder, "conferme-non-trovate-*.adi");
        var records = files.SelectMany(f => AdifReader.Parse(File.ReadAllText(f)).Records).ToList();
        return (files, records);
    }

    private async void OnEachFind(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // Clears the old plan first so Apply Each cannot act on stale data if this run fails or
        // finds nothing.
        _each = null;
        EachApplyButton.IsEnabled = false;
        try
        {
            var (files, records) = NotFound();
            if (files.Length == 0)
            {
                EachText.Text = L("shift.noFiles");
                return;
            }
            var plan = await UploadController.PlanHourFixesAsync(records).ConfigureAwait(true);
            if (plan.Count == 0)
            {
                EachText.Text = L("shift.eachNone");
                return;
            }
            // Shows the total, then how many offsets are negative and how many are positive.
            EachText.Text = F("shift.eachFound", plan.Count, plan.Count(x => x.Value < 0), plan.Count(x => x.Value > 0));
            _each = plan;
            EachApplyButton.IsEnabled = true;
        }
        catch (Exception ex)
        {
            EachText.Text = ex.Message;
        }
    }

    private async void OnEachApply(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // A local copy keeps the confirmed plan in use across the awaits even if a new Find
        // replaces _each meanwhile.
        var plan = _each;
        if (plan == null || plan.Count == 0)
        {
            return;
        }
        // Cancel is the dialog's default choice for this bulk change.
        var ok = await Dialogs.ConfirmAsync(this, L("shift.eachTitle"), F("shift.eachConfirm", plan.Count), cancelIsDefault: true).ConfigureAwait(true);
        if (!ok)
        {
            return;
        }
        EachApplyButton.IsEnabled = false;
        Busy.IsVisible = true;
        try
        {
            ResultText.Text = L("shift.backup");
            // If the backup throws, the catch below reports it and the database is never opened
            // for writing.
            var backup = await BackupController.Instance.RunAsync();
            ResultText.Text = L("shift.running");
            int changed;
            await using (var db = AppServices.OpenDatabase())
            {
                // The Progress callback is posted back to the UI thread that created it, so it can
                // set ResultText directly.
                changed = await QsoTimeShift.ApplyEachAsync(db, plan, new Progress<int>(n => { ResultText.Text = F("shift.progress", n, plan.Count); })).ConfigureAwait(true);
            }
            Diag.Info("Invii", $"Correggi orari, singoli QSO dalle conferme: {changed} QSO ({plan.Count(x => x.Value < 0)} -60, {plan.Count(x => x.Value > 0)} +60); backup {backup.LogFile}");
            RestartDownloads();
            ResultText.Text = F("shift.eachDone", changed, backup.LogFile);
            // After success the plan is dropped and Apply Each stays disabled until a new Find.
            _each = null;
            EachText.Text = "";
            await Dialogs.MessageAsync(this, L("shift.eachTitle"), ResultText.Text).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            // Errors are logged and shown; Apply Each stays disabled, and finally hides Busy
            // either way.
            Diag.Error("Invii", "Correggi orari singoli QSO", ex);
            ResultText.Text = F("shift.error", ex.Message);
        }
        finally
        {
            Busy.IsVisible = false;
        }
    }

    private void OnPropose(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        ProposeText.IsVisible = true;
        try
        {
            var (files, records) = NotFound();
            var proposal = TimeShiftAdvisor.Propose(records, 20);
            if (proposal == null)
            {
                ProposeText.Text = files.Length == 0 ? L("shift.noFiles") : L("shift.noShift");
                return;
            }
            // Setting the boxes raises TextChanged, which clears any earlier preview. TextChanged
            // comes later, from the dispatcher, so the preview of the proposed values is posted
            // after it.
            FromBox.Text = proposal.FromUtc.ToString(Format, System.Globalization.CultureInfo.InvariantCulture);
            ToBox.Text = proposal.ToUtc.ToString(Format, System.Globalization.CultureInfo.InvariantCulture);
            MinutesBox.Value = proposal.Minutes;
            ProposeText.Text = F("shift.proposal",
                proposal.Evidence,
                -proposal.Minutes,
                proposal.FirstLogUtc.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
                proposal.LastLogUtc.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
                proposal.Minutes);
            // OnPreview ignores sender and e; they are passed only to fit its signature.
            Dispatcher.UIThread.Post(() => OnPreview(sender, e), DispatcherPriority.Background);
        }
        catch (Exception ex)
        {
            ProposeText.Text = ex.Message;
        }
    }

    private async void OnPreview(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // Invalidates first so a rejected or failed preview leaves Apply disabled.
        Invalidate();
        var from = Parse(FromBox.Text, false);
        var to = Parse(ToBox.Text, true);
        // An empty NumericUpDown gives 0, which is rejected below; the cast drops any fraction.
        var minutes = (int)(MinutesBox.Value ?? 0);
        // Equal start and end text still passes, because the end bound gets at least 59 seconds
        // added.
        if (from == null || to == null || to < from)
        {
            PreviewText.Text = L("shift.badRange");
            return;
        }
        if (minutes == 0)
        {
            PreviewText.Text = L("shift.zero");
            return;
        }
        try
        {
            await using var db = AppServices.OpenDatabase();
            // Only counts the QSOs in range and reads the first and last; nothing is written here.
            var (count, first, last) = await QsoTimeShift.PreviewAsync(db, from.Value, to.Value).ConfigureAwait(true);
            if (count == 0 || first == null || last == null)
            {
                PreviewText.Text = L("shift.none");
                return;
            }
            PreviewText.Text = F("shift.previewText", count, Show(first), Show(last));
            // Stores the parsed bounds and minutes that were just shown, so OnApply does not read
            // the boxes again.
            _previewed = (from.Value, to.Value, minutes, count);
            ApplyButton.IsEnabled = true;
        }
        catch (Exception ex)
        {
            PreviewText.Text = ex.Message;
        }

        // Captures minutes from the enclosing method. With minutes -60, a QSO at 10:00 shows as
        // "10:00 → 09:00".
        string Show(QsoTimeShift.Sample s)
        {
            return $"{s.Callsign} {s.StartUtc.ToString(Format, System.Globalization.CultureInfo.InvariantCulture)} → {s.StartUtc.AddMinutes(minutes).ToString(Format, System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }

    private async void OnApply(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        if (_previewed == null)
        {
            return;
        }
        var p = _previewed.Value;
        // Cancel is the default, as in OnEachApply.
        var ok = await Dialogs.ConfirmAsync(this, L("shift.title"),
            F("shift.confirm", p.count, p.minutes), cancelIsDefault: true).ConfigureAwait(true);
        if (!ok)
        {
            return;
        }
        ApplyButton.IsEnabled = false;
        Busy.IsVisible = true;
        try
        {
            ResultText.Text = L("shift.backup");
            var backup = await BackupController.Instance.RunAsync();
            ResultText.Text = L("shift.running");
            int changed;
            await using (var db = AppServices.OpenDatabase())
            {
                // Uses the same bounds the preview counted; the progress shows n out of the
                // previewed count.
                changed = await QsoTimeShift.ApplyAsync(db, p.fromUtc, p.toUtc, p.minutes,
                    new Progress<int>(n => { ResultText.Text = F("shift.progress", n, p.count); })).ConfigureAwait(true);
            }
            Diag.Info("Invii", $"Correggi orari: {changed} QSO dal {p.fromUtc:yyyy-MM-dd HH:mm} al {p.toUtc:yyyy-MM-dd HH:mm} spostati di {p.minutes} minuti; backup {backup.LogFile}");
            RestartDownloads();
            ResultText.Text = F("shift.done", changed, p.minutes, backup.LogFile);
            _previewed = null;
            await Dialogs.MessageAsync(this, L("shift.title"), ResultText.Text).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            Diag.Error("Invii", "Correggi orari", ex);
            ResultText.Text = F("shift.error", ex.Message);
        }
        finally
        {
            Busy.IsVisible = false;
        }
    }

    /// <summary>Azzera l'ultimo aggiornamento e riparte, cosi la sorgente lo rivede.</summary>
    private static void RestartDownloads()
    {
        // Each service's last download time is cleared, then the settings are saved and handed to
        // the upload controller. The log-changed notice is posted to the UI thread, so it runs
        // after the current handler returns.
        foreach (var service in new[] { ConfirmationService.Lotw, ConfirmationService.Eqsl, ConfirmationService.Qrz })
        {
            UploadController.SettingFor(service).LastDownloadUtc = null;
        }
        AppServices.SaveSettings();
        UploadController.Instance.ApplySettings();
        Dispatcher.UIThread.Post(ContactContext.Current.NotifyLogChanged);
    }
}
