using System.Windows.Forms;

internal sealed partial class StackedControlPanel
{
    /// <summary>
    /// Hidden controls take no room, so the panel's height follows the visible ones; while the
    /// panel itself is not shown, every control counts.
    /// </summary>
    private static bool IsStackedControl(Control control)
    {
        return control.Visible || control.Parent == null || !control.Parent.Visible;
    }
}
