/*
 * Carries one device metric with its value text and unit. The private setters run only from the
 * constructor, so an instance keeps the three values it was built with and exposes them through
 * getters alone.
 */
using JALVATRA.RadioTools.Devices.v2;

public sealed class DeviceMetricInfo
{
    private DeviceMetric _metric;
    private string _value;
    private string _unit;

    public DeviceMetricInfo(DeviceMetric metric, string value, string unit)
    {
        SetMetric(metric);
        SetValue(value);
        SetUnit(unit);
    }

    public DeviceMetric GetMetric()
    {
        return _metric;
    }

    private void SetMetric(DeviceMetric metric)
    {
        _metric = metric;
    }

    public string GetValue()
    {
        return _value;
    }

    private void SetValue(string value)
    {
        _value = value;
    }

    public string GetUnit()
    {
        return _unit;
    }

    private void SetUnit(string unit)
    {
        _unit = unit;
    }
}
