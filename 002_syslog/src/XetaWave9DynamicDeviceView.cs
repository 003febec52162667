/*
 * Builds a view for XetaWaveXeta9DynamicDevice that registers two UI actions, keyed NameKeyA and
 * NameKeyB, in its constructor.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class XetaWave9DynamicDeviceView : DeviceViewBuilder<XetaWaveXeta9DynamicDevice>
{
    public XetaWave9DynamicDeviceView()
    {
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, "");
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, null);
    }
}
