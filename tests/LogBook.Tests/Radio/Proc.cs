/*
 * Helpers for the radio tests. Proc wraps an external process with its standard output redirected
 * and kills the whole process tree on disposal. Stub starts a script from the stubs folder and
 * returns once it prints its first line, so callers can talk to it right away. Until polls a
 * condition for up to 10 s. FakeTarget stands in for a radio: it stores frequency and mode changes
 * and accepts every other command without effect.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using LogBook.Cat;
using LogBook.Cat.Server;

namespace LogBook.Tests.Radio;

/// <summary>A program the radio tests start (socat, a stand-in from stubs/) and kill when disposed.</summary>
sealed class Proc : IDisposable
{
    readonly Process _process;

    public Proc(string exe, params string[] args)
    {
        // Output is redirected so Stub can read the ready line and Run can collect everything the
        // program prints.
        var psi = new ProcessStartInfo(exe) { RedirectStandardOutput = true };
        foreach (var a in args) psi.ArgumentList.Add(a);
        _process = Process.Start(psi)!;
    }

    /// <summary>Starts stubs/<paramref name="file"/> and waits for its first line ("listening", "ready").</summary>
    public static Proc Stub(string file, params string[] args)
    {
        var dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'))!;
        var p = new Proc("python3", [Path.Combine(dir, "stubs", file), .. args]);
        p._process.StandardOutput.ReadLine();
        return p;
    }

    /// <summary>Runs a program to its end and returns what it printed.</summary>
    public static async Task<string> Run(string exe, params string[] args)
    {
        using var p = new Proc(exe, args);
        // Reading to the end before waiting for exit keeps a full output pipe from stalling the
        // program.
        var output = await p._process.StandardOutput.ReadToEndAsync();
        await p._process.WaitForExitAsync();
        return output;
    }

    public static int FreePort()
    {
        // Port 0 lets the system choose; the socket is released on return so the caller can bind
        // the port.
        using var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        return ((IPEndPoint)udp.Client.LocalEndPoint!).Port;
    }

    /// <summary>Waits up to 10 s for <paramref name="ok"/>.</summary>
    public static async Task Until(Func<Task<bool>> ok)
    {
        // Up to 100 checks 100 ms apart, about 10 s. The final assert evaluates once more, so a
        // late success still passes.
        for (var i = 0; i < 100 && !await ok(); i++) await Task.Delay(100);
        Assert.True(await ok());
    }

    public void Dispose()
    {
        // true kills child processes too, not just the started one.
        _process.Kill(true);
        _process.WaitForExit();
        _process.Dispose();
    }
}

/// <summary>The radio as the rigctl protocol sees it: keeps what it is told.</summary>
sealed class FakeTarget : ICatTarget
{
    /// <summary>
    /// Starts on 14.074 MHz USB with data off. A test can replace the whole state, including with
    /// null.
    /// </summary>
    public RadioState State { get; set; } = new(14_074_000, null, RadioMode.Usb, false, false, false);
    /// <summary>
    /// Only frequency and mode are kept, through record copies made with "with"; the other setters
    /// do nothing.
    /// </summary>
    public Task SetFrequencyAsync(long hz, CancellationToken ct = default) { State = State with { VfoAHz = hz }; return Task.CompletedTask; }
    public Task SetModeAsync(RadioMode mode, bool data, CancellationToken ct = default) { State = State with { Mode = mode, Data = data }; return Task.CompletedTask; }
    public Task SetPttAsync(bool transmit, CancellationToken ct = default) => Task.CompletedTask;
    public Task SetSplitAsync(bool on, CancellationToken ct = default) => Task.CompletedTask;
    public Task SetTxFrequencyAsync(long hz, CancellationToken ct = default) => Task.CompletedTask;
    public Task<int?> ReadSMeterAsync(CancellationToken ct = default) => Task.FromResult<int?>(0);
    public RadioExtras Extras => RadioExtras.None;
    public Task<double?> ReadRfPowerAsync(CancellationToken ct = default) => Task.FromResult<double?>(null);
    public Task SetRfPowerAsync(double fraction, CancellationToken ct = default) => Task.CompletedTask;
    public Task<double?> ReadPowerMeterAsync(CancellationToken ct = default) => Task.FromResult<double?>(null);
    public Task<bool?> ReadFunctionAsync(RadioFunction function, CancellationToken ct = default) => Task.FromResult<bool?>(null);
    public Task SetFunctionAsync(RadioFunction function, bool on, CancellationToken ct = default) => Task.CompletedTask;
    public Task TuneAsync(CancellationToken ct = default) => Task.CompletedTask;
    public Task<int?> ReadFilterAsync(CancellationToken ct = default) => Task.FromResult<int?>(null);
    public Task SetFilterAsync(int filter, CancellationToken ct = default) => Task.CompletedTask;
}
