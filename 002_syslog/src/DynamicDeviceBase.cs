using JALVATRA.RadioTools.Devices.v2.Dynamic;

/// <summary>
/// The view of a JSON-defined (dynamic) device model; DeviceViewBuilder builds its pages from the
/// model's view definitions.
/// </summary>
internal abstract class DynamicDeviceBase<TDevice> : DeviceFormBase<TDevice>
    where TDevice : DynamicSnmpDevice, new()
{
}
