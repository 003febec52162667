/*
 * Lists the metrics found in the device's metrics metadata, optionally only those that have no
 * affiliation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using JALVATRA.RadioTools.Attributes;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2
{
    public partial class GenericDevice
    {
        public IEnumerable<DeviceMetric> GetExportableMetrics(Boolean visibleOnly)
        {
            foreach (var metricMetadata in GetDeviceMetricsMetadata())
            {
                // With visibleOnly false every metric is returned; with true, any metric whose
                // AffiliationType is not None is left out.
                if (!visibleOnly || metricMetadata.Value.AffiliationType == MetricAffiliationType.None)
                {
                    yield return metricMetadata.Key;
                }
            }
        }
    }
}
