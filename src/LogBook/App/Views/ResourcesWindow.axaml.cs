/*
 * Code-behind for a window that creates a ResourcesViewModel as its data context and saves it when
 * the window closes. Each club row's control can open a single-file picker and pass the chosen
 * local path to the view model's import.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using LogBook.App.Services;
using LogBook.App.ViewModels;

namespace LogBook.App.Views;

public partial class ResourcesWindow : Window
{
    public ResourcesWindow()
    {
        InitializeComponent();
        DataContext = new ResourcesViewModel();
        // Saving on Closing covers every way the window closes, including OnClose, because Close
        // raises Closing.
        Closing += (_, _) => Vm.Save();
    }

    /// <summary>
    /// The cast assumes DataContext is still the view model set in the constructor.
    /// </summary>
    private ResourcesViewModel Vm => (ResourcesViewModel)DataContext!;

    private void OnClose(object? sender, RoutedEventArgs e) => Close();

    private async void OnImportFile(object? sender, RoutedEventArgs e)
    {
        // The clicked control's inherited DataContext tells which club row to import into. Other
        // senders do nothing.
        if (sender is not Control { DataContext: ClubRow row })
            return;
        var files = await StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            AllowMultiple = false,
            Title = row.Name,
            FileTypeFilter = new[]
            {
                new FilePickerFileType("Liste") { Patterns = new[] { "*.txt", "*.csv", "*.htm", "*.html", "*.tsv" } },
                FilePickerFileTypes.All,
            },
        });
        if (files.Count > 0)
        {
            // A picked file with no local path gives null and is skipped without notice.
            var path = files[0].TryGetLocalPath();
            if (path is not null)
                await Vm.ImportClubFileAsync(row, path);
        }
    }
}
