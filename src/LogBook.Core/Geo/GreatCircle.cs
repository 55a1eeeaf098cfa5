using LogBook.Core.Settings;

namespace LogBook.Core.Geo;

/// <summary>Great-circle geometry on a spherical Earth; latitudes north-positive, longitudes
/// east-positive, all in degrees.</summary>
public static class GreatCircle
{
    private const double EarthKm = 6371.0;
    private static double Rad(double d) => d * Math.PI / 180;
    private static double Deg(double r) => r * 180 / Math.PI;

    public static double DistanceKm(double lat1, double lon1, double lat2, double lon2)
    {
        var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2)
            + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lon2 - lon1) / 2), 2);
        return 2 * EarthKm * Math.Asin(Math.Min(1, Math.Sqrt(a)));
    }

    /// <summary>The initial bearing from the first point to the second, 0–360.</summary>
    public static double BearingDeg(double lat1, double lon1, double lat2, double lon2)
    {
        var dl = Rad(lon2 - lon1);
        var y = Math.Sin(dl) * Math.Cos(Rad(lat2));
        var x = Math.Cos(Rad(lat1)) * Math.Sin(Rad(lat2)) - Math.Sin(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Cos(dl);
        return (Deg(Math.Atan2(y, x)) + 360) % 360;
    }

    /// <summary>A distance in kilometres shown in the chosen unit, rounded to whole units.</summary>
    public static double InUnit(double km, DistanceUnit unit) => Math.Round(unit == DistanceUnit.Miles ? km / 1.609344 : km);

    /// <summary>The point reached from a start along a bearing after a distance.</summary>
    public static (double Lat, double Lon) Destination(double lat, double lon, double bearingDeg, double km)
    {
        double d = km / EarthKm, b = Rad(bearingDeg), p = Rad(lat);
        var p2 = Math.Asin(Math.Sin(p) * Math.Cos(d) + Math.Cos(p) * Math.Sin(d) * Math.Cos(b));
        var l2 = Rad(lon) + Math.Atan2(Math.Sin(b) * Math.Sin(d) * Math.Cos(p), Math.Cos(d) - Math.Sin(p) * Math.Sin(p2));
        return (Deg(p2), (Deg(l2) + 540) % 360 - 180);
    }

    /// <summary>n + 1 points from the first point to the second, the short way or the long way
    /// round.</summary>
    public static IReadOnlyList<(double Lat, double Lon)> Path(double lat1, double lon1, double lat2, double lon2, bool longPath, int n)
    {
        var km = DistanceKm(lat1, lon1, lat2, lon2);
        var bearing = BearingDeg(lat1, lon1, lat2, lon2);
        if (longPath) (km, bearing) = (2 * Math.PI * EarthKm - km, bearing + 180);
        return Enumerable.Range(0, n + 1).Select(i => Destination(lat1, lon1, bearing, km * i / n)).ToList();
    }
}
