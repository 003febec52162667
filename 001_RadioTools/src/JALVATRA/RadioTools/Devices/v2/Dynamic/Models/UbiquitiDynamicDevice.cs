/*
 * Device type matched by four exact tags whose metric hook only forwards to the base, so its
 * metric handling is identical to the base class.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.8072.3.2.10")]
    [Tag(".1.3.6.1.4.1.41112.1.4")]
    [Tag(".1.3.6.1.4.1.4413")]
    [Tag(".1.3.6.1.4.1.10002.1")]
    [DeviceSetup("Ubiquiti", "Ubiquiti")]
    public class UbiquitiDynamicDevice : DynamicSnmpDevice
    {
        private protected override void OnMetricCreated(DeviceMetric metric, IMetricMapper mapper)
        {
            base.OnMetricCreated(metric, mapper);
        }
    }
}
