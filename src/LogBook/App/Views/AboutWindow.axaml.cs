using System;
using System.Runtime.InteropServices;
using Avalonia.Controls;
using Avalonia.Interactivity;
using LogBook.App.Services;

namespace LogBook.App.Views;

public partial class AboutWindow : Window
{
    public const string Website = "https://www.ham-station.example";

    /// <summary>
    /// Assigned by whoever creates the window; if it is left null, the manual button does nothing.
    /// </summary>
    public Action? OpenManual { get; set; }

    private const string ThirdParty =
        "Avalonia UI · MIT\n" +
        "Dock for Avalonia (Wiesław Šoltés) · MIT\n" +
        "CommunityToolkit.Mvvm (.NET Foundation) · MIT\n" +
        ".NET, Entity Framework Core, Microsoft.Data.Sqlite (.NET Foundation) · MIT\n" +
        "SQLite · public domain\n" +
        "MySQL Connector/NET, MySql.EntityFrameworkCore (Oracle) · GPL-2.0 with Universal FOSS Exception\n" +
        "Hamlib (The Hamlib Group) · LGPL-2.1\n" +
        "Country files cty.csv (Jim Reisert AD1C, country-files.com)\n" +
        "World map: Natural Earth (naturalearthdata.com) · public domain\n" +
        "Fonts: Inter (Rasmus Andersson) · SIL Open Font License 1.1";

    public AboutWindow()
    {
        // Must run before the text assignments below, because it creates the named controls they
        // write to.
        InitializeComponent();
        var loc = AppServices.Loc;

        // ToString(3) keeps major.minor.build; if there is no version, an empty string is used.
        var ver = typeof(App).Assembly.GetName().Version?.ToString(3) ?? "";
        VersionText.Text = loc.Format("about.version", ver);
        // Shows only the start year until the current year passes it, then a range ending at the
        // current year.
        CopyrightText.Text = loc.Format("about.copyright",
            DateTime.Now.Year <= 2026 ? "2026" : $"2026-{DateTime.Now.Year}");
        RuntimeText.Text =
            $".NET {Environment.Version} · {RuntimeInformation.OSDescription} · {RuntimeInformation.OSArchitecture}";

        AuthorText.Text = loc["about.author"];
        LicenseText.Text = loc["about.license"];
        ThirdPartyText.Text = loc["about.thirdParty"] + "\n\n" + ThirdParty;
    }

    private static void Open(string url)
    {
        // Launch failures are swallowed, so a failed browser start cannot crash the window.
        try
        {
            // UseShellExecute passes the URL to the OS default handler instead of starting it as
            // an executable.
            System.Diagnostics.Process.Start(
                new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
        }
        catch
        {
        }
    }

    private void OnWebsite(object? sender, RoutedEventArgs e) => Open(Website);
    private void OnManual(object? sender, RoutedEventArgs e) => OpenManual?.Invoke();
    private void OnClose(object? sender, RoutedEventArgs e) => Close();
}
