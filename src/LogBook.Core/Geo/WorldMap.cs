using System.Globalization;
using System.IO.Compression;

namespace LogBook.Core.Geo;

/// <summary>Coastline rings for the map, read from a gzip'd text file: one ring a line, written
/// as "lon lat lon lat …" in degrees.</summary>
public sealed class WorldMap
{
    /// <summary>One closed ring; LonLat holds lon,lat pairs in one flat array.</summary>
    public sealed record Ring(double[] LonLat);

    public IReadOnlyList<Ring> Rings { get; }
    private WorldMap(IReadOnlyList<Ring> rings) => Rings = rings;

    public static WorldMap Load(string path)
    {
        using var reader = new StreamReader(new GZipStream(File.OpenRead(path), CompressionMode.Decompress));
        var rings = new List<Ring>();
        while (reader.ReadLine() is { } line)
        {
            var v = line.Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            if (v.Length >= 6 && v.Length % 2 == 0) rings.Add(new Ring(v));
        }
        return new WorldMap(rings);
    }
}
