using Avalonia.Controls;
using Avalonia.Interactivity;
using LogBook.App.Services;

namespace LogBook.App.Views;

/// <summary>World map view. Shown in the main window; can be detached into a separate window.</summary>
public partial class MapView : UserControl
{
    public MapView()
    {
        InitializeComponent();
        // The host window changes when the map is detached or re-attached, so the tip is
        // recomputed on every attach.
        AttachedToVisualTree += (_, _) => UpdateTip();
    }

    /// <summary>
    /// False while the view is in no window at all, or while it is in the main window.
    /// </summary>
    private bool InOwnWindow => TopLevel.GetTopLevel(this) is Window w && w is not MainWindow;

    private void UpdateTip() => ToolTip.SetTip(DetachButton, AppServices.Loc[InOwnWindow ? "map.attachTip" : "map.detachTip"]);

    /// <summary>Detach the map to its own window, or close that window again when it is already separate.</summary>
    private void OnDetach(object? sender, RoutedEventArgs e)
    {
        if (InOwnWindow)
        {
            (TopLevel.GetTopLevel(this) as Window)?.Close();
        }
        else
        {
            MapWindowController.Detach();
        }
    }
}
