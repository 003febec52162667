using JALVATRA.RadioTools.Devices.v2;

namespace JALVATRA.RadioTools.Common
{
    public partial class RadioHierarchyBuilder
    {
        /// <summary>
        /// A device waiting for its place in the tree, with its own and its parent's serial number
        /// read once.
        /// </summary>
        private sealed partial class PendingDevice
        {
            public PendingDevice(GenericDevice device)
            {
                this.device = device;
                serial = device.GetSerialNumber();
                parentSerial = device.GetParentSerialNumber();
            }

            public GenericDevice Device => device;
            public string Serial => serial;
            public string ParentSerial => parentSerial;
        }
    }
}
