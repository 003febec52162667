using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// The window MetricConfigDialog shows an editor in: the editor's panel (its caption the metric's
/// unit), the required-value mark, the broadcast choice and OK/Cancel.
/// </summary>
internal sealed class EditorDialog : Form
{
    public readonly RadGroupBox UserConentPanel = new RadGroupBox { Left = 10, Top = 10, Width = 330, Height = 90, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
    public readonly Label RequiredLabel = new Label { Text = "*", ForeColor = Color.Red, Left = 342, Top = 10, Width = 12, Anchor = AnchorStyles.Top | AnchorStyles.Right };
    private readonly CheckBox broadcast = new CheckBox { Text = "Broadcast", Left = 10, Top = 110, Width = 120, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
    private readonly RadButton okButton = new RadButton { Text = "OK", DialogResult = DialogResult.OK, Left = 180, Top = 110, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
    private readonly RadButton cancelButton = new RadButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 265, Top = 110, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

    public EditorDialog()
    {
        ClientSize = new Size(360, 145);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = false;
        MinimizeBox = false;
        Controls.AddRange(new Control[] { UserConentPanel, RequiredLabel, broadcast, okButton, cancelButton });
        AcceptButton = okButton;
        CancelButton = cancelButton;
    }

    /// <summary>
    /// Whether the value is to be broadcast to every unit of the network.
    /// </summary>
    public bool GetAllowEditing()
    {
        return broadcast.Checked;
    }
}
