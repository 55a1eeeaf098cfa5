using System.Diagnostics;
using LogBook.Core.Net;

namespace LogBook.Tests.Online.Services;

/// <summary>
/// Starts stubs/services.py on a free port with the accounts below, and points the program's clients at it
/// through LOGSTATION_SERVICES_BASE (and stubs/tqsl at the station location "Home" through TQSLDIR).
/// </summary>
public sealed class StandIn : IAsyncLifetime
{
    public const string Config = """
        {"qrz": {"QRZ-KEY-1": "IZ0ABC"}, "qrzxml": {"qrzuser": {"password": "qrzpass", "subexp": "Fri Jan 1 00:00:00 2027"}},
         "hamqth": {"hamuser": "hampass"}, "eqsl": {"IZ0ABC": "eqslpass"}, "lotw": {"IZ0ABC": "lotwpass"}, "hrdlog": {"IZ0ABC": "HRD-CODE"},
         "clublog": [{"email": "op@example.org", "password": "clpass", "token": "cl_token1", "calls": ["IZ0ABC"]}],
         "clublog_api": ["app-key"],
         "callbook": {
           "qrz": {"DL1ABC": {"fname": "Hans", "name": "Muster", "addr2": "Berlin", "country": "Germany",
                              "grid": "JO62qm", "dxcc": "230", "lat": "52.5", "lon": "13.4", "lotw": "1"}},
           "hamqth": {"DL1ABC": {"adr_name": "Hans Muster", "qth": "Berlin", "grid": "JO62qm", "adif": "230"},
                      "DL2XYZ": {"nick": "Eva", "qth": "Hamburg"}}}}
        """;

    /// <summary>
    /// Resolved once by walking up from the test output folder.
    /// </summary>
    public static readonly string Stubs = FindStubs(AppContext.BaseDirectory);
    /// <summary>
    /// Created when the fixture is constructed. It holds the accounts and station files and the
    /// per-service cache folders the callbook tests make.
    /// </summary>
    public string Folder { get; } = Directory.CreateTempSubdirectory("logstation-services-").FullName;
    /// <summary>
    /// Empty until InitializeAsync has read the address from the script's output.
    /// </summary>
    public string Base { get; private set; } = "";
    private Process? _server;

    public async ValueTask InitializeAsync()
    {
        File.WriteAllText(Path.Combine(Folder, "accounts.json"), Config);
        File.WriteAllText(Path.Combine(Folder, "station_data"),
            """<StationDataFile><StationData name="Home"><CALL>IZ0ABC</CALL></StationData></StationDataFile>""");
        // The "0" argument asks the script to listen on a free port, which is why the address must
        // be read back from its output.
        _server = Process.Start(new ProcessStartInfo("python3")
        {
            ArgumentList = { Path.Combine(Stubs, "services.py"), Path.Combine(Folder, "accounts.json"), "0" },
            RedirectStandardOutput = true,
        })!;
        // Blocks until the script reports it is listening. If it exits without printing, the read
        // returns null and startup fails here.
        string line = await _server.StandardOutput.ReadLineAsync() ?? throw new InvalidOperationException("stand-in did not start");
        // Keeps the last space-separated word of that line as the base address.
        Base = line[(line.LastIndexOf(' ') + 1)..];
        Environment.SetEnvironmentVariable(ServiceRedirect.Variable, Base);
        Environment.SetEnvironmentVariable("TQSLDIR", Folder);
    }

    public ValueTask DisposeAsync()
    {
        Environment.SetEnvironmentVariable(ServiceRedirect.Variable, null);
        _server?.Kill();
        _server?.Dispose();
        // Recursive, so the cache folders created under it go too.
        Directory.Delete(Folder, true);
        return ValueTask.CompletedTask;
    }

    /// <summary>POSTs to one of the stand-in's control paths (confirm/SERVICE/ACCOUNT, file/HOST/PATH, expire).</summary>
    public async Task Control(string path, string body = "")
    {
        using var http = new HttpClient();
        (await http.PostAsync(Base + "/_stub/" + path, new StringContent(body))).EnsureSuccessStatusCode();
    }

    /// <summary>
    /// Recurses upward through parent folders. Trimming the trailing '/' makes the parent of a path
    /// ending in a slash its real parent; at the root the parent is null and the lookup throws.
    /// </summary>
    private static string FindStubs(string dir) =>
        File.Exists(Path.Combine(dir, "stubs", "services.py")) ? Path.Combine(dir, "stubs")
        : FindStubs(Path.GetDirectoryName(dir.TrimEnd('/')) ?? throw new DirectoryNotFoundException("stubs/"));
}

/// <summary>
/// Binds the collection name to the fixture, so one StandIn instance is injected into the
/// constructor of every class marked with that collection.
/// </summary>
[CollectionDefinition("services")]
public sealed class ServicesCollection : ICollectionFixture<StandIn>;
