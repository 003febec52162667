/*
 * Builds device views for its dynamic device model, registering NameKeyA with "admin" and NameKeyB
 * as a function action with no delegate.
 */
using System;

sealed class MicrohardBulletPlusDynDevicePlugin
    : DeviceViewBuilder<JALVATRA.RadioTools.Devices.v2.Dynamic.Models.MicrohardBulletPlusDynDevice>
{
    public MicrohardBulletPlusDynDevicePlugin()
    {
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, "admin");
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, (Func<object>)null);
    }
}
