/*
 * Code-behind for a window that creates its own AwardsViewModel, loads it once the window opens,
 * saves its settings as it closes, and writes the view model's CSV text to a file the user picks.
 */
using System;
using System.IO;
using System.Text;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using LogBook.App.Services;
using LogBook.App.ViewModels;

namespace LogBook.App.Views;

public partial class AwardsWindow : Window
{
    public AwardsWindow()
    {
        InitializeComponent();
        DataContext = new AwardsViewModel();
        Opened += async (_, _) => await Vm.LoadAsync();
        Closing += (_, _) => Vm.SaveSettings(); // persist on close
    }

    /// <summary>
    /// The cast throws if DataContext is replaced by anything other than an AwardsViewModel.
    /// </summary>
    public AwardsViewModel Vm => (AwardsViewModel)DataContext!;

    private void OnClose(object? sender, RoutedEventArgs e) => Close();

    private async void OnExportCsv(object? sender, RoutedEventArgs e)
    {
        var provider = StorageProvider;
        // The suggested name falls back to "award" when nothing is selected.
        var f = await provider.SaveFilePickerAsync(new FilePickerSaveOptions
        {
            Title = AppServices.Loc["award.exportCsv"],
            SuggestedFileName = $"{Vm.SelectedAward?.Definition.Id.ToLowerInvariant() ?? "award"}-{DateTime.Now:yyyyMMdd}.csv",
            DefaultExtension = "csv",
            FileTypeChoices = [new FilePickerFileType("CSV") { Patterns = ["*.csv"] }]
        });
        var path = f?.TryGetLocalPath();
        // A cancelled picker or a file with no local path gives null, so nothing is written.
        if (path is null) return;
        // Passing true makes the encoder write a UTF-8 byte order mark at the start of the file.
        await File.WriteAllTextAsync(path, Vm.Csv(), new UTF8Encoding(true));
    }
}
