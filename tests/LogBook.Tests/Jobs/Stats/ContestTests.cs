/*
 * Drives the contest and Cabrillo export windows through the main window's menus in a headless
 * app, the way an operator would. The first test logs two contacts and checks serial numbering,
 * the dupe warning, the running counts, that a reopened window resumes numbering from the stored
 * log, and the exported Cabrillo text. The second test checks each refusal message in the order
 * the checks are made. Frequency and mode are set on the shared entry form singleton, and the
 * contest window logs with those values.
 */
using Avalonia.Headless.XUnit;
using LogBook.App.Services;
using LogBook.App.ViewModels;
using LogBook.App.Views;
using LogBook.Tests.App;
using LogBook.Tests.Radio;

namespace LogBook.Tests.Jobs.Stats;

[Collection("App")]
public class ContestTests
{
    [AvaloniaFact]
    public async Task Contest_calls_are_logged_with_serials_a_dupe_shown_and_the_contest_exported_to_Cabrillo()
    {
        var main = await TestApp.StartMainAsync();
        // Country data is loaded first because the DXCC multiplier chosen below is counted from
        // it. The two calls then fall in different entities, which gives the multiplier count of 2
        // checked further down.
        Assert.True(CtyService.TryImport("/usr/share/hamradio-files/cty.csv"));
        var form = QsoEntryFormViewModel.Instance;
        form.Mode = "CW";
        form.FrequencyText = "14025";

        var contest = Menus.Open<ContestWindow>(main, "contest.title").Vm;
        contest.Contest = "cq-ww-cw";
        contest.MultIndex = 1;                       // DXCC
        // Fills the two fields the operator types and presses log; the result tells whether a
        // contact was actually stored.
        async Task<bool> Log(string call, string exchange)
        {
            contest.Callsign = call;
            contest.Received = exchange;
            return await contest.LogAsync();
        }
        Assert.True(await Log("DL1ABC", "14"));
        Assert.Contains("001", contest.Status);
        // The first contact took serial 001 and this one 002, so the sent exchange now offers 003.
        Assert.True(await Log("K1ABC", "5"));
        Assert.Equal("003", contest.SentExchange);

        // Typed in lower case on purpose: the dupe check still matches the earlier upper-case
        // call.
        contest.Callsign = "dl1abc";
        Assert.True(contest.IsDupe);
        Assert.Contains(AppServices.Loc["contest.dupe"], contest.CheckText);
        Assert.False(await Log("DL1ABC", "14"));     // shown first, logged at the second Enter
        Assert.Equal(AppServices.Loc["contest.dupeAgain"], contest.Status);
        // The refused dupe left the count at two, and both contacts fall inside the last 10 and 60
        // minutes, so both rates are 2.
        Assert.Equal((2, 2, 2, 2), (contest.QsoCount, contest.Multipliers, contest.Rate10, contest.Rate60));
        Assert.Equal(["K1ABC", "DL1ABC"], contest.Recent.Select(l => l.Callsign));

        // Opened again, the window goes on past the serials the log already holds.
        contest.NextSerial = 1;
        main.OwnedWindows.OfType<ContestWindow>().Single().Close();
        var again = Menus.Open<ContestWindow>(main, "contest.title").Vm;
        // The reopened window loads its counts asynchronously, so the test polls until both
        // contacts are back before it checks the serial.
        await Proc.Until(() => Task.FromResult(again.QsoCount == 2));
        Assert.Equal("003", again.SentExchange);

        var cabrillo = Menus.Open<CabrilloWindow>(main, "menu.file.exportCabrillo").Vm;
        await Proc.Until(() => Task.FromResult(cabrillo.Preview.Length > 0));
        // The contest typed in lower case comes back upper-case as the Cabrillo contest name.
        Assert.Equal("CQ-WW-CW", cabrillo.SelectedChoice?.ContestId);
        Assert.Equal(("CQ-WW-CW", "IK0ABC", "JN61fw"), (cabrillo.Header.Contest, cabrillo.Header.Callsign, cabrillo.Header.GridLocator));
        var text = await cabrillo.BuildAsync();
        var qsos = text!.Split("\r\n").Where(l => l.StartsWith("QSO:")).ToList();
        Assert.Equal(2, cabrillo.Count);
        // Fields in order are frequency in kHz, mode, UTC date and time, own call, sent report and
        // serial, worked call, and received report and exchange.
        Assert.Matches(@"^QSO: 14025 CW \d{4}-\d\d-\d\d \d{4} IK0ABC +599 001 +DL1ABC +599 14$", qsos[0]);
        Assert.EndsWith("002    K1ABC         599 5", qsos[1]);
        Assert.StartsWith("START-OF-LOG: 3.0\r\nCONTEST: CQ-WW-CW\r\nCALLSIGN: IK0ABC\r\n", text);
        // The suggested file name joins callsign, contest name and the current UTC year.
        Assert.Equal("IK0ABC-CQ-WW-CW-" + DateTime.UtcNow.Year + ".log", cabrillo.SuggestedFileName());
        main.Close();
    }

    [AvaloniaFact]
    public async Task Contest_refuses_a_bad_call_no_contest_or_a_missing_exchange_and_Cabrillo_a_missing_header()
    {
        var main = await TestApp.StartMainAsync();
        QsoEntryFormViewModel.Instance.FrequencyText = "7010";
        var contest = Menus.Open<ContestWindow>(main, "contest.title").Vm;
        contest.Contest = "";
        contest.Callsign = "DL1";
        // The call is checked before the contest, so a blank contest is reported only once the
        // call is valid, and the exchange only after that.
        Assert.False(await contest.LogAsync());
        Assert.Equal(AppServices.Loc["contest.badCall"], contest.Status);
        contest.Callsign = "DL1ABC";
        Assert.False(await contest.LogAsync());
        Assert.Equal(AppServices.Loc["contest.noContest"], contest.Status);
        contest.Contest = "IARU-HF";
        contest.ReceivedLabel = "zone";
        Assert.False(await contest.LogAsync());
        Assert.Equal(AppServices.Loc.Format("contest.noExchange", "zone"), contest.Status);
        Assert.Equal(0, contest.QsoCount);

        var cabrillo = Menus.Open<CabrilloWindow>(main, "menu.file.exportCabrillo").Vm;
        await Proc.Until(() => Task.FromResult(cabrillo.Choices.Count == 1));
        cabrillo.Header.Contest = "";
        Assert.Null(await cabrillo.BuildAsync());
        Assert.Equal(AppServices.Loc["cab.missingHeader"], cabrillo.Status);
        cabrillo.Header.Contest = "IARU-HF";
        cabrillo.FixedExchange = true;
        // A fixed exchange that holds only whitespace counts as missing.
        cabrillo.SentFixed = " ";
        Assert.Null(await cabrillo.BuildAsync());
        Assert.Equal(AppServices.Loc["cab.missingExchange"], cabrillo.Status);
        main.Close();
    }
}
