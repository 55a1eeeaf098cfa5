/*
 * Writes two ADIF records as a Cabrillo 3.0 log and checks the header lines, the fixed-column QSO
 * lines and a fixed sent exchange without RST.
 */
using LogBook.Core.Adif;
using LogBook.Core.Cabrillo;

namespace LogBook.Tests.Areas;

public class CabrilloTests
{
    private static AdifRecord Record(params (string Field, string Value)[] fields)
    {
        var r = new AdifRecord();
        foreach (var (f, v) in fields) r[f] = v;
        return r;
    }

    [Fact]
    public void Two_qsos_are_written_in_cabrillo_3()
    {
        AdifRecord[] records =
        [
            Record(("FREQ", "14.0255"), ("BAND", "20m"), ("MODE", "CW"), ("QSO_DATE", "20241123"), ("TIME_ON", "071502"),
                ("CALL", "k1abc"), ("RST_SENT", "599"), ("RST_RCVD", "599"), ("STX_STRING", "001"), ("SRX_STRING", "5")),
            Record(("FREQ", "144.300"), ("BAND", "2m"), ("MODE", "SSB"), ("QSO_DATE", "20241123"), ("TIME_ON", "0801"),
                ("CALL", "DL1AAA"), ("RST_SENT", "59"), ("RST_RCVD", "57"), ("STX", "2"), ("SRX_STRING", "14")),
        ];
        var header = new CabrilloHeader { Contest = "cq-ww-cw", Callsign = "ik2xyz", Address = "Via Roma 1\nMilano", CategoryOverlay = "" };
        var text = CabrilloWriter.Write(header, records, new CabrilloOptions { CreatedBy = "LogStation 1.0" });
        var lines = text.Split("\r\n");
        Assert.Equal("START-OF-LOG: 3.0", lines[0]);
        Assert.Contains("CONTEST: CQ-WW-CW", lines);
        Assert.Contains("CALLSIGN: IK2XYZ", lines);
        // A multi-line address becomes one ADDRESS line per line of text, and an empty overlay is
        // left out.
        Assert.Equal(["ADDRESS: Via Roma 1", "ADDRESS: Milano"], lines.Where(l => l.StartsWith("ADDRESS:")));
        Assert.DoesNotContain(lines, l => l.StartsWith("CATEGORY-OVERLAY"));
        Assert.Equal("CREATED-BY: LogStation 1.0", lines[^5]);
        // 14.0255 MHz is written as 14026 kHz, TIME_ON is cut to hours and minutes, and calls are
        // uppercased; the sent exchange is RST then STX_STRING, or STX when that is absent. The 2m
        // line shows SSB as PH and its frequency as 144.
        Assert.Equal("QSO: 14026 CW 2024-11-23 0715 IK2XYZ        599 001    K1ABC         599 5", lines[^4]);
        Assert.Equal("QSO:   144 PH 2024-11-23 0801 IK2XYZ        59  2      DL1AAA        57  14", lines[^3]);
        // The text ends with CRLF after END-OF-LOG, so the split leaves an empty last element.
        Assert.Equal(["END-OF-LOG:", ""], lines[^2..]);

        var fixedNoRst = CabrilloWriter.Write(header, records[..1],
            new CabrilloOptions { SentKind = SentExchangeKind.Fixed, SentFixed = "15", NoRst = true }).Split("\r\n");
        // A fixed sent exchange replaces the serial, and NoRst drops both reports.
        Assert.Equal("QSO: 14026 CW 2024-11-23 0715 IK2XYZ        15     K1ABC         5", fixedNoRst[^3]);
    }
}
