using LogBook.Cat.Serial;

namespace LogBook.Cat.Icom;

/// <summary>
/// Driver per le radio Icom con il protocollo CI-V: frequenza e modo del VFO, split, potenza,
/// funzioni e trasmissione.
///
/// Un thread legge i messaggi dalla porta. Quelli indirizzati a 0x00 sono gli annunci spontanei
/// della radio (frequenza o modo cambiati dal frontale) e alzano <see cref="ChangedByRadio"/>;
/// quelli indirizzati alla stazione sciolgono l'attesa del comando in corso, con ACK, NAK o i
/// dati richiesti.
/// </summary>
public sealed class IcomCivRadio : IRadio, IAsyncDisposable {
    /// <summary>Velocità provate in automatico, in ordine probabile.</summary>
    public static readonly int[] AutoBauds = { 19200, 115200, 9600, 38400, 57600, 4800 };

    /// <summary>Per quanto si aspetta una risposta prima di ritentare o rinunciare.</summary>
    public TimeSpan ReplyTimeout { get; init; } = TimeSpan.FromMilliseconds(400);

    private readonly SerialLinkFactory _factory;
    private readonly string _port;
    private readonly string _model;
    private readonly int _baud;
    private readonly byte _radio;
    private readonly byte _ctrl;
    private readonly SemaphoreSlim _gate = new(1, 1);
    private readonly object _sync = new();
    private ISerialLink? _link;
    private Thread? _reader;
    private volatile bool _stop;
    private Pending? _pending;
    private int _usedBaud;
    private bool _hasData = true;
    private bool _hasVfoB = true;
    private bool _hasSplit = true;
    private bool _hasTx = true;
    private long? _announcedHz;
    private RadioMode? _announcedMode;

    public IcomCivRadio(SerialLinkFactory factory, string port, int baud, byte radioAddress,
                        byte controllerAddress = 0xE0, string model = "Icom") {
        _factory = factory;
        _port = port;
        _baud = baud;
        _radio = radioAddress;
        _ctrl = controllerAddress;
        _model = model;
    }

    /// <summary>
    /// Shows the detected speed once OpenAsync succeeded, otherwise the configured one.
    /// </summary>
    public string Description => $"{_model} · {_port} · {(_usedBaud > 0 ? _usedBaud : _baud)} · {_radio:X2}h";

    /// <summary>
    /// La radio ha cambiato qualcosa da sola (manopola del frontale su VFO o modo): il chiamante
    /// rilegge e aggiorna la finestra. Arriva dal thread di ricezione.
    /// </summary>
    public event Action? ChangedByRadio;

    public async Task OpenAsync(CancellationToken ct) {
        if (string.IsNullOrWhiteSpace(_port)) throw new RadioException("Nessuna porta seriale scelta");
        // A baud of zero or less means auto-detection over AutoBauds, in their listed order.
        int[] bauds = _baud > 0 ? new[] { _baud } : AutoBauds;
        RadioException? last = null;
        foreach (int baud in bauds) {
            ct.ThrowIfCancellationRequested();
            Start(_factory(_port, baud));
            try {
                byte[]? reply = await QueryAsync(0x03, null, ct);
                long? hz = reply == null ? null : Civ.BcdToFrequency(reply);
                // A speed is accepted only when the radio returns a positive frequency. A NAK or
                // an undecodable reply moves on to the next speed.
                if (hz is > 0) {
                    _usedBaud = baud;
                    return;
                }
            }
            catch (RadioException ex) {
                last = ex;
            }
            // The reader thread and port for this speed are closed before the next speed opens its
            // own.
            StopLink();   // questa velocità non ha dato risposta: prova la prossima
        }
        throw new RadioException(_baud > 0
            ? $"{_model}: nessuna risposta su {_port} (indirizzo CI-V {_radio:X2}h, {_baud} baud)"
            : $"{_model}: nessuna risposta su {_port} (indirizzo CI-V {_radio:X2}h, provate tutte le velocità)", last);
    }

    public async Task<RadioState> ReadAsync(CancellationToken ct) {
        byte[] hzPayload = await QueryAsync(0x03, null, ct)
            ?? throw new RadioException("Frequenza non letta");
        long hz = Civ.BcdToFrequency(hzPayload) ?? throw new RadioException("Frequenza non valida");

        byte[]? modePayload = await QueryAsync(0x04, null, ct);
        RadioMode mode = modePayload is { Length: > 0 } ? Civ.ModeFromCode(modePayload[0]) : RadioMode.Unknown;

        // Data e VFO B si chiedono in silenzio: una radio che non li capisce può NAKarli e va ricordato.
        bool data = false;
        // Data is asked for only in modes that can carry it, which saves a round trip in the
        // others.
        if (_hasData && (mode == RadioMode.Usb || mode == RadioMode.Lsb || mode == RadioMode.Am || mode == RadioMode.Fm)) {
            byte[]? p = await OptionalAsync(0x1A, 0x06, ct, v => _hasData = v);
            data = p is { Length: > 0 } && p[0] != 0;
        }
        long? vfoB = null;
        if (_hasVfoB) {
            byte[]? p = await OptionalAsync(0x25, 0x01, ct, v => _hasVfoB = v);
            if (p is { Length: >= 5 }) vfoB = Civ.BcdToFrequency(p.AsSpan(0, 5));
        }
        bool? split = null;
        if (_hasSplit) {
            byte[]? p = await OptionalAsync(0x0F, null, ct, v => _hasSplit = v);
            if (p is { Length: > 0 }) split = p[0] == 1;
        }
        bool? tx = null;
        if (_hasTx) {
            byte[]? p = await OptionalAsync(0x1C, 0x00, ct, v => _hasTx = v);
            if (p is { Length: > 0 }) tx = p[0] == 1;
        }
        // Becomes the baseline that later front-panel announcements are compared with.
        lock (_sync) { _announcedHz = hz; _announcedMode = mode; }
        return new RadioState(hz, vfoB, mode, data, split, tx);
    }

    public async Task SetFrequencyAsync(long hz, CancellationToken ct) {
        if (!await CommandAsync(0x05, null, Civ.FrequencyToBcd(hz), ct))
            throw new RadioException("La radio ha rifiutato la frequenza");
    }

    public async Task SetModeAsync(RadioMode mode, bool data, CancellationToken ct) {
        byte code = Civ.CodeFromMode(mode) ?? throw new RadioException("Modo non gestito dalla radio");
        // The data filter is read before the mode is written so it can be restored afterwards.
        int? dataFilter = await ReadDataFilterAsync(ct);   // il filtro del Data, da rimettere dopo il modo
        byte[]? current = await QueryAsync(0x04, null, ct);
        // The current filter is kept only if it is 1..3. Otherwise, or if the mode read failed,
        // filter 1 is used.
        byte filter = current is { Length: >= 2 } ? (current[1] is >= 1 and <= 3 ? current[1] : (byte)1) : (byte)1;
        if (!await CommandAsync(0x06, null, new[] { code, filter }, ct))
            throw new RadioException("La radio ha rifiutato il modo");
        // Il Data si scrive dopo il modo: acceso con il suo filtro, altrimenti spento.
        if (_hasData && mode is RadioMode.Usb or RadioMode.Lsb or RadioMode.Am or RadioMode.Fm) {
            await CommandAsync(0x1A, 0x06,
                data ? new byte[] { 0x01, (byte)(dataFilter ?? filter) } : new byte[] { 0x00, 0x00 }, ct);
        }
    }

    public async Task SetPttAsync(bool transmit, CancellationToken ct) {
        if (!await CommandAsync(0x1C, 0x00, new[] { (byte)(transmit ? 0x01 : 0x00) }, ct))
            throw new RadioException("La radio ha rifiutato la trasmissione");
    }

    public async Task SetSplitAsync(bool on, CancellationToken ct) {
        if (!await CommandAsync(0x0F, null, new[] { (byte)(on ? 0x01 : 0x00) }, ct))
            throw new RadioException("La radio ha rifiutato lo split");
    }

    public async Task SetTxFrequencyAsync(long hz, CancellationToken ct) {
        if (!await CommandAsync(0x25, 0x01, Civ.FrequencyToBcd(hz), ct))
            throw new RadioException("La radio ha rifiutato la frequenza del VFO B");
    }

    /// <summary>Lettura dello S-meter, o null se la radio non la fornisce.</summary>
    public async Task<int?> ReadSMeterAsync(CancellationToken ct) {
        byte[]? bytes = await OptionalAsync(0x15, 0x02, ct, _ => { });
        if (bytes is not { Length: >= 2 }) return null;
        // Two BCD bytes give four digits. 0x01 0x20 gives 0·1000 + 1·100 + 2·10 + 0 = 120.
        int level = (bytes[0] >> 4) * 1000 + (bytes[0] & 0x0F) * 100 + (bytes[1] >> 4) * 10 + (bytes[1] & 0x0F);
        return Civ.SMeterDb(level);
    }

    public RadioExtras Extras => RadioExtras.All;

    /// <summary>Potenza della portante impostata, come frazione 0..1 (255 = fondo scala).</summary>
    public async Task<double?> ReadRfPowerAsync(CancellationToken ct) {
        var bytes = await OptionalAsync(0x14, 0x0A, ct, _ => { });
        if (Civ.BcdToLevel(bytes) is not { } level) return null;
        return level / 255d;
    }

    /// <summary>Imposta la potenza della portante dalla frazione 0..1 (255 = fondo scala).</summary>
    public async Task SetRfPowerAsync(double fraction, CancellationToken ct) {
        // The fraction is clamped to 0..1 first. 0.5 gives 127.5, which Math.Round takes to the
        // even value 128.
        int level = (int)Math.Round(Math.Clamp(fraction, 0, 1) * 255);
        if (!await CommandAsync(0x14, 0x0A, Civ.LevelToBcd(level), ct))
            throw new RadioException("La radio ha rifiutato la potenza");
    }

    /// <summary>Misura della potenza in uscita come frazione, o null se la radio non la fornisce.</summary>
    public async Task<double?> ReadPowerMeterAsync(CancellationToken ct) {
        var bytes = await OptionalAsync(0x15, 0x11, ct, _ => { });
        if (Civ.BcdToLevel(bytes) is not { } level) return null;
        return Civ.PowerFraction(level);
    }

    /// <summary>Comando CI-V e sottocomando della funzione dell'apparato.</summary>
    private static (byte Command, byte SubCommand) FunctionCode(RadioFunction function) => function switch {
        RadioFunction.NoiseBlanker => ((byte)0x16, (byte)0x22),
        RadioFunction.NoiseReduction => ((byte)0x16, (byte)0x40),
        _ => ((byte)0x1C, (byte)0x01),
    };

    /// <summary>Stato di una funzione, o null se la radio non la conosce.</summary>
    public async Task<bool?> ReadFunctionAsync(RadioFunction function, CancellationToken ct) {
        var (command, subCommand) = FunctionCode(function);
        var bytes = await OptionalAsync(command, subCommand, ct, _ => { });
        return bytes is { Length: > 0 } ? bytes[0] != 0 : null;
    }

    /// <summary>Accende o spegne la funzione.</summary>
    public async Task SetFunctionAsync(RadioFunction function, bool on, CancellationToken ct) {
        var (command, subCommand) = FunctionCode(function);
        if (!await CommandAsync(command, subCommand, new[] { (byte)(on ? 0x01 : 0x00) }, ct))
            throw new RadioException("La radio ha rifiutato il comando");
    }

    /// <summary>Avvia l'accordatore interno.</summary>
    public async Task TuneAsync(CancellationToken ct) {
        if (!await CommandAsync(0x1C, 0x01, new[] { (byte)0x02 }, ct))
            throw new RadioException("La radio ha rifiutato l'accordatura");
    }

    public async Task<int?> ReadFilterAsync(CancellationToken ct) {
        int? data = await ReadDataFilterAsync(ct);
        // A data filter, when active, takes precedence over the mode's filter.
        if (data != null) return data;
        byte[]? reply = await QueryAsync(0x04, null, ct);
        return reply is { Length: >= 2 } && reply[1] is >= 1 and <= 3 ? reply[1] : null;
    }

    public async Task SetFilterAsync(int filter, CancellationToken ct) {
        if (filter is < 1 or > 3) throw new RadioException("Filtro non valido");
        byte[]? current = await QueryAsync(0x04, null, ct);
        if (current is not { Length: > 0 }) throw new RadioException("Modo non letto");
        RadioMode mode = Civ.ModeFromCode(current[0]);
        // Con il Data acceso il filtro si scrive sul Data, non sul modo.
        if (_hasData && mode is RadioMode.Usb or RadioMode.Lsb or RadioMode.Am or RadioMode.Fm) {
            byte[]? data = await OptionalAsync(0x1A, 0x06, ct, v => _hasData = v);
            if (data is { Length: > 0 } && data[0] != 0) {
                // With data on, the filter goes into the data setting and the current data byte is
                // kept. The mode's own filter is left unchanged.
                if (!await CommandAsync(0x1A, 0x06, new[] { data[0], (byte)filter }, ct))
                    throw new RadioException("La radio ha rifiutato il filtro");
                return;
            }
        }
        if (!await CommandAsync(0x06, null, new[] { current[0], (byte)filter }, ct))
            throw new RadioException("La radio ha rifiutato il filtro");
    }

    /// <summary>Filtro del Data quando il modo corrente lo usa e la radio sa farlo; null altrimenti.</summary>
    private async Task<int?> ReadDataFilterAsync(CancellationToken ct) {
        if (!_hasData) return null;
        byte[]? mode = await QueryAsync(0x04, null, ct);
        RadioMode m = mode is { Length: > 0 } ? Civ.ModeFromCode(mode[0]) : RadioMode.Unknown;
        // The data setting is asked for only in USB, LSB, AM and FM, the same modes ReadAsync and
        // SetModeAsync use.
        if (m is not (RadioMode.Usb or RadioMode.Lsb or RadioMode.Am or RadioMode.Fm)) return null;
        byte[]? data = await OptionalAsync(0x1A, 0x06, ct, v => _hasData = v);
        return data is { Length: >= 2 } && data[0] != 0 && data[1] is >= 1 and <= 3 ? data[1] : null;
    }

    public ValueTask DisposeAsync() {
        StopLink();
        _gate.Dispose();
        return ValueTask.CompletedTask;
    }

    // ---------------------------------------------------------------- operazioni

    /// <summary>Esegue una query; se la radio non la supporta (NAK) ne prende nota e torna null.</summary>
    private async Task<byte[]?> OptionalAsync(byte cmd, byte? sub, CancellationToken ct, Action<bool> supported) {
        try {
            byte[]? reply = await QueryAsync(cmd, sub, ct);
            // A NAK (null) or a failed exchange marks the feature unsupported for the life of this
            // instance. The meter and function reads pass a no-op, so they are asked again every
            // time.
            if (reply == null) supported(false);
            return reply;
        }
        catch (RadioException) {
            supported(false);
            return null;
        }
    }

    private Task<byte[]?> QueryAsync(byte cmd, byte? sub, CancellationToken ct)
        => ExchangeAsync(cmd, sub, Array.Empty<byte>(), ct);

    private async Task<bool> CommandAsync(byte cmd, byte? sub, byte[] data, CancellationToken ct)
        => await ExchangeAsync(cmd, sub, data, ct, expectOk: true) != null;

    /// <summary>
    /// Invia un comando e attende la sua risposta, ritentandolo una volta se la risposta non arriva
    /// o il trasporto fallisce. Null se la radio ha risposto NAK. Con expectOk la risposta attesa è
    /// l'ACK della radio.
    /// </summary>
    private async Task<byte[]?> ExchangeAsync(byte cmd, byte? sub, byte[] data, CancellationToken ct, bool expectOk = false) {
        // Only one exchange is in flight at a time, because the reader matches replies against a
        // single _pending.
        await _gate.WaitAsync(ct);
        try {
            Exception? lastFault = null;
            for (int attempt = 0; attempt < 2; attempt++) {
                // With expectOk the wait is keyed on 0xFB, so only the radio's ACK completes it. A
                // query waits for a reply that repeats its own command byte.
                var pending = new Pending(expectOk ? Civ.Ok : cmd, sub);
                lock (_sync) _pending = pending;
                ISerialLink link;
                try {
                    link = _link ?? throw new RadioException("Porta non aperta");
                    link.Write(Civ.Compose(_radio, _ctrl, cmd, sub, data));
                    // Each attempt waits at most ReplyTimeout, so with the default 400 ms an
                    // unanswered exchange gives up after about 800 ms.
                    Task done = await Task.WhenAny(pending.Reply.Task, Task.Delay(ReplyTimeout, ct));
                    ct.ThrowIfCancellationRequested();
                    if (done != pending.Reply.Task) {
                        lastFault = new RadioException($"Nessuna risposta a {cmd:X2}h");
                        continue;   // tempo scaduto: ritenta
                    }
                    return await pending.Reply.Task;
                }
                catch (RadioException) {
                    // A RadioException such as "port not open" is rethrown at once and not
                    // retried. Only other transport exceptions get the second attempt.
                    throw;
                }
                catch (OperationCanceledException) when (ct.IsCancellationRequested) {
                    throw;
                }
                catch (Exception ex) {                              // malfunzionamento di trasporto: ripeti
                    lastFault = ex;
                }
                finally {
                    // Only the Pending created in this attempt is cleared. A reply arriving after
                    // the timeout can then only complete the new attempt's wait, never a stale
                    // one.
                    lock (_sync) { if (ReferenceEquals(_pending, pending)) _pending = null; }
                }
            }
            throw new RadioException($"{_model}: la radio non risponde su {_port}", lastFault);
        }
        finally {
            _gate.Release();
        }
    }

    private void Start(ISerialLink link) {
        _link = link;
        _stop = false;
        _reader = new Thread(ReadLoop) { IsBackground = true, Name = "CI-V reader" };
        _reader.Start(link);
    }

    private void StopLink() {
        _stop = true;
        // The reader notices _stop after its current Read returns. The join waits at most one
        // second, and the port is disposed either way.
        _reader?.Join(1000);
        _reader = null;
        _link?.Dispose();
        _link = null;
    }

    private void ReadLoop(object? state) {
        var link = (ISerialLink)state!;
        var parser = new Civ.Parser();
        var buffer = new byte[256];
        while (!_stop) {
            int n;
            try {
                n = link.Read(buffer, 0, buffer.Length);
            }
            catch (Exception) {
                // A read error after stopping ends the loop at once, without the 50 ms pause.
                if (_stop) break;
                Thread.Sleep(50);   // porta in errore transitoria: attendi e riprova
                continue;
            }
            // A read that returned no bytes is skipped without feeding the parser.
            if (n <= 0) continue;
            foreach (var msg in parser.Feed(buffer.AsSpan(0, n)))
                Handle(msg);
        }
    }

    private void Handle(Civ.Message msg) {
        // The bus echoes every frame we send, so anything not sent by this radio's address is
        // dropped here.
        if (msg.From != _radio) return;     // eco del proprio frame o traffico di un'altra radio
        // Annunci della radio: frequenza (00) e modo (01) cambiati dal frontale.
        if (msg.To == Civ.Broadcast) {
            bool changed = false;
            lock (_sync) {
                if (msg.Command == 0x00
                    && Civ.BcdToFrequency(msg.Data.AsSpan(0, Math.Min(5, msg.Data.Length))) is { } hz
                    && hz != _announcedHz) {
                    _announcedHz = hz;
                    changed = true;
                } else if (msg.Command == 0x01 && msg.Data.Length > 0) {
                    RadioMode mode = Civ.ModeFromCode(msg.Data[0]);
                    if (mode != _announcedMode) {
                        _announcedMode = mode;
                        changed = true;
                    }
                }
            }
            // Raised outside the lock and on the reader thread, so handlers must marshal to the UI
            // themselves.
            if (changed) ChangedByRadio?.Invoke();
            return;
        }
        // Messaggio non rivolto a questa stazione.
        if (msg.To != _ctrl) return;
        Pending? pending;
        lock (_sync) pending = _pending;
        if (pending == null) return;        // nessuna attesa in corso
        // A NAK completes whatever wait is pending, whatever its command, with null.
        if (msg.Command == Civ.Ng) {               // NAK: il comando non si fa, liberiamo l'attesa
            pending.Reply.TrySetResult(null);
            return;
        }
        if (msg.Command == Civ.Ok) {               // OK: è la risposta del comando
            // An ACK that arrives while a query is waiting is ignored, so the query keeps waiting
            // for its data.
            if (pending.Command == Civ.Ok) pending.Reply.TrySetResult(Array.Empty<byte>());
            return;
        }
        if (msg.Command != pending.Command) return; // risposta a un altro comando
        if (pending.Sub is byte sub) {
            if (msg.Data.Length == 0 || msg.Data[0] != sub) return;
            // The sub-command byte is stripped. For 1A 06 with data 06 01 02 the caller gets 01
            // 02.
            pending.Reply.TrySetResult(msg.Data[1..]);
        }
        else {
            pending.Reply.TrySetResult(msg.Data);
        }
    }

    private sealed class Pending {
        public Pending(byte cmd, byte? sub) {
            Command = cmd;
            Sub = sub;
            // Continuations run asynchronously so that awaiting code never runs on the reader
            // thread inside Handle.
            Reply = new TaskCompletionSource<byte[]?>(TaskCreationOptions.RunContinuationsAsynchronously);
        }
        public byte Command { get; }
        public byte? Sub { get; }
        public TaskCompletionSource<byte[]?> Reply { get; }
    }
}
