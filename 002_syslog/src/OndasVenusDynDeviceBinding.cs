/*
 * Builds the OndasVenusDynDevice view by registering two actions in its constructor: NameKeyA with
 * string-table text, and NameKeyB with null.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class OndasVenusDynDeviceBinding : DeviceViewBuilder<OndasVenusDynDevice>
{
    public OndasVenusDynDeviceBinding()
    {
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, StringTable.Get(-2109396164));
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, null);
    }
}
