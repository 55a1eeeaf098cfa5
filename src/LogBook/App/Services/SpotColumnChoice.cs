using CommunityToolkit.Mvvm.ComponentModel;
namespace LogBook.App.Services;
public sealed partial class SpotColumnChoice : ObservableObject
{ public SpotColumnChoice(SpotColumn c) { Column = c; Header = AppServices.Loc[SpotColumns.ResourceKey(c)]; } public SpotColumn Column { get; } public string Header { get; } [ObservableProperty] private bool _visible; }
