using System;
using System.Collections.Generic;
using System.Drawing;
using JALVATRA.RadioTools.Navigation;
using JALVATRA.RadioTools.Navigation.NMEA;

/// <summary>
/// GPS helpers of the survey: signed degrees from the NMEA hemispheres, the RMC date and time, and
/// the sky view of the satellites in view.
/// </summary>
internal static class GeoUtils
{
    /// <summary>
    /// South latitudes are negative.
    /// </summary>
    public static double AdjustLatitudeSign(double latitude, Cardinal hemisphere)
    {
        return hemisphere == Cardinal.South ? -latitude : latitude;
    }

    /// <summary>
    /// West longitudes are negative.
    /// </summary>
    public static double AdjustLongitudeSign(double longitude, Cardinal hemisphere)
    {
        return hemisphere == Cardinal.West ? -longitude : longitude;
    }

    /// <summary>
    /// The RMC sentence carries a two-digit year, taken as 20yy.
    /// </summary>
    public static DateTime GetDateTime(GPRMCData rmc)
    {
        return new DateTime(2000 + rmc.Year, rmc.Month, rmc.Day, rmc.Hour, rmc.Minute, rmc.Second);
    }

    /// <summary>
    /// Draws the sky seen from above, north up: the horizon, the 30° and 60° elevation rings, the
    /// north-south and east-west lines, and each satellite at its azimuth and elevation with its
    /// id; satellites used in the fix are filled.
    /// </summary>
    public static void DrawSatellites(List<Satellite> satellites, Graphics graphics, int width, int height,
        Pen gridPen, Pen satellitePen, Font font, Brush brush, Color background)
    {
        graphics.Clear(background);
        float radius = Math.Min(width, height) / 2f - 12;
        if (radius <= 0)
        {
            return;
        }
        var center = new PointF(width / 2f, height / 2f);
        for (int ring = 1; ring <= 3; ring++)
        {
            float r = radius * ring / 3f;
            graphics.DrawEllipse(gridPen, center.X - r, center.Y - r, 2 * r, 2 * r);
        }
        graphics.DrawLine(gridPen, center.X - radius, center.Y, center.X + radius, center.Y);
        graphics.DrawLine(gridPen, center.X, center.Y - radius, center.X, center.Y + radius);

        foreach (var satellite in satellites)
        {
            // The distance from the centre falls linearly from the horizon (0°) to the zenith (90°).
            double distance = radius * (90 - Math.Max(0, Math.Min(90, satellite.Elevation))) / 90d;
            double azimuth = satellite.Azimuth * Math.PI / 180d;
            float x = center.X + (float)(distance * Math.Sin(azimuth));
            float y = center.Y - (float)(distance * Math.Cos(azimuth));
            if (satellite.Used)
            {
                graphics.FillEllipse(brush, x - 4, y - 4, 8, 8);
            }
            else
            {
                graphics.DrawEllipse(satellitePen, x - 3, y - 3, 6, 6);
            }
            graphics.DrawString(satellite.Id.ToString(), font, brush, x + 5, y - 5);
        }
    }
}
