using System;
using System.IO.Ports;
using System.Linq;

namespace LogBook.Cat.Serial;

public sealed class SerialPortLink : ISerialLink
{
    private readonly SerialPort _port;

    private SerialPortLink(SerialPort port) => _port = port;

    public static SerialLinkFactory Factory(bool dtr, bool rts) => (name, baud) =>
    {
        var port = new SerialPort(name, baud, Parity.None, 8, StopBits.One)
        {
            Handshake   = Handshake.None,  // il TE-5xx pilota il proprio RTS in TX
            ReadTimeout = 50,              // bloccante breve: il driver poll-a
            WriteTimeout = 1000,
            DtrEnable   = dtr,
            RtsEnable   = rts,
        };
        try
        {
            port.Open();
        }
        catch (UnauthorizedAccessException e)
        {
            // A port that fails to open is never returned, so it must be released here or its
            // handle stays held.
            port.Dispose();
            throw new RadioException($"{name}: porta già in uso da un altro programma", e);
        }
        catch (Exception e) when (e is System.IO.IOException or ArgumentException)
        {
            port.Dispose();
            throw new RadioException($"{name}: {e.Message}", e);
        }
        return new SerialPortLink(port);
    };

    public int Read(byte[] buffer, int offset, int count)
    {
        // A return of 0 means nothing arrived within the 50 ms ReadTimeout, not end of stream.
        try { return _port.Read(buffer, offset, count); }
        catch (TimeoutException) { return 0; }   // nessun dato nel tick: non è un errore
    }

    public void Write(byte[] buffer, int offset, int count) =>
        _port.Write(buffer, offset, count);

    public void DiscardInput()
    {
        // A closed port throws InvalidOperationException here, and there is then nothing to
        // discard.
        try { _port.DiscardInBuffer(); }
        catch (InvalidOperationException) { }
    }

    public void Dispose()
    {
        // Close can throw IOException once the device has gone. Dispose still runs afterwards.
        try { _port.Close(); } catch (System.IO.IOException) { }
        _port.Dispose();
    }

    /// <summary>Nomi delle porte disponibili, COM1-COM9 in ordine naturale (non lessicografico). Non
    /// tenta mai di aprire una porta: l'analisi di SerialPort.GetPortNames() è però fragile per design
    /// del framework (su macOS un file in /dev/cu.* con solo una D e senza numeri dopo lancia
    /// FormatException), quindi in caso di errore si degrada a "nessuna porta" invece di far cadere
    /// l'app sulla pagina impostazioni.</summary>
    public static string[] PortNames()
    {
        try
        {
            // Sorting by length, then ordinally, gives COM1, COM2, COM10 instead of COM1, COM10,
            // COM2. Distinct drops names reported twice.
            return SerialPort.GetPortNames()
                .Distinct()
                .OrderBy(p => p.Length)           // COM1-COM9 prima di COM10+,
                .ThenBy(p => p, StringComparer.Ordinal)  // come da convenzione Windows
                .ToArray();
        }
        catch (Exception) { return []; }
    }
}
