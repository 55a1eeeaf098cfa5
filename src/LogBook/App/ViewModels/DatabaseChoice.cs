using LogBook.Data;

namespace LogBook.App.ViewModels;

/// <summary>A database offered in the list, with the text it is shown by.</summary>
public sealed record DatabaseChoice(ServerDatabase Database, string Text)
{
    /// <summary>
    /// Controls that show items by ToString display Text.
    /// </summary>
    public override string ToString() => Text;
}
