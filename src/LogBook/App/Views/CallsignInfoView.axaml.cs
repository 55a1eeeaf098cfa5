/*
 * Code-behind for a callsign info panel whose button handlers read the shared
 * ContactContext.Current at click time. The handlers then turn or stop the RotatorController
 * singleton, open the contact's links, or show the photo in a popup. Open is the helper that all
 * three link handlers use.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using System;
using System.Linq;

namespace LogBook.App.Views;

public partial class CallsignInfoView : UserControl
{
    public CallsignInfoView()
    {
        InitializeComponent();
    }

    private static ContactContext Ctx => ContactContext.Current;

    private async void Open(string? url)
    {
        var launcher = TopLevel.GetTopLevel(this)?.Launcher;
        // Nothing opens when the control has no top-level or the URL is null or not absolute.
        if (launcher != null && Uri.TryCreate(url, UriKind.Absolute, out var uri))
            await launcher.LaunchUriAsync(uri);
    }

    // Short path: turn the rotator to the station's bearing.
    private void OnTurnShort(object? sender, RoutedEventArgs e)
    {
        // Without a known bearing the button does nothing.
        if (Ctx.AzimuthDeg is double b)
            RotatorController.Instance.TurnAsync(b, false, Ctx.Callsign);
    }

    // Long path: the opposite bearing.
    private void OnTurnLong(object? sender, RoutedEventArgs e)
    {
        // The reversed bearing is passed without wrapping, so 300 becomes 480.
        if (Ctx.AzimuthDeg is double b)
            RotatorController.Instance.TurnAsync(b + 180.0, false, Ctx.Callsign + " LP");
    }

    // STOP — no bearing.
    private void OnTurnStop(object? sender, RoutedEventArgs e)
        => RotatorController.Instance.StopAsync();

    private void OnOpenPage(object? sender, RoutedEventArgs e) => Open(Ctx.CbPageUrl);
    private void OnWeb(object? sender, RoutedEventArgs e) => Open(Ctx.CbWeb);
    private void OnEmail(object? sender, RoutedEventArgs e) => Open("mailto:" + Ctx.CbEmail);

    // Full-size popup of the biography image.
    private void OnPhotoClick(object? sender, RoutedEventArgs e)
    {
        var bmp = Ctx.CbPhoto;
        // The popup needs a Window owner, so it is skipped when there is no photo or the top-level
        // is not a Window.
        if (bmp is null || TopLevel.GetTopLevel(this) is not Window owner) return;

        // Size is the image plus a 24 margin (12 per side), clamped to 320–900 by 240–800, so a
        // 1200-wide image gets a 900-wide window and scales uniformly.
        var win = new Window
        {
            Title = Ctx.Callsign + " · " + Ctx.CbName,
            Width = Math.Min(900, Math.Max(320, bmp.Size.Width + 24)),
            Height = Math.Min(800, Math.Max(240, bmp.Size.Height + 24)),
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Content = new Image { Source = bmp, Stretch = Avalonia.Media.Stretch.Uniform, Margin = new Avalonia.Thickness(12) }
        };
        win.Show(owner);
    }
}
