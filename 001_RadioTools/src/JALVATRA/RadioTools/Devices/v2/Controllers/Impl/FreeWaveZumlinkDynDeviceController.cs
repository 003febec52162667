/*
 * Binds the FreeWave Zumlink dynamic device model to the generic dynamic SNMP controller and adds
 * no behaviour of its own.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class FreeWaveZumlinkDynDeviceController : DynamicSnmpDeviceController<FreeWaveZumlinkDynDevice>
    {
        public FreeWaveZumlinkDynDeviceController(FreeWaveZumlinkDynDevice device)
            : base(device)
        {
        }
    }
}
