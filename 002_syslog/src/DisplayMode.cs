/// <summary>
/// How a device page lays out its columns: Flow wraps them to the page width, Normal keeps them in
/// one row (the performance pages, whose chart stands beside the readings).
/// </summary>
public enum DisplayMode
{
    Flow = 0,
    Normal = 1
}
