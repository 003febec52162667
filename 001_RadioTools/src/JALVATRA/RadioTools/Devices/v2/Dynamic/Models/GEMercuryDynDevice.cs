/*
 * Device type that extends the base metric set with an Eth2Link enumeration metric shown on the
 * Performance page.
 */
using JALVATRA.RadioTools.Common;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag("1.3.6.1.4.1.4130.2.1.4.12")]
    [Tag("1.3.6.1.4.1.4130.2.1.1.5")]
    [Tag("1.3.6.1.4.1.4130.2.1.4")]
    [DeviceSetup("GE", "Mercury")]
    public class GEMercuryDynDevice : DynamicSnmpDevice
    {

        override protected IDictionary<DeviceMetric, MetricMetadata> CreateDeviceMetrics()
        {
            var baseMetrics = base.CreateDeviceMetrics();
            var eth2Link = new CustomMetric("Eth2Link");
            // Written with the indexer, so if the base set already holds an equal key it is
            // replaced instead of an exception being thrown.
            baseMetrics[eth2Link] = new MetricMetadata(eth2Link, null, MetricValueType.Enumeration, MetricValueMeaning.Unspecified, "Eth2Link", null, UIPage.Performance);
            return baseMetrics;
        }

    }
}
