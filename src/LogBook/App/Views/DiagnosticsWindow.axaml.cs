/*
 * Displays diagnostic entries live: each Diag.Written entry is queued onto the UI thread into the
 * view model, and every addition scrolls to the last shown line. Buttons open the log file or
 * folder, copy all text, clear the view, or close.
 */
using System;
using Avalonia.Controls;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.Threading;
using LogBook.App.Services;
using LogBook.Core.Diagnostics;

namespace LogBook.App.Views;

public partial class DiagnosticsWindow : Window
{
    private readonly DiagnosticsViewModel _vm = new();

    public DiagnosticsWindow()
    {
        InitializeComponent();
        DataContext = _vm;

        _vm.Added += ScrollToEnd;
        Diag.Written += OnWritten;
        // Unsubscribing on close stops the static Diag event from keeping this window alive and
        // feeding a closed view.
        Closed += (_, _) => Diag.Written -= OnWritten;
        Opened += (_, _) => ScrollToEnd();
    }

    /// <summary>
    /// Post queues the add on the UI thread, so the view model changes there whatever thread raised
    /// Written.
    /// </summary>
    private void OnWritten(DiagEntry e)
        => Dispatcher.UIThread.Post(() => _vm.Add(e));

    private void ScrollToEnd()
    {
        if (_vm.Shown.Count <= 0)
        {
            return;
        }

        // Background priority lets layout finish first; with 5 shown lines it scrolls to index 4.
        Dispatcher.UIThread.Post(
            () => Lines.ScrollIntoView(_vm.Shown.Count - 1),
            DispatcherPriority.Background);
    }

    private void OnOpenFile(object? sender, RoutedEventArgs e)
        => DiagnosticsService.OpenTodayFile();

    private void OnOpenFolder(object? sender, RoutedEventArgs e)
        => DiagnosticsService.OpenFolder();

    private async void OnCopy(object? sender, RoutedEventArgs e)
    {
        var clip = Clipboard;
        if (clip is not null)
        {
            await clip.SetTextAsync(_vm.AllText());
        }
    }

    private void OnClear(object? sender, RoutedEventArgs e) => _vm.ClearView();

    private void OnClose(object? sender, RoutedEventArgs e) => Close();
}
