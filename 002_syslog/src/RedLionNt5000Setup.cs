/*
 * Registers two UI actions for this device view: an action-only item with a text, and a function
 * action given null.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class RedLionNt5000Setup : DeviceViewBuilder<RedLionNT5000DynDevice>
{
    public RedLionNt5000Setup()
    {
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, StringTable.Get(-2109396164));
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, null);
    }
}
