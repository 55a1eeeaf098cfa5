/*
 * Holds the diagnostics view's state: a level picker, an errors-only toggle and a text filter over
 * recent entries. Reload rebuilds Shown from Diag.Recent through Fits. Add passes one live entry
 * through the same filter, and both raise Added. Changing the level only calls
 * DiagnosticsService.SetLevel and does not reload.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.App.Services;
using LogBook.Core.Diagnostics;

namespace LogBook.App.Views;

/// <summary>Пулът диагностика — най-новите записи, с избор на ниво.</summary>
public sealed partial class DiagnosticsViewModel : ObservableObject
{
    /// <summary>
    /// Caps Shown. Reload keeps the newest matches via TakeLast, while Add drops entries from the
    /// front.
    /// </summary>
    private const int MaxShown = 3000;

    public string Intro => AppServices.Loc.Format("diag.intro", AppServices.Store.DiagnosticsFolder, Diag.KeepDays);
    /// <summary>
    /// Same order as LevelValues, so a picker index maps directly to a level.
    /// </summary>
    public IReadOnlyList<string> Levels { get; } =
    [
        AppServices.Loc["diag.off"], AppServices.Loc["diag.errors"], AppServices.Loc["diag.normal"], AppServices.Loc["diag.detailed"],
    ];
    public ObservableCollection<DiagEntry> Shown { get; } = [];

    /// <summary>
    /// Starts at the current level's position, or -1 if it is not listed. The range check in
    /// OnLevelIndexChanged ignores -1.
    /// </summary>
    [ObservableProperty] private int _levelIndex = System.Array.IndexOf(LevelValues, Diag.Level);
    [ObservableProperty] private bool _onlyErrors;
    [ObservableProperty]
    private string _filter = "";

    public DiagnosticsViewModel() => Reload();

    private static readonly DiagLevel[] LevelValues = [DiagLevel.Off, DiagLevel.Errors, DiagLevel.Normal, DiagLevel.Detailed];

    public static readonly Avalonia.Data.Converters.IValueConverter IsError =
        new Avalonia.Data.Converters.FuncValueConverter<DiagLevel, bool>(l => l == DiagLevel.Errors);
    public static readonly Avalonia.Data.Converters.IValueConverter IsDetail =
        new Avalonia.Data.Converters.FuncValueConverter<DiagLevel, bool>(l => l == DiagLevel.Detailed);

    /// <summary>Сигнал към изгледа: показаните записи са променени.</summary>
    public event System.Action? Added;

    partial void OnLevelIndexChanged(int value)
    {
        if (value >= 0 && value < LevelValues.Length) DiagnosticsService.SetLevel(LevelValues[value]);
    }

    partial void OnOnlyErrorsChanged(bool value) => Reload();
    partial void OnFilterChanged(string value) => Reload();

    /// <summary>
    /// A blank or whitespace-only filter matches every entry. Otherwise the trimmed text is matched
    /// as a case-insensitive substring.
    /// </summary>
    private bool Fits(DiagEntry e) =>
        (!OnlyErrors || e.Level == DiagLevel.Errors) &&
        (Filter.Trim().Length == 0 || e.Line.Contains(Filter.Trim(), System.StringComparison.OrdinalIgnoreCase));

    public void Reload()
    {
        Shown.Clear();
        foreach (var e in Diag.Recent().Where(Fits).TakeLast(MaxShown)) Shown.Add(e);
        Added?.Invoke();
    }

    public void Add(DiagEntry e)
    {
        if (!Fits(e)) return;
        Shown.Add(e);
        while (Shown.Count > MaxShown) Shown.RemoveAt(0);
        Added?.Invoke();
    }

    public void ClearView()
    {
        // Also empties Diag's recent buffer, so a later Reload cannot bring the entries back.
        // Added is not raised here.
        Diag.ClearRecent();
        Shown.Clear();
    }

    public string AllText() => string.Join(System.Environment.NewLine, Shown.Select(e => e.Line));
}
