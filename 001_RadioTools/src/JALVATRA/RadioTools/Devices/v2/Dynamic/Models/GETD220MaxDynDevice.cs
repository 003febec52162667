/*
 * Declares a dynamic SNMP device type under a single exact tag. All metric handling is inherited.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{

    [Tag(".1.3.6.1.4.1.4130.2.1.8")]
    [DeviceSetup("GE", "TD220MAX")]
    public class GETD220MaxDynDevice : DynamicSnmpDevice
    {
        public GETD220MaxDynDevice() : base() { }

    }
}
