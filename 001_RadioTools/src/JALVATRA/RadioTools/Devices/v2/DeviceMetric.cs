using JALVATRA.RadioTools.Common;

namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// Name is set once and also serves as the string form.
    /// </summary>
    public abstract class DeviceMetric
    {
        /// <summary>
        /// Metric instance.
        /// </summary>
        /// <param name="name">Name of the metric.</param>
        public DeviceMetric(string name) {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// The metric id of the registered metadata, or null for a metric no device declares.
        /// </summary>
        public string ID => GenericDevice.GetMetricMetadata(this)?.MetricId;

        public override string ToString() {
            return Name;
        }
    }
}
