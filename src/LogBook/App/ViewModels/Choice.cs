namespace LogBook.App.ViewModels;

/// <summary>A value with the text a ComboBox shows for it (the ComboBoxes have no item template).</summary>
public sealed record Choice<T>(T Value, string Label)
{
    public override string ToString() => Label;
}
