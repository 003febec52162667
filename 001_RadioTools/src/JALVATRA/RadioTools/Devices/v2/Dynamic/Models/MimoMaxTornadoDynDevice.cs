/*
 * After the base hook, this device type picks mappers in two ways. A substring test on the metric
 * name also switches the SNMP value type, and equality tests compare the looked-up data id.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.31730.*")]
    [DeviceSetup("MimoMax", "Tornado")]
    public class MimoMaxTornadoDynDevice : DynamicSnmpDevice
    {
        public MimoMaxTornadoDynDevice() : base() { }

        private protected override void OnMetricCreated(DeviceMetric metric, IMetricMapper mapper)
        {
            base.OnMetricCreated(metric, mapper);

            // This test uses the metric name, not the data id. A metric whose name contains either
            // table string is read as a binary string and decoded by HexFloatMapper. The cast
            // throws InvalidCastException unless the metric implements ISnmpValueWriter.
            if ((metric.Name.Contains(StringTable.ToOid(199451072))) ||  
                (metric.Name.Contains(StringTable.ToOid(199450935)))) 
            {
                ((ISnmpValueWriter)metric).SetValueType(SnmpValueType.BinaryString);
                mapper.Map(new HexFloatMapper());
            }

            string dataId = LookupDataId(metric);
            // Two ids share ModulationMapper. These are separate ifs, so a metric caught by the
            // name test can still receive an id-based mapper.
            if ((dataId == StringTable.ToOid(199450922)) ||
                (dataId == StringTable.ToOid(199450907)))
            {
                mapper.Map(new ModulationMapper());
            }

            if (dataId == StringTable.ToOid(199450888)) 
            {
                mapper.Map(new FourEntryModeMapper());
            }

            if (dataId == StringTable.ToOid(199450996))
            {
                mapper.Map(new TertiaryValueMapper());
            }

        }

    }
}
