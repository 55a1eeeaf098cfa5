/*
 * Builds, in code, the row for one confirmation service in the QSO edit window. The row is a
 * seven-column grid (service name, sent status, sent date, sent via, received status, received
 * date, send button) with a wrapping result message below it. Every control binds by path to the
 * row's data context, so each row item must expose those properties. The send button alone takes
 * its command from the data context of the enclosing ItemsControl, and gets the row item itself as
 * its parameter.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using LogBook.App.Services;

namespace LogBook.App.Views;

public partial class QsoEditWindow : Window
{
    private partial class ConfirmationRowTemplate
    {
        /// <summary>
        /// The service provider is needed to resolve the localized text of the send button.
        /// </summary>
        public static object Build(IServiceProvider services)
        {
            var row = new StackPanel
            {
                Margin = new Thickness(0, 3, 0, 3),
                Spacing = 2
            };

            // Six fixed widths and one Auto column; because every row builds its own grid, the
            // fixed widths keep the columns aligned from row to row.
            var grid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitions("105,125,115,80,125,115,Auto"),
                ColumnSpacing = 8
            };
            row.Children.Add(grid);

            var label = new TextBlock
            {
                FontWeight = FontWeight.SemiBold,
                VerticalAlignment = VerticalAlignment.Center
            };
            label.Bind(TextBlock.TextProperty, new Binding("Name"));
            grid.Children.Add(label);

            var sentStatus = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch };
            Grid.SetColumn(sentStatus, 1);
            // Both status boxes share the row's Statuses list; only the selected item differs.
            sentStatus.Bind(ItemsControl.ItemsSourceProperty, new Binding("Statuses"));
            sentStatus.Bind(ComboBox.SelectedItemProperty, new Binding("Sent"));
            grid.Children.Add(sentStatus);

            var sentDate = new TextBox { PlaceholderText = "AAAA-MM-GG" };
            Grid.SetColumn(sentDate, 2);
            sentDate.Classes.Add("mono");
            sentDate.Bind(TextBox.TextProperty, new Binding("SentDate"));
            grid.Children.Add(sentDate);

            var via = new TextBox { PlaceholderText = "B / D / E" };
            Grid.SetColumn(via, 3);
            via.Bind(TextBox.TextProperty, new Binding("SentVia"));
            grid.Children.Add(via);

            var receivedStatus = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch };
            Grid.SetColumn(receivedStatus, 4);
            receivedStatus.Bind(ItemsControl.ItemsSourceProperty, new Binding("Statuses"));
            receivedStatus.Bind(ComboBox.SelectedItemProperty, new Binding("Received"));
            grid.Children.Add(receivedStatus);

            var receivedDate = new TextBox { PlaceholderText = "AAAA-MM-GG" };
            Grid.SetColumn(receivedDate, 5);
            receivedDate.Classes.Add("mono");
            receivedDate.Bind(TextBox.TextProperty, new Binding("ReceivedDate"));
            grid.Children.Add(receivedDate);

            var send = new Button
            {
                MinWidth = 78,
                HorizontalContentAlignment = HorizontalAlignment.Center
            };
            Grid.SetColumn(send, 6);
            send.Bind(Visual.IsVisibleProperty, new Binding("CanSend"));
            // The negated path disables the button while a send is running.
            send.Bind(InputElement.IsEnabledProperty, new Binding("!Sending"));
            send.Classes.Add("send");
            // Adds the "sent" class while AlreadySent is true, for the styles to use.
            send.BindClass("sent", new Binding("AlreadySent"), null);
            // The extension may return either a binding or a ready value: a binding is bound, a
            // value is set directly.
            object sendText = new TExtension("edit.send").ProvideValue(services);
            if (sendText is BindingBase sendTextBinding)
                send.Bind(ContentControl.ContentProperty, sendTextBinding);
            else
                send.Content = sendText;
            send.Bind(ToolTip.TipProperty, new Binding("SendTip"));
            // The command is looked up on the ancestor ItemsControl's data context, not on the
            // row.
            send.Bind(Button.CommandProperty, new Binding("DataContext.SendToServiceCommand")
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(ItemsControl) }
            });
            // An empty binding passes the row's own data context, which tells the command which
            // service to send to.
            send.Bind(Button.CommandParameterProperty, new Binding());
            grid.Children.Add(send);

            // The left margin of 113 is the first column's 105 plus the 8 of column spacing, so
            // the message starts under the sent-status column.
            var message = new TextBlock
            {
                Margin = new Thickness(113, 0, 0, 0),
                TextWrapping = TextWrapping.Wrap,
                FontSize = 12
            };
            message.Bind(TextBlock.TextProperty, new Binding("Result"));
            message.Bind(Visual.IsVisibleProperty, new Binding("HasResult"));
            // The classes "ok" and "bad" follow ResultOk and Failed for styling.
            message.BindClass("ok", new Binding("ResultOk"), null);
            message.BindClass("bad", new Binding("Failed"), null);
            row.Children.Add(message);

            return row;
        }
    }
}
