using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using LogBook.App.Services;
using LogBook.App.ViewModels;

namespace LogBook.App.Views;

/// <summary>
/// Cabrillo maker: writes a contest log in the Cabrillo format as a .log
/// file.
///
/// The left side picks the contest in the log and the date range, and edits
/// the header categories, the exchange and the operator details. The right
/// side shows a text preview of the generated log.
/// </summary>
public partial class CabrilloWindow : Window
{
    /// <summary>
    /// Opens with no contest preselected.
    /// </summary>
    public CabrilloWindow()
        : this(null)
    {
    }

    public CabrilloWindow(string? contest)
    {
        InitializeComponent();
        DataContext = new CabrilloViewModel
        {
            PreselectContest = contest,
        };
        Opened += async (_, _) => await Vm.LoadAsync();
        // Remember the entered values when the window closes.
        Closing += (_, _) => Vm.Remember();
    }

    public CabrilloViewModel Vm => (CabrilloViewModel)DataContext!;

    private void OnClose(object? sender, RoutedEventArgs e) => Close();

    private async void OnSave(object? sender, RoutedEventArgs e)
    {
        var text = await Vm.BuildAsync();
        // A null result ends the save without writing anything.
        if (text is null)
            return;
        // This check comes after BuildAsync, so an empty log stops before the file picker opens.
        if (Vm.Count == 0)
        {
            Vm.Status = AppServices.Loc["cab.none"];
            return;
        }

        var provider = StorageProvider;
        var file = await provider.SaveFilePickerAsync(new Avalonia.Platform.Storage.FilePickerSaveOptions
        {
            Title = AppServices.Loc["cab.title"],
            SuggestedFileName = Vm.SuggestedFileName(),
            DefaultExtension = "log",
            FileTypeChoices =
            [
                new Avalonia.Platform.Storage.FilePickerFileType("Cabrillo")
                {
                    Patterns = ["*.log", "*.cbr", "*.txt"],
                },
            ],
        });
        // A cancelled picker gives a null file, and a non-local storage item gives no path; both
        // end the save silently.
        var path = file?.TryGetLocalPath();
        if (path is null)
            return;

        // UTF8Encoding(false) writes no byte-order mark, so the file starts directly with the log
        // text.
        await System.IO.File.WriteAllTextAsync(
            path, text, new System.Text.UTF8Encoding(false));
        // Remember the fields typed here.
        Vm.Remember();
        Vm.Status = AppServices.Loc.Format("cab.saved", Vm.Count, path);
    }
}
