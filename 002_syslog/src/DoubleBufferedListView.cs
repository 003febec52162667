/*
 * A list view that paints double-buffered, within WM_PAINT only, to reduce flicker.
 */
using System.Windows.Forms;

public sealed class DoubleBufferedListView : ListView
{
    public DoubleBufferedListView()
    {
        base.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    }
}
