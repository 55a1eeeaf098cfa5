using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.App.ViewModels;
using LogBook.Cat;
using LogBook.Cat.Server;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;
using LogBook.Core.Settings;

namespace LogBook.App.Services;

/// <summary>Collegamento alla radio dell'operatore, condiviso da tutta l'applicazione. L'applicazione funziona anche
/// senza alcuna radio: le funzioni dipendenti dalla radio restano inattive finché non è collegata.</summary>
public sealed partial class RadioController : ObservableObject
{
    const string Area = "CAT";

    public static RadioController Instance { get; } = new();
    public RadioService Service { get; } = new();

    [ObservableProperty] RadioState? _state;
    [ObservableProperty] RadioLinkStatus _status;
    [ObservableProperty] string? _commandError;

    RigctlServer? _server;

    readonly Dictionary<string, long> _bandMemory = new();

    RadioController()
    {
        // Service events are posted to the UI thread, and the bound properties change only there.
        Service.StatusChanged += () => Dispatcher.UIThread.Post(Refresh);
        Service.StateChanged += st => Dispatcher.UIThread.Post(() => OnState(st));
        // Status text comes from localized strings, so a language change must refresh it.
        AppServices.Loc.PropertyChanged += (_, _) => OnPropertyChanged(nameof(StatusText));
    }

    /// <summary>
    /// The link also needs a first state from the radio before it counts as connected.
    /// </summary>
    public bool IsConnected => Status == RadioLinkStatus.Connected && State is not null;

    /// <summary>C'è un apparecchio scelto nelle impostazioni CAT (non «nessuna radio»), collegato o meno; lo stato
    /// istantaneo è <see cref="IsActive"/>.</summary>
    public bool IsConfigured => AppServices.Settings.Cat.Backend != CatBackend.None;

    /// <summary>Il collegamento non è spento: collegata, in collegamento o in errore.</summary>
    public bool IsActive => Status != RadioLinkStatus.Off;

    /// <summary>Lo stato, al modo in cui l'operatore lo legge. Include la descrizione della radio,
    /// per sapere con quale modello si sta parlando.</summary>
    public string StatusText
    {
        get
        {
            string stato = Status switch
            {
                RadioLinkStatus.Connected => AppServices.Loc.Format("radio.connected", Service.Description ?? ""),
                RadioLinkStatus.Connecting => AppServices.Loc.Format("radio.connecting", Service.Description ?? ""),
                RadioLinkStatus.Lost => AppServices.Loc.Format("radio.lost", Service.Error ?? ""),
                _ => AppServices.Loc[IsConfigured ? "radio.off" : "radio.notConfigured"],
            };
            // The server part is appended only while the server is running.
            return stato + (_server?.Running == true ? " · " + ServerStatusText : "");
        }
    }

    public string ServerStatusText
    {
        get
        {
            var cat = AppServices.Settings.Cat;
            if (!cat.ServerEnabled || cat.Backend == CatBackend.None) return AppServices.Loc["cat.server.off"];
            if (_server is null || !_server.Running) return AppServices.Loc.Format("cat.server.error", _server?.Error ?? "");
            // "*" means the server accepts connections from the network; otherwise it is loopback
            // only.
            string endpoint = (_server.AllowNetwork ? "*" : "127.0.0.1") + ":" + _server.Port;
            int n = _server.Clients.Count;
            return n == 0 ? AppServices.Loc.Format("cat.server.listening", endpoint) : AppServices.Loc.Format("cat.server.clients", endpoint, n);
        }
    }

    /// <summary>Allinea il servizio al configurato: accende, riavvia o spegne il gestore esterno secondo la
    /// scelta dell'operatore. Riavvia solo se la configurazione del servizio è cambiata rispetto a quella viva,
    /// per non scollegare chi è già collegato a ogni rimescolata delle impostazioni.</summary>
    public async Task ApplyServerAsync()
    {
        var cat = AppServices.Settings.Cat;
        bool want = cat.ServerEnabled && cat.Backend != CatBackend.None;
        // Ports outside 1024–65535 are clamped; for example, 80 becomes 1024 and 70000 becomes
        // 65535.
        int port = Math.Clamp(cat.ServerPort, 1024, 65535);

        // A running server is kept when the port and network choice are unchanged, so its
        // connected clients stay connected.
        if (_server is { Running: true } live && want && live.Port == port && live.AllowNetwork == cat.ServerAllowNetwork) return;

        if (_server is not null)
        {
            // The old server is awaited and dropped before a new one is created, so at most one
            // server exists at a time.
            await _server.StopAsync();
            _server = null;
        }

        if (want)
        {
            var server = new RigctlServer(Service, port, cat.ServerAllowNetwork);
            server.Protocol.Version = "LogStation " + AppInfo();
            server.Protocol.Command += c => Diag.Detail(Area, "Server CAT: " + c);
            server.ClientsChanged += () => Dispatcher.UIThread.Post(() =>
            {
                OnPropertyChanged(nameof(StatusText));
                OnPropertyChanged(nameof(ServerStatusText));
            });
            server.Start();
            _server = server;
        }

        OnPropertyChanged(nameof(StatusText));
        OnPropertyChanged(nameof(ServerStatusText));
    }

    static string AppInfo()
    {
        var v = typeof(RadioController).Assembly.GetName().Version;
        return v is null ? "" : $"{v.Major}.{v.Minor}.{v.Build}";
    }

    /// <summary>Collega la radio con una copia delle impostazioni attuali; senza radio configurata ferma il servizio.</summary>
    public void Connect()
    {
        // The factory captures this copy, so later edits to the settings reach the radio only on
        // the next Connect.
        CatSettings cat = Clone(AppServices.Settings.Cat);
        if (cat.Backend == CatBackend.None)
        {
            Diag.Info(Area, "Nessuna radio configurata");
            Service.Stop();
            Refresh();
            return;
        }

        Diag.Info(Area, $"Collegamento: {cat.Backend} · {JsonSerializer.Serialize(cat)}");
        Service.Start(() => RadioService.Create(cat), cat.PollMs);
        Refresh();
    }

    public void Disconnect()
    {
        Diag.Info(Area, "Scollegata dall'operatore");
        Service.Stop();
        Refresh();
    }

    /// <summary>Sintonizza la radio su una frequenza e, se indicato, ne porta il modo a coincidere con quello del
    /// contatto (<paramref name="formMode"/>). Restituisce il messaggio d'errore della radio, o <c>null</c>.</summary>
    public async Task<string?> TuneAsync(long hz, string? formMode = null)
    {
        try
        {
            Diag.Detail(Area, $"Sintonia {hz} Hz" + (formMode is null ? "" : " " + formMode));
            await Service.SetFrequencyAsync(hz);
            // The mode is looked up with the new frequency, and it is sent only when it maps to a
            // radio mode that differs from the current one.
            if (RadioModes.FromFormMode(formMode, hz) is var (mode, data) && !SameMode(mode, data))
            {
                await Service.SetModeAsync(mode, data);
            }

            // Il comando è uscito: l'errore di prima non va più mostrato.
            CommandError = null;
            return null;
        }
        catch (RadioException e)
        {
            CommandError = e.Message;
            Diag.Error(Area, $"Sintonia {hz} Hz rifiutata: {e.Message}");
            return e.Message;
        }
    }

    /// <summary>Porta la radio al modo del contatto, se ha corrispondenza fra quelli della radio e non è già quello
    /// attivo.</summary>
    public async Task SetModeFromFormAsync(string? formMode)
    {
        RadioState? st = State;
        if (st is null || RadioModes.FromFormMode(formMode, st.VfoAHz) is not var (mode, data) || SameMode(mode, data))
        {
            return;
        }

        try
        {
            Diag.Detail(Area, $"Modo {mode}{(data ? " DATA" : "")}");
            await Service.SetModeAsync(mode, data);
            // Accettato: l'errore di prima non va più mostrato.
            CommandError = null;
        }
        catch (RadioException e)
        {
            CommandError = e.Message;
            Diag.Error(Area, $"Modo {mode} rifiutato: {e.Message}");
        }
    }

    bool SameMode(RadioMode mode, bool data)
    {
        RadioState? st = State;
        // A difference in the DATA flag always counts as a different mode.
        if (st is null || st.Data != data) return false;
        bool sameMode = st.Mode == mode;
        // Una radio nella variante invertita del modo richiesto vale già come in quel modo.
        if (!sameMode)
        {
            // This works one way only: a radio in CwR satisfies a Cw request, but a radio in Cw
            // does not satisfy CwR.
            sameMode = (st.Mode, mode) is (RadioMode.CwR, RadioMode.Cw)
                or (RadioMode.RttyR, RadioMode.Rtty);
        }
        return sameMode;
    }

    /// <summary>Frequenza di partenza per la banda scelta: l'ultima vista dalla radio in quella banda, poi la
    /// frequenza FT4 della banda se il modo è FT4, altrimenti quella tipica per il genere di rapporto del modo.</summary>
    public long? FrequencyForBand(string band, string? formMode)
    {
        // The band memory is filled only by states from a connected radio, and it takes precedence
        // over the band plan.
        if (_bandMemory.TryGetValue(band, out long seen)) return seen;
        if (string.Equals(formMode, "FT4", StringComparison.OrdinalIgnoreCase)
            && BandPlan.Ft4Frequency(band) is { } ft4) return ft4;
        // An unknown or missing mode falls back to an RST (Cw) report.
        ModeCatalog.ReportKind kind = (formMode is null ? null : ModeCatalog.Find(formMode))?.Report ?? ModeCatalog.ReportKind.Cw;
        // Soundcard digital modes always use Digital; other modes whose catalog entry says
        // Digital are treated as Cw.
        if (RadioModes.IsSoundcardDigital(formMode)) kind = ModeCatalog.ReportKind.Digital;
        else if (kind == ModeCatalog.ReportKind.Digital) kind = ModeCatalog.ReportKind.Cw;

        return BandPlan.TypicalFrequency(band, kind);
    }

    /// <summary>
    /// This is a JSON round trip, so only serialized properties are copied.
    /// </summary>
    public static CatSettings Clone(CatSettings s)
        => JsonSerializer.Deserialize<CatSettings>(JsonSerializer.Serialize(s))!;

    void OnState(RadioState st)
    {
        // A state that arrives after the link has dropped is ignored, so it cannot bring back the
        // State that Refresh has cleared.
        if (Service.Status != RadioLinkStatus.Connected) return;
        // A line is logged only when frequency, mode or DATA change, not on every poll.
        if (State is null || State.VfoAHz != st.VfoAHz || State.Mode != st.Mode || State.Data != st.Data)
            Diag.Detail(Area, $"Radio: {st.VfoAHz} Hz {st.Mode}{(st.Data ? " DATA" : "")}");
        State = st;
        // Frequencies outside the band plan are not remembered.
        if (BandPlan.FromFrequency(st.VfoAHz) is { } band) _bandMemory[band] = st.VfoAHz;
        Refresh();
        QsoEntryFormViewModel.Instance.ApplyRadio(st, AppServices.Settings.Cat.DigitalMode);
    }

    void Refresh()
    {
        // The comparison runs before Status is overwritten, so each transition is logged once.
        if (Service.Status != Status)
        {
            string passaggio = $"{Status} → {Service.Status}" + (Service.Description is { } d ? " · " + d : "");
            if (Service.Status == RadioLinkStatus.Lost) Diag.Error(Area, passaggio + " · " + Service.Error);
            else Diag.Info(Area, passaggio);
        }
        Status = Service.Status;
        // Disconnessa (disabilitata, scollegata o giù), non mostra più uno stato superato.
        if (Status != RadioLinkStatus.Connected) State = null;
        OnPropertyChanged(nameof(IsConnected));
        OnPropertyChanged(nameof(IsActive));
        OnPropertyChanged(nameof(IsConfigured));
        OnPropertyChanged(nameof(StatusText));
    }

    /// <summary>
    /// This is null when disconnected or when the frequency falls in no band.
    /// </summary>
    public string? Band => State is { } st ? BandPlan.FromFrequency(st.VfoAHz) : null;
}
