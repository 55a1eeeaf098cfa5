/*
 * Maps the saved theme mode onto the running application's requested theme variant.
 */
using Avalonia;
using Avalonia.Styling;
using LogBook.Core.Settings;

namespace LogBook.App.Services;

/// <summary>Sets the application theme variant.</summary>
public static class ThemeService
{
    public static void Apply(ThemeMode mode)
    {
        // With no running application there is nothing to theme, so the call does nothing.
        if (Application.Current is null) return;
        // Any mode other than Light or Dark falls through to Default.
        Application.Current.RequestedThemeVariant = mode switch
        {
            ThemeMode.Light => ThemeVariant.Light,
            ThemeMode.Dark => ThemeVariant.Dark,
            _ => ThemeVariant.Default // System follows Windows.
        };
    }
}
