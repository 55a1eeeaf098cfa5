using Avalonia;
using Avalonia.Controls;

namespace LogBook.App.Controls;

/// <summary>
/// Attached property that makes a TextBox uppercase its input as you type.
/// Avalonia TextBox has no character-casing property, so a
/// <c>TextChanged</c> handler rewrites the text when it is enabled.
/// </summary>
public static class UpperCase
{
    public static readonly AttachedProperty<bool> EnabledProperty =
        AvaloniaProperty.RegisterAttached<TextBox, bool>(
            "Enabled", typeof(UpperCase), false);

    static UpperCase()
    {
        EnabledProperty.Changed.AddClassHandler<TextBox>(
            (box, e) =>
            {
                // Detach first so enabling twice never adds a second handler, and disabling leaves
                // none.
                box.TextChanged -= OnTextChanged;
                if (e.NewValue is bool v && v)
                {
                    box.TextChanged += OnTextChanged;
                    // Uppercase any text already present when the option is switched on.
                    Fix(box);
                }
            });
    }

    public static bool GetEnabled(TextBox box) =>
        box.GetValue(EnabledProperty);

    public static void SetEnabled(TextBox box, bool value) =>
        box.SetValue(EnabledProperty, value);

    private static void OnTextChanged(object? sender, TextChangedEventArgs e)
    {
        if (sender is TextBox box)
        {
            Fix(box);
        }
    }

    private static void Fix(TextBox box)
    {
        var text = box.Text;
        if (string.IsNullOrEmpty(text)) return;

        var upper = text.ToUpperInvariant();
        // Setting Text raises TextChanged again, and that second pass finds the text already
        // uppercase and stops here. If uppercasing changed the length, the saved caret and
        // selection offsets would no longer fit, so the text is left alone.
        if (upper == text || upper.Length != text.Length) return;

        // Preserve caret/selection offset semantics manually since we
        // re-assign Text (which resets them otherwise).
        var caret = box.CaretIndex;
        var selStart = box.SelectionStart;
        var selEnd = box.SelectionEnd;
        box.Text = upper;
        box.SelectionStart = selStart;
        box.SelectionEnd = selEnd;
        box.CaretIndex = caret;
    }
}
