using LogBook.App.Services;

namespace LogBook.App.ViewModels;

/// <summary>
/// A tool window showing information on the current contact.
/// </summary>
public sealed class CallsignInfoToolViewModel : LocalizedTool
{
	/// <summary>
	/// The id names the pane to the dock, and the key supplies its translated title.
	/// </summary>
	public CallsignInfoToolViewModel() : base("CallsignInfo", "panel.callsignInfo") { }

	/// <summary>The context the tool is bound to.</summary>
	[System.Text.Json.Serialization.JsonIgnore] public ContactContext Contact => ContactContext.Current;
}
