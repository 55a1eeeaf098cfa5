/*
 * Backs the station-parameters screen in two modes: the first-run wizard, which prefills from the
 * installer's station data and creates a new default profile, and edit mode, entered through
 * ForEditAsync, which loads the default profile and updates that same row. Each input field
 * notifies its own error text and CanSave, and SaveAsync writes only when CanSave holds. Both save
 * paths end by raising Completed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Core.Domain;
using LogBook.Core.Localization;
using LogBook.Core.Settings;
using LogBook.Core.Validation;
using LogBook.Data;
using LogBook.Data.Repositories;
using Microsoft.EntityFrameworkCore;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace LogBook.App.ViewModels;

/// <summary>
/// Параметры станции. Один экран на двоих: мастер первого запуска
/// и «Параметры станции» (через <see cref="ForEditAsync"/>).
/// </summary>
public sealed partial class FirstRunViewModel : ObservableObject
{
    public event EventHandler? Completed;

    /// <summary>
    /// Stays null in wizard mode; only ForEditAsync sets it, and its presence decides both the
    /// texts shown and which branch SaveAsync takes.
    /// </summary>
    private Guid? _profileId;

    /// <summary>Правка существующей станции, а не мастер первого запуска.</summary>
    public bool IsEditMode => _profileId is not null;

    /// <summary>Заголовок/текст/кнопка зависят от режима (мастер ↔ параметры станции).</summary>
    public string Heading => AppServices.Loc[IsEditMode ? "station.title" : "firstRun.title"];
    public string Intro => AppServices.Loc[IsEditMode ? "station.intro" : "firstRun.intro"];
    public string SaveText => AppServices.Loc[IsEditMode ? "common.save" : "firstRun.save"];

    /// <summary>VM ИЗМЕНЯЕТ УЖЕ ВЕДЁННЫЙ ПРОФИЛЬ (без создания нового): сверху читаются
    /// его поля, а сохранение мендит ту же строку. Данные станции — одна запись, не копия.</summary>
    public static async Task<FirstRunViewModel> ForEditAsync()
    {
        // The constructor runs first, so the installer prefill is overwritten when a default
        // profile exists; with no profile the view model silently stays in wizard mode.
        var vm = new FirstRunViewModel();
        await using var db = AppServices.OpenDatabase();
        var p = await new StationProfileRepository(db).GetDefaultAsync();
        if (p is not null)
        {
            vm._profileId = p.Id;
            vm.Callsign = p.Callsign;
            vm.Locator = p.Gridsquare;
            vm.OperatorName = p.OperatorName ?? "";
            vm.Email = p.Email ?? "";
            vm.City = p.City ?? "";
            vm.Country = p.Country ?? "";
            vm.Rig = p.Rig ?? "";
            vm.Antenna = p.Antenna ?? "";
            // Formatted with the invariant culture so that ParsePower reads the value back
            // unchanged, e.g. 0.5 becomes "0.5".
            vm.Power = p.PowerW?.ToString(CultureInfo.InvariantCulture) ?? "";
        }
        return vm;
    }

    public FirstRunViewModel()
    {
        // зеркало (если оно было): язык снимается до первого показа — без миганья RU
        var sta = InstallerStation.Read();
        // The installer language wins only when settings hold no language yet and the code is
        // among the available languages.
        if (!string.IsNullOrEmpty(sta.Language)
            && string.IsNullOrEmpty(AppServices.Settings.Language)
            && AppServices.Loc.AvailableLanguages().Any(l => l.Code == sta.Language))
            AppServices.Loc.SetLanguage(sta.Language);
        // Writing the backing fields skips the generated setters, so these values are not
        // uppercased or announced here; SaveAsync normalizes them later.
        _callsign = sta.Callsign ?? "";
        _locator = sta.Locator ?? "";
        Languages = new(AppServices.Loc.AvailableLanguages());
        _selectedLanguage = Languages.FirstOrDefault(l => l.Code == AppServices.Loc.CurrentLanguage);
        _selectedTheme = AppServices.Settings.Theme;

        // смена языка в первичном экране мгновенно пересобирает строки
        AppServices.Loc.PropertyChanged += (_, _) =>
        {
            RefreshErrors();
            OnPropertyChanged(nameof(Heading));
            OnPropertyChanged(nameof(Intro));
            OnPropertyChanged(nameof(SaveText));
        };
    }

    public ObservableCollection<LanguageInfo> Languages { get; }
    public IReadOnlyList<ThemeMode> Themes { get; } = Enum.GetValues<ThemeMode>();

    [ObservableProperty, NotifyPropertyChangedFor(nameof(CallsignError), nameof(CanSave))]
    private string _callsign = "";

    [ObservableProperty, NotifyPropertyChangedFor(nameof(LocatorError), nameof(CanSave))]
    private string _locator = "";

    [ObservableProperty] private string _operatorName = "";

    [ObservableProperty, NotifyPropertyChangedFor(nameof(EmailError), nameof(CanSave))]
    private string _email = "";

    [ObservableProperty] private string _city = "";
    [ObservableProperty] private string _country = "";
    [ObservableProperty] private string _rig = "";
    [ObservableProperty] private string _antenna = "";

    [ObservableProperty, NotifyPropertyChangedFor(nameof(PowerError), nameof(CanSave))]
    private string _power = "";

    [ObservableProperty] private LanguageInfo? _selectedLanguage;
    [ObservableProperty] private ThemeMode _selectedTheme;

    partial void OnCallsignChanged(string value)
    {
        // Assigning the uppercased value re-enters this handler once, and the second pass finds up
        // equal to value and stops; "ua3abc" becomes "UA3ABC".
        var up = value.ToUpperInvariant();
        if (up != value) Callsign = up;
    }

    partial void OnLocatorChanged(string value)
    {
        var up = value.ToUpperInvariant();
        if (up != value) Locator = up;
    }

    partial void OnSelectedLanguageChanged(LanguageInfo? value)
    {
        if (value is not null) AppServices.Loc.SetLanguage(value.Code);
    }

    partial void OnSelectedThemeChanged(ThemeMode value) => ThemeService.Apply(value);

    private void RefreshErrors()
    {
        OnPropertyChanged(nameof(CallsignError));
        OnPropertyChanged(nameof(LocatorError));
        OnPropertyChanged(nameof(EmailError));
        OnPropertyChanged(nameof(PowerError));
    }

    /// <summary>
    /// An empty field shows no error, yet CanSave still stays false because callsign and locator
    /// are required.
    /// </summary>
    public string? CallsignError => Callsign.Length > 0 && !CallsignValidator.IsValid(Callsign)
        ? AppServices.Loc["error.callsign"] : null;

    public string? LocatorError => Locator.Length > 0 && !MaidenheadLocator.IsValid(Locator)
        ? AppServices.Loc["error.locator"] : null;

    /// <summary>
    /// The address is trimmed before matching, so surrounding spaces do not count as an error.
    /// </summary>
    public string? EmailError => Email.Length > 0 && !EmailRegex().IsMatch(Email.Trim())
        ? AppServices.Loc["error.email"] : null;

    public string? PowerError => Power.Length > 0 && ParsePower(Power) is null
        ? AppServices.Loc["error.power"] : null;

    /// <summary>
    /// Email and power are optional, since an empty value yields a null error, while callsign and
    /// locator must pass their validators.
    /// </summary>
    public bool CanSave => CallsignValidator.IsValid(Callsign)
                           && MaidenheadLocator.IsValid(Locator)
                           && EmailError is null
                           && PowerError is null;

    [RelayCommand]
    private async Task SaveAsync()
    {
        // Re-checked here because the command can run without the button's enabled state being
        // consulted.
        if (!CanSave) return;
        if (_profileId is { } id)
        {
            await using var edb = AppServices.OpenDatabase();
            var p = await edb.StationProfiles.FirstOrDefaultAsync(x => x.Id == id);
            if (p is not null)
            {
                // A profile the user renamed keeps its name; only a profile whose name equals the
                // old callsign is renamed to the new one.
                var call = CallsignValidator.Normalize(Callsign);
                // авто-тёзка: имя профиля следует за позывным,
                // но переименованный профиль (имя ≠ позывной) остаётся собой.
                if (p.ProfileName == p.Callsign) p.ProfileName = call;
                p.Callsign = call;
                p.Gridsquare = MaidenheadLocator.Normalize(Locator);
                p.OperatorName = NullIfEmpty(OperatorName);
                p.Email = NullIfEmpty(Email);
                p.City = NullIfEmpty(City);
                p.Country = NullIfEmpty(Country);
                p.Rig = NullIfEmpty(Rig);
                p.Antenna = NullIfEmpty(Antenna);
                p.PowerW = ParsePower(Power);
                await edb.SaveChangesAsync();
            }
            // Raised even when the profile row was not found and nothing was written.
            Completed?.Invoke(this, EventArgs.Empty);
            return;
        }

        // The using block closes the database before settings are written.
        await using (var db = AppServices.OpenDatabase())
        {
            // страховка: схема базы приводится к актуальной перед записью
            DatabaseFactory.EnsureUpToDate(db);
            var repo = new StationProfileRepository(db);
            var callNew = CallsignValidator.Normalize(Callsign);
            await repo.SaveAsync(new StationProfile
            {
                ProfileName = callNew,
                Callsign = callNew,
                Gridsquare = MaidenheadLocator.Normalize(Locator),
                OperatorName = NullIfEmpty(OperatorName),
                Email = NullIfEmpty(Email),
                City = NullIfEmpty(City),
                Country = NullIfEmpty(Country),
                Rig = NullIfEmpty(Rig),
                Antenna = NullIfEmpty(Antenna),
                PowerW = ParsePower(Power),
                IsDefault = true
            });
        }
        // Only the wizard path persists language, theme and the completed flag; edit mode leaves
        // settings untouched here.
        AppServices.Settings.Language = AppServices.Loc.CurrentLanguage;
        AppServices.Settings.Theme = SelectedTheme;
        AppServices.Settings.FirstRunCompleted = true;
        AppServices.SaveSettings();
        Completed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Whitespace-only input is stored as null; any other value is stored trimmed.
    /// </summary>
    private static string? NullIfEmpty(string s)
        => string.IsNullOrWhiteSpace(s) ? null : s.Trim();

    /// <summary>
    /// Returns watts in the range above 0 up to 10000, otherwise null; "0,5" gives 0.5, while "0"
    /// and "10001" give null.
    /// </summary>
    internal static double? ParsePower(string s)
    {
        // принимаем и «100», и «0,5»
        s = s.Trim().Replace(',', '.');
        return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) && v > 0 && v <= 10000
            ? v
            : null;
    }

    /// <summary>
    /// Requires exactly one @, no whitespace anywhere, and at least one dot after the @ with
    /// characters on both sides of it.
    /// </summary>
    [GeneratedRegex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$")]
    private static partial Regex EmailRegex();
}
