using LogBook.Lookup;

namespace LogBook.Tests.Online.Services;

[Collection("services")]
public sealed class CallbookTests(StandIn standIn)
{
    private static readonly HttpClient Http = CallbookService.CreateHttp("test");
    private static CancellationToken Ct => TestContext.Current.CancellationToken;

    private CallbookService Service(params ICallbook[] books) =>
        new(books, Path.Combine(standIn.Folder, Guid.NewGuid().ToString("N")), Http, TimeSpan.FromDays(30));

    [Fact]
    public async Task HamQth_lookup_finds_a_portable_call_by_its_home_call_and_logs_in_again_after_expiry()
    {
        var service = Service(new HamQthClient(Http, "hamuser", "hampass", "LogStation-test"));

        // Both a prefix and a suffix surround the home call. The result keeps the full call as
        // typed, while the data comes from the home call's record.
        var portable = await service.LookupAsync("EA8/DL1ABC/P", Ct);
        Assert.Equal(("EA8/DL1ABC/P", "Hans", "Muster", "HamQTH"),
            (portable.Info!.Callsign, portable.Info.FirstName, portable.Info.LastName, portable.Info.Source));

        await standIn.Control("expire");
        Assert.Equal("Eva", (await service.LookupAsync("DL2XYZ", Ct)).Info!.FirstName);
        var none = await service.LookupAsync("K1NONE", Ct);
        // An unknown call is neither an error nor a result.
        Assert.Equal((null, null), (none.Info, none.Error));
    }

    [Fact]
    public async Task A_refused_callbook_login_is_reported_and_the_next_book_still_answers()
    {
        var refusedQrz = new QrzClient(Http, "qrzuser", "wrong", "LogStation-test");

        var refused = await Service(refusedQrz).LookupAsync("DL1ABC", Ct);
        // The error text carries the book's name in front of the server's message.
        Assert.Equal((null, "QRZ.com: Username/password incorrect"), (refused.Info, refused.Error));

        // With the refused book first, the service still moves on and takes the answer from the
        // second.
        var next = await Service(refusedQrz, new HamQthClient(Http, "hamuser", "hampass", "LogStation-test")).LookupAsync("DL1ABC", Ct);
        Assert.Equal("HamQTH", next.Info!.Source);
    }
}
