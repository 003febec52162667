/*
 * Carries the device to save. Save rejects a request whose Device is null, so set Device before
 * saving.
 */
using JALVATRA.RadioTools.Devices.v2;

namespace JALVATRA.RadioTools.Devices.Storage
{
    public class DeviceSaveRequest
    {
        private GenericDevice device;

        public DeviceSaveRequest()
        {
        }

        public GenericDevice Device
        {
            get { return device; }
            set { device = value; }
        }
    }
}
