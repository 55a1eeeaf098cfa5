/*
 * Reads callsign, locator and language from a station.ini file beside the executable. Callsign and
 * locator are kept only when they pass validation. A missing file or any exception yields an
 * all-null Data.
 */
using LogBook.Core.Validation;

namespace LogBook.App.Services;

/// <summary>Dati di radio e lingua letti dalla postazione RTTY (station.ini)</summary>
public static class InstallerStation
{
    public sealed record Data(string? Callsign, string? Locator, string? Language);

    public static Data Read()
    {
        try
        {
            var path = Path.Combine(AppContext.BaseDirectory, "station.ini");
            if (!File.Exists(path)) return new Data(null, null, null);
            // Each key lookup rereads the whole file. Keys match case-insensitively and the first
            // non-empty value wins, so a bare "MyCall=" line is skipped.
            string? Value(string key) => File.ReadAllLines(path)
                .Select(l => l.Trim())
                .Where(l => l.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase))
                .Select(l => l[(key.Length + 1)..].Trim())
                .FirstOrDefault(v => v.Length > 0);
            var callsign = Value("MyCall")?.ToUpperInvariant();
            var locator = Value("MyLocator")?.ToUpperInvariant();
            // Language is lowercased but not validated.
            return new Data(
                CallsignValidator.IsValid(callsign) ? callsign : null,
                locator is not null && MaidenheadLocator.IsValid(locator) ? locator : null,
                Value("Language")?.ToLowerInvariant());
        }
        catch (Exception)
        {
            return new Data(null, null, null);
        }
    }
}
