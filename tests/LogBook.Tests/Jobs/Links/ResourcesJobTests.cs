using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Tests.App;
using LogBook.Tests.Online.Services;

namespace LogBook.Tests.Jobs.Links;

/// <summary>Job 15: the country file, the LoTW list, club rosters and Club Log exceptions from the
/// Tools menu and the Resources window, against stubs/services.py; their marks in the callsign panel.</summary>
[Collection("App")]
public class ResourcesJobTests
{
    private static IEnumerable<MenuItem> Items(ItemsControl menu) =>
        menu.Items.OfType<MenuItem>().SelectMany(m => Items(m).Prepend(m));

    /// <summary>Clicks the main menu's item with this text (and tag), as the operator does.</summary>
    private static void Click(MainWindow main, string key, string? tag = null)
    {
        var menu = main.GetVisualDescendants().OfType<Menu>().Single();
        Items(menu).Single(m => (string?)m.Header == AppServices.Loc[key] && (tag is null || (string?)m.Tag == tag))
            .RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
    }

    private static async Task<Window> Owned(MainWindow main)
    {
        for (var i = 0; i < 100 && main.OwnedWindows.Count == 0; i++) { await Task.Delay(100); Dispatcher.UIThread.RunJobs(); }
        return Assert.Single(main.OwnedWindows);
    }

    /// <summary>The text of the message the handler shows when its work is done; the message is then closed.</summary>
    private static async Task<string> Message(MainWindow main)
    {
        var dialog = await Owned(main);
        var text = ((TextBlock)((StackPanel)dialog.Content!).Children[0]).Text!;
        dialog.Close();
        Dispatcher.UIThread.RunJobs();
        return text;
    }

    [AvaloniaFact]
    public async Task Tools_menu_and_resources_window_update_the_lists_and_the_callsign_panel_shows_their_marks()
    {
        var standIn = new StandIn();
        await standIn.InitializeAsync();
        try
        {
            var main = await TestApp.StartMainAsync();
            var loc = AppServices.Loc;

            // Tools ▸ Load country file: the picker's file goes to TryImport (pickers don't show headless);
            // a file that is not a country file is refused and the loaded one stays.
            Assert.True(CtyService.TryImport("/usr/share/hamradio-files/cty.dat"));
            var bad = Path.Combine(TestApp.NewFolder(), "cty.dat");
            File.WriteAllText(bad, "Italy: 15: 28: EU: 42.82: -12.58: 1.0: I:\n    I;\n");
            Assert.False(CtyService.TryImport(bad));
            Assert.Equal("Italy", CtyService.Database!.Lookup("IK2ABC")!.Entity.Name);
            Assert.Null(CtyService.Database.Lookup("IK2ABC")!.Entity.Dxcc);

            // Tools ▸ Update country file: cty.csv from the stand-in, with the ADIF numbers cty.dat lacks.
            Click(main, "menu.tools.updateCty");
            var message = await Message(main);
            Assert.Equal(loc.Format("cty.updated", CtyService.Database.EntityCount), message);
            Assert.Equal(248, CtyService.Database.Lookup("IK2ABC")!.Entity.Dxcc);

            var lotw = string.Concat(Enumerable.Range(0, 1000).Select(i => $"W{i}XX,2024-01-01,10:00:00\n"))
                + $"K1ABC,{DateTime.UtcNow:yyyy-MM-dd},08:00:00\n";
            await standIn.Control("file/lotw.arrl.org/lotw-user-activity.csv", lotw);
            await standIn.Control("file/www.cwops.org/roster.csv", "K1ABC,123\nW1AW,1\nN2XYZ,2\nG3ABC,3\nDL1ABC,4\n");
            await standIn.Control("file/cdn.clublog.org/cty.xml", """
                <clublog xmlns="https://clublog.org/cty/v1.2"><exceptions/>
                <invalid_operations><invalid record="1"><call>PA9X</call></invalid></invalid_operations></clublog>
                """);
            AppServices.Secrets.Set("ClubLog.api", "app-key");

            // Tools ▸ Resources: the CWops roster gets its address, then Update all.
            Click(main, "menu.tools.resources");
            var window = Assert.IsType<ResourcesWindow>(await Owned(main));
            var vm = (ResourcesViewModel)window.DataContext!;
            var cwops = vm.Clubs.Single(c => c.Name == "CWops");
            (cwops.Enabled, cwops.Url) = (true, "https://www.cwops.org/roster.csv");
            await vm.UpdateAllCommand.ExecuteAsync(null);
            Assert.Equal(3, vm.Results.Count);
            Assert.StartsWith(loc.Format("res.clubLogLoaded", 0, 1, "").TrimEnd(), vm.ClubLogStatus);
            Assert.StartsWith(loc.Format("res.lotwLoaded", 1001, "").TrimEnd(), vm.LotwStatus);
            Assert.StartsWith(loc.Format("res.clubLoaded", 5, "").TrimEnd(), cwops.Status);
            window.Close();
            Dispatcher.UIThread.RunJobs();

            // Tools ▸ Update ▸ LoTW users, alone.
            Click(main, "res.lotwTitle", "lotw");
            Assert.Equal("✓ LoTW: " + loc.Format("res.lotwOk", 1001), await Message(main));

            // The callsign panel of a call typed in the form.
            var form = QsoEntryFormViewModel.Instance;
            form.Callsign = "K1ABC";
            await form.LookupNowAsync();
            var panel = main.GetVisualDescendants().OfType<CallsignInfoView>().Single();
            Dispatcher.UIThread.RunJobs();
            var shown = panel.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(t => t.Text).ToList();
            Assert.Contains(loc.Format("res.lotwLast", DateTime.UtcNow.ToString("yyyy-MM-dd"), loc["res.today"]), shown);
            Assert.Contains("CWops #123", shown);
            form.Callsign = "PA9X";
            await form.LookupNowAsync();
            Dispatcher.UIThread.RunJobs();
            Assert.Contains(loc["res.invalidOperation"],
                panel.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(t => t.Text));
            main.Close();

            // The next start loads what was downloaded.
            Assert.IsType<MainWindow>(TestApp.Start(AppServices.Store.DataFolder)).Close();
            Assert.Equal((1001, "123", 1), (ResourceService.Lotw!.Count, ResourceService.Clubs.Single().Member("K1ABC"), ResourceService.ClubLog!.InvalidCount));
            Assert.True(CtyService.Database!.IsInvalidOperation("PA9X"));
        }
        finally { await standIn.DisposeAsync(); }
    }

    [AvaloniaFact]
    public async Task Updates_that_bring_no_list_are_refused_with_their_reason_and_keep_what_was_loaded()
    {
        var standIn = new StandIn();
        await standIn.InitializeAsync();
        try
        {
            var main = await TestApp.StartMainAsync();
            var loc = AppServices.Loc;
            await standIn.Control("file/lotw.arrl.org/lotw-user-activity.csv",
                string.Concat(Enumerable.Range(0, 1000).Select(i => $"W{i}XX,2024-01-01,10:00:00\n")));
            Assert.True((await ResourceService.UpdateLotwAsync()).Ok);

            // An error page in place of each list; no Club Log key; a club without an address.
            await standIn.Control("file/lotw.arrl.org/lotw-user-activity.csv", "<html>Service unavailable</html>");
            await standIn.Control("file/www.cwops.org/roster.csv", "<html><body>Members only</body></html>");
            Click(main, "menu.tools.resources");
            var window = Assert.IsType<ResourcesWindow>(await Owned(main));
            var vm = (ResourcesViewModel)window.DataContext!;
            (vm.Clubs[0].Enabled, vm.Clubs[0].Url) = (true, "https://www.cwops.org/roster.csv");
            vm.Clubs[1].Enabled = true;
            await vm.UpdateAllCommand.ExecuteAsync(null);
            Assert.Equal([loc["res.clubLogNoKey"], loc["res.notAList"], loc["res.notAList"], loc["res.noUrl"]],
                vm.Results.Reverse().Select(r => r[(r.IndexOf(": ") + 2)..]));
            Assert.True(vm.Clubs[0].Failed && vm.Clubs[1].Failed);
            Assert.Equal(1000, ResourceService.Lotw!.Count);
            Assert.Empty(ResourceService.Clubs);

            // A Club Log key the service refuses.
            AppServices.Secrets.Set("ClubLog.api", "wrong-key");
            await vm.UpdateClubLogCommand.ExecuteAsync(null);
            Assert.EndsWith(loc.Format("res.failed", "HTTP 403"), vm.Results[0]);
            window.Close();
            Dispatcher.UIThread.RunJobs();

            // No answer from the country-file site: the message says so and the loaded file stays.
            Assert.True(CtyService.TryImport("/usr/share/hamradio-files/cty.csv"));
            Environment.SetEnvironmentVariable(LogBook.Core.Net.ServiceRedirect.Variable, "http://127.0.0.1:9");
            Click(main, "menu.tools.updateCty");
            Assert.Equal(loc["cty.downloadFailed"], await Message(main));
            Assert.Equal(248, CtyService.Database!.Lookup("IK2ABC")!.Entity.Dxcc);
            main.Close();
        }
        finally { await standIn.DisposeAsync(); }
    }
}
