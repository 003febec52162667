/*
 * Device type that keeps the base metric hook and also maps one data id, looked up through
 * StringTable, to a PercentMapper.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Common;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag("1.3.6.1.4.1.29956.2.1.1")]
    [DeviceSetup("FreeWave", "Freewave", "FGR2")]
    public class FreeWaveFGR2DynDevice : DynamicSnmpDevice
    {
        public FreeWaveFGR2DynDevice() : base() { }

        private protected override void OnMetricCreated(DeviceMetric metric, IMetricMapper mapper)
        {
            base.OnMetricCreated(metric, mapper);
            var dataId = LookupDataId(metric);
            // Checked only after the base hook has run; for any other id, only what the base hook
            // mapped applies.
            if (dataId == StringTable.ToOid(199452648))
            {
                mapper.Map(new PercentMapper());
            }
        }
    }
}
