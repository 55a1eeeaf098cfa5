using Avalonia.Controls;
using Avalonia.Interactivity;
using LogBook.App.Services;
using LogBook.App.ViewModels;

namespace LogBook.App.Views;

public partial class RadioSettingsWindow : Window
{
    private bool _saved;

    public RadioSettingsWindow()
    {
        InitializeComponent();
        DataContext = new RadioSettingsViewModel();

        // Remember whether we were connected when we opened, so closing without
        // saving doesn't leave the user with a dropped connection.
        bool wasActive = RadioController.Instance.IsActive;
        Closed += (_, _) =>
        {
            // Reconnects only if unsaved, connected at open and now inactive; a live connection is
            // left alone.
            if (!_saved && wasActive && !RadioController.Instance.IsActive)
                RadioController.Instance.Connect();
        };
    }

    private RadioSettingsViewModel Vm => (RadioSettingsViewModel)DataContext!;

    private void OnSave(object? sender, RoutedEventArgs e)
    {
        // A failed save keeps the window open and _saved false, so a later close still restores
        // the earlier connection.
        if (!Vm.Save())
            return;
        _saved = true;
        Close();
    }

    private void OnCancel(object? sender, RoutedEventArgs e) => Close();
}
