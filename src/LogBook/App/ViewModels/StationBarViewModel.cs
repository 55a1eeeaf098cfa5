/*
 * Drives the station bar: a half-second timer keeps the UTC and local clocks current, while the
 * VFO, mode and band read-outs come from the radio's state when it has one and from the QSO entry
 * form otherwise. Change events from the form, the radio controller and the localization service
 * are turned into change notifications for the derived read-outs, so bindings refresh. A relay
 * command connects or disconnects the radio.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Cat;
using LogBook.Core.Domain;

namespace LogBook.App.ViewModels;

public sealed partial class StationBarViewModel : ObservableObject
{
	[ObservableProperty] private string _utcTime = "";
	[ObservableProperty] private string _utcDate = "";
	[ObservableProperty] private string _localTime = "";
	[ObservableProperty] private string _localDate = "";
	[ObservableProperty] private string _ownCallsign = "";
	[ObservableProperty] private string _ownLocator = "";

	/// <summary>
	/// The constructor is private, so this static instance is the only one.
	/// </summary>
	public static StationBarViewModel Instance { get; } = new StationBarViewModel();

	private StationBarViewModel()
	{
		var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
		timer.Tick += (_, _) => Tick();
		timer.Start();
		// The first tick runs at once, so the clocks are not empty for the 500 ms before the timer
		// fires.
		Tick();
		Form.PropertyChanged    += OnFormChanged;
		// A language switch only changes translated texts, so only these three properties are
		// re-raised.
		AppServices.Loc.PropertyChanged += (_, _) =>
		{
			OnPropertyChanged(nameof(RadioStatus));
			OnPropertyChanged(nameof(VfoSource));
			OnPropertyChanged(nameof(ConnectLabel));
		};
		Radio.PropertyChanged   += (_, _) => RefreshRadio();
	}

	private static QsoEntryFormViewModel Form => QsoEntryFormViewModel.Instance;

	public static RadioController Radio => RadioController.Instance;

	public RotatorController Rotator => RotatorController.Instance;
	public bool RotatorInstalled => RotatorController.IsInstalled;

	/// <summary>
	/// Without radio state, the read-out parses the form's frequency text instead.
	/// </summary>
	public string VfoA => Format(Radio.State is { } s ? s.VfoAHz : Frequency.ParseToHz(Form.FrequencyText));
	public string VfoB => Format(Radio.State is { } s2 ? s2.VfoBHz : Frequency.ParseToHz(Form.FrequencyRxText));

	public string Mode => Radio.State is { } s3 ? s3.ModeText : Form.Mode ?? "—";
	/// <summary>
	/// With radio state present, the band comes from the controller's own band, not from the state
	/// object.
	/// </summary>
	public string Band => Radio.State is null ? Form.Band ?? "" : Radio.Band ?? "";
	public bool IsSplit => Radio.State?.Split == true;

	public bool RadioConnected => Radio.IsConnected;
	public bool RadioTrouble => Radio.Status == RadioLinkStatus.Lost || Radio.CommandError is not null;

	// A live error from the last command takes the place of the link summary.
	public string RadioStatus => Radio.CommandError is { } error && Radio.IsConnected
		? AppServices.Loc.Format("radio.refused", error) : Radio.StatusText;

	// Where the VFO read-outs come from: the rig, or the form it drives.
	public string VfoSource => AppServices.Loc[Radio.IsConnected ? "radio.fromRadio" : "radio.fromForm"];

	public string ConnectLabel => AppServices.Loc[Radio.IsActive ? "radio.disconnect" : "radio.connect"];

	[RelayCommand]
	private void ToggleRadio()
	{
		if (Radio.IsActive)
			Radio.Disconnect();
		else
			Radio.Connect();
	}

	/// <summary>
	/// Any radio change may affect every read-out, so all of them are re-raised together.
	/// </summary>
	private void RefreshRadio()
	{
		OnPropertyChanged(nameof(VfoA));
		OnPropertyChanged(nameof(VfoB));
		OnPropertyChanged(nameof(Mode));
		OnPropertyChanged(nameof(Band));
		OnPropertyChanged(nameof(IsSplit));
		OnPropertyChanged(nameof(RadioConnected));
		OnPropertyChanged(nameof(RadioTrouble));
		OnPropertyChanged(nameof(RadioStatus));
		OnPropertyChanged(nameof(VfoSource));
		OnPropertyChanged(nameof(ConnectLabel));
	}

	/// <summary>
	/// A frequency in the display form, e.g. <c>14.200.000</c>.
	/// </summary>
	public static string Format(long? hz)
	{
		// Null, zero and negative values all show the dashed placeholder.
		if (hz is null or <= 0) return "—.———.———";
		// For 7074500 Hz: mega is 7, kilo is 7074 % 1000 = 74, and hundred is 500, giving
		// "7.074.500" after padding.
		long mega = hz.Value / 1_000_000, kilo = hz.Value / 1000 % 1000, hundred = hz.Value % 1000;
		return string.Create(CultureInfo.InvariantCulture, $"{mega}.{kilo:000}.{hundred:000}");
	}

	/// <summary>
	/// Only the four form fields that the bar mirrors raise a change here; other form properties
	/// are ignored.
	/// </summary>
	private void OnFormChanged(object? sender, PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			case nameof(QsoEntryFormViewModel.FrequencyText):   OnPropertyChanged(nameof(VfoA)); break;
			case nameof(QsoEntryFormViewModel.FrequencyRxText): OnPropertyChanged(nameof(VfoB)); break;
			case nameof(QsoEntryFormViewModel.Mode):            OnPropertyChanged(nameof(Mode)); break;
			case nameof(QsoEntryFormViewModel.Band):            OnPropertyChanged(nameof(Band)); break;
		}
	}

	/// <summary>
	/// The two clocks the operator reads at a glance: UTC for logging and the local time of the
	/// station.
	/// </summary>
	private void Tick()
	{
		DateTime utc = DateTime.UtcNow, now = DateTime.Now;
		UtcTime   = utc.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
		UtcDate   = utc.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		LocalTime = now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
		// The local date follows the user's culture, while the other three strings use fixed
		// invariant patterns.
		LocalDate = now.ToString("d", CultureInfo.CurrentCulture);
	}
}
