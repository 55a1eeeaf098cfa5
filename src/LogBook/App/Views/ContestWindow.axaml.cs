/*
 * Runs a contest logging form: the window creates its view model, loads it when opened, refreshes
 * it every 30 seconds through a timer, and stops the timer and detaches the view model on close.
 * Keys are caught before the text boxes see them, so Enter logs, Escape clears and Space jumps
 * from the callsign to the exchange. The button handlers call the view model and then put focus
 * back in the callsign box.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using LogBook.App.Services;
using LogBook.App.ViewModels;

namespace LogBook.App.Views;

public partial class ContestWindow : Window
{
    /// <summary>
    /// Started in the constructor and stopped in Closed, so Tick is no longer called after Detach.
    /// </summary>
    private readonly DispatcherTimer _tick = new() { Interval = TimeSpan.FromSeconds(30) };

    public ContestWindow()
    {
        InitializeComponent();
        DataContext = new ContestViewModel();
        Opened += async (_, _) =>
        {
            await Vm.LoadAsync();
            CallBox.Focus();
        };
        _tick.Tick += (_, _) => Vm.Tick();
        _tick.Start();
        Closed += (_, _) => { _tick.Stop(); Vm.Detach(); };
        // Tunnel routing lets the window handle keys before the focused text box does, so marking
        // them handled stops Enter and Space from reaching the box.
        AddHandler(KeyDownEvent, OnKeys, RoutingStrategies.Tunnel);
    }

    public ContestViewModel Vm => (ContestViewModel)DataContext!;

    private async void OnKeys(object? sender, KeyEventArgs e)
    {
        switch (e.Key)
        {
            case Key.Enter:
                e.Handled = true;
                await LogAsync();
                break;
            case Key.Escape:                                  // clear the form
                e.Handled = true;
                Vm.Clear();
                CallBox.Focus();
                break;
            case Key.Space:
                // From the callsign field Space jumps straight to the exchange box, skipping the RST boxes;
                // anywhere else it types a space as usual.
                if (e.Source == CallBox || CallBox.IsKeyboardFocusWithin)
                {
                    e.Handled = true;
                    ExchBox.Focus();
                    // Selecting the current exchange text means the next keystrokes overwrite it.
                    ExchBox.SelectAll();
                }
                break;
        }
    }

    private async void OnLog(object? sender, RoutedEventArgs e) => await LogAsync();

    /// <summary>Logs the QSO and puts the cursor back in the callsign box once it has been logged.</summary>
    private async Task LogAsync()
    {
        // Focus moves only when logging returns true; otherwise the cursor stays where it was.
        if (await Vm.LogAsync()) CallBox.Focus();
    }

    private void OnSerial(object? sender, RoutedEventArgs e) => Vm.FixedExchange = false;

    private async void OnNewEdition(object? sender, RoutedEventArgs e)
    {
        if (!await Dialogs.ConfirmAsync(this, AppServices.Loc["contest.newEdition"], AppServices.Loc["contest.newEditionConfirm"])) return;
        await Vm.StartNewAsync();
        CallBox.Focus();
    }

    /// <summary>
    /// The contest name is trimmed and upper-cased before it goes to the Cabrillo dialog, which
    /// opens as a modal over this window.
    /// </summary>
    private async void OnCabrillo(object? sender, RoutedEventArgs e) =>
        await new CabrilloWindow(Vm.Contest.Trim().ToUpperInvariant()).ShowDialog(this);

    private void OnClose(object? sender, RoutedEventArgs e) => Close();
}
