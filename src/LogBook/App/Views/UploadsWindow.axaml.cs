/*
 * Binds the window to the shared upload controller and refreshes its queue counts when it opens.
 * It keeps one not-found window, which is shown when the controller reports saved not-found items
 * or when the user asks for it, and is reloaded and brought forward if it is already open.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using LogBook.App.Services;
using LogBook.Core.Domain;

namespace LogBook.App.Views;

/// <summary>Upload manager: per-service queue counts and an activity console.</summary>
public partial class UploadsWindow : Window
{
    private NotFoundWindow? _notFound;

    public UploadsWindow()
    {
        InitializeComponent();
        DataContext = UploadController.Instance;
        Opened += (_, _) => _ = UploadController.Instance.RefreshCountsAsync();
        UploadController.Instance.NotFoundSaved += OnNotFoundSaved;
        // Unsubscribing on close stops the shared controller from keeping a reference to this
        // window through the handler.
        Closed += (_, _) => UploadController.Instance.NotFoundSaved -= OnNotFoundSaved;
    }

    private void OnNotFoundSaved(ConfirmationService service, int count)
    {
        ShowNotFound();
    }

    private void OnNotFound(object? sender, RoutedEventArgs e) => ShowNotFound();

    private void ShowNotFound()
    {
        // An open window is reused rather than duplicated, and the Closed handler set below resets
        // the field to null.
        if (_notFound is not null)
        {
            _ = _notFound.ReloadAsync();
            _notFound.Activate();
            return;
        }
        _notFound = new NotFoundWindow();
        _notFound.Closed += (_, _) => _notFound = null;
        _notFound.Show(this);
    }

    private async void OnSettings(object? sender, RoutedEventArgs e)
        => await new OnlineServicesWindow(1).ShowDialog(this);

    private void OnClose(object? sender, RoutedEventArgs e) => Close();
}
