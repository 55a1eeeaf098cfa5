using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Cat;
using LogBook.Core.Settings;
using LogBook.Tests.App;
using LogBook.Tests.Radio;

namespace LogBook.Tests.Jobs.Radio;

[Collection("App")]
public class RadioJobTests
{
    /// <summary>Waits up to 10 s for <paramref name="ok"/>, the UI thread running meanwhile.</summary>
    internal static Task Until(Func<bool> ok) => Online.Ui.Until(ok);

    /// <summary>A left click at the middle of <paramref name="c"/>, through the window's input.</summary>
    internal static void Click(Window w, Control c)
    {
        var at = c.TranslatePoint(new Point(c.Bounds.Width / 2, c.Bounds.Height / 2), w)!.Value;
        w.MouseDown(at, MouseButton.Left);
        w.MouseUp(at, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>Presses the button that shows the text of <paramref name="key"/>.</summary>
    internal static void Press(Control view, string key)
    {
        view.GetVisualDescendants().OfType<Button>().Single(b => b.Content as string == AppServices.Loc[key])
            .RaiseEvent(new Avalonia.Interactivity.RoutedEventArgs(Button.ClickEvent));
        Dispatcher.UIThread.RunJobs();
    }

    [AvaloniaFact]
    public async Task Radio_settings_test_and_save_connect_the_radio_which_the_bar_tuner_form_and_rigctl_server_follow()
    {
        var main = await TestApp.StartMainAsync();
        var bar = StationBarViewModel.Instance;
        var form = QsoEntryFormViewModel.Instance;

        // Settings › Radio: the Hamlib dummy rig, tested, then saved and connected. The port list
        // shows serial devices only, so the settings file names the port, as the README says.
        AppServices.Settings.Cat.Port = "/dev/null";
        var window = new RadioSettingsWindow();
        window.Show(main);
        var vm = (RadioSettingsViewModel)window.DataContext!;
        vm.Backend = vm.Backends.Single(b => b.Value == CatBackend.Hamlib);
        vm.HamlibModel = vm.HamlibModels.Single(m => m.Id == 1);
        await vm.TestCommand.ExecuteAsync(null);
        Assert.True(vm.TestOk, vm.TestResult);
        Press(window, "cat.saveConnect");
        await Until(() => RadioController.Instance.IsConnected);
        Assert.False(window.IsVisible);
        Assert.Equal(1, AppServices.Settings.Cat.HamlibModel);

        // The Icom radio stand-in on a pty pair, with the rigctl server on.
        var dir = Directory.CreateTempSubdirectory().FullName;
        using var socat = new Proc("socat", $"pty,raw,echo=0,link={dir}/radio", $"pty,raw,echo=0,link={dir}/app");
        await Proc.Until(() => Task.FromResult(File.Exists($"{dir}/radio") && File.Exists($"{dir}/app")));
        using var icom = Proc.Stub("icom_radio.py", $"{dir}/radio");
        AppServices.Settings.Cat.Port = $"{dir}/app";
        window = new RadioSettingsWindow();
        window.Show(main);
        vm = (RadioSettingsViewModel)window.DataContext!;
        vm.Backend = vm.Backends.Single(b => b.Value == CatBackend.Icom);
        vm.IcomModel = "IC-7300";
        vm.Baud = vm.Bauds.Single(b => b.Value == 19200);
        vm.ServerEnabled = true;
        vm.ServerPort = Proc.FreePort();
        await vm.TestCommand.ExecuteAsync(null);
        Assert.True(vm.TestOk, vm.TestResult);
        Assert.Contains("14.074.000", vm.TestResult);
        Press(window, "cat.saveConnect");
        await Until(() => RadioController.Instance.IsConnected && RadioController.Instance.State!.VfoAHz == 14_074_000);
        Assert.Equal(("14.074.000", "USB", "20m"), (bar.VfoA, bar.Mode, bar.Band));

        // The VFO read-out opens the tuner; a frequency typed there tunes the radio, and the form follows.
        Click(main, main.FindControl<Control>("VfoADisplay")!);
        var tune = main.FindControl<TextBox>("TuneBox")!;
        Assert.NotNull(TopLevel.GetTopLevel(tune));
        tune.Text = "7.074";
        tune.RaiseEvent(new KeyEventArgs { RoutedEvent = InputElement.KeyDownEvent, Key = Key.Enter });
        await Until(() => RadioController.Instance.State?.VfoAHz == 7_074_000 && form.Band == "40m");
        Assert.Equal("7.074.000", bar.VfoA);
        Assert.Equal(7_074_000, LogBook.Core.Domain.Frequency.ParseToHz(form.FrequencyText));

        // Debian's rigctl, as WSJT-X would use it, reads the live radio through the server.
        var output = await Proc.Run("rigctl", "-m", "2", "-r", $"127.0.0.1:{AppServices.Settings.Cat.ServerPort}", "f");
        Assert.Equal("7074000", output.Trim());
        main.Close();
        await RadioController.Instance.Service.StopAsync();
    }

    [AvaloniaFact]
    public async Task Radio_settings_refuse_a_missing_port_and_a_dead_radio_shows_its_trouble_and_no_tuner()
    {
        var main = await TestApp.StartMainAsync();
        var window = new RadioSettingsWindow();
        window.Show(main);
        var vm = (RadioSettingsViewModel)window.DataContext!;
        vm.Backend = vm.Backends.Single(b => b.Value == CatBackend.Icom);
        vm.Port = "";
        Press(window, "cat.saveConnect");
        Assert.True(window.IsVisible);
        Assert.Equal((false, AppServices.Loc["cat.err.port"]), (vm.TestOk, vm.TestResult));
        Assert.Equal(CatBackend.None, AppServices.Settings.Cat.Backend);

        // A port where no radio answers: the test says why, and once saved the bar shows the trouble.
        vm.Port = "/dev/null";
        vm.Baud = vm.Bauds.Single(b => b.Value == 19200);
        await vm.TestCommand.ExecuteAsync(null);
        Assert.False(vm.TestOk);
        Assert.NotEqual(AppServices.Loc["cat.testing"], vm.TestResult);
        Press(window, "cat.saveConnect");
        var bar = StationBarViewModel.Instance;
        await Until(() => bar.RadioTrouble);
        Assert.Equal((false, RadioLinkStatus.Lost), (bar.RadioConnected, RadioController.Instance.Status));
        Assert.Equal(AppServices.Loc.Format("radio.lost", RadioController.Instance.Service.Error!), bar.RadioStatus);

        // Without a connected radio the VFO opens the radio settings, not the tuner.
        Click(main, main.FindControl<Control>("VfoADisplay")!);
        Assert.Null(TopLevel.GetTopLevel(main.FindControl<TextBox>("TuneBox")));
        Assert.Contains(main.OwnedWindows, w => w is RadioSettingsWindow { IsVisible: true });
        bar.ToggleRadioCommand.Execute(null);

        // A stored Hamlib Icom model opens with the CI-V address saved with it, not the model's own.
        AppServices.Settings.Cat.HamlibModel = 3073;
        AppServices.Settings.Cat.CivAddress = 0x5E;
        vm = (RadioSettingsViewModel)new RadioSettingsWindow().DataContext!;
        Assert.Equal(("IC-7300", "5E"), (vm.HamlibModel?.Name, vm.CivAddress));
        main.Close();
        await RadioController.Instance.Service.StopAsync();
    }
}
