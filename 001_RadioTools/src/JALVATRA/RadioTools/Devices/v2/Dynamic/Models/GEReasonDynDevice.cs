/*
 * Device type that adds a numeric Temperature metric, with Temperature meaning, to the Performance
 * page of the base metric set.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag("1.3.6.1.4.1.6603.0")]
    [DeviceSetup("GE", "Reason")]
    public class GEReasonDynDevice : DynamicSnmpDevice
    {
        override protected IDictionary<DeviceMetric, MetricMetadata> CreateDeviceMetrics()
        {
            var baseMetrics = base.CreateDeviceMetrics();
            var temperature = new CustomMetric("Temperature");
            // Indexer assignment, so an equal key from the base set is overwritten rather than
            // duplicated.
            baseMetrics[temperature] = new MetricMetadata(temperature, null, MetricValueType.Numeric, MetricValueMeaning.Temperature, "Temperature", null, UIPage.Performance);
            return baseMetrics;
        }

    }
}
