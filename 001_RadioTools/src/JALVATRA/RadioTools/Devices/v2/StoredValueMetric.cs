namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// A meta data descriptions for a value in a MonitorDataSet or ConfigDataSet
    /// </summary>
    public class StoredValueMetric : DeviceMetric
    {
        /// <summary>
        /// Describes a value held in a data set rather than read from the device.
        /// </summary>
        public StoredValueMetric(string name)
            : base(name)
        {
        }
    }
}
