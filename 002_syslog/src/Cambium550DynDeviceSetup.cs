/*
 * The constructor registers two actions for the Cambium550DynDevice view: one under NameKeyA with
 * a StringTable text, and one under NameKeyB with a null function.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class Cambium550DynDeviceSetup : DeviceViewBuilder<Cambium550DynDevice>
{
    public Cambium550DynDeviceSetup()
    {
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, StringTable.bpv(-2109396164));
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, (Func<object>)null);
    }
}
