using System.Windows.Forms;

/// <summary>
/// The flat image button at the end of a metric row; it draws no focus frame over its image.
/// </summary>
internal sealed class FlatExtraButton : Button
{
    protected override bool ShowFocusCues => false;
}
