/*
 * Sealed DeviceViewBuilder closed over SikluTerragraphDynDevice that adds only a public
 * parameterless constructor.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class SikluTerragraphDynHandler : DeviceViewBuilder<SikluTerragraphDynDevice> {
    public SikluTerragraphDynHandler() {
    }
}
