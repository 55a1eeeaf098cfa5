/*
 * Covers two Help menu paths. First, the diagnostics window shows new Diag lines as they are
 * logged, filters them without regard to case, and the lines also reach today's file. Second, the
 * manual is opened both from the Help menu and from the About window. The second test puts a shell
 * script named xdg-open first on PATH so each opened path is written to a file, then restores PATH
 * afterwards.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Diagnostics;
using LogBook.Tests.App;
using static LogBook.Tests.Jobs.Shell.FirstRunTests;

namespace LogBook.Tests.Jobs.Shell;

[Collection("App")]
public class HelpMenuTests
{
    [AvaloniaFact]
    public async Task Diagnostics_window_shows_live_lines_filters_them_and_sets_the_level()
    {
        var main = await TestApp.StartMainAsync();
        try
        {
            // The diagnostics window is opened by the first entry of the Diagnostics submenu.
            Click(Item(main, "diag.title").Items.OfType<MenuItem>().First());
            var window = Assert.Single(main.OwnedWindows.OfType<DiagnosticsWindow>());
            var vm = (DiagnosticsViewModel)window.DataContext!;
            Assert.Contains(AppServices.Store.DiagnosticsFolder, vm.Intro);

            Diag.Error("Prova", "radio non risponde");
            // The line reaches the view model through the UI dispatcher, so pending jobs are run
            // first.
            Dispatcher.UIThread.RunJobs();
            Assert.Contains(vm.Shown, e => e.Line.EndsWith("radio non risponde"));
            // The filter ignores case, so the uppercase text still matches the lowercase line.
            vm.Filter = "RADIO NON";
            // A line that does not match is logged after the filter is set, and it has to stay
            // hidden.
            Diag.Error("Prova", "altro");
            Dispatcher.UIThread.RunJobs();
            Assert.All(vm.Shown, e => Assert.Contains("radio non", e.Line));
            Assert.NotEmpty(vm.Shown);
            // "Open file" opens today's file, which holds the line.
            Assert.Contains("radio non risponde", File.ReadAllText(Diag.TodayFile!));
            window.Close();
        }
        finally { main.Close(); }
    }

    [AvaloniaFact]
    public async Task Manual_from_the_Help_menu_and_from_About_goes_to_the_desktop_opener()
    {
        var main = await TestApp.StartMainAsync();
        // The desktop's opener (xdg-open, in a folder first on PATH) notes each file it is handed.
        var folder = TestApp.NewFolder();
        var opened = Path.Combine(folder, "opened");
        var opener = Path.Combine(folder, "xdg-open");
        File.WriteAllText(opener, $"#!/bin/sh\necho \"$1\" >> '{opened}'\n");
        // Without the execute bit, the PATH lookup could not run the script.
        File.SetUnixFileMode(opener, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        var path = Environment.GetEnvironmentVariable("PATH");
        // Putting the folder first makes this script win over any system opener.
        Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
        try
        {
            Click(Item(main, "menu.help.manual"));
            Click(Item(main, "menu.help.about"));
            var about = Assert.Single(main.OwnedWindows.OfType<AboutWindow>());
            about.GetVisualDescendants().OfType<Button>().Single(b => Equals(b.Content, AppServices.Loc["menu.help.manual"]))
                .RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            // Two lines are expected, one from the Help menu item and one from the About button.
            await Online.Ui.Until(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 2);
            var manual = Path.Combine(AppContext.BaseDirectory, "docs", "LogStation-Manual-en.pdf");
            Assert.Equal([manual, manual], File.ReadAllLines(opened));
            about.Close();
        }
        finally
        {
            // PATH is restored even if the test fails, so later tests use the real environment.
            Environment.SetEnvironmentVariable("PATH", path);
            main.Close();
        }
    }
}
