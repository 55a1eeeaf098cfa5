namespace LogBook.Core.Geo;

/// <summary>Where the sun is overhead, and the day/night line it draws.</summary>
public static class SunPosition
{
    /// <summary>The sun's declination and the longitude where it is overhead, in degrees
    /// (NOAA's approximation, good to a fraction of a degree).</summary>
    public static (double Declination, double SubsolarLon) Subsolar(DateTime utc)
    {
        var hours = utc.TimeOfDay.TotalHours;
        var g = 2 * Math.PI / 365 * (utc.DayOfYear - 1 + (hours - 12) / 24);
        var eqMinutes = 229.18 * (0.000075 + 0.001868 * Math.Cos(g) - 0.032077 * Math.Sin(g)
            - 0.014615 * Math.Cos(2 * g) - 0.040849 * Math.Sin(2 * g));
        var decl = 0.006918 - 0.399912 * Math.Cos(g) + 0.070257 * Math.Sin(g) - 0.006758 * Math.Cos(2 * g)
            + 0.000907 * Math.Sin(2 * g) - 0.002697 * Math.Cos(3 * g) + 0.00148 * Math.Sin(3 * g);
        var lon = -15 * (hours - 12 + eqMinutes / 60);
        return (decl * 180 / Math.PI, (lon + 540) % 360 - 180);
    }

    /// <summary>The latitude of the terminator at a longitude, for the sun given by Subsolar.</summary>
    public static double TerminatorLat(double lon, (double Declination, double SubsolarLon) sun)
    {
        var dl = (lon - sun.SubsolarLon) * Math.PI / 180;
        return Math.Atan(-Math.Cos(dl) / Math.Tan(sun.Declination * Math.PI / 180)) * 180 / Math.PI;
    }
}
