using JALVATRA.RadioTools.Devices.v2.Controllers;

internal static partial class Bootstrapper
{
    /// <summary>
    /// DeviceController finds the controllers of the library's devices itself; the program's own
    /// device, the GPS recording of the drive survey, is registered here.
    /// </summary>
    static partial void RegisterDeviceControllers()
    {
        DeviceController.RegisterDeviceClass(typeof(SetupDevice), typeof(GpsDeviceController));
    }
}
