/*
 * Code-behind for a dialog that edits program rows held by a LinksViewModel; Save persists and
 * closes, Cancel just closes, and Browse fills one row's path from a file picker.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using LogBook.App.Services;
using LogBook.App.ViewModels;

namespace LogBook.App.Views;

public partial class LinksWindow : Window {
    public LinksWindow() {
        InitializeComponent();
        DataContext = new LinksViewModel();
    }

    private void OnSave(object? sender, RoutedEventArgs e) {
        ((LinksViewModel) DataContext!).Save();
        Close();
    }

    private void OnCancel(object? sender, RoutedEventArgs e) {
        Close();
    }

    private async void OnBrowse(object? sender, RoutedEventArgs e) {
        // Each row's browse button inherits that row as its DataContext, which identifies the row
        // to update.
        if ((sender as Control)?.DataContext is not ProgramRow row) return;
        IReadOnlyList<IStorageFile> files = await StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions {
            AllowMultiple = false,
            FileTypeFilter = new[] {
                new FilePickerFileType("Programmi") {Patterns = new[] {"*.exe"}},
                FilePickerFileTypes.All
            }
        });
        if (files.Count > 0) {
            // Picks with no local path are ignored.
            string? path = files[0].TryGetLocalPath();
            if (path != null) {
                row.Path = path;
                // A user-typed name is kept; an empty or placeholder name becomes the file name,
                // e.g. C:\Tools\editor.exe gives "editor".
                if (row.Name.Length == 0 || row.Name == AppServices.Loc["links.newProgram"])
                    row.Name = System.IO.Path.GetFileNameWithoutExtension(path);
            }
        }
    }
}
