/*
 * Drives a radio through libhamlib in process, calling it via HamlibNative. OpenAsync creates a
 * rig handle for the model number, sets the port, baud and CI-V address configuration tokens,
 * opens the handle, then records in Extras which optional features the driver declares. Every
 * later call gets the handle through Rig(), which throws until an open has succeeded. All native
 * work goes through Run, which lets one call in at a time through a one-slot semaphore and runs it
 * on the thread pool, so the handle and the flags that switch off unsupported reads are never
 * touched concurrently. Modes are translated both ways between libhamlib values and RadioMode plus
 * a data flag.
 */
using System.Globalization;
using System.Runtime.InteropServices;

namespace LogBook.Cat.Hamlib;

/// <summary>
/// <see cref="IRadio"/> in-process tramite libhamlib: il modello si sceglie dal catalogo
/// (<see cref="Models"/>).
/// </summary>
public sealed class HamlibRadio : IRadio
{
    /// <summary>Modelli Icom (numeri Hamlib) sui quali si legge il VFO B; sugli altri non si interroga.</summary>
    static readonly HashSet<int> VfoBReadable = [3073, 3078, 3081, 3085];

    // valori di libhamlib: VFO, livelli, funzioni, operazioni sul VFO e modi
    const uint VfoCurr = 536870912, VfoB = 2;
    const ulong LevelRfPower = 4096, LevelStrength = 1073741824, LevelPowerMeter = 4294967296;
    const ulong FuncNoiseBlanker = 2, FuncNoiseReduction = 512, FuncTuner = 1073741824;
    const int VfoOpTune = 2048;
    /// <summary>
    /// FromHamlib and ToHamlib match these as exact values, so a mode value that equals none of
    /// them reads as Unknown.
    /// </summary>
    const ulong ModeAm = 1, ModeCw = 2, ModeUsb = 4, ModeLsb = 8, ModeRtty = 16, ModeFm = 32, ModeWFm = 64,
        ModeCwR = 128, ModeRttyR = 256, ModeAms = 512, ModeLsbData = 1024, ModeUsbData = 2048, ModeFmData = 4096,
        ModeDv = 16777216, ModeAmData = 4194304;

    readonly int _model;
    readonly string _port;
    readonly int _baud;
    readonly int? _civAddress;
    readonly string _modelName;

    /// <summary>
    /// Taken by Run and by DisposeAsync, so no two native calls on the same handle overlap and
    /// disposal waits for a call in progress.
    /// </summary>
    readonly SemaphoreSlim _gate = new(1, 1);
    /// <summary>
    /// 0 means not opened or already disposed; Rig() turns 0 into a RadioException.
    /// </summary>
    nint _rig;
    /// <summary>
    /// ReadAsync clears this after the first failed or zero direct VFO B read, and it is never set
    /// again.
    /// </summary>
    bool _readVfoB;
    /// <summary>
    /// Cleared the first time the PTT query fails; from then on Transmitting is reported as null
    /// without asking the radio.
    /// </summary>
    bool _readPtt = true;

    public HamlibRadio(int model, string port, int baud, int? civAddress, string modelName)
    {
        _model = model; _port = port; _baud = baud; _civAddress = civAddress; _modelName = modelName;
        // For example, model 3073 starts with direct VFO B reads enabled; any model not in the set
        // gets VFO B only from the split frequency.
        _readVfoB = VfoBReadable.Contains(_model);
    }

    /// <summary>
    /// For example, model name "X", port "COM3" and baud 19200 give "X · COM3 · 19200 · Hamlib"; a
    /// baud of 0 drops the middle part.
    /// </summary>
    public string Description => $"{_modelName} · {_port}{(_baud > 0 ? $" · {_baud}" : "")} · Hamlib";
    /// <summary>
    /// The accessors discard handlers and the event is never raised, so changes made on the radio
    /// appear only through ReadAsync.
    /// </summary>
    public event Action? ChangedByRadio { add { } remove { } }

    /// <summary>Libreria presente nel prodotto?</summary>
    public static bool Available() => HamlibNative.Available();

    /// <summary>Modelli caricabili; lista vuota senza libhamlib.</summary>
    public static IReadOnlyList<HamlibModel> Models() => Available() ? HamlibNative.Models() : [];

    public Task OpenAsync(CancellationToken ct) => Run(() =>
    {
        if (!HamlibNative.Available())
            throw new RadioException("Libreria Hamlib non trovata");
        HamlibNative.rig_set_debug(0);       // il log di traccia non serve all'app
        // A zero handle is treated as an unknown model, and there is nothing to clean up before
        // throwing.
        var rig = HamlibNative.rig_init((uint)_model);
        if (rig == 0) throw new RadioException($"Hamlib: modello {_model} sconosciuto");
        // The tokens are set between rig_init and rig_open, so they apply to the connection being
        // opened.
        Conf(rig, "rig_pathname", _port);
        if (_baud > 0) Conf(rig, "serial_speed", _baud.ToString(CultureInfo.InvariantCulture));
        // For example, civAddress 148 is sent as "0x94".
        if (_civAddress is { } addr) Conf(rig, "civaddr", "0x" + addr.ToString("X2"));
        // On failure the handle is released and _rig stays 0, so the instance remains unopened and
        // can be opened again.
        var rc = HamlibNative.rig_open(rig);
        if (rc != 0)
        {
            HamlibNative.rig_cleanup(rig);
            throw new RadioException($"Hamlib: {_modelName} su {_port}: {HamlibNative.Error(rc)}");
        }
        _rig = rig;
        // le funzioni opzionali che il modello dichiara
        var e = RadioExtras.None;
        // RfPower is advertised only when the level can be both set and read.
        if (HamlibNative.rig_has_set_level(rig, LevelRfPower) != 0
            && HamlibNative.rig_has_get_level(rig, LevelRfPower) != 0)
            e |= RadioExtras.RfPower;
        if (HamlibNative.rig_has_get_level(rig, LevelPowerMeter) != 0)
            e |= RadioExtras.PowerMeter;
        if (HamlibNative.rig_has_set_func(rig, FuncNoiseBlanker) != 0) e |= RadioExtras.NoiseBlanker;
        if (HamlibNative.rig_has_set_func(rig, FuncNoiseReduction) != 0) e |= RadioExtras.NoiseReduction;
        if (HamlibNative.rig_has_set_func(rig, FuncTuner) != 0) e |= RadioExtras.Tuner;
        if (HamlibNative.rig_has_vfo_op(rig, VfoOpTune) != 0) e |= RadioExtras.Tune;
        // Filter support is granted by model number range rather than by a driver query; for
        // example, 3073 qualifies.
        if (_model is >= 3000 and < 4000) e |= RadioExtras.Filter;     // famiglia Icom
        // Extras is written once per successful open; before that it is None.
        Extras = e;
    }, ct);

    public RadioExtras Extras { get; private set; }

    /// <summary>
    /// A failing read yields null rather than an exception; F is the floating-point member of the
    /// level value.
    /// </summary>
    public Task<double?> ReadRfPowerAsync(CancellationToken ct) => Run<double?>(() =>
        HamlibNative.rig_get_level(Rig(), VfoCurr, LevelRfPower, out var v) != 0 ? null : v.F, ct);

    /// <summary>
    /// The fraction is clamped before sending, so 1.5 becomes 1 and -0.2 becomes 0.
    /// </summary>
    public Task SetRfPowerAsync(double fraction, CancellationToken ct) => Run(() =>
        Check(HamlibNative.rig_set_level(Rig(), VfoCurr, LevelRfPower,
            new HamlibNative.LevelValue { F = (float)Math.Clamp(fraction, 0, 1) }), "potenza"), ct);

    public Task<double?> ReadPowerMeterAsync(CancellationToken ct) => Run<double?>(() =>
        HamlibNative.rig_get_level(Rig(), VfoCurr, LevelPowerMeter, out var v) != 0 ? null : v.F, ct);

    /// <summary>
    /// Every value other than the two noise functions maps to the tuner function.
    /// </summary>
    static ulong Func(RadioFunction f) => f switch
    {
        RadioFunction.NoiseBlanker => FuncNoiseBlanker,
        RadioFunction.NoiseReduction => FuncNoiseReduction,
        _ => FuncTuner,
    };

    public Task<bool?> ReadFunctionAsync(RadioFunction function, CancellationToken ct) => Run<bool?>(() =>
        HamlibNative.rig_get_func(Rig(), VfoCurr, Func(function), out var on) != 0 ? null : on != 0, ct);

    public Task SetFunctionAsync(RadioFunction function, bool on, CancellationToken ct) => Run(() =>
        Check(HamlibNative.rig_set_func(Rig(), VfoCurr, Func(function), on ? 1 : 0), function.ToString()), ct);

    public Task TuneAsync(CancellationToken ct) => Run(() =>
        Check(HamlibNative.rig_vfo_op(Rig(), VfoCurr, VfoOpTune), "accordatura"), ct);

    /// <summary>Token di configurazione del modello (<c>civaddr</c>, <c>serial_speed</c>…): se il driver non ha quel token, resta il default.</summary>
    static void Conf(nint rig, string name, string value)
    {
        var token = HamlibNative.rig_token_lookup(rig, name);
        if (token.Value != 0) HamlibNative.rig_set_conf(rig, token, value);
    }

    /// <summary>
    /// Only the VFO A frequency is mandatory and its failure throws; mode, split, VFO B and PTT
    /// fall back to Unknown, false or null.
    /// </summary>
    public Task<RadioState> ReadAsync(CancellationToken ct) => Run(() =>
    {
        var rig = Rig();
        Check(HamlibNative.rig_get_freq(rig, VfoCurr, out var hz), "frequenza");
        var mode = RadioMode.Unknown;
        var data = false;
        if (HamlibNative.rig_get_mode(rig, VfoCurr, out var m, out _) == 0) (mode, data) = FromHamlib(m);
        // split e VFO B sono letture indipendenti e qualunque delle due può non esistere sul modello
        bool? split = null; long? vfoB = null;
        // When split is on, VFO B comes from the split transmit frequency.
        if (HamlibNative.rig_get_split_vfo(rig, VfoCurr, out var spl, out _) == 0)
        {
            split = spl != 0;
            if (split.Value && HamlibNative.rig_get_split_freq(rig, VfoCurr, out var txHz) == 0)
                vfoB = (long)Math.Round(txHz);
        }
        // The direct VFO B read is a fallback used only when split gave no frequency.
        if (vfoB is null && _readVfoB)
        {
            if (HamlibNative.rig_get_freq(rig, VfoB, out var h) == 0 && h > 0)
                vfoB = (long)Math.Round(h);
            else _readVfoB = false;     // rifiuto una volta per tutte
        }
        bool? tx = null;
        if (_readPtt)
        {
            if (HamlibNative.rig_get_ptt(rig, VfoCurr, out var p) == 0) tx = p != 0;
            else _readPtt = false;     // niente PTT sul modello: smetto di interrogarlo
        }
        // Frequencies are rounded to the nearest hertz, so 14074000.4 becomes 14074000.
        return new RadioState((long)Math.Round(hz), vfoB, mode, data, split, tx);
    }, ct);

    public Task SetFrequencyAsync(long hz, CancellationToken ct) => Run(
        () => Check(HamlibNative.rig_set_freq(Rig(), VfoCurr, hz), "frequenza"), ct);

    (ulong Mode, int Filter)? _filter;                 // ultimo filtro scelto e il modo in cui vale
    /// <summary>
    /// Disabled once, the same way as _readPtt, after the first failed S-meter read.
    /// </summary>
    bool _readStrength = true;

    public Task<int?> ReadFilterAsync(CancellationToken ct) => Run<int?>(() =>
    {
        // The filter is not read from the radio. This returns the one last set by SetFilterAsync,
        // and only while the current mode still equals the mode it was set in: FIL2 set in USB-D,
        // then a switch to USB, gives null, and a return to USB-D gives 2 again.
        if (_filter is not { } f || (Extras & RadioExtras.Filter) == 0) return null;
        return HamlibNative.rig_get_mode(Rig(), VfoCurr, out var m, out _) == 0 && m == f.Mode ? f.Filter : null;
    }, ct);

    public Task SetFilterAsync(int filter, CancellationToken ct) => Run(() =>
    {
        if (filter is < 1 or > 3) throw new RadioException("Filtro non valido");
        var rig = Rig();
        Check(HamlibNative.rig_get_mode(rig, VfoCurr, out var mode, out _), "modo");
        // The mode must equal exactly one of the three data mode values.
        if (mode is not (ModeUsbData or ModeLsbData or ModeFmData))
            throw new RadioException("Con Hamlib i filtri FIL1-FIL3 si cambiano solo nei modi dati (USB-D...): " +
                                     "per gli altri modi usa il collegamento Icom CI-V integrato");
        // The current mode is kept, and the filter number is passed as the width argument.
        Check(HamlibNative.rig_set_mode(rig, VfoCurr, mode, new CLong(filter)), "filtro");
        // Remembered only after the radio accepted the change.
        _filter = (mode, filter);
    }, ct);

    public Task SetModeAsync(RadioMode mode, bool data, CancellationToken ct) => Run(() =>
    {
        var m = ToHamlib(mode, data) ?? throw new RadioException("Modo non gestito dalla radio");
        // A width of -1 is passed; the remembered filter is left alone because ReadFilterAsync
        // checks the mode anyway.
        Check(HamlibNative.rig_set_mode(Rig(), VfoCurr, m, new CLong(-1)), "modo");
    }, ct);

    /// <summary>Modalità libhamlib → modo dell'app + casella dati.</summary>
    public static (RadioMode mode, bool data) FromHamlib(ulong m) => m switch
    {
        ModeLsb => (RadioMode.Lsb, false),
        ModeUsb => (RadioMode.Usb, false),
        ModeCw => (RadioMode.Cw, false),
        ModeCwR => (RadioMode.CwR, false),
        ModeAm => (RadioMode.Am, false), ModeAms => (RadioMode.Am, false), ModeAmData => (RadioMode.Am, true),
        ModeFm => (RadioMode.Fm, false), ModeFmData => (RadioMode.Fm, true),
        ModeWFm => (RadioMode.WFm, false),
        ModeRtty => (RadioMode.Rtty, false), ModeRttyR => (RadioMode.RttyR, false),
        ModeLsbData => (RadioMode.Lsb, true), ModeUsbData => (RadioMode.Usb, true),
        ModeDv => (RadioMode.Dv, false),
        _ => (RadioMode.Unknown, false),
    };

    /// <summary>Viceversa; null se libhamlib non ha il modo.</summary>
    public static ulong? ToHamlib(RadioMode mode, bool data) => mode switch
    {
        RadioMode.Lsb => data ? ModeLsbData : ModeLsb,
        RadioMode.Usb => data ? ModeUsbData : ModeUsb,
        RadioMode.Am => data ? ModeAmData : ModeAm,
        RadioMode.Fm => data ? ModeFmData : ModeFm,
        RadioMode.Cw => ModeCw,
        RadioMode.CwR => ModeCwR,
        RadioMode.WFm => ModeWFm,
        RadioMode.Rtty => ModeRtty,
        RadioMode.RttyR => ModeRttyR,
        RadioMode.Dv => ModeDv,
        _ => null,
    };

    public Task SetPttAsync(bool transmit, CancellationToken ct) => Run(
        () => Check(HamlibNative.rig_set_ptt(Rig(), VfoCurr, transmit ? 1 : 0), "trasmissione"), ct);
    /// <summary>
    /// Split always pairs the current VFO with VFO B as the transmit VFO.
    /// </summary>
    public Task SetSplitAsync(bool on, CancellationToken ct) => Run(
        () => Check(HamlibNative.rig_set_split_vfo(Rig(), VfoCurr, on ? 1 : 0, VfoB), "split"), ct);
    public Task SetTxFrequencyAsync(long hz, CancellationToken ct) => Run(
        () => Check(HamlibNative.rig_set_split_freq(Rig(), VfoCurr, hz), "frequenza VFO B"), ct);

    public Task<int?> ReadSMeterAsync(CancellationToken ct) => Run<int?>(() =>
    {
        if (!_readStrength) return null;
        if (HamlibNative.rig_get_level(Rig(), VfoCurr, LevelStrength, out var v) == 0) return v.I;
        // Once disabled, later calls return null without touching the handle.
        _readStrength = false;             // nessun livello S sul modello: smetto, come sul PTT
        return null;
    }, ct);

    nint Rig() => _rig == 0 ? throw new RadioException("Radio non aperta") : _rig;
    static void Check(int rc, string what)
    {
        if (rc != 0) throw new RadioException($"Hamlib ({what}): {HamlibNative.Error(rc)}");
    }

    /// <summary>
    /// ct cancels only the wait for the gate. The native work itself gets CancellationToken.None,
    /// so once it starts it runs to completion and releases the gate.
    /// </summary>
    async Task<T> Run<T>(Func<T> f, CancellationToken ct)
    {
        await _gate.WaitAsync(ct);
        try { return await Task.Run(f, CancellationToken.None); }
        finally { _gate.Release(); }
    }
    /// <summary>
    /// Wraps the action so it can reuse Run&lt;T&gt; with a placeholder result.
    /// </summary>
    Task Run(Action a, CancellationToken ct) => Run(() => { a(); return true; }, ct);

    public async ValueTask DisposeAsync()
    {
        // Waits without a token so that disposal follows any call still in progress.
        await _gate.WaitAsync();
        try
        {
            if (_rig != 0)
            {
                var rig = _rig;
                // Cleared before closing, so any call made after disposal fails in Rig() instead
                // of using a closed handle.
                _rig = 0;
                await Task.Run(() => { HamlibNative.rig_close(rig); HamlibNative.rig_cleanup(rig); });
            }
        }
        finally { _gate.Release(); }
    }
}
