using Avalonia;

namespace LogBook.App.Services;

/// <summary>
/// Traduce il testo di chiusura dei pannelli, che ha chiavi diverse per
/// intestazione, schede e pannelli fissati.
/// </summary>
public static class DockStrings
{
    private static readonly string[] CloseKeys =
    [
        "ToolChromeControlCloseString",
        "ToolTabStripItemCloseString",
        "ToolPinItemControlCloseString",
    ];

    public static void Apply(Application app)
    {
        foreach (string key in CloseKeys)
        {
            // All three keys get the same localized text, replacing Dock's defaults in the
            // application resources.
            app.Resources[key] = AppServices.Loc["dock.close"];
        }
    }
}
