/*
 * Two read-only labelled text rows with action buttons for a host form to wire.
 */
using System.Windows.Forms;

public sealed partial class PathPickerControl : UserControl
{
    public PathPickerControl()
    {
        InitializeComponent();
    }
}
