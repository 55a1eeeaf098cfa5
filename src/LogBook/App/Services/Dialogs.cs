/*
 * Builds modal dialogs in code and awaits them: a plain message, a yes/no confirmation and a
 * delete confirmation that lets the user pick online services. All of them share one layout from
 * Build, a text block above a right-aligned button row, and each caller adds its buttons to that
 * row. Each method sets its result only from a button click, so closing the window another way
 * keeps the default.
 */
using System;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Media;
using LogBook.Core.Domain;
using LogBook.Core.Localization;
using Avalonia.Layout;

namespace LogBook.App.Services;

/// <summary>
/// Finestre di dialogo modali di conferma e di messaggio.
/// </summary>
public static class Dialogs
{
    /// <summary>
    /// Con cancelIsDefault Annulla è il pulsante predefinito: un Invio ripetuto o accidentale
    /// non può distruggere il log.
    /// </summary>
    public static async Task<bool> ConfirmAsync(Window owner, string title, string text,
        string? okText = null, bool cancelIsDefault = false)
    {
        // Stays false unless OK is clicked; Escape, Cancel or closing the window all return false.
        bool result = false;
        StackPanel panel;
        Window dialog = Build(title, text, out panel);
        Button ok = new() { Content = okText ?? AppServices.Loc["common.ok"], Classes = { "accent" }, MinWidth = 90, IsDefault = !cancelIsDefault };
        Button cancel = new() { Content = AppServices.Loc["common.cancel"], MinWidth = 90, IsCancel = true, IsDefault = cancelIsDefault };
        ok.Click += (_, _) => { result = true; dialog.Close(); };
        cancel.Click += (_, _) => dialog.Close();
        // Cancel is added first so OK ends up rightmost in the row.
        panel.Children.Add(cancel);
        panel.Children.Add(ok);
        await dialog.ShowDialog(owner);
        return result;
    }

    /// <summary>
    /// Cancella resta di default e Sì al servizio richiede un clic mirato.
    /// </summary>
    public static async Task<HashSet<ConfirmationService>?> ConfirmDeleteAsync(Window owner,
        string title, string text, UploadController.DeletePlan plan)
    {
        Localizer L = AppServices.Loc;
        // Null means cancelled; OK always produces a set, empty if no box is checked, so callers
        // can tell cancel apart from deleting with no online service.
        HashSet<ConfirmationService>? result = null;
        Window dialog = Build(title, text, out StackPanel panel);
        // Relies on Build's layout: the message text is child 0 and the button row is the last
        // child.
        StackPanel content = (StackPanel)dialog.Content!;

        List<(CheckBox Box, ConfirmationService Service)> boxes = new();
        if (plan.Services.Count > 0)
        {
            StackPanel list = new() { Spacing = 4 };
            list.Children.Add(new TextBlock { Text = L["delete.online"], FontWeight = FontWeight.SemiBold });
            foreach ((ConfirmationService service, string name, int count) in plan.Services)
            {
                CheckBox box = new()
                {
                    Content = plan.Jobs.Count == count ? name : L.Format("delete.onlineCount", name, count),
                    IsEnabled = !plan.TooMany,
                };
                boxes.Add((box, service));
                list.Children.Add(box);
            }
            if (plan.TooMany)
            {
                list.Children.Add(Note(L.Format("delete.tooMany", UploadController.MaxOnlineDeletes)));
            }
            else
            {
                list.Children.Add(Note(L["delete.permanent"]));
            }
            // Placed between the message and the buttons.
            content.Children.Insert(1, list);
        }

        List<string> notes = new();
        if (plan.SentToEqsl)
        {
            notes.Add(L["delete.eqslNote"]);
        }
        if (plan.SentToLotw)
        {
            notes.Add(L["delete.lotwNote"]);
        }
        if (notes.Count > 0)
        {
            // Inserted just before the button row, so with a service list the order is text, list,
            // notes, buttons.
            content.Children.Insert(content.Children.Count - 1, Note(string.Join("\n", notes)));
        }

        Button ok = new() { Content = L["delete.ok"], Classes = { "accent" }, MinWidth = 90 };
        // Only Cancel is default here, so Enter alone never confirms the delete.
        Button cancel = new() { Content = L["common.cancel"], MinWidth = 90, IsCancel = true, IsDefault = true };
        ok.Click += (_, _) =>
        {
            HashSet<ConfirmationService> selected = new();
            foreach ((CheckBox box, ConfirmationService service) in boxes)
            {
                if (box.IsChecked == true)
                {
                    selected.Add(service);
                }
            }
            result = selected;
            dialog.Close();
        };
        cancel.Click += (_, _) => dialog.Close();
        panel.Children.Add(cancel);
        panel.Children.Add(ok);
        // Widens the 440 set by Build to fit the service list.
        dialog.Width = 480;
        await dialog.ShowDialog(owner);
        return result;
    }

    public static async Task MessageAsync(Window owner, string title, string text)
    {
        Window dialog = Build(title, text, out StackPanel panel);
        // Both default and cancel, so Enter and Escape each close it.
        Button close = new() { Content = AppServices.Loc["common.close"], MinWidth = 90, IsDefault = true, IsCancel = true };
        close.Click += (_, _) => dialog.Close();
        panel.Children.Add(close);
        await dialog.ShowDialog(owner);
    }

    private static Window Build(string title, string text, out StackPanel buttons)
    {
        buttons = new() { Orientation = Orientation.Horizontal, Spacing = 8, HorizontalAlignment = HorizontalAlignment.Right };
        Window dialog = new()
        {
            Title = title,
            Width = 440,
            SizeToContent = SizeToContent.Height,
            CanResize = false,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
        };
        dialog.Content = new StackPanel
        {
            Margin = new Avalonia.Thickness(20),
            Spacing = 16,
            Children =
            {
                new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap },
                buttons,
            },
        };
        return dialog;
    }

    /// <summary>
    /// Smaller, faded, wrapped text for secondary notes under the main message.
    /// </summary>
    internal static TextBlock Note(string t) => new() { Text = t, TextWrapping = TextWrapping.Wrap, Opacity = 0.75, FontSize = 12 };
}
