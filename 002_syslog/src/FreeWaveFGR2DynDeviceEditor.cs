using System.Windows.Forms;

using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

/// <summary>
/// Key A gets a UI-only action with this caption; key B a function action.
/// </summary>
internal sealed class FreeWaveFGR2DynDeviceEditor:DeviceViewBuilder<FreeWaveFGR2DynDevice>{

    public FreeWaveFGR2DynDeviceEditor(){
        this.CreateUIActionOnly(ActionItem.Keys.NameKeyA, "FreeWave Control");
        this.CreateFuncUIAction(ActionItem.Keys.NameKeyB,null);
    }
}
