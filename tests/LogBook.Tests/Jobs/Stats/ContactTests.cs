/*
 * Enters a call that is already in the log and checks what the contact panels show. The log, the
 * country file and a QRZ callbook on local services all feed them: name, locator, country,
 * duplicate status, confirmation marks, the band grid and map flags. The test then moves the map
 * between its dock tab and its own window. After that it stops the services and shows that a call
 * already looked up is still answered from the callbook cache. The callbook controller is reset at
 * the end so the next start builds its own callbook.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Dock.Model.Core;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Domain;
using LogBook.Data.Repositories;
using LogBook.Tests.App;
using LogBook.Tests.Online.Services;
using LogBook.Tests.Radio;

namespace LogBook.Tests.Jobs.Stats;

[Collection("App")]
public class ContactTests
{
    /// <summary>
    /// Flattens the dock tree, listing each dock before its visible children, so a dock can be
    /// found by Id.
    /// </summary>
    private static IEnumerable<IDockable> Dockables(IDockable d) =>
        d is IDock { VisibleDockables: { } children } ? children.SelectMany(Dockables).Prepend(d) : [d];

    /// <summary>
    /// Joins every visible TextBlock text with "|" so that one Contains check covers the whole
    /// view.
    /// </summary>
    private static string Texts(Control c) => string.Join("|", c.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text));

    [AvaloniaFact]
    public async Task A_call_worked_before_fills_the_panels_from_the_log_the_callbook_and_the_map()
    {
        // The variable is nullable so that the finally block disposes the services only if the
        // test has not already done so.
        StandIn? services = new();
        await services.InitializeAsync();
        try
        {
            var main = await TestApp.StartMainAsync();
            // A low screen: the compact layout, where the map is a tab beside the callsign panel.
            var layout = (MainWindowViewModel)main.DataContext!;
            // Setting a fixed height and calling AdaptToScreen chooses the layout without
            // depending on the real screen.
            layout.ScreenHeight = () => 1050;
            layout.AdaptToScreen();
            Assert.True(CtyService.TryImport("/usr/share/hamradio-files/cty.csv"));
            await using (var db = AppServices.OpenDatabase())
            {
                // This earlier QSO has a LoTW confirmation on 20 m phone, and the second QSO is an
                // unconfirmed 40 m CW contact with another call from the same entity.
                var before = new Qso { Callsign = "DL1ABC", Band = "20m", Mode = "SSB", Submode = "USB", Gridsquare = "JO62qm", Dxcc = 230,
                    Country = "Fed. Rep. of Germany", StationCallsign = "IK0ABC", QsoStartUtc = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc) };
                before.Confirmations.Add(new QsoConfirmation { QsoId = before.Id, Service = ConfirmationService.Lotw, ReceivedStatus = QslStatus.Yes });
                await new QsoRepository(db).AddAsync(before);
                await new QsoRepository(db).AddAsync(new Qso { Callsign = "DL2XYZ", Band = "40m", Mode = "CW", Gridsquare = "JO62ab", Dxcc = 230,
                    Country = "Fed. Rep. of Germany", StationCallsign = "IK0ABC", QsoStartUtc = new DateTime(2024, 5, 2, 10, 0, 0, DateTimeKind.Utc) });
            }

            // The callbook, set up in the online settings.
            var online = Menus.Open<OnlineServicesWindow>(main, "menu.settings.online");
            var settings = (OnlineServicesViewModel)online.DataContext!;
            (settings.QrzEnabled, settings.QrzUser, settings.QrzPassword) = (true, "qrzuser", "qrzpass");
            online.GetLogicalDescendants().OfType<Button>().First(b => Equals(b.Content, AppServices.Loc["online.save"]))
                .RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            // Saving closes the settings window, which marks when the callbook settings are in
            // place.
            await Proc.Until(() => Task.FromResult(!online.IsVisible));

            var form = QsoEntryFormViewModel.Instance;
            form.ClearCommand.Execute(null);
            form.FrequencyText = "14200";
            form.Mode = "USB";
            form.Callsign = "DL1ABC";
            var ctx = ContactContext.Current;
            // Two flags appear because both logged calls have a grid square.
            await Proc.Until(() => Task.FromResult(ctx.HasCallbook && ctx.Flags.Count == 2));
            // The form's locator is taken from the callbook in uppercase, even though the log
            // stores it with the subsquare in lowercase.
            Assert.Equal(("Hans Muster", "JO62QM", "Hans"), (ctx.CbName, form.Locator, form.Name));
            Assert.Equal("Fed. Rep. of Germany · DXCC 230", ctx.Country);
            Assert.True(ctx.IsDuplicate);
            Assert.Equal(("20m", "USB"), (ctx.History.Single().Band, ctx.History.Single().Mode));
            var lotw = ctx.Services.Single(s => s.Service == "LoTW");
            // LoTW holds the only confirmation, so its country, band and mode marks are ticks,
            // while eQSL shows "•" in all three.
            Assert.Equal(("✓", "✓", "✓"), (lotw.Country.Text, lotw.Band.Text, lotw.Mode.Text));
            var eqsl = ctx.Services.Single(s => s.Service == "eQSL");
            Assert.Equal(("•", "•", "•"), (eqsl.Country.Text, eqsl.Band.Text, eqsl.Mode.Text));
            var column = WorkedStatsColumn("20m");
            // The phone row for 20 m is confirmed and was worked with this very call.
            Assert.True(ctx.BandGrid.Single(r => r.ModeClass == "PH").Cells[column] is { IsConfirmed: true, ThisCallsign: true });
            // The CW row for 40 m was worked only with the other call.
            Assert.True(ctx.BandGrid.Single(r => r.ModeClass == "CW").Cells[WorkedStatsColumn("40m")] is { IsWorked: true, ThisCallsign: false });
            Assert.Equal(["DL1ABC", "DL2XYZ"], ctx.Flags.Select(f => f.Label).Order());
            Dispatcher.UIThread.RunJobs();
            var stats = Texts(main.GetVisualDescendants().OfType<ContactStatsView>().Single());
            Assert.True(stats.Contains("DL2XYZ") && stats.Contains("✓"), stats);
            Assert.Contains("Hans Muster", Texts(main.GetVisualDescendants().OfType<CallsignInfoView>().Single()));
            Assert.Contains("Fed. Rep. of Germany · DXCC 230", Texts(main.GetVisualDescendants().OfType<CallsignInfoView>().Single()));

            // The map: from the station's square to the contact's, in the panel and in its own window.
            var map = MapContext.Current;
            var tabs = (IDock)Dockables(layout.Layout!).Single(d => d.Id == "InfoDock");
            // In the compact layout the map is a tab in InfoDock, so it has to be made active
            // before its view exists.
            tabs.ActiveDockable = tabs.VisibleDockables!.Single(d => d.Id == "Map");
            Dispatcher.UIThread.RunJobs();
            Assert.Equal("DL1ABC · JO62QM", map.TargetText);
            // The path text must start with a non-space character, so it is not empty or padded.
            Assert.Matches(@"^\S", map.PathText);
            Assert.Contains(map.PathText, Texts(main.GetVisualDescendants().OfType<MapView>().Single()));
            var detached = Menus.Open<Window>(main, "menu.view.mapWindow");
            Assert.Same(MapWindowController.Window, detached);
            Dispatcher.UIThread.RunJobs();
            Assert.Contains(map.PathText, Texts(detached));
            // While the map is detached, the main window holds no map view.
            Assert.Empty(main.GetVisualDescendants().OfType<MapView>());
            // Clicking the same menu item again reattaches the map to the panel.
            Menus.Click(main, "menu.view.mapWindow");
            Assert.False(MapWindowController.IsDetached);
            Dispatcher.UIThread.RunJobs();
            Assert.Single(main.GetVisualDescendants().OfType<MapView>());

            // With the callbook gone, the answer comes from the cache.
            await services.DisposeAsync();
            // The services are already disposed, so setting the variable to null keeps the finally
            // block from disposing them twice.
            services = null;
            form.Callsign = "DL2XYZ";
            // The other call was never looked up, so without the services there is no callbook
            // answer, only a message.
            await Proc.Until(() => Task.FromResult(!ctx.HasCallbook && ctx.CallbookMessage.Length > 0));
            form.Callsign = "DL1ABC";
            // The call looked up earlier is answered again, now from the cache.
            await Proc.Until(() => Task.FromResult(ctx.HasCallbook));
            Assert.Equal("Hans Muster", ctx.CbName);
            main.Close();
        }
        finally
        {
            // A stand-in left running would hold the test run open; the next start builds its own callbook.
            if (services is not null) await services.DisposeAsync();
            // Resetting the callbook controller keeps a cached callbook from carrying over into
            // the next test.
            CallbookController.Reset();
        }
    }

    /// <summary>
    /// Gives the column of a band in the worked-stats grid, or -1 when the band is not in the grid.
    /// </summary>
    private static int WorkedStatsColumn(string band) => LogBook.Core.Stats.WorkedStats.GridBands.ToList().IndexOf(band);
}
