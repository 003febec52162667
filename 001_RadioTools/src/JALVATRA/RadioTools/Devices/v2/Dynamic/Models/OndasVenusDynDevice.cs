/*
 * Device type under two exact tags that, after the base hook, maps one data id looked up through
 * StringTable to a TwoEntryStatusMapper.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.30767.2.1")]
    [Tag(".1.3.6.1.4.1.30767.3.1")]
    [DeviceSetup("Ondas", "Venus")]
    public class OndasVenusDynDevice : DynamicSnmpDevice
    {
        public OndasVenusDynDevice() : base() { }

        private protected override void OnMetricCreated(DeviceMetric metric, IMetricMapper mapper)
        {
            base.OnMetricCreated(metric, mapper);

            string dataId = LookupDataId(metric);
            // Every other id keeps only what the base hook mapped.
            if ((dataId == StringTable.ToOid(199450976)))
            {
                mapper.Map(new TwoEntryStatusMapper());
            }
        }

    }
}
