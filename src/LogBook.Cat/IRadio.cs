namespace LogBook.Cat;

public enum RadioMode { Unknown, Lsb, Usb, Cw, CwR, Am, Fm, WFm, Rtty, RttyR, Dv }
/// <summary>Funzioni opzionali di una radio (lette una volta all'apertura).</summary>
[Flags]
public enum RadioExtras
{
    /// <summary>
    /// Flags are set once in OpenAsync and do not change while the radio stays open.
    /// </summary>
    None = 0,
    RfPower = 1,             // potenza dell'RF regolabile
    PowerMeter = 2,          // wattmetro
    NoiseBlanker = 4,
    NoiseReduction = 8,
    Tuner = 16,              // accordatore di antenna
    Tune = 32,               // accordatura automatica
    Filter = 64,             // FIL1/FIL2/FIL3 per modo operativo
    /// <summary>
    /// The union of all the flags above. It must grow with each new flag.
    /// </summary>
    All = 127,
}
/// <summary>Funzioni opzionali della radio.</summary>
public enum RadioFunction { NoiseBlanker, NoiseReduction, Tuner }

/// <summary>Interfaccia verso la radio, indipendente dall'app sopra.</summary>
public interface IRadio : IAsyncDisposable
{
    /// <summary>Modello e collegamento, per l'operatore.</summary>
    string Description { get; }
    Task OpenAsync(CancellationToken ct);
    Task<RadioState> ReadAsync(CancellationToken ct);
    Task SetFrequencyAsync(long hz, CancellationToken ct);
    /// <summary>Modo + sottomodalità dati (USB-D/LSB-D/FM-D …) indicata da <paramref name="data"/>.</summary>
    Task SetModeAsync(RadioMode mode, bool data, CancellationToken ct);
    Task SetPttAsync(bool transmit, CancellationToken ct);
    Task SetSplitAsync(bool on, CancellationToken ct);
    Task SetTxFrequencyAsync(long hz, CancellationToken ct);

    /// <summary>La radio ha cambiato stato da sola.</summary>
    event Action? ChangedByRadio;

    /// <summary>Livello S letto dalla radio; null dove non lo dà.</summary>
    Task<int?> ReadSMeterAsync(CancellationToken ct);

    /// <summary>Funzioni opzionali della radio.</summary>
    RadioExtras Extras => RadioExtras.None;
    Task<double?> ReadRfPowerAsync(CancellationToken ct) => Task.FromResult<double?>(null);
    Task SetRfPowerAsync(double fraction, CancellationToken ct) => Task.CompletedTask;
    Task<double?> ReadPowerMeterAsync(CancellationToken ct) => Task.FromResult<double?>(null);
    /// <summary>
    /// Null means the function could not be read, which is different from false meaning it is off.
    /// </summary>
    Task<bool?> ReadFunctionAsync(RadioFunction function, CancellationToken ct) => Task.FromResult<bool?>(null);
    Task SetFunctionAsync(RadioFunction function, bool on, CancellationToken ct) => Task.CompletedTask;
    Task TuneAsync(CancellationToken ct) => Task.CompletedTask;
    /// <summary>
    /// The filter is 1 to 3, matching FIL1 to FIL3. Null when unknown.
    /// </summary>
    Task<int?> ReadFilterAsync(CancellationToken ct) => Task.FromResult<int?>(null);
    Task SetFilterAsync(int filter, CancellationToken ct) => Task.CompletedTask;
}

/// <summary>Stato del collegamento con la radio.</summary>
public enum RadioLinkStatus { Off = 0, Connecting = 1, Connected = 2, Lost = 3 }

/// <summary>Quel che la radio riporta a ogni lettura.</summary>
public sealed record RadioState(long VfoAHz, long? VfoBHz, RadioMode Mode, bool Data, bool? Split, bool? Transmitting)
{
    /// <summary>Modo da mostrare: "USB", con il Data "USB-D".</summary>
    public string ModeText => Mode.ToString().ToUpperInvariant() + (Data ? "-D" : "");
}

/// <summary>Errore della radio o del collegamento, con un testo per l'operatore.</summary>
public sealed class RadioException(string message, Exception? inner = null) : Exception(message, inner);
