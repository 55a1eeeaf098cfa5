/*
 * Wires the contact entry form to the shared form view model, focusing the callsign box on request
 * and sending the frequency to the radio on Enter or focus loss.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Threading;
using LogBook.App.ViewModels;

namespace LogBook.App.Views;

public partial class QsoEntryView : UserControl
{
    public QsoEntryView()
    {
        InitializeComponent();

        QsoEntryFormViewModel.Instance.FocusCallsignRequested += (_, _) =>
            Dispatcher.UIThread.Post(() =>
            {
                CallsignBox.Focus();
                CallsignBox.SelectAll();
            });
    }

    private void OnFrequencyKey(object? sender, KeyEventArgs e)
    {
        // Enter is marked handled only when the send reports success.
        if (e.Key == Key.Return && QsoEntryFormViewModel.Instance.SendFrequencyToRadio())
        {
            e.Handled = true;
        }
    }

    private void OnFrequencyLostFocus(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        QsoEntryFormViewModel.Instance.SendFrequencyToRadio();
    }
}
