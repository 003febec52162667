using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Controllers
{
    /// <summary>
    /// Default controller registered for dynamic SNMP devices that have no dedicated controller.
    /// </summary>
    /// <summary>
    /// Marks the controllers of JSON-defined (dynamic) devices.
    /// </summary>
    public interface IDynamicDeviceController
    {
    }

    public class DynamicSnmpDeviceController<T> : SnmpDeviceController<T>, IDynamicDeviceController
        where T : DynamicSnmpDevice
    {
        public DynamicSnmpDeviceController(T device) : base(device)
        { 
        }
    }
}
