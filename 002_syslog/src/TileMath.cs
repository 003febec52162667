/*
 * Web Mercator helpers for 256-pixel map tiles. They give the ground resolution at a latitude and
 * zoom, convert latitude and longitude to fractional tile coordinates, and find pixel offsets of
 * tile positions from an origin point.
 */
using System;
using System.Drawing;

public static class TileMath
{
    // Metres per pixel of a 256 pixel map tile
    public static double GroundResolution(double latitude, double zoomLevel)
    {
        // Example: at latitude 0 and zoom 0, 40075016.686 / 256 ≈ 156543 metres per pixel. Each
        // zoom level halves this.
        return Math.Abs(40075016.686 * Math.Cos(ToRadians(latitude)) / Math.Pow(2.0, zoomLevel) / 256.0);
    }

    public static double ToRadians(double degrees)
    {
        return Math.PI / 180.0 * degrees;
    }

    public static void LatLonToTile(double latitude, double longitude, double zoomLevel, out double tileX, out double tileY)
    {
        double latitudeRadians = ToRadians(latitude);
        double tileCount = Math.Pow(2.0, zoomLevel);
        // Example: at zoom 1 there are 2 tiles across, so longitude 0 gives tileX = 1.
        tileX = (longitude + 180.0) / 360.0 * tileCount;
        // Latitude 0 gives log(1) = 0, so tileY = tileCount / 2, the middle of the map vertically.
        tileY = (1.0 - Math.Log(Math.Tan(latitudeRadians) + 1.0 / Math.Cos(latitudeRadians)) / Math.PI) * tileCount / 2.0;
    }

    public static PointF ProjectOffset(double originTileX, double originTileY, PointF origin, double tileX, double tileY)
    {
        // A difference of one tile is 256 pixels, and fractional tile differences give partial
        // pixels.
        double offsetX = (tileX - originTileX) * 256.0;
        double offsetY = (tileY - originTileY) * 256.0;
        return new PointF(origin.X + (float)offsetX, origin.Y + (float)offsetY);
    }
}
