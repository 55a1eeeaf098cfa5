/*
 * Exposes the radio to the side that controls it: a State snapshot plus the same setters, readers
 * and optional-feature members as IRadio, each with a default token. It has no open, read or
 * dispose members.
 */
namespace LogBook.Cat.Server;

/// <summary>La radio vista da chi la comanda.</summary>
public interface ICatTarget
{
    /// <summary>
    /// A property rather than an asynchronous read, so callers get the stored RadioState without
    /// talking to the radio.
    /// </summary>
    RadioState State { get; }
    Task SetFrequencyAsync(long hz, CancellationToken ct = default);
    Task SetModeAsync(RadioMode mode, bool data, CancellationToken ct = default);
    Task SetPttAsync(bool transmit, CancellationToken ct = default);
    Task SetSplitAsync(bool on, CancellationToken ct = default);
    Task SetTxFrequencyAsync(long hz, CancellationToken ct = default);
    Task<int?> ReadSMeterAsync(CancellationToken ct = default);

    // funzioni opzionali
    RadioExtras Extras { get; }
    /// <summary>
    /// A null result means the radio gave no value for that feature.
    /// </summary>
    Task<double?> ReadRfPowerAsync(CancellationToken ct = default);
    Task SetRfPowerAsync(double fraction, CancellationToken ct = default);
    Task<double?> ReadPowerMeterAsync(CancellationToken ct = default);
    Task<bool?> ReadFunctionAsync(RadioFunction function, CancellationToken ct = default);
    Task SetFunctionAsync(RadioFunction function, bool on, CancellationToken ct = default);
    Task TuneAsync(CancellationToken ct = default);
    Task<int?> ReadFilterAsync(CancellationToken ct = default);
    Task SetFilterAsync(int filter, CancellationToken ct = default);
}
