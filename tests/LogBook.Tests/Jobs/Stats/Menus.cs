using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using LogBook.App.Services;

namespace LogBook.Tests.Jobs.Stats;

/// <summary>The main window's menus as the operator uses them.</summary>
static class Menus
{
    /// <summary>Clicks the menu item whose header is the text of <paramref name="key"/>.</summary>
    public static void Click(Window main, string key)
    {
        static IEnumerable<MenuItem> All(ItemsControl c) =>
            c.Items.OfType<MenuItem>().SelectMany(m => All(m).Prepend(m));
        All(main.GetLogicalDescendants().OfType<Menu>().First()).First(m => Equals(m.Header, AppServices.Loc[key]))
            .RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>Clicks the menu item and returns the window it opened.</summary>
    public static T Open<T>(Window main, string key) where T : Window
    {
        Click(main, key);
        return main.OwnedWindows.OfType<T>().Last();
    }
}
