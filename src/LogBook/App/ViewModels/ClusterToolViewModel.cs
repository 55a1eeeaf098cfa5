using LogBook.App.Services;

namespace LogBook.App.ViewModels;

/// <summary>
/// The DX Cluster window: a view of the shared <see cref="ClusterController"/> and the spots it offers.
/// </summary>
public sealed class ClusterToolViewModel : LocalizedTool
{
	public ClusterToolViewModel() : base("Cluster", "panel.cluster") { }

	/// <summary>
	/// Every cluster window reads the same controller instance and so shows the same spots.
	/// </summary>
	[System.Text.Json.Serialization.JsonIgnore] public ClusterController Cluster => ClusterController.Instance;
}
