/*
 * Tool view model that gives its base two keys and exposes the static form.
 */
using Avalonia.Media;

namespace LogBook.App.ViewModels;

public sealed class QsoEntryToolViewModel : LocalizedTool
{
    public QsoEntryToolViewModel() : base("QsoEntry", "panel.qsoEntry")
    {
    }

    /// <summary>
    /// JsonIgnore keeps this form out of System.Text.Json serialization of the tool.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore] public QsoEntryFormViewModel Form => QsoEntryFormViewModel.Instance;
}
