/// <summary>
/// Contract pairing a description string with turning a PagerState into an ImageHolder.
/// </summary>
public interface CacheOwner {
    string GetDescription();
    
    ImageHolder Process(PagerState dto);
}
