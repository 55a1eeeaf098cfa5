/*
 * Refreshes downloadable resources chosen from a menu and reports each outcome in a message
 * dialog.
 */
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Interactivity;
using LogBook.App.Services;

namespace LogBook.App.Views;

public partial class MainWindow : Window
{
    private async void OnUpdateResourceClick(object? sender, RoutedEventArgs e)
    {
        // The clicked item's Tag picks the update, and single results are wrapped as one-item
        // lists; any other tag, or a sender that isn't a MenuItem, updates everything.
        IReadOnlyList<ResourceResult> results = ((sender as MenuItem)?.Tag as string) switch
        {
            "lotw" => [await ResourceService.UpdateLotwAsync()],
            "clubs" => await ResourceService.UpdateClubsAsync(),
            "clublog" => [await ResourceService.UpdateClubLogAsync()],
            _ => await ResourceService.UpdateAllAsync(),
        };

        // An empty result list gets a localized notice; otherwise each result becomes one ✓ or ✗
        // line.
        string message = results.Count == 0
            ? AppServices.Loc["res.nothing"]
            : string.Join("\n", results.Select(r => (r.Ok ? "✓ " : "✗ ") + r.Name + ": " + r.Message));

        await Dialogs.MessageAsync(this, AppServices.Loc["menu.tools.resources"], message);
    }
}
