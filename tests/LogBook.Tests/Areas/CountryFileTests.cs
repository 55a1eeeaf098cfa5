/*
 * Parses country files in CSV and DAT form and checks lookups: exact calls first, then the longest
 * prefix, with per-call overrides, slash handling, Club Log exceptions and installed files.
 */
using LogBook.Core.Dxcc;

namespace LogBook.Tests.Areas;

public class CountryFileTests
{
    /// <summary>
    /// Entries starting with = are exact calls; (n) and [n] override the CQ and ITU zones, {..}
    /// overrides the continent, and &lt;lat/lon&gt; the position.
    /// </summary>
    private const string Csv =
        "K,United States,291,NA,5,8,37.60,91.87,5.0,AA K N W =W1AW(4)[7] =N2NL/MM(7);\n" +
        "KH6,Hawaii,110,OC,31,61,21.12,157.48,10.0,AH6 KH6 NH6 WH6;\n" +
        "PA,Netherlands,263,EU,14,27,52.28,-5.47,-1.0,PA PB =PA9X{AF}<10.0/-20.0>;\n" +
        "*PA9,Test Island,263,EU,14,27,52.00,-5.00,-1.0,=PA9ZZ;\n";

    private const string Dat =
        "United States:            05:  08:  NA:   37.60:    91.87:     5.0:  K:\n    AA,K,N,\n    W,=W1AW(4)[7];\n" +
        "Netherlands:              14:  27:  EU:   52.28:    -5.47:    -1.0:  PA:\n    PA,PB;\n";

    [Fact]
    public void Lookup_takes_exact_calls_then_the_longest_prefix_with_overrides_and_slashes()
    {
        var db = CtyDatabase.Parse(Csv, csv: true);
        Assert.Equal(3, db.EntityCount);
        var us = db.Lookup("k1abc")!;
        Assert.Equal((291, 5, "NA"), (us.Entity.Dxcc!.Value, us.CqZone, us.Continent));
        // Longitudes in the file are west-positive, so 91.87 comes back as -91.87, and PA9X's
        // -20.0 as 20.
        Assert.Equal(-91.87, us.Longitude, 6);
        Assert.Equal((4, 7), (db.Lookup("W1AW")!.CqZone, db.Lookup("W1AW")!.ItuZone));
        Assert.Equal("Hawaii", db.Lookup("KH6XYZ")!.Entity.Name);
        var pa9x = db.Lookup("PA9X")!;
        Assert.Equal(("AF", 10.0, 20.0), (pa9x.Continent, pa9x.Latitude, pa9x.Longitude));
        // A prefix before the slash or an entity suffix after it decides the entity, and /P and
        // /QRP keep the base call and its override; /MM gives no entity unless the call is listed
        // exactly.
        Assert.Equal("Netherlands", db.Lookup("PA/K1ABC")!.Entity.Name);
        Assert.Equal("Hawaii", db.Lookup("K1ABC/KH6")!.Entity.Name);
        Assert.Equal("United States", db.Lookup("K1ABC/P")!.Entity.Name);
        Assert.Equal(4, db.Lookup("W1AW/QRP")!.CqZone);
        Assert.Null(db.Lookup("K1ABC/MM"));
        Assert.Equal(7, db.Lookup("N2NL/MM")!.CqZone);
        Assert.Null(db.Lookup("XX1ABC"));

        var dat = CtyDatabase.Parse(Dat, csv: false);
        Assert.Equal(2, dat.EntityCount);
        // The DAT form carries no DXCC number, but its exact calls and prefix lists still resolve.
        Assert.Null(dat.Lookup("K1ABC")!.Entity.Dxcc);
        Assert.Equal((4, "Netherlands"), (dat.Lookup("W1AW")!.CqZone, dat.Lookup("PB0A")!.Entity.Name));
    }

    [Fact]
    public void Club_Log_exceptions_apply_within_their_dates_and_flag_invalid_operations()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "clublog-cty.xml");
        File.WriteAllText(path, """
            <clublog xmlns="https://clublog.org/cty/v1.2"><exceptions>
            <exception record="1"><call>K1ABC</call><entity>HAWAII</entity><adif>110</adif><cqz>31</cqz><cont>OC</cont>
            <long>-157.00</long><lat>21.00</lat><start>2020-01-01T00:00:00+00:00</start><end>2020-12-31T23:59:59+00:00</end></exception>
            </exceptions><invalid_operations><invalid record="1"><call>PA9X</call></invalid></invalid_operations></clublog>
            """);
        var db = CtyDatabase.Parse(Csv, csv: true);
        db.ClubLog = ClubLogCty.LoadFile(path);
        Assert.Equal((1, 1), (db.ClubLog.ExceptionCount, db.ClubLog.InvalidCount));
        // The exception applies only between its start and end dates and takes its longitude as
        // written, without the sign change of the country file.
        var hit = db.Lookup("K1ABC", new DateTime(2020, 6, 1))!;
        Assert.Equal(("Hawaii", 31, -157.0), (hit.Entity.Name, hit.CqZone, hit.Longitude));
        Assert.Equal("United States", db.Lookup("K1ABC", new DateTime(2021, 6, 1))!.Entity.Name);
        // Invalid operations match the call regardless of case.
        Assert.True(db.IsInvalidOperation("pa9x"));
        Assert.False(db.IsInvalidOperation("PA9Y"));
    }

    [Fact]
    public void Debian_country_files_load_by_extension()
    {
        foreach (var file in new[] { "cty.csv", "cty.dat" })
        {
            // Reads the country files installed under /usr/share/hamradio-files and picks the
            // parser by extension; only the CSV form yields the DXCC number 248.
            var db = CtyDatabase.Load(Path.Combine("/usr/share/hamradio-files", file));
            Assert.True(db.EntityCount >= 300);
            Assert.Equal("Italy", db.Lookup("IK2ABC")!.Entity.Name);
            Assert.Equal("Japan", db.Lookup("JA1XYZ/P")!.Entity.Name);
            Assert.Equal("Hawaii", db.Lookup("KH6/K1ABC")!.Entity.Name);
        }
        Assert.Equal(248, CtyDatabase.Load("/usr/share/hamradio-files/cty.csv").Lookup("IK2ABC")!.Entity.Dxcc);
    }
}
