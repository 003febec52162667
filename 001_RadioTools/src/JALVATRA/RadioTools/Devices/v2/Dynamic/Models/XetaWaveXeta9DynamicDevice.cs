/*
 * Declares a dynamic SNMP device type under a single exact tag. The overridden metric hook just
 * calls the base, so no extra mapper is added.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.834.4.7")]
    [DeviceSetup("XetaWave", "XetaWave-Xeta9", "Xeta-9E")]
    public class XetaWaveXeta9DynamicDevice : DynamicSnmpDevice
    {
        public XetaWaveXeta9DynamicDevice() : base() { }


        private protected override void OnMetricCreated(DeviceMetric metric, IMetricMapper mapper)
        {
            base.OnMetricCreated(metric, mapper);
        }
    }
}
