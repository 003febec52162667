/*
 * Supplies the view for WlanDevice as two pages, Configuration then Performance, each built by the
 * base class's page builder with a ConnectionOptions whose Enabled is false.
 */
using System.Collections.Generic;
using System.Windows.Forms;

internal sealed class WlanDeviceView : DeviceFormBase<JALVATRA.RadioTools.Devices.v2.Impl.WlanDevice>
{
    public WlanDeviceView()
    {
    }

    protected override IList<Control> BuildControls()
    {
        return new List<Control>() { this.GetPageBuilder().BuildFilteredPage(JALVATRA.RadioTools.Devices.v2.UIPage.Configuration, new ConnectionOptions() { Enabled = false }), this.GetPageBuilder().BuildFilteredPage(JALVATRA.RadioTools.Devices.v2.UIPage.Performance, new ConnectionOptions() { Enabled = false })};
    }
}
