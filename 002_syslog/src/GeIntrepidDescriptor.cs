using System.Text;
using System.Windows.Forms;

using JALVATRA.RadioTools;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

/// <summary>
/// Device view builder of 4G Intrepid 800
/// </summary>
internal sealed class GeIntrepidDescriptor : DeviceViewBuilder<GEIntrepidDynDevice>
{
    // METHODS - CONSTRUCTORS
    /// <summary>
    /// The public constructor
    /// </summary>
    public GeIntrepidDescriptor()
    {
        // Same registration as the AER1600 builder: one string value for NameKeyA and no factory
        // for NameKeyB.
        this.CreateUIActionOnly(ActionItem.Keys.NameKeyA, StringTable.GetString(-2109396164));
        // A null factory is passed on purpose, so this builder supplies nothing for NameKeyB.
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, null);
    }
}
