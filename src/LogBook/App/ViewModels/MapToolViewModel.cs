using LogBook.App.Services;

namespace LogBook.App.ViewModels;

/// <summary>
/// A tool window with a map of the home station and the worked station.
/// </summary>
public sealed class MapToolViewModel : LocalizedTool
{
	public MapToolViewModel() : base("Map", "panel.map")
	{
		// Sets a default home only when none exists, so one set earlier is kept.
		if (MapContext.Current.Home is null)
			MapContext.Current.Home = MapContext.HomeFor(null);
		MapContext.Current.RefreshTexts();
	}

	[System.Text.Json.Serialization.JsonIgnore] public MapContext Map => MapContext.Current;
}
