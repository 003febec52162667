/// <summary>
/// The square tiles of the map: GetTileSize() is their size in pixels; PixelToTile(x, y) turns a
/// pixel of the current tile level into tile units, e.g. pixel 2600 of 256-pixel tiles is tile 10.16.
/// </summary>
internal sealed class TileGrid
{
    private readonly int tileSize;

    public TileGrid(int tileSize)
    {
        this.tileSize = tileSize;
    }

    public int GetTileSize()
    {
        return tileSize;
    }

    public void PixelToTile(double pixelX, double pixelY, out double tileX, out double tileY)
    {
        tileX = pixelX / tileSize;
        tileY = pixelY / tileSize;
    }
}
