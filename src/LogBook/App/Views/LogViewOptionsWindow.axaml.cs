using Avalonia.Markup.Xaml;

using LogBook.App.ViewModels;

namespace LogBook.App.Views;

/// <summary>
/// Global view options for log windows (columns, row colors, font).
/// </summary>
public partial class LogViewOptionsWindow : Avalonia.Controls.Window
{
    public LogViewOptionsWindow()
    {
        InitializeComponent();
        // Uses the shared singleton view model, so every open dialog edits the same options.
        DataContext = LogViewOptionsViewModel.Instance;
    }

    private void OnClose(object? sender, Avalonia.Interactivity.RoutedEventArgs e) => Close();
}
