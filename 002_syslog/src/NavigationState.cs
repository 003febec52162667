using JALVATRA.RadioTools.Devices.v2;

/// <summary>
/// Holds the selected profile, device settings and current page; the page starts as Unknown.
/// </summary>
public sealed class NavigationState
{
    private MetricValueKind _profile;
    private DeviceSettings _settings;
    private UIPage _page = UIPage.Unknown;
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
    public DeviceSettings GetSession()
    {
        return _settings;
    }

    public void SetDeviceSettings(DeviceSettings value)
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
