/*
 * Checks the cluster panel end to end against a cluster node started by a local script on a free
 * port. The log holds one QSO and the radio is connected through Hamlib. The test then adds and
 * selects a node and logs in. It sends a spot and takes in spots from a second client, grading
 * each against the log. Enter on a spot fills the form and tunes the radio, the column choice is
 * saved to the settings, and the node is removed after disconnecting.
 */
using System.Net.Sockets;
using System.Text;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Core.Settings;
using LogBook.Cluster;
using LogBook.Core.Domain;
using LogBook.Core.Stats;
using LogBook.Data.Repositories;
using LogBook.Tests.App;
using LogBook.Tests.Radio;
using static LogBook.Tests.Jobs.Radio.RadioJobTests;

namespace LogBook.Tests.Jobs.Radio;

/// <summary>
/// The shared "App" collection keeps these tests from running in parallel, since they share the
/// singletons used below.
/// </summary>
[Collection("App")]
public class ClusterJobTests
{
    [AvaloniaFact]
    public async Task Cluster_panel_connects_lists_spots_with_needs_sends_and_uses_a_spot_and_keeps_nodes_and_columns()
    {
        var main = await TestApp.StartMainAsync();
        var view = main.GetVisualDescendants().OfType<ClusterView>().Single();
        var cluster = ((ClusterToolViewModel)view.DataContext!).Cluster;
        var form = QsoEntryFormViewModel.Instance;
        // In the log: JA1XYZ on 20 m CW. The radio: Hamlib's dummy rig.
        await using (var db = AppServices.OpenDatabase())
            await new QsoRepository(db).AddAsync(new Qso { Callsign = "JA1XYZ", QsoStartUtc = DateTime.UtcNow.AddDays(-1),
                FrequencyHz = 14_025_000, Band = "20m", Mode = "CW", StationCallsign = "IK0ABC" });
        // The QSO went in through the repository, not the form, so the contact context is told the
        // log changed before spots are graded.
        ContactContext.Current.NotifyLogChanged();
        AppServices.Settings.Cat = new() { Backend = CatBackend.Hamlib, HamlibModel = 1, Port = "/dev/null" };
        RadioController.Instance.Connect();

        // A node added from the "+" flyout is kept in the settings and chosen; Connect logs in.
        var port = Proc.FreePort();
        // Disposing the node at the end of the test stops the script.
        using var node = Proc.Stub("cluster_node.py", port.ToString());
        (cluster.NewNodeName, cluster.NewNodeHost, cluster.NewNodePort) = ("Local", "127.0.0.1", port.ToString());
        cluster.AddNodeCommand.Execute(null);
        // Adding the node both selects it and writes it to the settings with the free port.
        Assert.Equal(("Local", port), (cluster.SelectedNode!.Name, AppServices.Settings.Cluster.CustomNodes.Single().Port));
        cluster.ToggleConnectionCommand.Execute(null);
        // The greeting carries the station call set up by the test app, which shows the login used
        // the configured station.
        await Until(() => cluster.IsConnected && cluster.Console.Any(l => l.Contains("Hello IK0ABC")));

        // A spot sent from the form's call and frequency comes back from the node, as do another user's.
        (form.Callsign, form.FrequencyText) = ("K1ABC", "14.030");
        // The spot is built from the form's call and 14.030 MHz and comes back from the node as a
        // 20 m spot.
        await cluster.SendSpotCommand.ExecuteAsync(null);
        await Until(() => cluster.Spots.Count == 1);
        using var other = new TcpClient("127.0.0.1", port);
        // The first line is the second client's call and the two DX lines follow it, one at
        // 14025.0 kHz and one at 7025.0 kHz.
        await other.GetStream().WriteAsync(Encoding.ASCII.GetBytes("ja2abc\r\nDX 14025.0 JA1XYZ CW\r\nDX 7025.0 JA1XYZ CW\r\n"),
            TestContext.Current.CancellationToken);
        await Until(() => cluster.Spots.Count == 3);
        // The newest spot comes first. The 40 m spot is a new band because the call is only in the
        // log on 20 m, the 20 m CW spot matches the logged QSO and is a dupe, and the sent call is
        // not in the log at all.
        Assert.Equal([("JA1XYZ", "40m", SpotNeed.NewBand), ("JA1XYZ", "20m", SpotNeed.Dupe), ("K1ABC", "20m", SpotNeed.NewOne)],
            cluster.Spots.Select(r => (r.Callsign, r.Band, r.Need)));

        // Enter on a spot fills the form and tunes the radio.
        await Until(() => RadioController.Instance.IsConnected);
        var list = view.FindControl<ListBox>("SpotList")!;
        list.SelectedItem = cluster.Spots[0];
        list.RaiseEvent(new KeyEventArgs { RoutedEvent = InputElement.KeyDownEvent, Key = Key.Enter });
        // The 7025.0 kHz spot tunes VFO A to 7 025 000 Hz.
        await Until(() => RadioController.Instance.State?.VfoAHz == 7_025_000 && form.Callsign == "JA1XYZ");
        Assert.Equal(("JA1XYZ", "40m", "CW"), (form.Callsign, form.Band, form.Mode));

        // Columns chosen in the panel: the header follows and the choice is kept.
        cluster.ColumnChoices.Single(c => c.Column == SpotColumn.Need).Visible = false;
        cluster.MoveColumnUpCommand.Execute(cluster.ColumnChoices.Single(c => c.Column == SpotColumn.Callsign));
        string[] chosen = ["Time", "Callsign", "Frequency", "Country"];
        // With Need hidden and Callsign moved up one place, the saved list holds only the visible
        // columns in their new order.
        Assert.Equal(chosen, AppServices.Settings.Cluster.Columns);
        var header = view.FindControl<ContentControl>("SpotHeader")!.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text);
        // Each header text is the localized "cluster.col." key, for example "Callsign" becomes
        // "cluster.col.callsign".
        Assert.Equal(chosen.Select(c => AppServices.Loc["cluster.col." + c.ToLowerInvariant()]), header);

        // Disconnected, the added node is removed again.
        cluster.ToggleConnectionCommand.Execute(null);
        Assert.False(cluster.IsActive);
        // The node is removed only after the panel has become inactive.
        cluster.RemoveNodeCommand.Execute(null);
        Assert.Empty(AppServices.Settings.Cluster.CustomNodes);
        Assert.DoesNotContain(cluster.Nodes, n => n.Name == "Local");
        main.Close();
        // The radio controller is a singleton, so its service is stopped for the next test.
        await RadioController.Instance.Service.StopAsync();
    }
}
