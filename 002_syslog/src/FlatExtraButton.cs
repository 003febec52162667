using System.Windows.Forms;

/// <summary>
/// The flat image button at the end of a metric row; it takes no focus, so clicking it leaves the
/// focus where it was.
/// </summary>
internal sealed class FlatExtraButton : Button
{
    public FlatExtraButton()
    {
        SetStyle(ControlStyles.Selectable, false);
    }
}
