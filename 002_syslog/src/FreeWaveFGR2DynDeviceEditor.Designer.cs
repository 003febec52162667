using System.Windows.Forms;

using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class FreeWaveFGR2DynDeviceEditor:DeviceViewBuilder<FreeWaveFGR2DynDevice>{

    public FreeWaveFGR2DynDeviceEditor(){
        this.SetOption(ActionItem.Keys.NameKeyA, "FreeWave Control");
        this.SetControlsTemplate(ActionItem.Keys.NameKeyB,null);
    }
}
