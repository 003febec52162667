/*
 * Device type that runs the base metric hook and then maps one data id, found through StringTable,
 * to a BooleanToggleMapper. Other ids get nothing extra.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag("1.3.6.1.4.1.20542.10.13")]
    [DeviceSetup("Sierra Wireless", "Sierra-Raven", "Raven")]
    public class SierraRavenDynDevice : DynamicSnmpDevice
    {
        public SierraRavenDynDevice() : base() { }

        private protected override void OnMetricCreated(DeviceMetric metric, IMetricMapper mapper)
        {
            base.OnMetricCreated(metric, mapper);
            var dataId = LookupDataId(metric);
            if (dataId == StringTable.ToOid(199450774))
            {
                mapper.Map(new BooleanToggleMapper());
            }

        }
    }
}
