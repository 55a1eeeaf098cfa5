/*
 * Exercises the links feature through the headless UI. Each test starts the main window and opens
 * the links window from the Programs menu. It switches links on with their own local ports, saves,
 * and feeds QSOs in over UDP or TCP on loopback. It then checks what the links did by polling the
 * database, the activity list and the process-wide form singleton.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Domain;
using LogBook.Links;
using LogBook.Tests.App;
using LogBook.Tests.Radio;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Tests.Jobs.Links;

/// <summary>Job 14: the links window, QSOs from the four links saved to the log, a WSJT-X draft in
/// the form, and a program started from the Programs menu.</summary>
[Collection("App")]
public class LinksJobTests
{
    /// <summary>
    /// The null-forgiving operator assumes MainWindow names a menu item "ProgramsMenu"; renaming it
    /// turns every test into a null dereference.
    /// </summary>
    private static MenuItem ProgramsMenu(MainWindow main) => main.FindControl<MenuItem>("ProgramsMenu")!;

    /// <summary>
    /// Raising the routed click event runs the item's handlers directly, with no pointer input
    /// needed on the headless platform.
    /// </summary>
    private static void Click(MenuItem item) => item.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));

    /// <summary>Programs ▸ Links… opens the links window, as the operator does.</summary>
    private static LinksWindow OpenLinks(MainWindow main)
    {
        // Relies on the links entry being the last direct item of the Programs menu; an item
        // appended after it would be clicked instead.
        Click(ProgramsMenu(main).Items.OfType<MenuItem>().Last());
        // Draining the dispatcher lets the click handler show the window, so it is already among
        // the owned windows when they are searched.
        Dispatcher.UIThread.RunJobs();
        return main.OwnedWindows.OfType<LinksWindow>().Single();
    }

    private static void Save(LinksWindow window)
    {
        // The save button is found only by its "accent" class, so a second accent button in the
        // window would make Single throw.
        var save = window.GetVisualDescendants().OfType<Button>().Single(b => b.Classes.Contains("accent"));
        save.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        // The save handler's queued work, including closing the window, runs here; the first test
        // depends on this when it expects no owned windows.
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>
    /// Polls up to 100 times with 100 ms pauses (about 10 s) until at least count QSOs are stored.
    /// It returns the last read, sorted by callsign with confirmations loaded, even when it is
    /// short, so the callers' asserts are what fail.
    /// </summary>
    private static async Task<List<Qso>> Log(int count)
    {
        List<Qso> qsos = [];
        for (var i = 0; i < 100; i++)
        {
            // Pumps the UI thread each round, so any work the links posted to it can run before
            // the read.
            Dispatcher.UIThread.RunJobs();
            // A new context on each pass reads the rows as they are now, instead of entities
            // tracked by an earlier context.
            await using var db = AppServices.OpenDatabase();
            qsos = await db.Qsos.Include(q => q.Confirmations).OrderBy(q => q.Callsign).ToListAsync();
            if (qsos.Count >= count) break;
            await Task.Delay(100);
        }
        return qsos;
    }

    /// <summary>
    /// Only the call's length prefix is computed; the other lengths match their literal values, so
    /// a caller that changes a value must change its length too, as the duplicate test does for the
    /// frequency.
    /// </summary>
    private static string Adif(string call, string time) =>
        $"<call:{call.Length}>{call} <qso_date:8>20240501 <time_on:6>{time} <freq:6>14.074 <mode:3>FT8 <rst_sent:3>-10 <eor>";

    [AvaloniaFact]
    public async Task Links_window_turns_on_the_four_links_and_each_saves_its_qso_to_the_log()
    {
        var ct = TestContext.Current.CancellationToken;
        var main = await TestApp.StartMainAsync();
        // The country file, as Tools ▸ Load country file takes it; one upload service on, sent by hand.
        Assert.True(CtyService.TryImport("/usr/share/hamradio-files/cty.csv"));
        // With this one upload service on, every QSO a link saves is expected to carry exactly one
        // queued HamQth confirmation.
        AppServices.Settings.Upload.HamQth.Enabled = true;

        var window = OpenLinks(main);
        var vm = (LinksViewModel)window.DataContext!;
        // Each link gets its own port so the four listeners don't collide.
        int adif = Proc.FreePort(), wsjtx = Proc.FreePort(), n1mm = Proc.FreePort(), tcp = Proc.FreePort();
        (vm.AdifOn, vm.AdifPort, vm.WsjtxOn, vm.WsjtxPort) = (true, adif, true, wsjtx);
        (vm.N1mmOn, vm.N1mmPort, vm.TcpOn, vm.TcpPort) = (true, n1mm, true, tcp);
        Save(window);
        Assert.Empty(main.OwnedWindows);
        // The status text holds one part per running link, separated by '·', so four parts mean
        // all four listeners started.
        Assert.Equal(4, LinkController.Instance.StatusText.Split('·').Length);

        using var udp = new UdpClient();
        // Each link gets its own format: the WSJT-X port a logged-ADIF message whose ADIF has a
        // header ended by <EOH>, the ADIF port a bare record, the N1MM port a contactinfo XML
        // document, and the TCP port an ADDADIFRECORD command.
        await udp.SendAsync(WsjtxMessage.BuildLoggedAdif("WSJT-X", "<adif_ver:5>3.1.0<EOH>" + Adif("W1AW", "120000")),
            new IPEndPoint(IPAddress.Loopback, wsjtx), ct);
        await udp.SendAsync(Encoding.UTF8.GetBytes(Adif("JA1XYZ", "120500")), new IPEndPoint(IPAddress.Loopback, adif), ct);
        await udp.SendAsync(Encoding.UTF8.GetBytes(
            "<?xml version=\"1.0\"?><contactinfo><call>DL1ABC</call><timestamp>2024-05-01 12:10:00</timestamp>"
            + "<txfreq>1407400</txfreq><mode>FT8</mode><contestname>DX</contestname></contactinfo>"),
            new IPEndPoint(IPAddress.Loopback, n1mm), ct);
        // Disposing the client closes the connection right after the write, so the TCP link must
        // read the command that arrives just before the peer closes.
        using (var n3fjp = new TcpClient())
        {
            await n3fjp.ConnectAsync(IPAddress.Loopback, tcp, ct);
            await n3fjp.GetStream().WriteAsync(Encoding.UTF8.GetBytes(
                "<CMD><ADDADIFRECORD><VALUE>" + Adif("VK2ABC", "121500") + "</VALUE></CMD>"), ct);
        }

        // Waits for all four QSOs, one per link, which may arrive in any order.
        var log = await Log(4);
        Assert.Equal(["DL1ABC", "JA1XYZ", "VK2ABC", "W1AW"], log.Select(q => q.Callsign));
        // These values follow the callsign order above and come from the country file imported at
        // the start of the test.
        Assert.Equal([230, 339, 150, 291], log.Select(q => q.Dxcc));
        // No message carries the station call or grid, so the program fills them in; each record's
        // 14.074 MHz frequency puts it on 20m.
        Assert.All(log, q => Assert.Equal(("20m", "IK0ABC", "JN61fw"), (q.Band, q.StationCallsign, q.MyGridsquare)));
        Assert.All(log, q => Assert.Equal((ConfirmationService.HamQth, QslStatus.Queued),
            (q.Confirmations.Single().Service, q.Confirmations.Single().SentStatus)));
        // The status bar shows the last QSO a link logged.
        Assert.Contains(main.GetVisualDescendants().OfType<TextBlock>(),
            t => t.Text == LinkController.Instance.LastReceived && t.Text.Length > 0 && t.IsEffectivelyVisible);
        main.Close();
    }

    /// <summary>
    /// FollowInForm makes WSJT-X status messages fill the entry form as a draft, besides logging
    /// what WSJT-X logs.
    /// </summary>
    [AvaloniaFact]
    public async Task Wsjtx_status_fills_a_draft_in_the_form_and_its_logged_qso_takes_the_forms_extras()
    {
        var ct = TestContext.Current.CancellationToken;
        var main = await TestApp.StartMainAsync();
        var window = OpenLinks(main);
        var vm = (LinksViewModel)window.DataContext!;
        var port = Proc.FreePort();
        (vm.WsjtxOn, vm.WsjtxPort, vm.FollowInForm) = (true, port, true);
        Save(window);

        // The form starts empty, as the operator leaves it with Clear (the form lives as long as
        // the process, and an earlier test filled it).
        var form = QsoEntryFormViewModel.Instance;
        // The form is a singleton shared by every test in the process, so it is cleared before the
        // draft is checked.
        form.ClearCommand.Execute(null);
        using var udp = new UdpClient();
        var to = new IPEndPoint(IPAddress.Loopback, port);
        await udp.SendAsync(WsjtxMessage.BuildStatus("WSJT-X", 14_074_000, "FT8", "K1ABC", "-12", "FN42"), to, ct);
        // Waits up to about 5 s for the status message to reach the form, pumping the UI thread
        // between checks.
        for (var i = 0; i < 50 && form.Callsign != "K1ABC"; i++) { await Task.Delay(100, ct); Dispatcher.UIThread.RunJobs(); }
        Assert.Equal(("K1ABC", "FN42", "FT8", "-12"), (form.Callsign, form.Locator, form.Mode, form.RstSent));

        // The operator adds a name while WSJT-X works the station; the QSO it logs carries it.
        form.Name = "Bob";
        // The logged record has no name, so the name on the saved QSO can only come from the draft
        // in the form.
        await udp.SendAsync(WsjtxMessage.BuildLoggedAdif("WSJT-X", Adif("K1ABC", "120000")), to, ct);
        var saved = Assert.Single(await Log(1));
        Assert.Equal(("K1ABC", "Bob"), (saved.Callsign, saved.Name));
        Dispatcher.UIThread.RunJobs();
        // Once the QSO is logged, the form's callsign is empty again.
        Assert.Equal("", form.Callsign);
        main.Close();
    }

    [AvaloniaFact]
    public async Task Programs_menu_starts_an_external_program()
    {
        var main = await TestApp.StartMainAsync();
        var folder = TestApp.NewFolder();
        var script = Path.Combine(folder, "beacon-tool");
        var mark = Path.Combine(folder, "started");
        // The script writes to a relative path, so the mark file appears in the test folder only
        // if the program is started with the script's folder as its working directory.
        File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > started\n");
        File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);

        var window = OpenLinks(main);
        var vm = (LinksViewModel)window.DataContext!;
        // The new entry is appended, so its path and arguments are set through the last index.
        vm.AddProgramCommand.Execute(null);
        (vm.Programs[^1].Path, vm.Programs[^1].Arguments) = (script, "--band 20m");
        Save(window);

        // The menu item is matched by formatting links.open with the entry's Name, whatever name
        // the entry derived for itself.
        var item = ProgramsMenu(main).Items.OfType<MenuItem>().Single(i => Equals(i.Header, AppServices.Loc.Format("links.open", vm.Programs[^1].Name)));
        Assert.True(item.IsEnabled);
        Click(item);
        for (var i = 0; i < 50 && !File.Exists(mark); i++) await Task.Delay(100, TestContext.Current.CancellationToken);
        // Trim drops the newline that echo writes after the arguments.
        Assert.Equal("--band 20m", File.ReadAllText(mark).Trim());
        main.Close();
    }

    [AvaloniaFact]
    public async Task A_qso_repeated_within_two_minutes_on_its_band_is_logged_once_and_an_invalid_one_is_only_reported()
    {
        var ct = TestContext.Current.CancellationToken;
        var main = await TestApp.StartMainAsync();
        var window = OpenLinks(main);
        var vm = (LinksViewModel)window.DataContext!;
        var port = Proc.FreePort();
        (vm.AdifOn, vm.AdifPort) = (true, port);
        Save(window);

        using var udp = new UdpClient();
        var to = new IPEndPoint(IPAddress.Loopback, port);
        // Worked case on 20m: the 12:00 QSO is logged, and 12:02 (exactly two minutes later) is
        // dropped as already logged. 12:03 is logged although it is one minute after the dropped
        // 12:02, so repeats are measured against logged QSOs only. 12:01 is on 40m, a different
        // band, and is logged. The last record carries a date that can't exist and is only
        // reported.
        foreach (var adif in new[]
        {
            Adif("W1AW", "120000"), Adif("W1AW", "120200"), Adif("W1AW", "120300"),
            Adif("W1AW", "120100").Replace("<freq:6>14.074", "<freq:5>7.074"),
            "<call:5>K1ABC <qso_date:8>20241341 <time_on:4>1200 <band:3>20m <mode:3>FT8 <eor>",
        })
            await udp.SendAsync(Encoding.UTF8.GetBytes(adif), to, ct);

        var loc = AppServices.Loc;
        var activity = LinkController.Instance.Activity;
        // The invalid record is sent last, so once its report appears the earlier records have
        // been handled.
        for (var i = 0; i < 50 && !activity.Any(a => a.EndsWith(loc.Format("links.invalid", "ADIF UDP", "K1ABC"))); i++)
        { await Task.Delay(100, ct); Dispatcher.UIThread.RunJobs(); }
        Assert.Contains(activity, a => a.EndsWith(loc.Format("links.invalid", "ADIF UDP", "K1ABC")));
        Assert.Contains(activity, a => a.EndsWith(loc.Format("links.already", "ADIF UDP", "W1AW")));
        var log = await Log(3);
        // Ordinal string order sorts band first, then time.
        Assert.Equal(["20m 12:00", "20m 12:03", "40m 12:01"], log.Select(q => $"{q.Band} {q.QsoStartUtc:HH:mm}").Order());
        main.Close();
    }
}
