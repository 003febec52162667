using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2
{
    public static class GenericDeviceExtensions
    {
        /// <summary>
        /// The value stored for the metric under the modifier (the plain value when the modifier is
        /// null), or null.
        /// </summary>
        public static string GetMetricValue(this Dictionary<DeviceMetric, Dictionary<string, string>> values, DeviceMetric metric, string metricModifier = null)
        {
            Dictionary<string, string> modifierValues;
            string value;
            if (values != null && values.TryGetValue(metric, out modifierValues)
                && modifierValues.TryGetValue(metricModifier ?? Constants.DeviceBaseMetricModifier, out value))
            {
                return value;
            }
            return null;
        }

        public static MetricMetadata GetMetricMetadata(this DeviceMetric metric)
        {
            return GenericDevice.GetMetricMetadata(metric);
        }

        /// <summary>
        /// The metric's name, or an empty string for no metric.
        /// </summary>
        public static string GetSafeMetricName(this DeviceMetric metric)
        {
            return metric?.Name ?? string.Empty;
        }
    }
}
