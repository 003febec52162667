/*
 * Declares a dynamic SNMP device type matched by four exact tags, with the constructor only
 * forwarding to the base class.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;


namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.4458.20.5.1.1")]
    [Tag(".1.3.6.1.4.1.4458.20.6.1.1")]
    [Tag(".1.3.6.1.4.1.4458.20.6.1.2")]
    [Tag(".1.3.6.1.4.1.4458.20.6.1.3")]
    [DeviceSetup("RADWIN", "RADWIN", "Backhaul")]
    public class RadwinBackhaulDynDevice : DynamicSnmpDevice
    {
        public RadwinBackhaulDynDevice() : base() { }
    }
}
