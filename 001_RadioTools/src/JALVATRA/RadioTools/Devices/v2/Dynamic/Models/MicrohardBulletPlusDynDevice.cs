/*
 * Declares a dynamic SNMP device type under one exact tag and adds no metric handling of its own.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag("1.3.6.1.4.1.21703.7000")]
    [DeviceSetup("Microhard","BulletPlus")]
    public class MicrohardBulletPlusDynDevice : DynamicSnmpDevice
    {
        public MicrohardBulletPlusDynDevice() : base() { }
    }
}
