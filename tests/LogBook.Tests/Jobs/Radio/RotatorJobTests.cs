using System.Text.RegularExpressions;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Controls;
using LogBook.App.Services;
using LogBook.Tests.App;
using static LogBook.Tests.Jobs.Radio.RadioJobTests;

namespace LogBook.Tests.Jobs.Radio;

[Collection("App")]
public class RotatorJobTests
{
    [AvaloniaFact]
    public async Task Antenna_flyout_and_map_menu_turn_the_rotator_whose_heading_the_station_bar_shows()
    {
        // RotoStation's stand-in (stubs/RotoStation) lies beside the program, as the build puts it: the
        // program finds it, and starts it at the first turn, as the rotator does not answer yet.
        Assert.True(RotatorController.IsInstalled);
        var main = await TestApp.StartMainAsync();
        try
        {
            var antenna = main.FindControl<Control>("AntennaDisplay")!;
            var heading = antenna.GetVisualDescendants().OfType<TextBlock>().Last();
            Assert.Equal("---°", heading.Text);

            // The antenna flyout: a heading typed and Enter.
            Click(main, antenna);
            var box = main.FindControl<TextBox>("AntennaBox")!;
            Assert.NotNull(TopLevel.GetTopLevel(box));
            box.Text = "90°";
            box.RaiseEvent(new KeyEventArgs { RoutedEvent = InputElement.KeyDownEvent, Key = Key.Enter });
            await Until(() => heading.Text == "090°");

            // The map's right-click menu turns it to the bearing of the point clicked.
            var map = main.GetVisualDescendants().OfType<WorldMapControl>().First();
            var at = map.TranslatePoint(new(map.Bounds.Width * 0.3, map.Bounds.Height * 0.4), main)!.Value;
            main.MouseDown(at, MouseButton.Right);
            main.MouseUp(at, MouseButton.Right);
            Dispatcher.UIThread.RunJobs();
            var turn = main.GetVisualDescendants().OfType<MenuItem>().First(m => m.Header is string h && h.EndsWith("°"));
            var bearing = int.Parse(Regex.Match((string)turn.Header!, @"(\d+)°").Groups[1].Value);
            Assert.NotEqual(90, bearing);
            turn.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
            await Until(() => heading.Text == $"{bearing:000}°");

            // Sent the other way round and stopped at once from the flyout, it stays short of the target.
            Click(main, antenna);
            box.Text = $"{(bearing + 180) % 360}";
            box.RaiseEvent(new KeyEventArgs { RoutedEvent = InputElement.KeyDownEvent, Key = Key.Enter });
            Click(main, antenna);
            box.GetVisualParent()!.GetVisualDescendants().OfType<Button>().Single(b => b.Content as string == "■")
                .RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            await Task.Delay(3500, TestContext.Current.CancellationToken);   // the turn would take 6 s, a poll comes every 2 s
            Dispatcher.UIThread.RunJobs();
            Assert.NotEqual($"{(bearing + 180) % 360:000}°", heading.Text);
        }
        finally
        {
            foreach (var p in System.Diagnostics.Process.GetProcessesByName("RotoStation")) p.Kill(true);
            main.Close();
        }
    }
}
