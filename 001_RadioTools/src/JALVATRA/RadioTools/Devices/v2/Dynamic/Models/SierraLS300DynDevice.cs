/*
 * Device type that adds two custom metrics to the base set: a string Mode metric on the
 * Configuration page and a numeric RSSI metric on the Performance page.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag("1.3.6.1.4.1.20542.9.17")]
    [DeviceSetup("Sierra Wireless", "Sierra-LS300", "LS300")]
    public class SierraLS300DynDevice : DynamicSnmpDevice
    {
        public SierraLS300DynDevice() : base() { }

        override protected IDictionary<DeviceMetric, MetricMetadata> CreateDeviceMetrics()
        {
            var baseMetrics = base.CreateDeviceMetrics();

            var mode = new CustomMetric("Mode");
            baseMetrics[mode] = new MetricMetadata(mode, null, MetricValueType.String, MetricValueMeaning.Unspecified, "Mode", null, UIPage.Configuration);
            var rssi = new CustomMetric("RSSI");
            // RSSI is numeric but has MetricValueMeaning.Unspecified, and like Mode it has no
            // description. Both assignments replace any equal key the base already added.
            baseMetrics[rssi] = new MetricMetadata(rssi, null, MetricValueType.Numeric, MetricValueMeaning.Unspecified, "RSSI", null, UIPage.Performance);

            return baseMetrics;
        }
    }
}
