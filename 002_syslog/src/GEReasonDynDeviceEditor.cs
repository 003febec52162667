using System.Windows.Forms;

using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

/// <summary>
/// Key A gets a UI-only action with this caption; key B a function action.
/// </summary>
internal sealed class GEReasonDynDeviceEditor:DeviceViewBuilder<GEReasonDynDevice>{

    public GEReasonDynDeviceEditor(){
        this.CreateUIActionOnly(ActionItem.Keys.NameKeyA, "GE REASON Control");
        this.CreateFuncUIAction(ActionItem.Keys.NameKeyB,null);
    }
}
