/*
 * Declares a dynamic SNMP device type under one exact tag, with no behaviour beyond the base.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.4130.2.1.7")]
    [DeviceSetup("GE", "TD220")]

    public class GETD220DynDevice : DynamicSnmpDevice
    {
        public GETD220DynDevice() : base() { }

    }
}
