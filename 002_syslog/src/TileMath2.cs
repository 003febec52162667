using System;
using System.Drawing;

/// <summary>
/// Web Mercator between coordinates (latitude, longitude) and the unscaled pixels of a zoom's tile
/// level, the whole level below 19, as the map control draws its tiles. The scale is the stretch
/// of that level on screen; pixels here are before it.
/// </summary>
internal static class TileMath2
{
    public static Point CoordinateToPixel(TileGrid grid, Coordinate coordinate, double zoom, double scale)
    {
        double tileX, tileY;
        TileMath.LatLonToTile(coordinate.GetLatitude(), coordinate.GetLongitude(), Level(zoom), out tileX, out tileY);
        return new Point((int)Math.Round(tileX * grid.GetTileSize()), (int)Math.Round(tileY * grid.GetTileSize()));
    }

    public static Coordinate PixelToCoordinate(TileGrid grid, Point pixel, double zoom, double scale)
    {
        double tiles = Math.Pow(2, Level(zoom));
        double longitude = pixel.X / (double)grid.GetTileSize() / tiles * 360.0 - 180.0;
        double latitude = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * pixel.Y / (double)grid.GetTileSize() / tiles))) * 180.0 / Math.PI;
        return new Coordinate(latitude, longitude);
    }

    private static int Level(double zoom)
    {
        return Math.Min((int)Math.Floor(zoom), 19);
    }
}
