/*
 * Registers default UI actions for MimoMaxTornadoDynDevice views under NameKeyA and NameKeyB.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class MimoMaxTornadoDynDeviceDefaults : DeviceViewBuilder<MimoMaxTornadoDynDevice>
{
    public MimoMaxTornadoDynDeviceDefaults()
    {
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, "");
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, (Func<object>)null);
    }
}
