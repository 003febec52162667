/*
 * Holds a device, one of its metrics, per-metric settings, two text values and a sample count
 * behind plain getters and setters that store whatever they are given. Two indexers read values
 * through the stored device: one keeps the stored metric and varies the modifier, and the other
 * keeps the secondary text and varies the metric.
 */
using System.Windows.Forms;

public sealed class DeviceState
{
    private JALVATRA.RadioTools.Devices.v2.GenericDevice device;
    private JALVATRA.RadioTools.Devices.v2.DeviceMetric metric;
    /// <summary>
    /// The setter stores the caller's dictionary reference, so any later changes the caller makes
    /// to it show up here.
    /// </summary>
    private System.Collections.Generic.IDictionary<JALVATRA.RadioTools.Devices.v2.DeviceMetric, System.Collections.Generic.Dictionary<string, string>> metricSettings;
    private string primaryText;
    /// <summary>
    /// Also serves as the modifier for the metric-keyed indexer, so changing it changes what that
    /// indexer reads.
    /// </summary>
    private string secondaryText;
    private int sampleCount;

    public DeviceState()
    {
    }

    /// <summary>
    /// The state's metric's value under another modifier (index), or null.
    /// </summary>
    public string this[string modifier] => device?.GetValue(metric, modifier);

    /// <summary>
    /// Another metric's value in the state's row (its secondary text), or null.
    /// </summary>
    public string this[JALVATRA.RadioTools.Devices.v2.DeviceMetric other] => device?.GetValue(other, secondaryText);

    public JALVATRA.RadioTools.Devices.v2.GenericDevice GetDevice()
    {
        return device;
    }

    /// <summary>
    /// The indexers read the device on each call, so replacing it changes their results at once.
    /// The metric, the text values and the settings are not reset along with it.
    /// </summary>
    public void SetDevice(JALVATRA.RadioTools.Devices.v2.GenericDevice value)
    {
        device = value;
    }

    public JALVATRA.RadioTools.Devices.v2.DeviceMetric GetMetric()
    {
        return metric;
    }

    public void SetMetric(JALVATRA.RadioTools.Devices.v2.DeviceMetric value)
    {
        metric = value;
    }

    public System.Collections.Generic.IDictionary<JALVATRA.RadioTools.Devices.v2.DeviceMetric, System.Collections.Generic.Dictionary<string, string>> GetMetricSettings()
    {
        return metricSettings;
    }

    public void SetMetricSettings(System.Collections.Generic.IDictionary<JALVATRA.RadioTools.Devices.v2.DeviceMetric, System.Collections.Generic.Dictionary<string, string>> value)
    {
        metricSettings = value;
    }

    public string GetPrimaryText()
    {
        return primaryText;
    }

    public void SetPrimaryText(string value)
    {
        primaryText = value;
    }

    public string GetSecondaryText()
    {
        return secondaryText;
    }

    public void SetSecondaryText(string value)
    {
        secondaryText = value;
    }

    public int GetSampleCount()
    {
        return sampleCount;
    }

    public void SetSampleCount(int value)
    {
        sampleCount = value;
    }
}
