using System.Collections;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Definitions;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Collections;

namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// Defines wrapping of a generic device.
    /// </summary>
    public partial class GenericDevice
    {
        /// <summary>
        /// Gets an enumerator of device metrics belonging to this instance.
        /// </summary>
        /// <param name="excludeNullMetrics">If true, only metrics without an affiliation are returned.</param>
        /// <returns>List of <see cref="DeviceMetric"/></returns>
        public IEnumerable<DeviceMetric> GetMetrics(bool excludeNullMetrics)
        {
            // Passing false yields every metric; passing true yields only those whose affiliation
            // is None.
            foreach (var item in GetDeviceMetricsMetadata())
            {
                if (excludeNullMetrics && item.Value.AffiliationType != MetricAffiliationType.None)
                {
                    continue;
                }
                yield return item.Key;
            }
        }
    }
}
