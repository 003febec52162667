using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// A metric table whose columns are set at run time (for JSON-defined tables) instead of being
    /// declared as static fields.
    /// </summary>
    public class DeviceMetricTable : MetricTable
    {
        private readonly Dictionary<DeviceMetric, MetricAttribute> metrics = new Dictionary<DeviceMetric, MetricAttribute>();

        internal void SetMetric(DeviceMetric metric, MetricAttribute attribute)
        {
            metrics[metric] = attribute;
        }

        /// <summary>
        /// The metric of the given column, or null.
        /// </summary>
        public DeviceMetric FindMetric(string column)
        {
            return metrics.FirstOrDefault(m => m.Value?.GetValue() == column).Key;
        }

        /// <summary>
        /// The live map, so columns set later still reach the table metrics built from it.
        /// </summary>
        internal override Dictionary<DeviceMetric, MetricAttribute> BuildMetricMap()
        {
            return metrics;
        }
    }
}
