/*
 * Implements the text side of a rigctld-compatible server. ExecuteAsync takes one command line,
 * reduces it to a short command with its arguments, runs it through RunAsync against an
 * ICatTarget, and renders the Result in short or extended rigctld form. Reads come from the
 * target's State snapshot or its read calls. Writes call the target's async setters, record the
 * requested value with a timestamp in overlay fields guarded by _sync, and raise the Command
 * event. Read helpers prefer a recorded overlay for a short window while the radio still reports
 * something else. Per-client choices such as the selected VFO and vfo_opt live in the
 * RigctlSession passed in, whereas the overlays are shared by every caller of the same instance.
 */
using System.Globalization;
using System.Net.Sockets;

namespace LogBook.Cat.Server;

// ------------------------------------------------------------------
//  Protocollo rigctld: parser dei comandi e rendering delle risposte.
// ------------------------------------------------------------------
public sealed class RigctlProtocol
{
    /// <summary>
    /// Source of the State snapshot (null when no radio is connected), the Extras capability flags,
    /// and the async read and write calls.
    /// </summary>
    private ICatTarget _target;
    // ------------------------------------------------------------------
    // Ultimi valori richiesti «in volo»: l'app ha la priorità sul CAT e
    // riaggiorna quel che mostra a scatti, quindi per un istante la
    // radio riferirebbe il dato vecchio. I comandi di scrittura
    // registrano il valore richiesto così, per una finestra breve,
    // le letture rispondono con quello appena impostato.
    // ------------------------------------------------------------------
    static readonly TimeSpan Hold = TimeSpan.FromSeconds(2);
    /// <summary>
    /// Separate, shorter window for the S-meter. Unlike Hold, it caches a reading taken from the
    /// radio, so repeated STRENGTH or RAWSTR polls within 200 ms reuse one ReadSMeterAsync call.
    /// </summary>
    static readonly TimeSpan SMeterCache = TimeSpan.FromMilliseconds(200);

    /// <summary>
    /// Lock for all the overlay fields below. It is taken only around short field reads and writes,
    /// never across an await.
    /// </summary>
    readonly object _sync;
    (long Hz, DateTime At)? _freq;
    (long Hz, DateTime At)? _txFreq;
    (RadioMode Mode, bool Data, DateTime At)? _mode;
    (bool On, DateTime At)? _split;
    (bool On, DateTime At)? _ptt;
    (int Db, DateTime At)? _smeter;
    (double V, DateTime At)? _power;
    /// <summary>
    /// Overlay per function, written by U and consulted by u within Hold. Entries are overwritten
    /// but never removed.
    /// </summary>
    readonly Dictionary<RadioFunction, (bool On, DateTime At)> _funcs;

    // ------------------------------------------------------------------
    // Codici d'errore rigctld: qui restano positivi e vengono girati
    // in negativo al momento di scrivere la riga RPRT (Format).
    // ------------------------------------------------------------------
    const int Ok = 0;
    const int EInval = 1;      // RIG_EINVAL
    const int ENImpl = 4;      // RIG_ENIMPL: funzione non disponibile
    const int EIo = 6;         // RIG_EIO: radio non collegata
    const int ENAvail = 11;    // RIG_ENAVAIL: supportato ma non ora

    // Bit dei modi hamlib (RIG_MODE_*).
    const ulong MAm = 1UL;
    const ulong MCw = 2UL;
    const ulong MUsb = 4UL;
    const ulong MLsb = 8UL;
    const ulong MRtty = 16UL;
    const ulong MFm = 32UL;
    const ulong MWfm = 64UL;
    const ulong MCwr = 128UL;
    const ulong MRttyr = 256UL;
    const ulong MPktLsb = 1024UL;
    const ulong MPktUsb = 2048UL;
    const ulong MPktFm = 4096UL;
    /// <summary>
    /// Mask of every mode the server can report, used in dump_state for the frequency ranges and
    /// tuning step. Its value prints as 0x1dff.
    /// </summary>
    const ulong AllModes = MAm | MCw | MUsb | MLsb | MRtty | MFm | MWfm | MCwr | MRttyr
                           | MPktLsb | MPktUsb | MPktFm;

    // Bit dei livelli e delle funzioni hamlib (RIG_LEVEL_*, RIG_FUNC_*).
    const ulong LevelStrength = 1073741824UL;
    const ulong LevelRawStr = 67108864UL;
    const ulong LevelRfPower = 4096UL;
    const ulong LevelRfPowerMeter = 4294967296UL;
    const ulong FuncNb = 2UL;
    const ulong FuncNr = 512UL;
    const ulong FuncTuner = 1073741824UL;
    const int OpTune = 2048;

    /// <summary>
    /// Long command names accepted by ExecuteAsync, each with the short code it is reduced to
    /// before RunAsync. Both quit and exit map to q.
    /// </summary>
    static readonly Dictionary<string, string> LongToShort = new(StringComparer.Ordinal)
    {
        ["get_freq"] = "f", ["set_freq"] = "F",
        ["get_mode"] = "m", ["set_mode"] = "M",
        ["get_vfo"] = "v", ["set_vfo"] = "V",
        ["get_ptt"] = "t", ["set_ptt"] = "T",
        ["get_split_vfo"] = "s", ["set_split_vfo"] = "S",
        ["get_split_freq"] = "i", ["set_split_freq"] = "I",
        ["get_split_mode"] = "x", ["set_split_mode"] = "X",
        ["get_level"] = "l", ["set_level"] = "L",
        ["get_rit"] = "j", ["set_rit"] = "J",
        ["get_xit"] = "z", ["set_xit"] = "Z",
        ["get_func"] = "u", ["set_func"] = "U",
        ["get_parm"] = "p", ["set_parm"] = "P",
        ["get_info"] = "_",
        ["get_dcd"] = "\u008B",
        ["send_morse"] = "b",
        ["quit"] = "q", ["exit"] = "q",
        ["get_ant"] = "y", ["set_ant"] = "Y",
        ["vfo_op"] = "G",
        ["send_cmd"] = "w",
    };

    /// <summary>
    /// Reverse map used to echo the long name in extended replies. For q, which has two long names,
    /// the first key the grouping meets is kept.
    /// </summary>
    static readonly Dictionary<string, string> ShortToLong = LongToShort
        .GroupBy(kv => kv.Value)
        .ToDictionary(g => g.Key, g => g.First().Key, StringComparer.Ordinal);

    /// <summary>
    /// Outcome of a command: a positive error Code (Ok is 0), ordered key/value pairs to print, and
    /// Quit to ask ExecuteAsync to close the connection.
    /// </summary>
    sealed record Result(int Code, List<(string Key, string Value)> Values, bool Quit = false,
                         string? RawText = null)
    {
        // Risposta senza dati: o comando svolto, o «stringa vuota» per i
        // comandi che rigctld non prevede nella sintassi corta.
        public static readonly Result Done = new(Ok, new());
        public static readonly Result Bye = new(Ok, new(), Quit: true);
        /// <summary>
        /// Builds an error with no values, so Format prints only the negated code, e.g.
        /// Err(ENAvail) becomes RPRT -11 in short form.
        /// </summary>
        public static Result Err(int code, string? _ = null) => new(code, new());
        public static Result Of(params (string, string)[] v) => new(Ok, v.ToList());
        /// <summary>
        /// Wraps a preformatted multi-line block as one value with an empty key, so extended
        /// replies print it without a "Key: " prefix. The trailing newline is trimmed because
        /// Format appends its own.
        /// </summary>
        public static Result Raw(string text) => new(Ok, new() { ("", text.TrimEnd('\n')) }, RawText: text);
    }

    // ------------------------------------------------------------------
    public RigctlProtocol(ICatTarget radio)
    {
        _target = radio;
        _sync = new object();
        _funcs = new Dictionary<RadioFunction, (bool, DateTime)>();
        // Default identity string. It is returned by get_info and written into dump_caps and
        // dump_state; callers may replace it through the setter.
        Version = "LogStation";
    }

    // Riferimento stabile per i client (possono protestare se spariamo
    // valori alieni): rigctld vero riporta un nome «vero», qui è il nostro.
    public string Version { get; set; }
    /// <summary>
    /// Raised after each write that was sent to the radio, with a short Italian description such as
    /// "frequenza 14074000 Hz". Handlers run inline, before the reply is formatted.
    /// </summary>
    public event Action<string>? Command;

    // ------------------------------------------------------------------
    // Arriva una riga di comando: restituisce il testo di risposta e se
    // il client deve chiudere.
    // ------------------------------------------------------------------
    public async Task<(string Reply, bool CloseAfter)> ExecuteAsync(
        string line, RigctlSession session, CancellationToken ct)
    {
        // Blank lines produce an empty reply without running anything and keep the connection
        // open.
        line = line.Trim();
        if (line.Length == 0) return ("", false);

        // Prefisso opzionale del formato esteso ("rigctld -e") davanti
        // a ogni comando della stessa riga.
        bool extended = false;
        // Only the first character is checked, so one prefix switches the whole line to extended
        // output, e.g. "+f" runs f in extended form.
        switch (line[0])
        {
            case '+' or ',' or ';' or '|':
                extended = true;
                line = line[1..].TrimStart();
                break;
        }
        // A null separator splits on any whitespace and drops empty entries, so "F  14074000"
        // yields two parts.
        var parts = line.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
        // Reached when the line held only an extended prefix such as "+".
        if (parts.Length == 0) return ("", false);
        var cmd = parts[0];
        var args = parts[1..];

        // \cmd è la forma lunga; i nomi lunghi noti vanno da soli; negli
        // altri quel che segue il primo carattere è già un argomento.
        if (cmd.StartsWith('\\')) cmd = cmd[1..];
        else if (cmd.Length > 1 && !LongToShort.ContainsKey(cmd)
                 && cmd is not ("chk_vfo" or "dump_state" or "get_filter" or "set_filter"))
            (cmd, args) = (cmd[..1], new[] { cmd[1..] }.Concat(args).ToArray());
        // Examples of the reduction above: "\set_freq 7074000" and "set_freq 7074000" both become
        // F, while "F7074000" is split into F with argument 7074000. Long names that are in
        // neither LongToShort nor the exception list, such as get_powerstat, keep their name only
        // in the backslash form; bare, they become "g" plus an argument.
        if (LongToShort.TryGetValue(cmd, out var shortMap)) cmd = shortMap;

        // Il VFO anteposto agli argomenti si scarta, salvo nei comandi
        // in cui il VFO è l'argomento stesso.
        if (args.Length > 0 && IsVfoName(args[0]) && cmd is not ("V" or "set_vfo_opt" or "get_vfo_info"))
            args = args[1..];
        // By this point a leading VFO token has been dropped, e.g. "f VFOA" runs f with no
        // arguments, so the extended echo omits it too. name is the long form echoed in extended
        // output, or the command itself when it has no long form.
        var name = ShortToLong.TryGetValue(cmd, out var n) ? n : cmd;

        Result r;
        // Radio failures become ENAvail for the write commands listed and EIo otherwise, which
        // includes Need() failing on a read when no radio is connected. Cancellation propagates to
        // the caller.
        try { r = await RunAsync(cmd, args, session, ct); }
        catch (RadioException e) { r = Result.Err(cmd is "set_filter" or "G" or "I" or "L" or "S" or "T" or "U" ? ENAvail : EIo, e.Message); }
        catch (OperationCanceledException) { throw; }
        catch (Exception e) { r = Result.Err(EIo, e.Message); }

        // Quit sends no text at all, not even RPRT, and asks the caller to close.
        if (r.Quit) return ("", true);
        // Nel formato esteso chk_vfo risponde con la sola riga ChkVFO,
        // senza eco del comando né RPRT.
        if (extended && cmd == "chk_vfo")
            return ($"ChkVFO: {(session.VfoOpt ? 1 : 0)}\n", false);

        // Short-form chk_vfo still goes through Format and prints just the 0 or 1 value.
        return (Format(r, name, args, extended), false);
    }

    // Output di rigctl: testo grezzo per il dump, formato corto
    // (una riga per valore, poi RPRT), formato esteso (eco del comando,
    // «Chiave: valore», termina con RPRT).
    static string Format(Result r, string name, string[] args, bool extended)
    {
        var sb = new System.Text.StringBuilder();
        if (!extended)
        {
            // In short form, any error and any success without values is reported only as RPRT
            // with the negated code, e.g. Done gives "RPRT 0" and ENImpl gives "RPRT -4".
            if (r.Code != Ok || r.Values.Count == 0)
                return $"RPRT {-r.Code}\n";
            // Successful reads print bare values, one per line, with no keys and no RPRT line;
            // e.g. m gives "USB" then "2400".
            foreach (var (_, v) in r.Values) sb.Append(v).Append('\n');
            return sb.ToString();
        }
        // Extended form echoes the long name and the remaining arguments, e.g. "set_freq:
        // 14074000".
        sb.Append(name).Append(':');
        foreach (var a in args) sb.Append(' ').Append(a);
        sb.Append('\n');
        // Values are printed only on success, so a failed command shows the echo line and the RPRT
        // line alone.
        if (r.Code == Ok)
            foreach (var (k, v) in r.Values)
                (k.Length > 0 ? sb.Append(k).Append(": ") : sb).Append(v).Append('\n');
        // Extended replies end with RPRT in every case, including successful reads.
        sb.Append("RPRT ").Append(-r.Code).Append('\n');
        return sb.ToString();
    }

    // ------------------------------------------------------------------
    // Esecuzione dei comandi, già ridotti alla forma corta.
    // ------------------------------------------------------------------
    async Task<Result> RunAsync(string cmd, string[] args, RigctlSession session, CancellationToken ct)
    {
        // Each case returns a Result and leaves formatting to ExecuteAsync. Radio failures surface
        // as exceptions that ExecuteAsync maps to codes.
        switch (cmd)
        {
            case "q" or "Q":
                return Result.Bye;
            case "chk_vfo":
                return Result.Of(("ChkVFO", session.VfoOpt ? "1" : "0"));
            case "set_vfo_opt":
                // Any value other than the exact text "1" turns vfo_opt off, including a missing
                // argument.
                session.VfoOpt = args.Length > 0 && args[0] == "1";
                return Result.Done;
            case "_":
                return Result.Of(("Info", Version));
            // "1" is the short code for dump_caps. These dumps are built afresh on every call.
            case "1" or "dump_caps":
                return Result.Raw(DumpCaps());
            case "dump_state":
                return Result.Raw(DumpState());
            case "get_rig_info":
                return Result.Raw(RigInfo());
            // ---- frequenza ------------------------------------
            case "f":
            {
                // Need() raises RadioException without a radio, which ExecuteAsync reports as EIo.
                // With the session on VFO B, the split TX frequency is reported instead of the RX
                // one.
                var st = Need();
                return Result.Of(("Frequency",
                    (session.VfoB ? TxFreq(st) : RxFreq(st)).ToString(CultureInfo.InvariantCulture)));
            }
            case "F":
                // TryHz rejects missing, non-numeric or out-of-range values before anything
                // reaches the radio.
                if (!TryHz(args, 0, out var hz)) return Result.Err(EInval);
                // With VFO B selected, a frequency write is a split TX write, so it sets the TX
                // overlay rather than _freq.
                if (session.VfoB) { await SetTxFreqAsync(hz, ct); return Result.Done; }
                await _target.SetFrequencyAsync(hz, ct);
                // The overlay is recorded only after the radio call returns, so a failed write
                // leaves earlier reads untouched.
                lock (_sync) _freq = (hz, DateTime.UtcNow);
                Command?.Invoke($"frequenza {hz} Hz");
                return Result.Done;
            // ---- modo -----------------------------------------
            case "m": {
                // Mode goes through the overlay, so a mode just set is reported even if State
                // still shows the old one. The passband is the fixed value for that mode name.
                var st = Need();
                var (m, d) = CurrentMode(st);
                var hm = HamlibMode(m, d);
                return Result.Of(("Mode", hm),
                    ("Passband", Passband(hm).ToString(CultureInfo.InvariantCulture)));
            }
            case "M":
            {
                // ParseMode accepts the names it lists, e.g. PKTUSB gives USB with data on. An
                // unknown name or no argument gives EInval.
                if (args.Length == 0 || ParseMode(args[0]) is not { } mode)
                    return Result.Err(EInval);
                // State is read directly here rather than through Need(), so a missing radio does
                // not stop the write from being attempted.
                var st = _target.State;
                // Un modo uguale a quello in corso non va mandato:
                // leggere prima lo stato risparmia il giro radio.
                if (st is not null && CurrentMode(st) == mode)
                    return Result.Done;
                await _target.SetModeAsync(mode.Mode, mode.Data, ct);
                lock (_sync) _mode = (mode.Mode, mode.Data, DateTime.UtcNow);
                Command?.Invoke($"modo {args[0]}");
                return Result.Done;
            }
            // ---- VFO ------------------------------------------
            case "v":
                // Only checks that a radio is connected. The reported VFO is the per-session
                // choice, not anything read from the radio.
                Need();
                return Result.Of(("VFO", session.VfoB ? "VFOB" : "VFOA"));
            case "V":
                if (args.Length == 0) return Result.Err(EInval);
                // Matching is case-insensitive. A-side names make this session read and write RX;
                // B-side names make f and F work on the split TX frequency.
                switch (args[0].ToUpperInvariant())
                {
                    case "VFOA" or "MAIN" or "RX" or "VFO" or "CURRVFO":
                        session.VfoB = false; return Result.Done;
                    case "VFOB" or "SUB" or "TX":
                        session.VfoB = true; return Result.Done;
                    default:
                        return Result.Err(EInval);
                }
            // ---- ricezione/trasmissione -----------------------
            case "t":
                // PTT combines the radio's Transmitting flag with the _ptt overlay; see Ptt.
                var stP = Need();
                return Result.Of(("PTT", Ptt(stP) ? "1" : "0"));
            case "T":
            {
                // Values 0 to 3 are accepted and any non-zero value means transmit, e.g. "T 2"
                // keys the radio the same as "T 1".
                if (args.Length == 0 || !int.TryParse(args[0], out var p) || p < 0 || p > 3)
                    return Result.Err(EInval);
                bool on = p != 0;
                await _target.SetPttAsync(on, ct);
                lock (_sync) _ptt = (on, DateTime.UtcNow);
                Command?.Invoke(on ? "trasmissione" : "ricezione");
                return Result.Done;
            }
            case "s":
            {
                var st = Need();
                // The TX VFO is reported as VFOB whatever the split state.
                return Result.Of(("Split", Split(st) ? "1" : "0"), ("TX VFO", "VFOB"));
            }
            case "S":
            {
                // Any integer is accepted and non-zero means on. A state equal to the current one,
                // overlay included, is not sent again.
                if (args.Length == 0 || !int.TryParse(args[0], out var v)) return Result.Err(EInval);
                bool on = v != 0;
                var cur = _target.State;
                if (cur is not null && Split(cur) == on)
                    return Result.Done;
                await _target.SetSplitAsync(on, ct);
                lock (_sync) _split = (on, DateTime.UtcNow);
                Command?.Invoke(on ? "split acceso" : "split spento");
                return Result.Done;
            }
            case "i":
            {
                var st = Need();
                return Result.Of(("TX Frequency", TxFreq(st).ToString(CultureInfo.InvariantCulture)));
            }
            // Same path as F on VFO B: writes the TX frequency and records the _txFreq overlay.
            case "I":
                if (!TryHz(args, 0, out var txhz)) return Result.Err(EInval);
                await SetTxFreqAsync(txhz, ct);
                return Result.Done;
            case "x":
            {
                // The split mode is not tracked separately; the TX mode and passband are those of
                // the current RX mode.
                var st = Need();
                var (m, d) = CurrentMode(st);
                var hm = HamlibMode(m, d);
                return Result.Of(("TX Mode", hm),
                    ("TX Passband", Passband(hm).ToString(CultureInfo.InvariantCulture)));
            }
            // Split mode writes are answered with RPRT 0, but nothing is sent to the radio.
            case "X":
                return Result.Done;
            // get_vfo_info: frequenza, modo, banda e split del VFO chiesto
            // in una risposta sola.
            case "get_vfo_info":
            {
                var st = Need();
                // The VFO argument is kept for this command because of the exception in
                // ExecuteAsync. Only VFOB selects the TX frequency; any other name gives RX.
                bool tx = args.Length > 0 && args[0].Equals("VFOB", StringComparison.OrdinalIgnoreCase);
                var (m, d) = CurrentMode(st);
                var hm = HamlibMode(m, d);
                return Result.Of(
                    ("Freq", (tx ? TxFreq(st) : RxFreq(st)).ToString(CultureInfo.InvariantCulture)),
                    ("Mode", hm),
                    ("Width", Passband(hm).ToString(CultureInfo.InvariantCulture)),
                    ("Split", Split(st) ? "1" : "0"),
                    ("SatMode", "0"));
            }
            // ---- livelli / funzioni ---------------------------
            case "l":
            {
                if (args.Length == 0) return Result.Err(EInval);
                // Checked after the argument count, so a bare "l" is EInval even with no radio,
                // but before any level is read.
                Need();
                switch (args[0].ToUpperInvariant())
                {
                    // The when guards make a level the radio lacks fall through to default and
                    // return ENAvail, the same as an unknown level name.
                    case "RFPOWER" when _target.Extras.HasFlag(RadioExtras.RfPower):
                        {
                            double? cv;
                            // A power level set within Hold is returned as set. Otherwise the
                            // radio is asked and its answer is not cached; a null answer gives
                            // ENAvail.
                            lock (_sync)
                                cv = _power is { } hp && DateTime.UtcNow - hp.At < Hold ? hp.V : (double?)null;
                            cv ??= await _target.ReadRfPowerAsync(ct);
                            return cv is not null ? Result.Of(("", Level(cv.Value))) : Result.Err(ENAvail);
                        }
                    // The output power meter is read from the radio on every request, with no
                    // overlay or cache.
                    case "RFPOWER_METER" when _target.Extras.HasFlag(RadioExtras.PowerMeter):
                        double? mv = await _target.ReadPowerMeterAsync(ct);
                        return mv is not null ? Result.Of(("", Level(mv.Value))) : Result.Err(ENAvail);
                    case "STRENGTH" or "RAWSTR":
                        int? db;
                        // A reading younger than SMeterCache is reused, e.g. two RAWSTR polls 100
                        // ms apart cost one radio read. Only non-null readings refresh the cache.
                        lock (_sync) db = _smeter is { } ds && DateTime.UtcNow - ds.At < SMeterCache ? ds.Db : (int?)null;
                        if (db is null)
                        {
                            db = await _target.ReadSMeterAsync(ct);
                            if (db is not null)
                                lock (_sync) _smeter = (db.Value, DateTime.UtcNow);
                        }
                        // Worked RAWSTR conversion via RawFromDb: S9 (0 dB) gives 120, -54 dB
                        // gives 0, -27 dB gives 60, +10 dB gives round(120 + 20.17) = 140, and +60
                        // dB gives 241.
                        if (db is null) return Result.Err(ENAvail);
                        // STRENGTH è già in dB rispetto a S9; RAWSTR lo
                        // riporta sulla scala grezza (RawFromDb).
                        return Result.Of(("", !args[0].Equals("STRENGTH", StringComparison.OrdinalIgnoreCase)
                            ? RawFromDb(db.Value).ToString(CultureInfo.InvariantCulture)
                            : db.Value.ToString(CultureInfo.InvariantCulture)));
                    default:
                        return Result.Err(ENAvail);
                }
            }
            // RIT e XIT non gestiti: la lettura è sempre zero e si
            // accetta solo l'azzeramento.
            case "j" or "z":
                Need();
                return Result.Of((cmd == "j" ? "RIT" : "XIT", "0"));
            case "J" or "Z":
                // Only an exact "0" is accepted; any other offset, or none, gives ENAvail.
                return args.Length > 0 && args[0] == "0"
                    ? Result.Done : Result.Err(ENAvail);
            case "u":
                if (args.Length == 0) return Result.Err(EInval);
                // Function returns null both for unknown names and for functions missing from the
                // radio's Extras.
                var fn = Function(args[0]);
                // Such names read as off without consulting the radio, even when none is
                // connected, because Need() comes after this check.
                if (fn is null) return Result.Of(("", "0"));
                Need();
                bool? fnv;
                // A value set by U within Hold wins. Otherwise the radio is read and a null answer
                // gives ENAvail; the radio's answer is not stored in _funcs.
                lock (_sync) fnv = _funcs.TryGetValue(fn.Value, out var fe) && DateTime.UtcNow - fe.At < Hold ? fe.On : (bool?)null;
                fnv ??= await _target.ReadFunctionAsync(fn.Value, ct);
                return fnv is not null ? Result.Of(("", fnv.Value ? "1" : "0")) : Result.Err(ENAvail);
            case "U":
            {
                // Fewer than two arguments give EInval. An unsupported function or a non-integer
                // value gives ENAvail. Any non-zero value means on.
                if (args.Length < 2 || Function(args[0]) is not { } fu
                    || !int.TryParse(args[1], out var fv)) return Result.Err(args.Length < 2 ? EInval : ENAvail);
                await _target.SetFunctionAsync(fu, fv != 0, ct);
                lock (_sync) _funcs[fu] = (fv != 0, DateTime.UtcNow);
                Command?.Invoke($"{args[0].ToUpperInvariant()} {(fv != 0 ? "acceso" : "spento")}");
                return Result.Done;
            }
            case "L":
            {
                if (args.Length < 2) return Result.Err(EInval);
                // Only RFPOWER can be set, and only when the radio has that extra; any other level
                // name gives ENAvail.
                if (!args[0].Equals("RFPOWER", StringComparison.OrdinalIgnoreCase)
                    || !_target.Extras.HasFlag(RadioExtras.RfPower)) return Result.Err(ENAvail);
                // Power is a fraction from 0 to 1 inclusive, parsed with the invariant culture;
                // e.g. 0.5 is sent as is and logged as "potenza 50 %".
                if (!double.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lv) || lv < 0 || lv > 1)
                    return Result.Err(EInval);
                await _target.SetRfPowerAsync(lv, ct);
                lock (_sync) _power = (lv, DateTime.UtcNow);
                Command?.Invoke($"potenza {lv * 100:0} %");
                return Result.Done;
            }
            case "G":
            {
                if (args.Length == 0) return Result.Err(EInval);
                // TUNE is the only operation, and only with the Tune extra; other operations give
                // ENAvail.
                if (!args[0].Equals("TUNE", StringComparison.OrdinalIgnoreCase)
                    || !_target.Extras.HasFlag(RadioExtras.Tune)) return Result.Err(ENAvail);
                await _target.TuneAsync(ct);
                Command?.Invoke("accordatura");
                return Result.Done;
            }
            case "w":
                // Raw CAT commands are refused with ENAvail.
                return Result.Err(ENAvail);
            case "get_filter":
            {
                // The Filter extra is checked before the radio, so a missing extra gives ENAvail,
                // a missing radio gives EIo, and a null reading gives ENAvail.
                if (!_target.Extras.HasFlag(RadioExtras.Filter)) return Result.Err(ENAvail);
                Need();
                int? f = await _target.ReadFilterAsync(ct);
                return f is not null ? Result.Of(("Filter", f.Value.ToString(CultureInfo.InvariantCulture))) : Result.Err(ENAvail);
            }
            case "set_filter":
                if (!_target.Extras.HasFlag(RadioExtras.Filter)) return Result.Err(ENAvail);
                // Filter numbers 1 to 3 only, logged as FIL1 to FIL3.
                if (args.Length == 0 || !int.TryParse(args[0], out var num) || num is < 1 or > 3)
                    return Result.Err(EInval);
                await _target.SetFilterAsync(num, ct);
                Command?.Invoke($"filtro FIL{num}");
                return Result.Done;
            // ---- accensione e blocco ---------------------------
            // La radio si considera sempre accesa e sbloccata; le
            // scritture sono accettate senza effetto.
            case "get_powerstat":
                return Result.Of(("Power Status", "1"));
            case "set_powerstat":
                return Result.Done;
            case "get_lock_mode":
                return Result.Of(("Locked", "0"));
            case "set_lock_mode":
                return Result.Done;
            // ---- no-op ricevuti ma senza osservatore -----------
            case "y":
                // Fixed antenna answer: antenna 1 as current, TX and RX, with option 0.
                return Result.Of(("AntCurr", "1"), ("Option", "0"), ("AntTx", "1"), ("AntRx", "1"));
            case "\u008B":
                // Carrier detect reads as 0 on every call.
                return Result.Of(("DCD", "0"));
            // Antenna, parametri e Morse: si risponde "non disponibile"
            // invece di "comando sconosciuto".
            case "P" or "Y" or "b" or "p":
                return Result.Err(ENAvail);
            default:
                // Commands not handled give ENImpl, which Format prints as RPRT -4.
                return Result.Err(ENImpl);
        }
    }

    /// <summary>
    /// Shared by F on VFO B and by I. The TX overlay is recorded only after the radio accepts the
    /// write.
    /// </summary>
    async Task SetTxFreqAsync(long hz, CancellationToken ct)
    {
        await _target.SetTxFrequencyAsync(hz, ct);
        lock (_sync) _txFreq = (hz, DateTime.UtcNow);
        Command?.Invoke($"frequenza TX (split) {hz} Hz");
    }

    /// <summary>
    /// Throws RadioException, which ExecuteAsync turns into EIo for reads. The snapshot is taken
    /// once, so a command's helpers all see the same State.
    /// </summary>
    RadioState Need() => _target.State
        ?? throw new RadioException("Radio non collegata a LogStation", null);

    // Letture con priorità al valore appena impostato, finché la
    // finestra Hold è aperta e la radio non lo riporta ancora.
    long RxFreq(RadioState st)
    {
        lock (_sync)
        {
            // Example: F 14074000 at time t while State still shows 7074000. At t+0.5 s, f answers
            // 14074000. Once 2 s have passed, or as soon as the radio reports 14074000, the
            // overlay is cleared and State is used.
            if (_freq is { } f && DateTime.UtcNow - f.At < Hold && st.VfoAHz != f.Hz)
                return f.Hz;
            _freq = null;
        }
        return st.VfoAHz;
    }

    long TxFreq(RadioState st)
    {
        lock (_sync)
        {
            // Same window rule as RxFreq, applied to VFO B.
            if (_txFreq is { } t && DateTime.UtcNow - t.At < Hold && st.VfoBHz != t.Hz)
                return t.Hz;
            // Finestra scaduta o radio allineata: se la radio non riporta
            // il VFO B si tiene l'ultimo valore impostato, altrimenti
            // l'overlay si butta via.
            if (st.VfoBHz is null && _txFreq is { } last)
                return last.Hz;
            if (st.VfoBHz is not null)
                _txFreq = null;
        }
        // With neither a VFO B reading nor an overlay, the TX frequency is the RX one, overlay
        // included.
        return st.VfoBHz ?? RxFreq(st);
    }

    (RadioMode Mode, bool Data) CurrentMode(RadioState st)
    {
        lock (_sync)
        {
            // Mode and data flag are compared together, so switching from USB to PKTUSB counts as
            // a difference inside the window.
            if (_mode is { } m && DateTime.UtcNow - m.At < Hold && (st.Mode != m.Mode || st.Data != m.Data))
                return (m.Mode, m.Data);
            _mode = null;
        }
        return (st.Mode, st.Data);
    }

    bool Split(RadioState st)
    {
        // This overlay is never cleared. When the radio does not report split, the last requested
        // value is used indefinitely; otherwise it wins only within Hold and while it differs.
        // With no request and no report, split reads as off.
        lock (_sync)
            if (_split is { } s && (st.Split is null || DateTime.UtcNow - s.At < Hold && st.Split != s.On))
                return s.On;
        return st.Split == true;
    }

    bool Ptt(RadioState st)
    {
        // Same rule as Split, applied to PTT. With Transmitting unreported, the last T value is
        // kept; with neither a T command nor a report, PTT reads as off.
        lock (_sync)
            if (_ptt is { } p && (st.Transmitting is null || DateTime.UtcNow - p.At < Hold && st.Transmitting != p.On))
                return p.On;
        return st.Transmitting == true;
    }

    // ------------------------------------------------------------------
    // Helper per il parser e il rendering.
    // ------------------------------------------------------------------
    static bool TryHz(string[] args, int i, out long hz)
    {
        hz = 0;
        // Accepts any invariant-culture float, so "7.074e6" gives 7074000.
        if (args.Length <= i || !double.TryParse(args[i],
                NumberStyles.Float, CultureInfo.InvariantCulture, out var v)) return false;
        // Values below 1 kHz or above 100 GHz are rejected. In range, the value is rounded to
        // whole hertz, e.g. 14074000.6 gives 14074001.
        if (v is < 1_000 or > 1e11) return false;
        hz = (long)Math.Round(v);
        return true;
    }

    /// <summary>
    /// Tokens treated as VFO names, case-insensitive. ExecuteAsync drops them when they lead the
    /// arguments.
    /// </summary>
    static bool IsVfoName(string s) =>
        s.Equals("VFOA", StringComparison.OrdinalIgnoreCase)
        || s.Equals("VFOB", StringComparison.OrdinalIgnoreCase)
        || s.Equals("currVFO", StringComparison.OrdinalIgnoreCase)
        || s.Equals("Main", StringComparison.OrdinalIgnoreCase)
        || s.Equals("Sub", StringComparison.OrdinalIgnoreCase)
        || s.Equals("TX", StringComparison.OrdinalIgnoreCase)
        || s.Equals("RX", StringComparison.OrdinalIgnoreCase)
        || s.Equals("VFO", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Maps a radio mode and data flag to a hamlib mode name. DV is reported as FM, and any mode
    /// not listed is reported as USB. Passband then gives 500 Hz for CW and RTTY variants, 6 kHz
    /// for AM, 15 kHz for FM, 230 kHz for WFM, and 2400 Hz otherwise.
    /// </summary>
    public static string HamlibMode(RadioMode mode, bool data) => mode switch
    {
        RadioMode.Usb when data => "PKTUSB",
        RadioMode.Lsb when data => "PKTLSB",
        RadioMode.Fm when data => "PKTFM",
        RadioMode.Am when data => "PKTAM",
        RadioMode.Usb => "USB",
        RadioMode.Lsb => "LSB",
        RadioMode.Cw => "CW",
        RadioMode.CwR => "CWR",
        RadioMode.Dv => "FM",          // DV riportato come FM
        RadioMode.Fm => "FM",
        RadioMode.Am => "AM",
        RadioMode.WFm => "WFM",
        RadioMode.Rtty => "RTTY",
        RadioMode.RttyR => "RTTYR",
        _ => "USB",
    };

    /// <summary>
    /// Inverse of HamlibMode for set_mode. It is case-insensitive and takes AMS and SAM as AM and
    /// FMN as FM. Unknown names give null, which M reports as EInval.
    /// </summary>
    public static (RadioMode Mode, bool Data)? ParseMode(string name) => name.ToUpperInvariant() switch
    {
        "USB" => (RadioMode.Usb, false),
        "LSB" => (RadioMode.Lsb, false),
        "CW" => (RadioMode.Cw, false),
        "CWR" => (RadioMode.CwR, false),
        "AM" or "AMS" or "SAM" => (RadioMode.Am, false),
        "FM" or "FMN" => (RadioMode.Fm, false),
        "WFM" => (RadioMode.WFm, false),
        "RTTY" => (RadioMode.Rtty, false),
        "RTTYR" => (RadioMode.RttyR, false),
        "PKTUSB" => (RadioMode.Usb, true),
        "PKTLSB" => (RadioMode.Lsb, true),
        "PKTFM" => (RadioMode.Fm, true),
        "PKTAM" => (RadioMode.Am, true),
        _ => null,
    };

    // Banda passante indicativa, fissa per modo.
    static int Passband(string mode) => mode switch
    {
        "CW" or "CWR" or "RTTY" or "RTTYR" => 500,
        "AM" or "PKTAM" => 6_000,
        "FM" or "PKTFM" => 15_000,
        "WFM" => 230_000,
        _ => 2_400,
    };

    /// <summary>
    /// Looks up a function name, case-insensitive, but only when the matching Extras flag is set.
    /// Otherwise it returns null, which u reads as off and U rejects with ENAvail.
    /// </summary>
    RadioFunction? Function(string name) => name.ToUpperInvariant() switch
    {
        "NB" when _target.Extras.HasFlag(RadioExtras.NoiseBlanker) => RadioFunction.NoiseBlanker,
        "NR" when _target.Extras.HasFlag(RadioExtras.NoiseReduction) => RadioFunction.NoiseReduction,
        "TUNER" when _target.Extras.HasFlag(RadioExtras.Tuner) => RadioFunction.Tuner,
        _ => null,
    };

    /// <summary>
    /// Levels are printed with six decimals in the invariant culture, e.g. 0.5 as 0.500000.
    /// </summary>
    static string Level(double v) => v.ToString("0.000000", CultureInfo.InvariantCulture);

    // Da dB rispetto a S9 alla scala grezza: sotto S9 54 dB su 120
    // passi (S9 = 120), sopra S9 60 dB su altri 121 passi.
    static int RawFromDb(int db) => db switch
    {
        > 0 => (int)Math.Round(120.0 + db * 121.0 / 60.0),
        _ => (int)Math.Round((db + 54) * 120.0 / 54.0),
    };

    string RigInfo()
    {
        var st = _target.State;
        const string Suffix = "Rig=LogStation\nApp=LogStation\nVersion=1\nModel=2\n";
        // Without a radio, the reply is a single placeholder VFO line with Freq=0, followed by the
        // same lines as Suffix.
        if (st is null)
            return $"VFO=None Freq=0 Mode=None Width=0 RX=1 TX=1\nSplit=0 SatMode=0\nRig=LogStation\nApp=LogStation\nVersion=1\nModel=2\n";

        var m = HamlibMode(st.Mode, st.Data);
        // VFO B falls back to the VFO A frequency when the radio does not report it. Both lines
        // use the same mode, and with split on, TX moves from VFOA to VFOB. Frequencies come from
        // State directly, not from the overlays, while split does use its overlay.
        var vfoBHz = st.VfoBHz ?? st.VfoAHz;
        return
            $"VFO=VFOA Freq={st.VfoAHz} Mode={m} Width={Passband(m)} RX=1 TX={(Split(st) ? 0 : 1)}\n" +
            $"VFO=VFOB Freq={vfoBHz} Mode={m} Width={Passband(m)} RX=0 TX={(Split(st) ? 1 : 0)}\n" +
            $"Split={(Split(st) ? 1 : 0)} SatMode=0\n" +
            Suffix;
    }

    string DumpCaps()
    {
        // Sommario di quello che la radio collegata sa davvero fare.
        var e = _target.Extras;
        // Has returns the text only when the radio has that extra, so absent features drop out of
        // the lists.
        string Has(RadioExtras x, string text) => e.HasFlag(x) ? text : "";
        var funcs = Has(RadioExtras.NoiseBlanker, "NB ") + Has(RadioExtras.NoiseReduction, "NR ") + Has(RadioExtras.Tuner, "TUNER ");
        var levels = "STRENGTH(0..0/0) RAWSTR(0..255/0) "
            + Has(RadioExtras.RfPower, "RFPOWER(0.000000..1.000000/0.003922) ")
            + Has(RadioExtras.PowerMeter, "RFPOWER_METER(0.000000..1.000000/0.003922) ");
        var setLevels = Has(RadioExtras.RfPower, "RFPOWER(0.000000..1.000000/0.003922) ");
        // The function and set-level capability answers are Y only when the corresponding list
        // built above is non-empty.
        Func<bool, string> yn = b => b ? "Y" : "N";
        return $"Caps dump for model: 2\nModel name:\t{Version}\n" +
               $"Mfg name:\tLogStation\nBackend status:\tStable\nRig type:\tTransceiver\n" +
               $"PTT type:\tRig capable\nHas targetable VFO: N\n" +
               $"Get functions: {funcs}\nSet functions: {funcs}\n" +
               $"Get level: {levels}\nSet level: {setLevels}\n" +
               $"VFO Ops: {Has(RadioExtras.Tune, "TUNE ")}\nMode list: AM CW USB LSB RTTY FM WFM CWR RTTYR PKTLSB PKTUSB PKTFM \n" +
               $"Can set Frequency:\tY\nCan get Frequency:\tY\nCan set Mode:\tY\nCan get Mode:\tY\n" +
               $"Can set VFO:\tY\nCan get VFO:\tY\nCan set PTT:\tY\nCan get PTT:\tY\nCan set Split Freq:\tY\nCan get Split Freq:\tY\nCan set Split Mode:\tN\nCan get Split Mode:\tY\nCan set Split VFO:\tY\nCan get Split VFO:\tY\n" +
               $"Can set RIT:\tN\nCan get RIT:\tN\nCan set XIT:\tN\nCan get XIT:\tN\n" +
               $"Can set Power Stat:\tN\nCan get Power Stat:\tY\nCan set Func:\t{yn(funcs.Length > 0)}\nCan get Func:\t{yn(funcs.Length > 0)}\n" +
               $"Can set Level:\t{yn(setLevels.Length > 0)}\nCan get Level:\tY\nCan send Morse:\tN\nCan get Info:\tY\nCan perform VFO Op:\t{yn(e.HasFlag(RadioExtras.Tune))}\n" +
               $"LogStation filters:\t{yn(e.HasFlag(RadioExtras.Filter))}\n" +
               $"Overall backend warnings: 0\n";
    }

    // Stato per i client hamlib: portate, modi, filtri, funzioni e
    // livelli disponibili, poi le coppie chiave=valore.
    string DumpState()
    {
        var sb = new System.Text.StringBuilder();
        void L(string s) => sb.Append(s).Append('\n');

        // Mode mask as lowercase hex, e.g. 0x1dff for AllModes.
        var mb = "0x" + AllModes.ToString("x");
        L("1");                       // versione del protocollo
        L("2");                       // modello
        L("0");                       // regione ITU
        // RX range then TX range, with start and end in Hz; each is followed by a line of zeros
        // that ends its list. The power fields are -1 for RX and 1000 to 100000 for TX.
        L($"30000.000000 3000000000.000000 {mb} -1 -1 0x3 0x1");
        L("0 0 0 0 0 0 0");
        L($"30000.000000 3000000000.000000 {mb} 1000 100000 0x3 0x1");
        L("0 0 0 0 0 0 0");
        L($"{mb} 1");                 // tuning_steps
        L("0 0");
        // Each filter line pairs a mode mask with a width in Hz that matches Passband, e.g. 0xc0c
        // for USB, LSB, PKTLSB and PKTUSB at 2400 Hz.
        L($"0x{(MUsb | MLsb | MPktLsb | MPktUsb):x} 2400");   // filter_list
        L($"0x{(MCw | MRtty | MCwr | MRttyr):x} 500");
        L($"0x{MAm:x} 6000");
        L($"0x{(MFm | MPktFm):x} 15000");
        L($"0x{MWfm:x} 230000");
        L("0 0");
        L("0");                       // max_rit
        L("0");                       // max_xit
        L("0");                       // max_ifshift
        L("0");                       // announces
        L("");                        // preamp
        L("");                        // attenuator
        var x = _target.Extras;
        // Capability masks are built from the same Extras flags that RunAsync checks; e.g. a radio
        // with only RfPower gets 0x1000 in has_set_level.
        ulong funcs = (x.HasFlag(RadioExtras.NoiseBlanker) ? FuncNb : 0)
                      | (x.HasFlag(RadioExtras.NoiseReduction) ? FuncNr : 0)
                      | (x.HasFlag(RadioExtras.Tuner) ? FuncTuner : 0);
        ulong setLevels = x.HasFlag(RadioExtras.RfPower) ? LevelRfPower : 0;
        // STRENGTH and RAWSTR are always listed as readable. RFPOWER is readable and settable with
        // its extra, and RFPOWER_METER is readable with its own extra.
        ulong getLevels = LevelStrength | LevelRawStr | setLevels
                          | (x.HasFlag(RadioExtras.PowerMeter) ? LevelRfPowerMeter : 0);
        L($"0x{funcs:x}");            // has_get_func
        L($"0x{funcs:x}");            // has_set_func
        L($"0x{getLevels:x}");        // has_get_level
        L($"0x{setLevels:x}");        // has_set_level
        L("0x0");                     // has_get_parm
        L("0x0");                     // has_set_parm
        // vfo_ops is 0x800 when Tune is present, otherwise 0x0.
        L($"vfo_ops=0x{(x.HasFlag(RadioExtras.Tune) ? OpTune : 0):x}");
        L("ptt_type=0x1");            // Rig capable
        L("targetable_vfo=0x0");      // nessuna sottoparte dell'apparato invertibile
        L("has_set_vfo=1");
        L("has_get_vfo=1");
        L("has_set_freq=1");
        L("has_get_freq=1");
        L("has_set_conf=0");
        L("has_get_conf=0");
        L("has_power2mW=0");
        L("has_mW2power=0");
        L("timeout=0");
        L("rig_model=2");
        // The current Version appears here, and the reply ends with the done marker.
        L($"rigctld_version={Version}");
        L("done");
        return sb.ToString();
    }
}
