using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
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
        var before = Diag.Level;
        try
        {
            Click(Item(main, "diag.title").Items.OfType<MenuItem>().First());
            var window = Assert.Single(main.OwnedWindows.OfType<DiagnosticsWindow>());
            var vm = (DiagnosticsViewModel)window.DataContext!;
            Assert.Contains(AppServices.Store.DiagnosticsFolder, vm.Intro);

            Diag.Error("Prova", "radio non risponde");
            Dispatcher.UIThread.RunJobs();
            Assert.Contains(vm.Shown, e => e.Line.EndsWith("radio non risponde"));
            vm.Filter = "RADIO NON";
            Diag.Error("Prova", "altro");
            Dispatcher.UIThread.RunJobs();
            Assert.All(vm.Shown, e => Assert.Contains("radio non", e.Line));
            Assert.NotEmpty(vm.Shown);
            // "Open file" opens today's file, which holds the line.
            Assert.Contains("radio non risponde", File.ReadAllText(Diag.TodayFile!));

            vm.LevelIndex = 3;
            Assert.Equal(DiagLevel.Detailed, AppServices.Settings.DiagnosticLevel);
            window.Close();
            Dispatcher.UIThread.RunJobs();
            Assert.True(((MainWindowViewModel)main.DataContext!).IsDiagDetailed);
        }
        finally
        {
            Diag.Level = before;
            main.Close();
        }
    }

    [AvaloniaFact]
    public async Task About_shows_the_version_and_texts()
    {
        var main = await TestApp.StartMainAsync();
        Click(Item(main, "menu.help.about"));
        var about = Assert.Single(main.OwnedWindows.OfType<AboutWindow>());
        var version = typeof(LogBook.App.App).Assembly.GetName().Version!.ToString(3);
        Assert.Equal(AppServices.Loc.Format("about.version", version), about.FindControl<TextBlock>("VersionText")!.Text);
        Assert.Equal(AppServices.Loc["about.author"], about.FindControl<SelectableTextBlock>("AuthorText")!.Text);
        Assert.NotEqual("about.author", AppServices.Loc["about.author"]);
        about.Close();
        main.Close();
    }
}
