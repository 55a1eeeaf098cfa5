/*
 * Keeps one live link to the radio. Start stops the previous link, then a background loop builds a
 * radio from the factory, opens it and reads its state at every poll interval, raising
 * StateChanged after each read. On any failure the loop reports Lost, disposes the radio, waits
 * Retry and opens it again, until it is cancelled. A single-slot gate lets only one call reach the
 * radio at a time: the periodic read, each command, and disposal. Commands go through Ask and Do
 * on the radio held in _radio, and Do wakes the loop so the new state is read at once.
 */
using LogBook.Cat;
using LogBook.Cat.Hamlib;
using LogBook.Cat.Icom;
using LogBook.Cat.OmniRig;
using LogBook.Cat.Serial;
using LogBook.Cat.Server;
using LogBook.Core.Settings;

namespace LogBook.App.Services;

/// <summary>Il collegamento vivo con la radio: la apre, la interroga a intervalli, la riapre dopo una
/// caduta e fa passare un comando alla volta. Gli eventi arrivano fuori dal thread dell'interfaccia.</summary>
public sealed class RadioService : ICatTarget
{
    /// <summary>
    /// Raised by Set on every status change, on the thread of the loop or of the StopAsync caller.
    /// </summary>
    public event Action? StatusChanged;
    /// <summary>
    /// Raised after every successful read, even when nothing changed.
    /// </summary>
    public event Action<RadioState>? StateChanged;

    public RadioLinkStatus Status { get; private set; }
    public string? Description { get; private set; }
    /// <summary>
    /// The message of the exception that caused Lost; Set clears it on every other status.
    /// </summary>
    public string? Error { get; private set; }
    /// <summary>L'ultimo stato letto; null senza radio collegata.</summary>
    public RadioState? State { get; private set; }
    /// <summary>
    /// None whenever _radio is null: while connecting, after a loss and after a stop.
    /// </summary>
    public RadioExtras Extras => _radio?.Extras ?? RadioExtras.None;

    /// <summary>
    /// Set only after OpenAsync succeeds and cleared in the loop's finally, so Ask refuses commands
    /// while the radio is connecting or reconnecting.
    /// </summary>
    IRadio? _radio;
    /// <summary>
    /// Belongs to the current loop; StopAsync swaps it for null, so a second stop returns at once.
    /// </summary>
    CancellationTokenSource? _cts;
    /// <summary>
    /// Starts as a completed task so StopAsync can always await it.
    /// </summary>
    Task _loop = Task.CompletedTask;
    // Un comando alla volta verso la radio, lettura periodica compresa.
    readonly SemaphoreSlim _gate = new(1, 1);
    // Rilasciato da un comando o dalla radio stessa: la lettura successiva non aspetta il giro.
    readonly SemaphoreSlim _wake = new(0);

    /// <summary>Attesa prima di riaprire una radio caduta.</summary>
    static readonly TimeSpan Retry = TimeSpan.FromSeconds(5);

    /// <summary>
    /// For Hamlib the CI-V address is passed only to Icom models; any other backend throws.
    /// </summary>
    public static IRadio Create(CatSettings s) => s.Backend switch
    {
        CatBackend.Icom => new IcomCivRadio(SerialPortLink.Factory(s.Dtr, s.Rts), s.Port, s.Baud, (byte)s.CivAddress, (byte)s.ControllerAddress, s.Model),
        CatBackend.Hamlib => new HamlibRadio(s.HamlibModel, s.Port, s.Baud, IsIcomHamlib(s.HamlibModel) ? s.CivAddress : null, s.Model),
        CatBackend.OmniRig => new OmniRigRadio(s.OmniRigNumber),
        _ => throw new RadioException("Nessuna radio configurata"),
    };

    /// <summary>I modelli Icom di Hamlib (3000–3999): per loro vale l'indirizzo CI-V.</summary>
    public static bool IsIcomHamlib(int modelId) => modelId is >= 3000 and < 4000;

    /// <summary>Apre la radio della fabbrica e la interroga ogni <paramref name="pollMs"/> ms, dopo aver
    /// chiuso quella di prima.</summary>
    public void Start(Func<IRadio> factory, int pollMs)
    {
        // The old loop is stopped but not awaited here: the new loop awaits it first, so the old
        // port is closed before the new one opens.
        var previous = StopAsync();
        // A local copy keeps this loop's token even after _cts is replaced by a later Start.
        var cts = _cts = new CancellationTokenSource();
        // The poll interval is clamped to 100–5000 ms: 50 becomes 100, and 10000 becomes 5000.
        _loop = Task.Run(async () => { await previous; await RunAsync(factory, Math.Clamp(pollMs, 100, 5000), cts.Token); });
    }

    /// <summary>
    /// Returns before the radio is closed; StopAsync is the call that can be awaited.
    /// </summary>
    public void Stop() => _ = StopAsync();

    /// <summary>Ferma il giro e libera la porta: al ritorno la radio è chiusa.</summary>
    public async Task StopAsync()
    {
        // Taking _cts and clearing it before any await makes a repeated call a no-op.
        var cts = _cts;
        _cts = null;
        if (cts is null) return;
        cts.Cancel();
        // Loop failures are already handled inside the loop; anything left is ignored here.
        try { await _loop; } catch (Exception) { }
        cts.Dispose();
        // Cleared after the loop has ended, so no later read can overwrite it; the Off status also
        // replaces any Lost left by the loop.
        State = null;
        Set(RadioLinkStatus.Off, null);
    }

    async Task RunAsync(Func<IRadio> factory, int pollMs, CancellationToken ct)
    {
        // Subscribed and removed as the same method, so a change reported by the radio only
        // shortens the current wait.
        void Wake() => _wake.Release();
        while (!ct.IsCancellationRequested)
        {
            // Declared outside the try so the finally can dispose whatever the factory returned,
            // even when opening failed.
            IRadio? radio = null;
            try
            {
                radio = factory();
                // Set before opening, so the radio has a name while the status is Connecting.
                Description = radio.Description;
                Set(RadioLinkStatus.Connecting, null);
                await radio.OpenAsync(ct);
                radio.ChangedByRadio += Wake;
                _radio = radio;
                Set(RadioLinkStatus.Connected, null);
                // Left only through cancellation or an exception.
                while (true)
                {
                    // The state is read inside the gate, but the event is raised outside it, so a
                    // handler can send a command without blocking on the gate.
                    await _gate.WaitAsync(ct);
                    try { State = await radio.ReadAsync(ct); }
                    finally { _gate.Release(); }
                    StateChanged?.Invoke(State);
                    // Waits pollMs, or less when released; each release by a command adds one
                    // count, so three commands lead to three quick reads.
                    await _wake.WaitAsync(pollMs, ct);
                }
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested) { }
            catch (Exception e)
            {
                // Any other failure, including a cancellation not caused by ct, counts as a lost
                // link and leads to a retry.
                State = null;
                Set(RadioLinkStatus.Lost, e.Message);
            }
            finally
            {
                // Cleared before disposal, so new commands fail at once instead of reaching a
                // radio that is closing.
                _radio = null;
                if (radio is not null)
                {
                    radio.ChangedByRadio -= Wake;
                    // Waits for a command in flight; CancellationToken.None makes disposal happen
                    // even after cancellation.
                    await _gate.WaitAsync(CancellationToken.None);
                    try { await radio.DisposeAsync(); } catch (Exception) { }
                    finally { _gate.Release(); }
                }
            }
            // Cancellation only ends the delay early; the while condition then stops the loop.
            try { await Task.Delay(Retry, ct); } catch (OperationCanceledException) { }
        }
    }

    /// <summary>
    /// Status and error change together and are announced with a single event.
    /// </summary>
    void Set(RadioLinkStatus status, string? error)
    {
        Status = status;
        Error = error;
        StatusChanged?.Invoke();
    }

    /// <summary>Un comando sulla radio aperta; senza radio, o se fallisce, una <see cref="RadioException"/>.</summary>
    async Task<T> Ask<T>(Func<IRadio, CancellationToken, Task<T>> command, CancellationToken ct)
    {
        // Without an open radio this fails at once, without waiting for the gate.
        var radio = _radio ?? throw new RadioException("Radio non collegata");
        await _gate.WaitAsync(ct);
        // Other exceptions are wrapped in RadioException, so callers catch a single type;
        // cancellations pass through unchanged.
        try { return await command(radio, ct); }
        catch (Exception e) when (e is not RadioException and not OperationCanceledException) { throw new RadioException(e.Message, e); }
        finally { _gate.Release(); }
    }

    /// <summary>
    /// Wraps a command with no result as Ask&lt;bool&gt;; a failing command throws before the wake
    /// release, so no early read follows it.
    /// </summary>
    async Task Do(Func<IRadio, CancellationToken, Task> command, CancellationToken ct)
    {
        await Ask(async (r, c) => { await command(r, c); return true; }, ct);
        // Lo stato nuovo si rilegge subito.
        _wake.Release();
    }

    /// <summary>
    /// Every setter goes through Do and triggers an immediate read; the reads below use Ask and do
    /// not wake the loop.
    /// </summary>
    public Task SetFrequencyAsync(long hz, CancellationToken ct = default) => Do((r, c) => r.SetFrequencyAsync(hz, c), ct);
    public Task SetModeAsync(RadioMode mode, bool data, CancellationToken ct = default) => Do((r, c) => r.SetModeAsync(mode, data, c), ct);
    public Task SetPttAsync(bool transmit, CancellationToken ct = default) => Do((r, c) => r.SetPttAsync(transmit, c), ct);
    public Task SetSplitAsync(bool on, CancellationToken ct = default) => Do((r, c) => r.SetSplitAsync(on, c), ct);
    public Task SetTxFrequencyAsync(long hz, CancellationToken ct = default) => Do((r, c) => r.SetTxFrequencyAsync(hz, c), ct);
    public Task<int?> ReadSMeterAsync(CancellationToken ct = default) => Ask((r, c) => r.ReadSMeterAsync(c), ct);
    public Task<double?> ReadRfPowerAsync(CancellationToken ct = default) => Ask((r, c) => r.ReadRfPowerAsync(c), ct);
    public Task SetRfPowerAsync(double fraction, CancellationToken ct = default) => Do((r, c) => r.SetRfPowerAsync(fraction, c), ct);
    public Task<double?> ReadPowerMeterAsync(CancellationToken ct = default) => Ask((r, c) => r.ReadPowerMeterAsync(c), ct);
    public Task<bool?> ReadFunctionAsync(RadioFunction function, CancellationToken ct = default) => Ask((r, c) => r.ReadFunctionAsync(function, c), ct);
    public Task SetFunctionAsync(RadioFunction function, bool on, CancellationToken ct = default) => Do((r, c) => r.SetFunctionAsync(function, on, c), ct);
    public Task TuneAsync(CancellationToken ct = default) => Do((r, c) => r.TuneAsync(c), ct);
    public Task<int?> ReadFilterAsync(CancellationToken ct = default) => Ask((r, c) => r.ReadFilterAsync(c), ct);
    public Task SetFilterAsync(int filter, CancellationToken ct = default) => Do((r, c) => r.SetFilterAsync(filter, c), ct);
}
