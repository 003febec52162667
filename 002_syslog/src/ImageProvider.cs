/// <summary>
/// Base of the map's tile sources: GetImage gives the tile a page state names (x, y and level as
/// page index, size and total, the layer as context). A provider built over another one (a cache)
/// reaches it through GetInnerProvider.
/// </summary>
public abstract class ImageProvider : CacheOwner
{
    private readonly CacheOwner inner;

    protected ImageProvider()
    {
    }

    protected ImageProvider(CacheOwner inner)
    {
        this.inner = inner;
    }

    public ImageProvider GetInnerProvider()
    {
        return (ImageProvider)inner;
    }

    public abstract ImageHolder GetImage(PagerState state);

    public virtual string GetName()
    {
        return inner != null ? GetInnerProvider().GetName() : GetType().Name;
    }

    public string GetDescription()
    {
        return GetName();
    }

    public ImageHolder Process(PagerState dto)
    {
        return GetImage(dto);
    }
}
