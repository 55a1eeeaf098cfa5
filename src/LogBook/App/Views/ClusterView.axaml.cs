/*
 * Code-behind for the cluster view. It keeps the console list scrolled to its newest entry and
 * switches the spot list between a column-based one-line template with a header and the classic
 * resource template. It forwards spot taps, Enter on the selected spot, and Enter in the command
 * box to the shared ClusterController instance.
 */
using Avalonia.Controls;
using Avalonia.Input;
using LogBook.App.Services;

namespace LogBook.App.Views;

public partial class ClusterView : UserControl
{
    public ClusterView()
    {
        InitializeComponent();
        ClusterController.Instance.Console.CollectionChanged += (_, _) =>
        {
            if (ConsoleList is { ItemCount: > 0 } list)
                list.ScrollIntoView(list.ItemCount - 1);
        };
        ApplyLayout();

        var controller = ClusterController.Instance;
        AttachedToVisualTree += (_, _) =>
        {
            // Removing before adding keeps repeated attaches from stacking duplicate handlers.
            controller.LayoutChanged -= ApplyLayout;
            controller.LayoutChanged += ApplyLayout;
            // Reapplies on attach because the layout may have changed while the view was detached
            // and unsubscribed.
            ApplyLayout();
        };
        DetachedFromVisualTree += (_, _) => controller.LayoutChanged -= ApplyLayout;
    }

    private void ApplyLayout()
    {
        var c = ClusterController.Instance;
        if (c.OneLine)
        {
            var cols = c.VisibleColumns;
            // The template and the header are both built from the same column list, so they stay
            // aligned.
            SpotList.ItemTemplate = SpotColumns.Template(cols);
            SpotHeader.Content = SpotColumns.Header(cols);
            SpotHeader.IsVisible = true;
        }
        else
        {
            SpotList.ItemTemplate = (Avalonia.Controls.Templates.IDataTemplate)Resources["ClassicSpot"]!;
            SpotHeader.Content = null;
            SpotHeader.IsVisible = false;
        }
    }

    private async void OnSpotTapped(object? sender, TappedEventArgs e)
    {
        if (e.Source is Avalonia.Controls.Control c && c.DataContext is SpotRow row)
            await ClusterController.Instance.UseSpotAsync(row);
    }

    private async void OnSpotKey(object? sender, KeyEventArgs e)
    {
        if (e.Key == Key.Enter && SpotList.SelectedItem is SpotRow row)
        {
            // Marked handled before the await, so the list does not also process this Enter.
            e.Handled = true;
            await ClusterController.Instance.UseSpotAsync(row);
        }
    }

    private void OnCommandKey(object? sender, KeyEventArgs e)
    {
        if (e.Key != Key.Enter) return;
        e.Handled = true;
        ClusterController.Instance.SendCommandCommand.Execute(null);
    }
}
