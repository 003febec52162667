using System.Collections.Generic;
using System.Linq;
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
        /// The value stored for the metric's plain value, or the default when there is none.
        /// </summary>
        public static string GetMetricValueOrDefault(this IDictionary<DeviceMetric, Dictionary<string, string>> values, DeviceMetric metric, string defaultValue)
        {
            Dictionary<string, string> modifierValues;
            string value;
            if (values.TryGetValue(metric, out modifierValues) && modifierValues.TryGetValue(Constants.DeviceBaseMetricModifier, out value))
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// True when some value of the metric is stored and not empty.
        /// </summary>
        public static bool HasMetricValue(this Dictionary<DeviceMetric, Dictionary<string, string>> values, DeviceMetric metric)
        {
            Dictionary<string, string> modifierValues;
            return values.TryGetValue(metric, out modifierValues)
                && modifierValues.Any(v => !v.Key.EndsWith(GenericDevice.MODIFIER_PREVIOUS) && !string.IsNullOrEmpty(v.Value));
        }

        /// <summary>
        /// The values the device holds, by metric and modifier.
        /// </summary>
        public static Dictionary<DeviceMetric, Dictionary<string, string>> GetValues(this GenericDevice device)
        {
            return device.MetricValues;
        }

        public static MetricValueMeaning GetMetricMeaning(this DeviceMetric metric)
        {
            return GenericDevice.GetMetricMetadata(metric)?.ValueMeaning ?? MetricValueMeaning.Unspecified;
        }

        /// <summary>
        /// A narrowband radio's frequency is told by its frequency mapper.
        /// </summary>
        public static DeviceMetricType GetDeviceMetricType(this DeviceMetric metric)
        {
            var mapper = GenericDevice.GetMetricMetadata(metric)?.ValueMapper;
            return mapper is FrequencyMapper2 || mapper is FrequencyMapper ? DeviceMetricType.NarrowbandFrequency : DeviceMetricType.Other;
        }

        /// <summary>
        /// Finds the index (modifier) of a table row by a selector of a view's data id: "NAME=VALUE"
        /// picks the row where the metric NAME (by name or data id) holds VALUE; a bare VALUE picks
        /// the row where the metric itself holds it. False when no row matches.
        /// </summary>
        public static bool LookupIndexModifierBySelector(IDictionary<DeviceMetric, Dictionary<string, string>> values, DeviceMetric metric, string selector, out string result)
        {
            result = null;
            if (values == null || string.IsNullOrEmpty(selector))
            {
                return false;
            }
            var separator = selector.IndexOf('=');
            var target = separator < 0 ? metric : values.Keys.FirstOrDefault(m => m.Name == selector.Substring(0, separator) || m.DataId == selector.Substring(0, separator));
            var wanted = separator < 0 ? selector : selector.Substring(separator + 1);
            Dictionary<string, string> rows;
            if (target == null || !values.TryGetValue(target, out rows))
            {
                return false;
            }
            result = rows.Where(r => !r.Key.EndsWith(GenericDevice.MODIFIER_PREVIOUS) && r.Value == wanted).Select(r => r.Key).FirstOrDefault();
            return result != null;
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
