/*
 * Covers the first-run wizard and the station menu that reuses it to edit the saved profile. One
 * test starts an empty data folder that holds only a user language pack. There the wizard rejects
 * a bad call and locator, then saves the station, language, theme and profile, which the settings
 * file and the database are read back to confirm. The other test edits the one profile row in
 * place. The helpers that find and click menu items by localized text, and that write a user pack,
 * are also used by the other shell tests.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Styling;
using Avalonia.Threading;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Settings;
using LogBook.Tests.App;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Tests.Jobs.Shell;

[Collection("App")]
public class FirstRunTests
{
    /// <summary>The menu item of the main window whose header is the text of <paramref name="key"/>.</summary>
    internal static MenuItem Item(Window main, string key)
    {
        // Walks nested submenus depth first, listing each item before its children.
        static IEnumerable<MenuItem> All(ItemsControl c) => c.Items.OfType<MenuItem>().SelectMany(m => All(m).Prepend(m));
        // Matching is done on the header text in the current language, so a lookup made after a
        // language switch finds the translated header.
        return All(main.GetLogicalDescendants().OfType<Menu>().Single()).First(m => (string?)m.Header == AppServices.Loc[key]);
    }

    /// <summary>A click on a menu item, as the operator's.</summary>
    internal static void Click(MenuItem item)
    {
        item.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>A language pack the operator put in the user folder of <paramref name="folder"/>.</summary>
    internal static void UserPack(string folder, string json)
    {
        var lang = Directory.CreateDirectory(new SettingsStore(folder).UserLanguageFolder).FullName;
        // Naming the file de.json gives the pack the language code "de", which is what the saved
        // settings later hold.
        File.WriteAllText(Path.Combine(lang, "de.json"), json);
    }

    [AvaloniaFact]
    public async Task Wizard_refuses_a_wrong_call_or_locator_then_saves_station_language_theme_and_log()
    {
        var folder = TestApp.NewFolder();
        UserPack(folder, """{"_name":"Deutsch","firstRun.title":"Willkommen","error.callsign":"Kein Rufzeichen."}""");
        // A folder with no completed first run starts on the wizard rather than the main window.
        var wizard = Assert.IsType<FirstRunWindow>(TestApp.Start(folder));
        var vm = (FirstRunViewModel)wizard.DataContext!;

        vm.SelectedLanguage = vm.Languages.Single(l => l.Name == "Deutsch");
        Assert.Equal("Willkommen", vm.Heading);
        // The combo index is the ThemeMode value, and the theme is applied as soon as the
        // selection changes.
        wizard.FindControl<ComboBox>("ThemeBox")!.SelectedIndex = (int)ThemeMode.Dark;
        Assert.Equal(ThemeVariant.Dark, Application.Current!.ActualThemeVariant);

        // A wrong call and a wrong locator: their messages, and Save writes nothing.
        vm.Callsign = "ik0";
        vm.Locator = "ZZ99";
        // The German pack's text is used because the language was switched just before.
        Assert.Equal("Kein Rufzeichen.", vm.CallsignError);
        Assert.Equal(AppServices.Loc["error.locator"], vm.LocatorError);
        await vm.SaveCommand.ExecuteAsync(null);
        // While either field has an error, Save neither marks the first run as done nor swaps the
        // main window.
        Assert.False(AppServices.Settings.FirstRunCompleted);
        Assert.Same(wizard, TestApp.Desktop.MainWindow);

        // Lowercase input is accepted, and the saved call comes out in uppercase.
        vm.Callsign = "ik0abc";
        vm.Locator = "jn61fw";
        vm.OperatorName = "Anna";
        Assert.Null(vm.CallsignError);
        Assert.Null(vm.LocatorError);
        await vm.SaveCommand.ExecuteAsync(null);
        Dispatcher.UIThread.RunJobs();

        // A successful save replaces the wizard with the main window.
        var main = Assert.IsType<MainWindow>(TestApp.Desktop.MainWindow);
        Assert.Equal("IK0ABC", StationBarViewModel.Instance.OwnCallsign);
        var saved = new SettingsStore(folder).Load();
        Assert.True(saved.FirstRunCompleted);
        Assert.Equal("de", saved.Language);
        Assert.Equal(ThemeMode.Dark, saved.Theme);
        await using (var db = AppServices.OpenDatabase())
        {
            var p = await db.StationProfiles.SingleAsync();
            // The locator is stored as "JN61fw", with the first four characters in uppercase and
            // the subsquare in lowercase.
            Assert.Equal(("IK0ABC", "JN61fw", "Anna", true), (p.Callsign, p.Gridsquare, p.OperatorName, p.IsDefault));
        }
        Assert.Equal(Path.Combine(folder, "logbook.sqlite"), AppServices.DatabasePath);
        main.Close();
    }

    [AvaloniaFact]
    public async Task Station_menu_edits_the_same_profile_row()
    {
        var main = await TestApp.StartMainAsync("IK0ABC", "JN61FW");
        Guid id;
        // The row's Id is kept to show that saving updates this row instead of adding a new one.
        await using (var db = AppServices.OpenDatabase()) id = (await db.StationProfiles.SingleAsync()).Id;

        Click(Item(main, "station.title"));
        var edit = Assert.Single(main.OwnedWindows.OfType<FirstRunWindow>());
        var vm = (FirstRunViewModel)edit.DataContext!;
        Assert.True(vm.IsEditMode);
        Assert.Equal(("IK0ABC", "JN61FW"), (vm.Callsign, vm.Locator));

        // A four-character locator is enough to allow saving.
        vm.Locator = "JN62";
        Assert.True(vm.CanSave);
        vm.Callsign = "IK0XYZ";
        // A decimal comma is accepted, and "0,5" is stored as 0.5 W.
        vm.Power = "0,5";
        await vm.SaveCommand.ExecuteAsync(null);
        Dispatcher.UIThread.RunJobs();

        Assert.Empty(main.OwnedWindows);
        await using (var db = AppServices.OpenDatabase())
        {
            var p = await db.StationProfiles.SingleAsync();
            // The profile name follows the new call.
            Assert.Equal((id, "IK0XYZ", "IK0XYZ", "JN62", 0.5), (p.Id, p.ProfileName, p.Callsign, p.Gridsquare, p.PowerW));
        }
        Assert.Contains("IK0XYZ", ((MainWindowViewModel)main.DataContext!).StationText);
        main.Close();
    }
}
