using LogBook.Cat;
using LogBook.Core.Domain;

namespace LogBook.App.Services;

/// <summary>Corrispondenza fra i modi della maschera (nomi del catalogo) e i modi della radio.</summary>
public static class RadioModes
{
    /// <summary>I modi digitali che passano dalla scheda audio, con la radio in USB-D.</summary>
    static readonly HashSet<string> Soundcard = new(StringComparer.OrdinalIgnoreCase)
        { "FT8", "FT4", "JS8", "Q65", "FST4", "JT65", "JT9", "MSK144", "PSK31", "PSK63", "OLIVIA", "SSTV" };

    public static bool IsSoundcardDigital(string? mode) => mode is not null && Soundcard.Contains(mode.Trim());

    /// <summary>Il modo da dare alla radio per il modo della maschera; null se la radio non ne ha uno.
    /// SSB prende la banda laterale d'uso sulla frequenza.</summary>
    public static (RadioMode Mode, bool Data)? FromFormMode(string? formMode, long hz)
    {
        if (IsSoundcardDigital(formMode)) return (RadioMode.Usb, true);
        return formMode?.Trim().ToUpperInvariant() switch
        {
            "USB" => (RadioMode.Usb, false),
            "LSB" => (RadioMode.Lsb, false),
            "SSB" => (ModeCatalog.SidebandFor(hz) == "LSB" ? RadioMode.Lsb : RadioMode.Usb, false),
            "CW" => (RadioMode.Cw, false),
            "AM" => (RadioMode.Am, false),
            "FM" => (RadioMode.Fm, false),
            "RTTY" => (RadioMode.Rtty, false),
            "DSTAR" => (RadioMode.Dv, false),
            _ => null,
        };
    }

    /// <summary>Il modo della maschera per lo stato della radio. Con il Data acceso resta il modo
    /// digitale già scelto, altrimenti quello predefinito; null lascia la maschera com'è.</summary>
    public static string? ToFormMode(RadioState s, string? currentFormMode, string digitalDefault)
    {
        if (s.Data && s.Mode is RadioMode.Usb or RadioMode.Lsb or RadioMode.Fm or RadioMode.Am)
            return IsSoundcardDigital(currentFormMode) ? currentFormMode : digitalDefault;
        return s.Mode switch
        {
            RadioMode.Usb => "USB",
            RadioMode.Lsb => "LSB",
            RadioMode.Cw or RadioMode.CwR => "CW",
            RadioMode.Am => "AM",
            RadioMode.Fm or RadioMode.WFm => "FM",
            RadioMode.Rtty or RadioMode.RttyR => "RTTY",
            RadioMode.Dv => "DSTAR",
            _ => null,
        };
    }
}
