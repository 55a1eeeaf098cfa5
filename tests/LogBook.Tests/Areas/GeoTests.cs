/*
 * Checks great-circle paths and destinations, the subsolar point and terminator, and loading rings
 * from a gzipped map file.
 */
using System.IO.Compression;
using LogBook.Core.Geo;

namespace LogBook.Tests.Areas;

public class GeoTests
{
    [Fact]
    public void Map_paths_reach_the_target_both_ways_and_rings_load_from_the_map_file()
    {
        foreach (var longPath in new[] { false, true })
        {
            var path = GreatCircle.Path(45.5, 9, 41.5, -73, longPath, 240);
            // 240 steps give 241 points, ending at the target on either path.
            Assert.Equal(241, path.Count);
            Assert.Equal(41.5, path[^1].Lat, 3);
            Assert.Equal(-73, path[^1].Lon, 3);
        }
        // Two degrees of arc east from longitude 179 on the equator wraps to -179.
        var (lat, lon) = GreatCircle.Destination(0, 179, 90, 2 * Math.PI * 6371 / 360 * 2);
        Assert.Equal((0, -179), (Math.Round(lat, 6), Math.Round(lon, 6)));

        var (decl, sub) = SunPosition.Subsolar(new DateTime(2024, 6, 21, 12, 0, 0, DateTimeKind.Utc));
        Assert.Equal(23.4, decl, 0);
        Assert.InRange(sub, -1, 1);
        // At the solstice, opposite the subsolar longitude, the terminator lies at 90 minus the
        // declination.
        Assert.Equal(90 - 23.4, SunPosition.TerminatorLat(sub + 180, (decl, sub)), 0);

        var file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "world.map.gz");
        using (var w = new StreamWriter(new GZipStream(File.Create(file), CompressionLevel.Optimal)))
            w.Write("-10 40 10 40 10 50 -10 50\n1 2\n");
        // The four-pair line becomes the one ring; the one-pair line does not.
        var ring = Assert.Single(WorldMap.Load(file).Rings);
        Assert.Equal([-10, 40, 10, 40, 10, 50, -10, 50], ring.LonLat);
    }
}
