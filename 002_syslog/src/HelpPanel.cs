using System.Windows.Forms;

/// <summary>
/// The page a start without a valid licence shows: the licence key entry, where a key is entered
/// for the next start.
/// </summary>
public sealed class HelpPanel : UserControl
{
    public HelpPanel()
    {
        ControlExtensions.DockControlFill(this, new LicenseActivationForm());
    }
}
