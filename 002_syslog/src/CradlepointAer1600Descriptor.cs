using System.Text;
using System.Windows.Forms;

using JALVATRA.RadioTools;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

/// <summary>
/// Device view builder of AER1600
/// </summary>
internal sealed class CradlepointAer1600Descriptor : DeviceViewBuilder<CradlepointAER1600DynDevice>
{
    // METHODS - CONSTRUCTORS
    /// <summary>
    /// The public constructor
    /// </summary>
    public CradlepointAer1600Descriptor()
    {
        // Both builders register the same two items under the same keys; NameKeyA gets a string
        // from the string table and NameKeyB gets no factory.
        this.CreateUIActionOnly(ActionItem.Keys.NameKeyA, StringTable.GetString(-2109396164));
        // A null factory is passed on purpose, so this builder supplies nothing for NameKeyB.
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, null);
    }
}
