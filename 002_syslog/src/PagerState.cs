/// <summary>
/// Holds a page index, page size, total page count and a ClientConnection, each read and written
/// through a plain get/set pair that stores the given value unchecked.
/// </summary>
public sealed class PagerState
{
    private int pageIndex;
    private int pageSize;
    private int totalPages;
    private ClientConnection context;
    /// <summary>
    /// Leaves the three counts at zero and the context null until the setters run.
    /// </summary>
    public PagerState()
    {
    }
    public int GetPageIndex()
    {
      return this.pageIndex;
    }
    public void SetPageIndex(int value)
    {
      this.pageIndex = value;
    }
    public int GetPageSize()
    {
      return this.pageSize;
    }
    public void SetPageSize(int value)
    {
      this.pageSize = value;
    }
    public int GetTotalPages()
    {
      return this.totalPages;
    }
    public void SetTotalPages(int value)
    {
      this.totalPages = value;
    }
    public ClientConnection GetContext()
    {
      return this.context;
    }
    public void SetContext(ClientConnection value)
    {
      this.context = value;
    }
}
