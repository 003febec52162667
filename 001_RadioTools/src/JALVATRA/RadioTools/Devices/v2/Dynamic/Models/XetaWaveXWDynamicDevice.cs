/*
 * Declares a dynamic SNMP device type under one exact tag. Its metric hook override only calls the
 * base and adds no mapper.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.41413")]
    [DeviceSetup("XetaWave", "XetaWave-XetaXW", "Xeta-XW")]
    public class XetaWaveXWDynamicDevice : DynamicSnmpDevice
    {
        public XetaWaveXWDynamicDevice() : base() { }

        private protected override void OnMetricCreated(DeviceMetric metric, IMetricMapper mapper)
        {
            base.OnMetricCreated(metric, mapper);
        }
    }
}
