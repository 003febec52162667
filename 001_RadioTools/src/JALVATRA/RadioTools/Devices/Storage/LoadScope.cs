using System;

namespace JALVATRA.RadioTools.Devices.Storage
{
    /// <summary>
    /// Flags combine, so Device | Parent loads the device together with its parent.
    /// </summary>
    [Flags]
    public enum LoadScope
    {
        /// <summary>
        /// When loading this device, load the device itself. 
        /// </summary>
        Device = 1,
        Parent = 2,
        DeviceChildren = 4,
        All = Device | Parent | DeviceChildren
    }
}
