/// <summary>
/// The same image for every tile (the placeholder shown while a tile loads).
/// </summary>
public sealed class ImageTileLayer : ImageProvider
{
    private readonly ImageHolder holder = new ImageHolder();

    public ImageTileLayer(System.Drawing.Image image)
    {
        holder.Image(image);
    }

    public override ImageHolder GetImage(PagerState state)
    {
        return holder;
    }
}
