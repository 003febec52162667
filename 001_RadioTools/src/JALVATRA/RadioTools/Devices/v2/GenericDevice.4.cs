/*
 * Exposes as DeviceMetrics only the metrics whose metadata marks their affiliation as Self, in
 * metadata order.
 */
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices.v2
{
    public partial class GenericDevice
    {
        public virtual IEnumerable<DeviceMetric> DeviceMetrics
        {
            get
            {
                // The getter is lazy, so the metadata is fetched again on each enumeration.
                foreach (var kvp in GetDeviceMetricsMetadata())
                {
                    if (kvp.Value.AffiliationType == AffiliationType.Self)
                    {
                        yield return kvp.Key;
                    }
                }
            }
        }
    }
}
