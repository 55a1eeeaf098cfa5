/*
 * Loads a QSO into a view model, shows it in a modal dialog, and closes that dialog on a
 * successful save, a confirmed delete, Cancel or Escape. Every handler reads the view model
 * through the DataContext that OpenAsync sets.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Controls.Templates;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using System;
using System.Threading.Tasks;

namespace LogBook.App.Views;

/// <summary>Dialog for editing one QSO.</summary>
public partial class QsoEditWindow : Window
{
    /// <summary>
    /// The cast throws if DataContext is missing or of another type, so handlers assume the window
    /// was opened through OpenAsync.
    /// </summary>
    private QsoEditViewModel Vm => (QsoEditViewModel)DataContext!;

    public QsoEditWindow()
    {
        InitializeComponent();
        // Le righe di conferme e riferimenti sono costruite in codice (QsoEditWindow.axaml.cs e .2).
        ConfirmationList.ItemTemplate = new FuncDataTemplate<ConfirmationEdit>((_, _) => (Control)ConfirmationRowTemplate.Build(null!));
        ReferenceList.ItemTemplate = new FuncDataTemplate<ReferenceEdit>((_, _) => BuildReferenceRow());
    }

    /// <summary>Opens the editor for a QSO; does nothing when it can't be loaded.</summary>
    public static async Task OpenAsync(Window owner, Guid id)
    {
        QsoEditViewModel vm = new(id);
        // If loading fails, no window is created.
        if (!await vm.LoadAsync()) return;

        QsoEditWindow w = new() { DataContext = vm };
        // Confirm is assigned only after the window exists, so its prompts are owned by this
        // dialog.
        vm.Confirm = (title, text) => Dialogs.ConfirmAsync(w, title, text, AppServices.Loc["edit.resendOk"], true);
        await w.ShowDialog(owner);
    }

    private async void OnSave(object? sender, RoutedEventArgs e)
    {
        // A failed save leaves the window open.
        if (await Vm.SaveAsync()) Close();
    }

    private void OnCancel(object? sender, RoutedEventArgs e) => Close();

    private async void OnDelete(object? sender, RoutedEventArgs e)
    {
        // Passes a one-element id list and the view model's delete method to the shared flow, and
        // closes only when the flow returns true.
        if (await QsoDeleteFlow.RunAsync(this, [Vm.Id], AppServices.Loc.Format(
            "log.deleteOne", Vm.Callsign, Vm.DateText), Vm.DeleteAsync)) Close();
    }

    private void OnWindowKeyDown(object? sender, KeyEventArgs e)
    {
        if (e.Key == Key.Escape)
        {
            // Marking the key handled stops further processing of Escape.
            e.Handled = true;
            Close();
        }
    }
}
