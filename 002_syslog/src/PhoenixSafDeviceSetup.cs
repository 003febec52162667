/*
 * Declares the view builder for PhoenixSAFDynDevice, which adds no setup of its own.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class PhoenixSafDeviceSetup : DeviceViewBuilder<PhoenixSAFDynDevice>
{
    public PhoenixSafDeviceSetup()
    {
    }
}
