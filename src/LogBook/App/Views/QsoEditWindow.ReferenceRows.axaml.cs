/*
 * Builds one editable reference row in code: a program picker, a reference text box, a "mine"
 * check box and a remove button. Row fields bind to the row's own data context, while the program
 * list and remove command come from the enclosing ItemsControl's data context via FromEditor.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using LogBook.App.Services;

namespace LogBook.App.Views;

public partial class QsoEditWindow : Window
{
    private static Control BuildReferenceRow()
    {
        var row = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8.0,
            Margin = new Thickness(0.0, 3.0, 0.0, 3.0)
        };

        var kindBox = new ComboBox { Width = 110.0 };
        kindBox.Bind(ItemsControl.ItemsSourceProperty, FromEditor("DataContext.Programs"));
        kindBox.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("Program"));
        row.Children.Add(kindBox);

        var referenceBox = new TextBox
        {
            Width = 160.0,
            PlaceholderText = "EU-130"
        };
        referenceBox.Classes.Add("mono");
        referenceBox.Bind(TextBox.TextProperty, new Binding("Reference"));
        row.Children.Add(referenceBox);

        var mineBox = new CheckBox();
        // The caption may come back as a binding or as a ready value, so both cases are handled.
        object? mineCaption = new TExtension("edit.mine").ProvideValue(null!);
        if (mineCaption is BindingBase captionBinding)
        {
            mineBox.Bind(ContentControl.ContentProperty, captionBinding);
        }
        else
        {
            mineBox.Content = mineCaption;
        }
        mineBox.Bind(ToggleButton.IsCheckedProperty, new Binding("IsMine"));
        row.Children.Add(mineBox);

        var removeButton = new Button { Content = "✕" };
        removeButton.Bind(Button.CommandProperty, FromEditor("DataContext.RemoveReferenceCommand"));
        // A binding with no path passes the row's own data item, telling the command which entry
        // to remove.
        removeButton.Bind(Button.CommandParameterProperty, new Binding());
        row.Children.Add(removeButton);

        return row;
    }

    /// <summary>
    /// Paths resolve against the nearest ancestor ItemsControl, so they start with DataContext to
    /// reach its view model.
    /// </summary>
    private static Binding FromEditor(string path)
    {
        return new Binding(path)
        {
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
            {
                AncestorType = typeof(ItemsControl)
            }
        };
    }
}
