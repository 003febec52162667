/// <summary>
/// The square tiles of the map: fyg() is their size in pixels; fyg(x, y) turns a pixel of the
/// current tile level into tile units, e.g. pixel 2600 of 256-pixel tiles is tile 10.16.
/// </summary>
internal sealed class TileGrid
{
    private readonly int tileSize;

    public TileGrid(int tileSize)
    {
        this.tileSize = tileSize;
    }

    public int fyg()
    {
        return tileSize;
    }

    public void fyg(double pixelX, double pixelY, out double tileX, out double tileY)
    {
        tileX = pixelX / tileSize;
        tileY = pixelY / tileSize;
    }
}
