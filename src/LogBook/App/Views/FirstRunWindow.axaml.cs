/*
 * Code-behind for the station form window; it keeps the theme list in step with the view model and
 * with the current language. EditStationAsync loads a view model for an existing station, shows
 * the window modally over the owner, and reports whether the view model finished.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.Core.Localization;
using LogBook.Core.Settings;

namespace LogBook.App.Views;

/// <summary>Station form: callsign, locator, operator and station details, plus language and theme on first run.</summary>
public partial class FirstRunWindow : Window
{
    public FirstRunWindow()
    {
        InitializeComponent();
        Opened += delegate
        {
            FillThemes();
            CallsignBox.Focus();
        };
        // Rebuilds the theme names whenever localization changes, so they follow the chosen
        // language.
        AppServices.Loc.PropertyChanged += (_, _) => FillThemes();
    }

    private FirstRunViewModel? Vm => DataContext as FirstRunViewModel;

    /// <summary>Opens the editor over an existing station.</summary>
    public static async System.Threading.Tasks.Task<bool> EditStationAsync(Window owner)
    {
        var vm = await FirstRunViewModel.ForEditAsync();
        var win = new FirstRunWindow { DataContext = vm, Title = vm.Heading, WindowStartupLocation = WindowStartupLocation.CenterOwner };
        var saved = false;
        // saved stays false when the window is closed by Cancel or the title bar instead.
        vm.Completed += (_, _) => { saved = true; win.Close(); };
        await win.ShowDialog(owner);
        return saved;
    }

    private void OnCancel(object? sender, RoutedEventArgs e) => Close();

    private async void OnRestore(object? sender, RoutedEventArgs e) => await BackupWindow.RestoreAsync(this);

    private void FillThemes()
    {
        if (Vm == null)
        {
            return;
        }
        var saved = Vm.SelectedTheme;
        // Detaching the handler keeps the reset caused by swapping ItemsSource from being written
        // back as a theme change.
        ThemeBox.SelectionChanged -= OnThemeChanged;
        ThemeBox.ItemsSource = new[] { AppServices.Loc["theme.system"], AppServices.Loc["theme.light"], AppServices.Loc["theme.dark"] };
        // The cast relies on ThemeMode values matching the list order: system, light, dark.
        ThemeBox.SelectedIndex = (int)saved;
        ThemeBox.SelectionChanged += OnThemeChanged;
    }

    private void OnThemeChanged(object? sender, SelectionChangedEventArgs e)
    {
        // SelectedIndex is -1 when nothing is selected; that case leaves the theme unchanged.
        if (Vm != null && ThemeBox.SelectedIndex >= 0)
        {
            Vm.SelectedTheme = (ThemeMode)ThemeBox.SelectedIndex;
        }
    }
}
