using JALVATRA.RadioTools.Devices.v2;

/// <summary>
/// Holds the selected profile, device settings and current page; the page starts as Unset.
/// </summary>
public sealed class NavigationState
{
    private MetricValueKind _profile;
    private DeviceActions _settings;
    private UIPage _page = UIPage.Unset;
    public NavigationState()
    {
        
    }

    /// <summary>
    /// Returns the value stored by SetProfile.
    /// </summary>
    public MetricValueKind GetDevice()
    {
        return _profile;
    }

    public void SetProfile(MetricValueKind value)
    {
        _profile = value;
    }

    /// <summary>
    /// Returns the value stored by SetDeviceSettings.
    /// </summary>
    public DeviceActions GetSession()
    {
        return _settings;
    }

    public void SetDeviceSettings(DeviceActions value)
    {
        _settings = value;
    }

    public UIPage GetCurrentPage()
    {
        return _page;
    }

    public void SetPage(UIPage value)
    {
        _page = value;
    }
}
