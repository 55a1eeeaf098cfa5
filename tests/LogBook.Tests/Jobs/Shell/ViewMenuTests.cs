/*
 * Changes the language, theme, distance unit, zoom and diagnostics level from the menus, then
 * starts again in the same data folder. The second start must bring each choice back from
 * settings.json. The first start creates a station profile and is closed, then a user German pack
 * is added and the app is started again so the pack is offered in the Language menu. Diag.Level is
 * global, so it is restored at the end.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Diagnostics;
using LogBook.Core.Settings;
using LogBook.Tests.App;
using static LogBook.Tests.Jobs.Shell.FirstRunTests;

namespace LogBook.Tests.Jobs.Shell;

[Collection("App")]
public class ViewMenuTests
{
    [AvaloniaFact]
    public async Task Theme_language_unit_zoom_and_diag_level_from_the_menus_come_back_at_the_next_start()
    {
        var first = await TestApp.StartMainAsync("IK0ABC", "JN61FW");
        var folder = AppServices.Store.DataFolder;
        first.Close();
        // The pack's status text has two placeholders, giving "Station IK0ABC in JN61fw" with the
        // stored locator.
        UserPack(folder, """{"_name":"Deutsch","menu.file":"Datei","status.station":"Station {0} in {1}"}""");
        var main = Assert.IsType<MainWindow>(TestApp.Start(folder));
        var vm = (MainWindowViewModel)main.DataContext!;
        // The level is static and survives the test, so it is saved here and put back in the
        // finally block.
        var before = Diag.Level;
        try
        {
            // The user's pack is in the Language menu and switches the texts, {x:T} ones included.
            var file = Item(main, "menu.file");
            // The Language menu is found by its name because its header text changes with the
            // language.
            var languages = main.GetLogicalDescendants().OfType<MenuItem>().Single(m => m.Name == "LanguageMenu");
            Click(languages.Items.OfType<MenuItem>().Single(m => (string?)m.Header == "Deutsch"));
            // The File item found before the switch now shows the new header, so headers are
            // updated in place.
            Assert.Equal("Datei", file.Header);
            Assert.Equal("Station IK0ABC in JN61fw", vm.StationText);

            Click(Item(main, "theme.dark"));
            Assert.Equal(ThemeVariant.Dark, Application.Current!.ActualThemeVariant);

            // Distances of the contact in the form and on the map follow the unit.
            var form = QsoEntryFormViewModel.Instance;
            form.Callsign = "DL1ABC";
            form.Locator = "JO62QM";
            await form.LookupNowAsync();
            Assert.EndsWith(" km", ContactContext.Current.Distance);
            // The number before the unit is kept to check the conversion after switching to miles.
            var km = double.Parse(ContactContext.Current.Distance.Split(' ')[0]);
            Click(Item(main, "unit.mi"));
            Assert.True(vm.IsMiles);
            Assert.EndsWith(" mi", MapContext.Current.PathText);
            await form.LookupNowAsync();
            Assert.EndsWith(" mi", ContactContext.Current.Distance);
            // Miles equal kilometres divided by 1.609344, for example 1000 km gives 621.4 mi,
            // checked within 1.0.
            Assert.Equal(km / 1.609344, double.Parse(ContactContext.Current.Distance.Split(' ')[0]), 1.0);
            form.ClearCommand.Execute(null);

            Click(Item(main, "menu.view.zoomIn"));
            Click(Item(main, "menu.view.zoomIn"));
            var scale = (ScaleTransform)main.GetLogicalDescendants().OfType<LayoutTransformControl>().Single().LayoutTransform!;
            // Two zoom steps from 1.0 give 1.2, so each step adds 0.1 to both axes.
            Assert.Equal((1.2, 1.2), (scale.ScaleX, scale.ScaleY));

            Click(Item(main, "diag.detailed"));
            Assert.Equal(DiagLevel.Detailed, Diag.Level);
            Assert.True(vm.IsDiagDetailed);
            main.Close();

            // settings.json brings them back.
            var again = Assert.IsType<MainWindow>(TestApp.Start(folder));
            var s = AppServices.Settings;
            Assert.Equal((ThemeMode.Dark, "de", DistanceUnit.Miles, 1.2, DiagLevel.Detailed),
                (s.Theme, s.Language, s.DistanceUnit, s.UiScale, s.DiagnosticLevel));
            Assert.Equal("Datei", Item(again, "menu.file").Header);
            Assert.Equal(ThemeVariant.Dark, Application.Current.ActualThemeVariant);
            Assert.True(((MainWindowViewModel)again.DataContext!).IsMiles);
            Click(Item(again, "menu.view.zoomReset"));
            // Resetting the zoom sets the saved scale back to 1.0.
            Assert.Equal(1.0, AppServices.Settings.UiScale);
            again.Close();
        }
        finally
        {
            Diag.Level = before;
        }
    }
}
