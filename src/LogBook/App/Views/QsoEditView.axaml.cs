/*
 * Code-behind for the contact edit window, built from its markup.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using LogBook.App.Resources;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.Core.Domain;
using Avalonia.VisualTree;

namespace LogBook.App.Views;

public partial class QsoEditView : Window
{
    public QsoEditView()
    {
        // Loads the markup so named controls exist.
        InitializeComponent();
    }
}
