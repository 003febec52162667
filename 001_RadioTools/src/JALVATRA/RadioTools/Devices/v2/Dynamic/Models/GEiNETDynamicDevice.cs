/*
 * Device type under three exact tags whose metric override returns the base dictionary unchanged,
 * so its metric set is exactly the base set.
 */
using JALVATRA.RadioTools.Common;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag("1.3.6.1.4.1.4130.2.1.4")]
    [Tag("1.3.6.1.4.1.4130.2.1.1.5")]
    [Tag("1.3.6.1.4.1.4130.2.1.1")]
    [DeviceSetup("GE", "iNET")]
    public class GEiNETDynamicDevice : DynamicSnmpDevice
    {
        override protected IDictionary<DeviceMetric, MetricMetadata> CreateDeviceMetrics()
        {
            var baseMetrics = base.CreateDeviceMetrics();
            return baseMetrics;
        }

    }
}
