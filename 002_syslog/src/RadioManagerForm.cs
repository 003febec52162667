using System.Windows.Forms;

/// <summary>
/// The devices page: the stored devices by radio kind, and the view of the device opened
/// (RadioManagerForm.View.cs).
/// </summary>
internal sealed partial class RadioManagerForm : UserControl
{
    private readonly RadioHierarchyControl hierarchy = new RadioHierarchyControl { Dock = DockStyle.Fill };

    public RadioManagerForm()
    {
        Controls.Add(hierarchy);
        InitializeView();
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
