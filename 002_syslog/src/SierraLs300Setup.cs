/*
 * Registers a UI-only action under key A with variable info text, and a function action under key
 * B with null.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using RadioAdmin.Properties;

sealed class SierraLs300Setup : DeviceViewBuilder<SierraLS300DynDevice>
{
    public SierraLs300Setup()
    {
        this.CreateUIActionOnly(ActionItem.Keys.NameKeyA, Strings.SierraLs300VariableInfo);
        this.CreateFuncUIAction(ActionItem.Keys.NameKeyB, null);
    }
}
