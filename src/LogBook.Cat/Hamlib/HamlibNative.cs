/*
 * Exposes hamlib 4 to managed code as a static class of P/Invoke bindings and the constants they
 * take. The native library is found at run time by a custom import resolver, which the static
 * constructor installs before the first native call. Available probes whether hamlib can be
 * loaded, and Error turns a hamlib return code into text. Models loads all backends and enumerates
 * them through an unmanaged callback, which appends each model to a static list guarded by a lock.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace LogBook.Cat.Hamlib;

/// <summary>
/// Binding P/Invoke a libhamlib 4, caricata a runtime (NativeLibrary) così che
/// l'app resta eseguibile ANCHE senza hamlib: in assenza della libreria
/// <see cref="Available"/> è false.
/// I valori delle costanti valgono per hamlib 4.x.
/// </summary>
internal static partial class HamlibNative
{
    /// <summary>
    /// Logical library name; Resolve handles only imports that use exactly this name.
    /// </summary>
    private const string Lib = "hamlib";

    // VFO / segnali
    public const uint VfoA = 1, VfoB = 2, VfoCurr = 1 << 29;
    public const ulong LevelStrength = 1UL << 30, LevelRfPower = 1UL << 12, LevelRfPowerMeter = 1UL << 32;
    public const ulong FuncNb = 1UL << 1, FuncNr = 1UL << 9, FuncTuner = 1UL << 30;
    public const int OpTune = 1 << 11;

    // Modi (elenco rmode_t)
    public const ulong ModeAm = 1UL << 0, ModeCw = 1UL << 1, ModeUsb = 1UL << 2, ModeLsb = 1UL << 3,
        ModeRtty = 1UL << 4, ModeFm = 1UL << 5, ModeWfm = 1UL << 6, ModeCwr = 1UL << 7, ModeRttyr = 1UL << 8,
        ModeAms = 1UL << 9, ModePktLsb = 1UL << 10, ModePktUsb = 1UL << 11, ModePktFm = 1UL << 12,
        ModePktAm = 1UL << 22, ModeDstar = 1UL << 24;

    /// <summary>Unione C dei valori di livello (int e float sovrapposti).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct LevelValue
    {
        [FieldOffset(0)] public int I;
        [FieldOffset(0)] public float F;
    }

    [LibraryImport(Lib)] public static partial void rig_set_debug(int level);
    [LibraryImport(Lib)] public static partial nint rig_init(uint model);
    [LibraryImport(Lib)] public static partial int rig_open(nint rig);
    [LibraryImport(Lib)] public static partial int rig_close(nint rig);
    [LibraryImport(Lib)] public static partial int rig_cleanup(nint rig);
    [LibraryImport(Lib)] public static partial int rig_set_freq(nint rig, uint vfo, double freq);
    /// <summary>
    /// CLong maps C long, which is 32 bits on Windows and 64 bits on 64-bit Unix, so the width is
    /// passed correctly on each platform.
    /// </summary>
    [LibraryImport(Lib)] public static partial int rig_set_mode(nint rig, uint vfo, ulong mode, CLong width);
    [LibraryImport(Lib)] public static partial int rig_set_ptt(nint rig, uint vfo, int ptt);
    [LibraryImport(Lib)]
    public static partial int rig_set_split_vfo(nint rig, uint vfo, int split, uint txVfo);
    [LibraryImport(Lib)] public static partial int rig_set_split_freq(nint rig, uint vfo, double freq);
    [LibraryImport(Lib)] public static partial int rig_set_level(nint rig, uint vfo, ulong level, LevelValue value);
    [LibraryImport(Lib, EntryPoint = "rig_set_func")] public static partial int rig_set_func(nint rig, uint vfo, ulong func, int status);
    [LibraryImport(Lib)] public static partial int rig_vfo_op(nint rig, uint vfo, int op);

    /// <summary>
    /// The token returned here is what rig_set_conf expects in place of the textual name.
    /// </summary>
    [LibraryImport(Lib)] public static partial CLong rig_token_lookup(nint rig, [MarshalAs(UnmanagedType.LPUTF8Str)] string name);
    [LibraryImport(Lib)]
    public static partial int rig_set_conf(nint rig, CLong token, [MarshalAs(UnmanagedType.LPUTF8Str)] string val);

    [LibraryImport(Lib)] public static partial ulong rig_has_get_level(nint rig, ulong level);
    [LibraryImport(Lib)] public static partial ulong rig_has_set_level(nint rig, ulong level);
    [LibraryImport(Lib)] public static partial ulong rig_has_set_func(nint rig, ulong func);
    [LibraryImport(Lib)] public static partial int rig_has_vfo_op(nint rig, int op);
    [LibraryImport(Lib)] public static partial nint rigerror(int code);

    [LibraryImport(Lib)] public static partial int rig_load_all_backends();
    [LibraryImport(Lib)]
    public static unsafe partial int rig_list_foreach(delegate* unmanaged[Cdecl]<nint, nint, int> cfunc, nint data);

    /// <summary>
    /// The first call into the class runs the static constructor, so the resolver is in place
    /// before rig_set_debug is bound. If no candidate loads, the runtime throws one of the caught
    /// exceptions and the result is false. On success, the call also sets hamlib's debug level to
    /// 0.
    /// </summary>
    public static bool Available()
    {
        try
        {
            rig_set_debug(0);
            return true;
        }
        catch (Exception ex) when (ex is DllNotFoundException or EntryPointNotFoundException or BadImageFormatException)
        {
            return false;
        }
    }

    static HamlibNative()
    {
        // Resolver esplicito: cerca la libreria dove le OS si aspettano (e non
        // produce nulla, senza eccezioni, se manca).
        NativeLibrary.SetDllImportResolver(typeof(HamlibNative).Assembly, Resolve);
    }

    /// <summary>
    /// Invoked by the runtime for every import in this assembly. Names other than Lib get zero,
    /// which leaves them to default resolution.
    /// </summary>
    private static nint Resolve(string name, Assembly asm, DllImportSearchPath? path)
    {
        if (name != Lib) return IntPtr.Zero;
        var candidates = OperatingSystem.IsWindows()
            ? new[] { System.IO.Path.Combine(AppContext.BaseDirectory, "libhamlib-4.dll"),
                      System.IO.Path.Combine(AppContext.BaseDirectory, Lib, "libhamlib-4.dll"), "libhamlib-4.dll" }
            : OperatingSystem.IsMacOS()
                ? new[] { "libhamlib.4.dylib", "/opt/homebrew/lib/libhamlib.4.dylib", "/usr/local/lib/libhamlib.4.dylib" }
                : new[] { "libhamlib.so.4", "libhamlib.so" };
        // Candidates are tried in order and the first to load wins. For example, on Linux
        // libhamlib.so.4 is tried before the unversioned libhamlib.so.
        foreach (var c in candidates)
            if (NativeLibrary.TryLoad(c, out var h)) return h;
        // Zero makes the runtime try its own search, and a DllNotFoundException is raised if that
        // fails too.
        return IntPtr.Zero;
    }

    [LibraryImport(Lib)] public static partial int rig_get_freq(nint rig, uint vfo, out double freq);
    [LibraryImport(Lib)] public static partial int rig_get_mode(nint rig, uint vfo, out ulong mode, out CLong width);
    [LibraryImport(Lib)] public static partial int rig_get_ptt(nint rig, uint vfo, out int ptt);
    [LibraryImport(Lib)]
    public static partial int rig_get_split_vfo(nint rig, uint vfo, out int split, out uint txVfo);
    [LibraryImport(Lib)] public static partial int rig_get_split_freq(nint rig, uint vfo, out double freq);
    [LibraryImport(Lib)] public static partial int rig_get_level(nint rig, uint vfo, ulong level, out LevelValue value);
    [LibraryImport(Lib)] public static partial int rig_get_func(nint rig, uint vfo, ulong func, out int status);

    /// <summary>Testo dell'errore hamlib.</summary>
    public static string Error(int code)
    {
        // A null pointer from rigerror, or a failure during the call, falls back to a message
        // containing the numeric code.
        try { return Marshal.PtrToStringUTF8(rigerror(code))?.Trim() ?? $"errore {code}"; }
        catch (Exception) { return $"errore {code}"; }
    }

    // ── catalogo rig_list_foreach (callback non gestito) ─

    private static List<HamlibModel>? _collect;
    /// <summary>
    /// The callback can reach its output only through the static _collect, because the data
    /// argument is passed as 0. The lock therefore stops concurrent Models calls from sharing one
    /// list.
    /// </summary>
    private static readonly Lock _collectLock = new();

    /// <summary>Tutti i modelli dei backend, ordinati per costruttore e nome.</summary>
    public static unsafe List<HamlibModel> Models()
    {
        lock (_collectLock)
        {
            // A fresh list must exist before enumeration starts, because OnModel adds into
            // _collect only when it is non-null.
            _collect = [];
            rig_load_all_backends();
            rig_list_foreach(&OnModel, 0);
            // The list is taken and the field reset to null, so callbacks arriving after this
            // point add nothing.
            var list = _collect;
            _collect = null;
            // Sorting is case-insensitive and ordinal on Display, so the result does not depend on
            // culture.
            list.Sort((a, b) => string.Compare(a.Display, b.Display, StringComparison.OrdinalIgnoreCase));
            return list;
        }
    }

    /// <summary>
    /// Callable from native code with the cdecl convention. An exception must not escape such a
    /// method, which is why the body catches everything.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static int OnModel(nint caps, nint data)
    {
        try
        {
            // The id is read as an int at offset 0. The model and manufacturer string pointers are
            // read one and two pointer widths further on, which is 8 and 16 on a 64-bit process.
            int id = Marshal.ReadInt32(caps);
            string model = Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(caps, IntPtr.Size)) ?? "";
            string mfg = Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(caps, 2 * IntPtr.Size)) ?? "";
            // An entry whose read throws is skipped without stopping the enumeration.
            _collect?.Add(new HamlibModel(id, mfg, model));
        }
        catch (Exception) { }
        return 1; // 1 = continua l'enumerazione
    }
}
