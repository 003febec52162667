/*
 * Device type derived from Cambium550DynDeviceBase, so every mapper choice made there applies
 * first. It then adds scaling mappers for ten more data ids.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag("1.3.6.1.4.1.14817.7.4")]
    [DeviceSetup("4RF", "4RF", "Aprisa")]
    public class _4RFAprisaDynDevice : Cambium550DynDeviceBase
    {
        public _4RFAprisaDynDevice() : base() { }


        private protected override void OnMetricCreated(DeviceMetric metric, IMetricMapper mapper)
        {
            base.OnMetricCreated(metric, mapper);
            var dataId = LookupDataId(metric);

            // Six ids share DecimalScaleMapper, and each matching metric gets its own new
            // instance.
            if (dataId == StringTable.ToOid(199450877) ||
                dataId == StringTable.ToOid(199450864) ||
                dataId == StringTable.ToOid(199450848) ||
                dataId == StringTable.ToOid(199450832) ||
                dataId == StringTable.ToOid(199450823) ||
                dataId == StringTable.ToOid(199450679))
            {
                mapper.Map(new DecimalScaleMapper());
            }
            // Four further ids get DecimalTenthMapper. This group is tested independently of the
            // one above, after the inherited checks.
            if (dataId == StringTable.ToOid(199450663) ||
                dataId == StringTable.ToOid(199450641) ||
                dataId == StringTable.ToOid(199450751) ||
                dataId == StringTable.ToOid(199450730))
            {
                mapper.Map(new DecimalTenthMapper());
            }
        }
    }
}
