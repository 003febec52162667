/*
 * Builds device views for its dynamic device model: NameKeyA gets "admin", and NameKeyB gets a
 * function action with no delegate.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

sealed class SierraRavenDynDevicePlugin : DeviceViewBuilder<SierraRavenDynDevice>
{
    public SierraRavenDynDevicePlugin()
    {
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, "admin");
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, (Func<object>)null);
    }
}
