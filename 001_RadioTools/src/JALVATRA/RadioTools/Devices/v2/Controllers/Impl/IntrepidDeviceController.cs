/*
 * Binds the Intrepid device model to the standard SNMP controller without adding behaviour.
 */
namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class IntrepidDeviceController : SnmpDeviceController<Devices.v2.Impl.IntrepidDevice>
    {
        public IntrepidDeviceController(Devices.v2.Impl.IntrepidDevice device)
            : base(device)
        {
        }
    }
}
