using System.Windows.Forms;

/// <summary>
/// The devices page: the stored devices by radio kind. Only what the main window calls stands
/// here; the device manager's views and actions belong to the devices tab's own work.
/// </summary>
internal sealed partial class RadioManagerForm : UserControl
{
    private readonly RadioHierarchyControl hierarchy = new RadioHierarchyControl { Dock = DockStyle.Fill };

    public RadioManagerForm()
    {
        Controls.Add(hierarchy);
    }

    /// <summary>
    /// One page for each radio kind the settings enable; a page's devices load when it is shown.
    /// </summary>
    public void ReloadKinds()
    {
        hierarchy.RebuildPages();
    }

    /// <summary>
    /// Shown again: the pages are rebuilt, so they show storage as it is now.
    /// </summary>
    public void UpdateControlStates()
    {
        hierarchy.RebuildPages();
    }
}
