namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// Where a metric's values are stored: setup values with the device's definition, readings in
    /// the device's own data file.
    /// </summary>
    public enum DeviceMetricSource
    {
        Settings,
        Data
    }

    public sealed class DeviceMetricInfo
    {
        public DeviceMetricInfo(DeviceMetricSource source)
        {
            Source = source;
        }

        public DeviceMetricSource Source { get; }
    }
}
