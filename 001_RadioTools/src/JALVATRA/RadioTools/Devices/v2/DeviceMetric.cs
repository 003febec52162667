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

        /// <summary>
        /// Setup metrics are settings; every other metric holds data read from the device.
        /// </summary>
        public DeviceMetricInfo Info => new DeviceMetricInfo(this is SetupMetric ? DeviceMetricSource.Settings : DeviceMetricSource.Data);

        /// <summary>
        /// The data id of the registered metadata (JSON-defined metrics), or null.
        /// </summary>
        public string DataId => GenericDevice.GetMetricMetadata(this)?.DataId;

        /// <summary>
        /// Whether the metric applies to the device: true unless its metadata has a condition that
        /// the device does not meet.
        /// </summary>
        public bool ConditionPassed(GenericDevice device) {
            var condition = GenericDevice.GetMetricMetadata(this)?.Condition;
            return condition == null || condition.Evaluate(device, new DeviceContext());
        }

        /// <summary>
        /// The device interface a per-interface metric belongs to, or -1; no model sets it yet.
        /// </summary>
        public int DeviceInterfaceIndex { get; set; } = -1;

        /// <summary>
        /// The network of an IP address metric, or null; no model sets it yet.
        /// </summary>
        public IpAssociation IpAssociation { get; set; }

        public override string ToString() {
            return Name;
        }
    }
}
