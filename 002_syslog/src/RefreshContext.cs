/// <summary>
/// Why a device view is asked to rebuild its pages.
/// </summary>
public enum RefreshContext
{
    User = 0,
    Settings = 1
}
