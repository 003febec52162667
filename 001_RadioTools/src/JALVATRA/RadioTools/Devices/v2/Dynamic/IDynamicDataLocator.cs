using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic
{
    /// <summary>Defines the communications used to manage definitions and views.</summary>
    public interface IDynamicDataLocator
    {
        /// <summary>
        /// Both lookups take the same vendor and model list, so definitions and views for a device
        /// are resolved from one key.
        /// </summary>
        List<Definitions.DataDefinition> GetDeviceDataDefinitions(string vendor, string[] models);
        List<Views.DeviceViewDefinition> GetDeviceViews(string vendor, string[] models);
    }
}
