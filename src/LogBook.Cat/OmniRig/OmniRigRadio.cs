/*
 * Drives a radio through the OmniRig COM server with late-bound dynamic calls, so no interop
 * assembly is referenced. OpenAsync must run first: it creates the OmniRig object, takes Rig2 or
 * Rig1 from it and reads the rig type for Description. Each later read or setter checks that a rig
 * was obtained, then wraps COM and binder failures in RadioException. The calls run synchronously
 * and return completed tasks. DisposeAsync releases both COM references and clears them, after
 * which calls fail as not open.
 */
using System.Runtime.InteropServices;

namespace LogBook.Cat.OmniRig;

/// <summary>Radio controlata via OmniRig (Windows). Tono: la radio deve essere nota a OmniRig; nessuna CI‑V qui.</summary>
public sealed class OmniRigRadio : IRadio, IAsyncDisposable
{
    /// <summary>
    /// Any value other than 2 selects Rig1 in OpenAsync.
    /// </summary>
    private readonly int _rigNumber; // 1 o 2: Rig1/Rig2 di OmniRig
    private object? _omni, _rig;
    /// <summary>
    /// Starts as "OmniRig" and becomes the rig's reported type once OpenAsync succeeds, so
    /// Description changes after opening.
    /// </summary>
    private string? _type;

    public OmniRigRadio(int rigNumber) { _rigNumber = rigNumber; _type = "OmniRig"; }
    public string Description => $"{_type} · OmniRig {_rigNumber}";
    /// <summary>
    /// Add and remove do nothing, so handlers are never stored or raised; changes are seen only by
    /// polling ReadAsync.
    /// </summary>
    public event Action? ChangedByRadio { add { } remove { } }

    /// <summary>True se OmniRig è installato (ProgID registrato).</summary>
    public static bool Available() => OperatingSystem.IsWindows() && Type.GetTypeFromProgID("OmniRig.OmniRigX") != null;

    public Task OpenAsync(CancellationToken ct)
    {
        if (!OperatingSystem.IsWindows()) throw new RadioException("OmniRig esiste solo su Windows");
        Type t = Type.GetTypeFromProgID("OmniRig.OmniRigX") ?? throw new RadioException("OmniRig non è installato su questo PC");
        try
        {
            _omni = Activator.CreateInstance(t)!;
            dynamic omni = _omni;
            _rig = _rigNumber == 2 ? omni.Rig2 : omni.Rig1;
            dynamic rig = _rig!;
            _type = (string)rig.RigType;
        }
        catch (COMException ex) { throw new RadioException("OmniRig: " + ex.Message, ex); }
        catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException ex) { throw new RadioException("OmniRig: " + ex.Message, ex); }
        return Task.CompletedTask;
    }

    public Task<RadioState> ReadAsync(CancellationToken ct)
    {
        if (_rig == null) throw new RadioException("Radio non aperta");
        try
        {
            dynamic rig = _rig;
            // Any status other than StOnline aborts the read, with OmniRig's own status text as
            // the message.
            int status = (int)rig.Status;
            if (status != StOnline)
                throw new RadioException("OmniRig: " + (string)rig.StatusStr);

            // The rig properties are read as int and widened to long.
            long a = (int)rig.FreqA, b = (int)rig.FreqB, simplex = (int)rig.Freq;
            // The mode is one PM flag: digital USB/LSB become USB/LSB with the data flag set, CW-L
            // becomes CwR, and any other value gives Unknown.
            int mode = (int)rig.Mode;
            // Only the PmSplitOn bit decides split; any other Split value reads as off.
            bool split = ((int)rig.Split & PmSplitOn) != 0;
            (RadioMode m, bool data) = mode switch
            {
                PmCwU => (RadioMode.Cw, false), PmCwL => (RadioMode.CwR, false),
                PmSsbU => (RadioMode.Usb, false), PmSsbL => (RadioMode.Lsb, false),
                PmDigU => (RadioMode.Usb, true), PmDigL => (RadioMode.Lsb, true),
                PmAm => (RadioMode.Am, false), PmFm => (RadioMode.Fm, false),
                _ => (RadioMode.Unknown, false)
            };
            bool? ptt = null;
            // If Tx cannot be bound, PTT stays null (unknown) instead of failing the whole read.
            try { ptt = ((int)rig.Tx & PmTx) != 0; } catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException) { }
            // VFO A is preferred and the simplex Freq is used only when A reads 0, e.g. FreqA 0
            // and Freq 14074000 give rx 14074000; likewise a FreqB of 0 gives a null second
            // frequency.
            long rx = a > 0 ? a : simplex;
            return Task.FromResult(new RadioState(rx, b > 0 ? b : null, m, data, split, ptt));
        }
        catch (COMException ex) { throw new RadioException("OmniRig: " + ex.Message, ex); }
        catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException ex) { throw new RadioException("OmniRig: " + ex.Message, ex); }
    }

    public Task SetFrequencyAsync(long hz, CancellationToken ct)
    {
        if (_rig == null) throw new RadioException("Radio non aperta");
        // The frequency is passed to OmniRig's SetSimplexMode as an int.
        try { dynamic rig = _rig; rig.SetSimplexMode((int)hz); }
        catch (COMException ex) { throw new RadioException("OmniRig: " + ex.Message, ex); }
        catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException ex) { throw new RadioException("OmniRig: " + ex.Message, ex); }
        return Task.CompletedTask;
    }

    public Task SetModeAsync(RadioMode mode, bool data, CancellationToken ct)
    {
        if (_rig == null) throw new RadioException("Radio non aperta");
        // The data flag matters only for USB and LSB; CW, AM and FM ignore it. Zero marks
        // combinations with no PM constant, such as Unknown, since no PM constant is zero.
        int m = (mode, data) switch
        {
            (RadioMode.Usb, false) => PmSsbU, (RadioMode.Lsb, false) => PmSsbL,
            (RadioMode.Usb, true) => PmDigU, (RadioMode.Lsb, true) => PmDigL,
            (RadioMode.Cw, _) => PmCwU, (RadioMode.CwR, _) => PmCwL,
            (RadioMode.Am, _) => PmAm, (RadioMode.Fm, _) => PmFm,
            _ => 0
        };
        if (m == 0) throw new RadioException("Modo non gestito da OmniRig");
        try { dynamic rig = _rig; rig.Mode = m; }
        catch (COMException ex) { throw new RadioException("OmniRig: " + ex.Message, ex); }
        catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException ex) { throw new RadioException("OmniRig: " + ex.Message, ex); }
        return Task.CompletedTask;
    }

    public Task SetPttAsync(bool transmit, CancellationToken ct) => Do(rig => rig.Tx = transmit ? PmTx : PmRx);
    public Task SetSplitAsync(bool on, CancellationToken ct) => Do(rig => rig.Split = on ? PmSplitOn : PmSplitOff);

    /// <summary>
    /// Writes VFO B only; split is not switched on here, that takes SetSplitAsync.
    /// </summary>
    public Task SetTxFrequencyAsync(long hz, CancellationToken ct) => Do(rig => rig.FreqB = (int)hz);

    /// <summary>OmniRig non dà il livello S.</summary>
    public Task<int?> ReadSMeterAsync(CancellationToken ct) => Task.FromResult<int?>(null);

    /// <summary>
    /// Shared body for the one-line setters, with the same open check and exception wrapping as the
    /// longer methods.
    /// </summary>
    private Task Do(Action<dynamic> a)
    {
        if (_rig == null) throw new RadioException("Radio non aperta");
        try { dynamic rig = _rig; a(rig); }
        catch (COMException ex) { throw new RadioException("OmniRig: " + ex.Message, ex); }
        catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException ex) { throw new RadioException("OmniRig: " + ex.Message, ex); }
        return Task.CompletedTask;
    }

    public ValueTask DisposeAsync()
    {
        // Release happens only on Windows, rig before the OmniRig object; any release error is
        // swallowed so dispose does not throw, and the fields are cleared either way.
        if (OperatingSystem.IsWindows())
            try
            {
                if (_rig != null) Marshal.FinalReleaseComObject(_rig);
                if (_omni != null) Marshal.FinalReleaseComObject(_omni);
            }
            catch (Exception) { }
        _rig = _omni = null;
        return ValueTask.CompletedTask;
    }

    // Costanti PM_* di OmniRig (RigParamX).
    const int PmTx = 0x00400000, PmRx = 0x00200000;
    const int PmCwU = 0x00800000, PmCwL = 0x01000000, PmSsbU = 0x02000000, PmSsbL = 0x04000000;
    const int PmDigU = 0x08000000, PmDigL = 0x10000000, PmAm = 0x20000000, PmFm = 0x40000000;
    const int PmSplitOn = 0x00008000, PmSplitOff = 0x00010000;
    /// <summary>
    /// Compared with rig.Status in ReadAsync.
    /// </summary>
    const int StOnline = 4;
}
