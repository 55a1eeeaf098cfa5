/*
 * Avalonia code-behind for a user control defined in markup.
 */
using Avalonia.Controls;

namespace LogBook.App.Views;

public partial class ContactStatsView : UserControl
{
    /// <summary>
    /// Builds the control's content from its XAML markup.
    /// </summary>
    public ContactStatsView() => InitializeComponent();
}
