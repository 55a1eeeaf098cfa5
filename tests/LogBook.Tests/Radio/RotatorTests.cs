using LogBook.Rotator;

namespace LogBook.Tests.Radio;

public class RotatorTests
{
    [Fact]
    public async Task Client_turns_the_antenna_and_reads_back_the_heading()
    {
        var port = Proc.FreePort();
        var client = new PstClient(port);
        Assert.Null(await client.QueryAsync(TimeSpan.FromMilliseconds(300)));   // nessuno in ascolto
        using var rotor = Proc.Stub("pst_rotator.py", port.ToString(), "360");
        Assert.Equal(0, await client.QueryAsync(TimeSpan.FromSeconds(2)));
        await client.TurnAsync(RotorMath.Normalize(-45));
        await Proc.Until(async () => await client.QueryAsync(TimeSpan.FromSeconds(1)) == 315);
    }
}
