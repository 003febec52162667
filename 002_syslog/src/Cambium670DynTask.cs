/*
 * Builds a device view whose constructor registers a UI-only action with table text and a function
 * action passed null.
 */
#region Imports

using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

#endregion Imports

internal sealed class Cambium670DynTask : DeviceViewBuilder<Cambium670DynDevice>
{
    public Cambium670DynTask()
    {
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, StringTable.bpv(-2109396164));
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, null);
    }
}
