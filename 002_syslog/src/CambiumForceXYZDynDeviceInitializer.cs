/*
 * Sets up this device's view by registering two UI actions: NameKeyA with a string-table value,
 * and NameKeyB with a null function.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class CambiumForceXYZDynDeviceInitializer : DeviceViewBuilder<CambiumForceXYZDynDevice>
{
    public CambiumForceXYZDynDeviceInitializer()
    {
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, StringTable.bpv(-2109396164));
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, (Func<object>)null);
    }
}
