using System.Collections.ObjectModel;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;
using LogBook.Data.Repositories;
using MySql.Data.MySqlClient;

namespace LogBook.App.ViewModels;

/// <summary>Il log: i collegamenti conservati, dal più recente in giù, con i filtri.</summary>
public sealed partial class LogListViewModel : ObservableObject
{
    /// <summary>Istanza unica, condivisa fra le schede.</summary>
    public static LogListViewModel Instance { get; } = new();

    private const int PageSize = 1000;
    private readonly DispatcherTimer _searchDelay;

    public ObservableCollection<QsoRow> Rows { get; } = [];
    public IReadOnlyList<string> Bands { get; }

    [ObservableProperty] private string _searchText = "";
    [ObservableProperty] private string? _selectedBand;
    [ObservableProperty] private int _total;
    [ObservableProperty] private int _matching;
    [ObservableProperty] private string? _loadError;
    private DispatcherTimer? _retry;

    private LogListViewModel()
    {
        Bands = [AppServices.Loc["log.allBands"], .. Core.Domain.BandPlan.Bands.Select(b => b.Name)];
        _searchDelay = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(250) };
        // The timer stops itself before reloading, so each delay produces a single refresh.
        _searchDelay.Tick += async (_, _) => { _searchDelay.Stop(); await RefreshAsync(); };
        ContactContext.Current.LogChanged += async (_, _) => await RefreshAsync();
        // After a language change the computed texts are raised again so they re-render.
        AppServices.Loc.PropertyChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(Summary));
            OnPropertyChanged(nameof(DatabaseSummary));
        };
        // This call is not awaited. RefreshAsync catches its own errors, so discarding the task
        // drops no failure.
        _ = RefreshAsync();
    }

    partial void OnSearchTextChanged(string value)
    {
        // Restarting the delay on every keystroke means a burst of typing triggers one refresh,
        // 250 ms after the last change.
        _searchDelay.Stop();
        _searchDelay.Start();
    }

    partial void OnSelectedBandChanged(string? value)
    {
        _searchDelay.Stop();
        _searchDelay.Start();
    }

    /// <summary>
    /// Summary and DatabaseSummary are computed, so every input they read must raise them by hand.
    /// Matching feeds only Summary.
    /// </summary>
    partial void OnTotalChanged(int value)
    {
        OnPropertyChanged(nameof(Summary));
        OnPropertyChanged(nameof(DatabaseSummary));
    }

    partial void OnMatchingChanged(int value)
    {
        OnPropertyChanged(nameof(Summary));
    }

    partial void OnLoadErrorChanged(string? value)
    {
        OnPropertyChanged(nameof(Summary));
        OnPropertyChanged(nameof(DatabaseSummary));
    }

    /// <summary>Frase sotto il titolo: cosa mostra la pagina di log adesso. Vuota se la
    /// pagina mostra tutto.</summary>
    public string Summary => LoadError is not null ? AppServices.Loc.Format("log.loadError", LoadError)
        : Total == 0 ? AppServices.Loc["log.empty"]
        : Matching == Total ? (Total > PageSize ? AppServices.Loc.Format("log.latest", PageSize) : "")
        : AppServices.Loc.Format("log.found", Matching);

    /// <summary>Nella barra di stato: sempre, non solo quando la lista è vuota.</summary>
    public string DatabaseSummary => (LoadError is null ? AppServices.Loc.Format("log.inDatabase", Total)
        : AppServices.Loc["log.unreachable"]) + " · " + DatabaseDescription;

    /// <summary>Quale database è aperto — in cliente/server l'utente non lo sa da sé.</summary>
    public static string DatabaseDescription => AppServices.IsRemote
        ? AppServices.Loc.Format("db.remote",
            $"{AppServices.Settings.RemoteDatabase.Host}:{AppServices.Settings.RemoteDatabase.Port}/{AppServices.Settings.RemoteDatabase.Database}")
        : AppServices.Loc["db.local"];

    /// <summary>Il percorso in tooltip solo aprendo il database a casa: col server è
    /// la pentola sbagliata da indicare all'operatore.</summary>
    public string DatabaseTooltip => AppServices.IsRemote ? DatabaseDescription : AppServices.DatabasePath;

    /// <summary>Una riga per QSO, con le conferme e i punti in mappa già pronti.</summary>
    [RelayCommand]
    public async Task RefreshAsync()
    {
        try
        {
            await using var db = AppServices.OpenDatabase();
            var repo = new QsoRepository(db);
            // Bands[0] is the localized all-bands label, so choosing it, or nothing, applies no
            // band filter.
            var band = SelectedBand is null || SelectedBand == Bands[0] ? null : SelectedBand;
            var filter = new QsoFilter(SearchText, band);
            // Only the newest PageSize contacts are loaded. Total counts the whole log and
            // Matching counts the filtered set. With 2500 contacts and no filter, 1000 rows show,
            // Total and Matching are both 2500, and Summary reports the latest 1000.
            var qsos = await repo.SearchAsync(filter, skip: 0, take: PageSize);
            Total = await repo.CountAsync();
            Matching = await repo.CountAsync(filter);
            var ids = qsos.Select(q => q.Id).ToList();
            // Gli esiti ricevuti di tutti i QSO in pagina, in un colpo solo.
            var confirmations = db.Confirmations.Where(c => ids.Contains(c.QsoId)).ToList()
                .GroupBy(c => c.QsoId)
                .ToDictionary(g => g.Key, g => (IReadOnlyList<QsoConfirmation>)g.ToList());
            // Only confirmations with status Confirmed give a label. Labels are sorted and
            // space-separated. A contact with no confirmations gets an empty string when its row
            // is built.
            var confirmedLabels = confirmations.ToDictionary(
                kv => kv.Key,
                kv => string.Join(" ", kv.Value.Where(c => c.ReceivedStatus == QslStatus.Yes)
                                                .Select(c => ShortName(c.Service)).Order()));
            var home = MapContext.HomeFor(null);
            // Le referenze POTA/SOTA di ogni QSO, in un colpo solo per la pagina intera.
            var references = db.References.Where(r => ids.Contains(r.QsoId)).ToList()
                .GroupBy(r => r.QsoId).ToDictionary(g => g.Key, g => g.ToList());
            // References marked IsMine are left out of the row's text.
            var referenceTexts = references.ToDictionary(kv => kv.Key,
                kv => string.Join(" ", kv.Value.Where(r => !r.IsMine).Select(r => r.Program + " " + r.Reference)));
            foreach (var q in qsos)
            {
                q.Confirmations = confirmations.TryGetValue(q.Id, out var c) ? c.ToList() : [];
                q.References = references.GetValueOrDefault(q.Id, []);
            }
            Rows.Clear();
            foreach (var q in qsos)
                Rows.Add(new QsoRow(q, confirmedLabels.GetValueOrDefault(q.Id, ""),
                    referenceTexts.GetValueOrDefault(q.Id, ""),
                    confirmations.GetValueOrDefault(q.Id, []),
                    string.IsNullOrWhiteSpace(q.MyGridsquare) ? home : MapContext.HomeFor(q.MyGridsquare),
                    MapContext.TargetFor(q.Callsign, q.Gridsquare)));
            LoadError = null;
            // A successful read cancels any retry still pending.
            _retry?.Stop();
        }
        catch (Exception ex)
        {
            Diag.Error("Database", "lettura del log", ex);
            if (AppServices.IsRemote)
            {
                // Com'è fatto il problema: il server si è riavviato mentre si era in
                // cliente, e il motore ha tenuto le connessioni che il server chiudeva
                // — sembrava un database bloccato per sempre, e si riconnetteva solo
                // riavviando l'app.
                try { MySqlConnection.ClearAllPools(); } catch { }
            }
            // On failure the page is emptied, so rows from an earlier read are never shown beside
            // the error.
            Rows.Clear();
            // La causa vera è l'ultima della catena.
            var cause = ex;
            while (cause.InnerException is not null) cause = cause.InnerException;
            LoadError = cause.Message;
            // Il database poteva semplicemente non essere ancora pronto (l'avvio è
            // parallelo): aspettare e riprovare da soli tiene la pagina vuota solo
            // se va male per davvero.
            _retry ??= CreateRetry();
            _retry.Start();
        }
    }

    private DispatcherTimer CreateRetry()
    {
        var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(10) };
        timer.Tick += async (_, _) => { timer.Stop(); await RefreshAsync(); };
        return timer;
    }

    // Le etichette che girano nelle carte vanno in inglese anche nella versione italiana.
    private static string ShortName(ConfirmationService s) => s switch
    {
        ConfirmationService.Eqsl => "eQSL",
        ConfirmationService.Lotw => "LoTW",
        ConfirmationService.Qrz => "QRZ",
        ConfirmationService.Paper => "QSL",
        ConfirmationService.ClubLog => "CL",
        ConfirmationService.HrdLog => "HRD",
        _ => "HQ",
    };

    /// <summary>Dal log alla scheda, per correggere il collegato: resta tutto intorno.</summary>
    public void Edit(QsoRow row)
    {
        if (row is not null) ContactContext.Current.RequestEdit(row.Id);
    }

    /// <summary>Cancella i collegamenti selezionati.</summary>
    public async Task DeleteAsync(IReadOnlyList<QsoRow> rows)
    {
        // An empty selection returns before any database is opened.
        if (rows.Count == 0) return;
        await using var db = AppServices.OpenDatabase();
        await new QsoRepository(db).DeleteAsync(rows.Select(r => r.Id));
        ContactContext.Current.NotifyLogChanged();
    }
}
