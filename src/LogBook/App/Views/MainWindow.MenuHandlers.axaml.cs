/*
 * Handles main-window menu actions: it shows the About dialog modally, toggles the map window and
 * program bar, and works out the screen height the scaled UI can use.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using Avalonia.Styling;
using LogBook.App.Controls;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.Core;
using LogBook.Data;
using CommunityToolkit.Mvvm.Input;
using Dock.Avalonia.Controls;
using Dock.Model.Controls;
using Dock.Model.Core;
using Dock.Settings;
using MenuItem = Avalonia.Controls.MenuItem;

namespace LogBook.App.Views;

public partial class MainWindow : Window
{
    private static readonly FilePickerFileType AdifType = new("ADIF")
    {
        Patterns = new[] { "*.adi", "*.adif" }
    };

    private async void OnAbout(object? sender, RoutedEventArgs e)
    {
        var about = new AboutWindow();
        // The dialog's manual action calls OnManual with the dialog and the original event args.
        about.OpenManual = () => OnManual(about, e);
        await about.ShowDialog(this);
    }

    private double UsableHeight()
    {
        try
        {
            // Falls back to the primary screen when the window's own screen can't be found.
            var scr = Screens.ScreenFromWindow(this) ?? Screens.Primary;
            if (scr is null) return 0;
            // UiScale is floored at 0.5, so 2160 px at scaling 2 and UiScale 1.5 gives 2160 / 2 /
            // 1.5 = 720.
            return scr.WorkingArea.Height / scr.Scaling / Math.Max(0.5, AppServices.Settings.UiScale);
        }
        catch (Exception)
        {
            // Any failure returns 0, the same as having no screen.
            return 0;
        }
    }

    private void OnToggleMapWindow(object? sender, RoutedEventArgs e)
    {
        MapWindowController.Toggle();
    }

    private void OnToggleProgramBar(object? sender, RoutedEventArgs e)
    {
        // The bar's visibility follows the menu item's checked state.
        ProgramBar.Instance.SetVisible(ProgramBarMenu.IsChecked);
    }
}
