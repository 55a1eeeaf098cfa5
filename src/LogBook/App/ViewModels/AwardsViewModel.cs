/*
 * Builds the awards screen from the logged QSOs. LoadAsync reads every QSO with its received
 * confirmations and hunting references, fills gaps in DXCC, CQ zone and continent from the
 * country-file lookup, then hands off to Recompute. Recompute scores every award definition
 * against the current mode and confirmation filter, keeps the selected award's result, derives
 * summary, target, progress and band totals, writes the choices into settings, and calls Fill.
 * Fill rebuilds the visible rows from that stored result using the show mode and search text. Csv
 * exports whatever Fill last left in Rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Core.Awards;
using LogBook.Core.Domain;
using LogBook.Core.Dxcc;
using LogBook.Core.Localization;
using LogBook.Core.Settings;
using LogBook.Core.Stats;
using LogBook.Data;
using Microsoft.EntityFrameworkCore;

namespace LogBook.App.ViewModels;

/// <summary>Award cards: select, mode class, missing/confirmed toggle, CSV export.</summary>
public sealed partial class AwardsViewModel : ObservableObject
{
    /// <summary>
    /// Read on every access; changes made through it stay in memory until SaveSettings is called.
    /// </summary>
    private static AwardSettings S => AppServices.Settings.Awards;

    public AwardsViewModel()
    {
        Awards = [];
        foreach (AwardDefinition d in AwardEngine.Standard(CtyService.Database))
        {
            // Only the WAZ definition is replaced, by a copy whose label formats each zone key
            // through localization; all others are added unchanged.
            AwardDefinition definition = d.Id == "WAZ" ? d with { Label = k => AppServices.Loc.Format("award.zone", k) } : d;
            Awards.Add(new(definition));
        }
        // Falls back to the first card when the stored award id matches none, so at least one
        // definition must exist.
        _selectedAward = Awards.FirstOrDefault(a => a.Definition.Id == S.Award) ?? Awards[0];
        _modeIndex = (int)S.ModeClass;
        // Clamped so a stored value outside 0..3, e.g. 7, becomes 3 and still indexes ShowNames.
        _showIndex = Math.Clamp(S.Show, 0, 3);

        // Backing fields are set directly so the generated change hooks, which would call
        // Recompute, do not run during construction.
        _lotw = S.Valid.Contains(ConfirmationService.Lotw);
        _paper = S.Valid.Contains(ConfirmationService.Paper);
        _eqsl = S.Valid.Contains(ConfirmationService.Eqsl);
        _qrz = S.Valid.Contains(ConfirmationService.Qrz);
        _clubLog = S.Valid.Contains(ConfirmationService.ClubLog);
    }

    private List<AwardQso> _qsos = [];

    public ObservableCollection<AwardItem> Awards { get; }
    public ObservableCollection<AwardRowView> Rows { get; } = [];

    public IReadOnlyList<string> Bands => AwardEngine.Bands;
    public IReadOnlyList<string> ModeNames => [AppServices.Loc["award.mixed"], AppServices.Loc["award.phone"], "CW", AppServices.Loc["award.digital"]];
    public IReadOnlyList<string> ShowNames => [AppServices.Loc["award.showAll"], AppServices.Loc["award.showMissing"], AppServices.Loc["award.showUnconfirmed"], AppServices.Loc["award.showConfirmed"]];

    [ObservableProperty] private AwardItem _selectedAward = null!;
    [ObservableProperty] private int _modeIndex;
    [ObservableProperty] private int _showIndex;
    [ObservableProperty] private bool _lotw, _paper, _eqsl, _qrz, _clubLog;
    [ObservableProperty] private string _search = "";
    [ObservableProperty] private string _summary = "";
    [ObservableProperty] private string _target = "";
    [ObservableProperty] private double _progress;
    /// <summary>
    /// Starts true so any Recompute triggered before LoadAsync finishes returns at once.
    /// </summary>
    [ObservableProperty] private bool _loading = true;
    [ObservableProperty] private IReadOnlyList<string> _bandTotals = [];

    private AwardFilter Filter()
    {
        HashSet<ConfirmationService> valid = [];
        if (Lotw) valid.Add(ConfirmationService.Lotw);
        if (Paper) valid.Add(ConfirmationService.Paper);
        if (Eqsl) valid.Add(ConfirmationService.Eqsl);
        if (Qrz) valid.Add(ConfirmationService.Qrz);
        if (ClubLog) valid.Add(ConfirmationService.ClubLog);
        // ModeIndex is clamped so an out-of-range index such as -1 falls back to 0, the mixed
        // class; the valid set holds one service per ticked box.
        return new((AwardModeClass)Math.Clamp(ModeIndex, 0, 3), valid, true);
    }

    public async Task LoadAsync()
    {
        Loading = true;
        await using (LogBookDbContext db = AppServices.OpenDatabase())
        {
            // Projects only the needed columns; confirmations are limited to received status Yes,
            // and references to non-own IOTA, SOTA, POTA or WWFF entries, with AsSplitQuery
            // loading the two collections in separate queries.
            var rows = await db.Qsos
                .AsNoTracking()
                .AsSplitQuery()
                .Select(q => new
                {
                    q.Callsign, q.QsoStartUtc, q.Band, q.Mode, q.Dxcc, q.Country, q.CqZone, q.Continent, q.State, q.Gridsquare, q.PropMode,
                    Conf = q.Confirmations.Where(c => c.ReceivedStatus == QslStatus.Yes).Select(c => c.Service).ToList(),
                    Refs = q.References.Where(r => !r.IsMine && (r.Program == "IOTA" || r.Program == "SOTA" || r.Program == "POTA" || r.Program == "WWFF"))
                        .Select(r => new { r.Program, r.Reference }).ToList(),
                })
                .ToListAsync();
            CtyDatabase? cty = CtyService.Database;
            _qsos = rows
                .Select(q =>
                {
                    // The lookup runs only when DXCC, zone or continent is missing; stored values
                    // always win, and with no country database the gaps stay null.
                    CtyMatch? entity = q.Dxcc.HasValue && q.CqZone.HasValue && q.Continent is not null
                        ? null
                        : cty?.Lookup(q.Callsign, q.QsoStartUtc);
                    return new AwardQso(
                        q.Callsign,
                        q.Band,
                        q.Mode,
                        q.Dxcc ?? entity?.Entity.Dxcc,
                        q.Country,
                        q.CqZone ?? entity?.CqZone,
                        q.Continent ?? entity?.Continent,
                        q.State,
                        q.Gridsquare,
                        q.Refs.Where(x => x.Program == "IOTA").Select(x => x.Reference).ToList(),
                        q.Conf.ToHashSet(),
                        q.PropMode,
                        q.Refs.Where(x => x.Program == "SOTA").Select(x => x.Reference).ToList(),
                        q.Refs.Where(x => x.Program == "POTA").Select(x => x.Reference).ToList(),
                        q.Refs.Where(x => x.Program == "WWFF").Select(x => x.Reference).ToList());
                })
                .ToList();
        }
        // Loading must be cleared first, otherwise Recompute would exit at its guard.
        Loading = false;
        Recompute();
    }

    private AwardResult? _result;

    /// <summary>
    /// Mode and confirmation changes alter scoring and need a full Recompute; show and search
    /// changes only refilter the stored result.
    /// </summary>
    partial void OnSelectedAwardChanged(AwardItem value) => Recompute();
    partial void OnModeIndexChanged(int value) => Recompute();
    partial void OnShowIndexChanged(int value) => Fill();
    partial void OnLotwChanged(bool value) => Recompute();
    partial void OnPaperChanged(bool value) => Recompute();
    partial void OnEqslChanged(bool value) => Recompute();
    partial void OnQrzChanged(bool value) => Recompute();
    partial void OnClubLogChanged(bool value) => Recompute();
    partial void OnSearchChanged(string value) => Fill();

    private void Recompute()
    {
        if (Loading || SelectedAward is null) return;
        AwardFilter filter = Filter();
        // Per-award summary counts on the cards.
        foreach (AwardItem item in Awards)
        {
            // Every card is scored with the same filter over all QSOs, so cost grows with awards
            // times QSOs.
            AwardResult all = AwardEngine.Compute(item.Definition, _qsos, filter);
            // With 250 worked, 340 possible and 200 confirmed the card reads "250 / 340 · 200 ✓";
            // awards with no total omit the slash part.
            item.Summary = all.Total is { } total ? $"{all.Worked} / {total} · {all.Confirmed} ✓" : $"{all.Worked} · {all.Confirmed} ✓";
            if (item == SelectedAward) _result = all;
        }
        AwardResult here = _result!;
        Localizer loc = AppServices.Loc;
        Summary = here.Total is { } t ? loc.Format("award.summaryOf", here.Worked, here.Confirmed, t) : loc.Format("award.summary", here.Worked, here.Confirmed);
        int targetNumber = SelectedAward.Definition.Target ?? 0;
        // Depending on the definition, progress counts worked or confirmed entries.
        int measured = SelectedAward.Definition.TargetCountsWorked ? here.Worked : here.Confirmed;
        // With target 100 and 73 measured the remaining figure is 27; Math.Max keeps it at 0 once
        // 120 are measured.
        Target = targetNumber > 0 ? loc.Format(SelectedAward.Definition.TargetCountsWorked ? "award.targetWorked" : "award.target", targetNumber, Math.Max(0, targetNumber - measured)) : "";
        // The same 73 of 100 gives 73; Min caps overshoot at 100, and no target gives 0.
        Progress = targetNumber > 0 ? Math.Min(100, 100.0 * measured / targetNumber) : 0;
        // One entry per band result: empty when the band has no entries, otherwise total above
        // confirmed.
        BandTotals = here.ByBand.Select(b => b.Total == 0 ? "" : $"{b.Total}\n{b.Confirmed}").ToList();

        // Remember choices.
        S.Award = SelectedAward.Definition.Id;
        // Stored so the next construction restores the same mode class and confirmation services.
        S.ModeClass = filter.ModeClass;
        S.Valid = filter.ValidConfirmations.ToList();
        Fill();
    }

    private void Fill()
    {
        // The show choice is saved on every fill, including fills started by Recompute.
        S.Show = ShowIndex;
        Rows.Clear();
        // Nothing is listed until Recompute has produced a result.
        if (_result is null) return;
        string q = Search.Trim();
        Localizer loc = AppServices.Loc;
        foreach (AwardRow row in _result.Rows)
        {
            // Show index 1 keeps not-worked rows, 2 keeps worked but unconfirmed rows, 3 keeps
            // confirmed rows; 0 keeps all.
            if (ShowIndex == 1 && row.State != WorkedState.NotWorked) continue;
            if (ShowIndex == 2 && row.State != WorkedState.Worked) continue;
            if (ShowIndex == 3 && row.State != WorkedState.Confirmed) continue;
            // A trimmed, non-empty search keeps a row only if its key or label contains it,
            // ignoring case.
            if (q.Length > 0 && !row.Key.Contains(q, StringComparison.OrdinalIgnoreCase) && !row.Label.Contains(q, StringComparison.OrdinalIgnoreCase)) continue;
            // Band states are paired with band names by position, giving tooltips such as "20m:
            // confirmed".
            List<AwardCell> cells = row.Bands.Select((s, i) => new AwardCell(s, $"{Bands[i]}: {loc[s == WorkedState.Confirmed ? "award.confirmed" : s == WorkedState.Worked ? "award.worked" : "award.notWorked"]}")).ToList();
            Rows.Add(new(row, cells));
        }
    }

    /// <summary>CSV of the shown rows of the selected award (status plus per band).</summary>
    public string Csv()
    {
        StringBuilder csv = new();
        _ = AppServices.Loc;
        // Semicolon-separated header: four fixed columns followed by one column per band.
        csv.Append("Key;Name;State;QSO;").AppendJoin(';', Bands).AppendLine();
        // Semicolons in labels become commas so columns stay aligned; the state column and band
        // columns use the same C/W/empty letters.
        foreach (AwardRowView r in Rows)
            csv.Append(r.Key).Append(';').Append(r.Label.Replace(';', ',')).Append(';').Append(BandLetter(r.Row.State)).Append(';').Append(r.Row.Qsos).Append(';')
                .AppendJoin(';', r.Row.Bands.Select(BandLetter)).AppendLine();
        return csv.ToString();
    }

    /// <summary>
    /// Confirmed gives C, worked gives W, anything else an empty cell.
    /// </summary>
    internal static string BandLetter(WorkedState s) => s == WorkedState.Confirmed ? "C" : s == WorkedState.Worked ? "W" : "";

    /// <summary>
    /// Persists the award, mode, confirmation and show choices that Recompute and Fill wrote into
    /// settings.
    /// </summary>
    public void SaveSettings() => AppServices.SaveSettings();
}
