/*
 * Specializes DeviceViewBuilder for KineticsPointlinkDynDevice and adds no behavior of its own.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class KineticsPointlinkDynDeviceEditor : DeviceViewBuilder<KineticsPointlinkDynDevice>
{
    public KineticsPointlinkDynDeviceEditor()
    {

    }
}
