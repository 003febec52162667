using System;
using System.Windows.Forms;

/// <summary>
/// Picks a stored radio from the device tree for the GPS survey; GetSelectedEntry() is the entry of the chosen
/// radio once the dialog closes with OK.
/// </summary>
internal sealed class ConnectionSelectionDialog : Form
{
    private readonly RadioHierarchyControl deviceTree = new RadioHierarchyControl();
    private readonly Button okButton = new Button { Text = "OK" };
    /// <summary>
    /// Cancel closes the dialog through its DialogResult. OK has none, so the dialog stays open
    /// until OnOkClick sets DialogResult after a valid pick.
    /// </summary>
    private readonly Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
    private DeviceEntry entry;

    public ConnectionSelectionDialog()
    {
        Text = "Stored radio";
        ClientSize = new System.Drawing.Size(400, 420);
        StartPosition = FormStartPosition.CenterParent;
        deviceTree.SetBounds(8, 8, 384, 366);
        deviceTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        okButton.SetBounds(212, 384, 85, 26);
        cancelButton.SetBounds(307, 384, 85, 26);
        okButton.Anchor = cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.Click += OnOkClick;
        Controls.AddRange(new Control[] { deviceTree, okButton, cancelButton });
        AcceptButton = okButton;
        CancelButton = cancelButton;
    }

    /// <summary>
    /// Null unless the dialog was closed with OK on a radio.
    /// </summary>
    public DeviceEntry GetSelectedEntry()
    {
        return entry;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        var item = deviceTree.SelectedItem;
        // A group node is not a radio. Returning without setting DialogResult keeps the dialog
        // open.
        if (item == null || item.IsGroupNode)
        {
            MessageBoxHelper.ShowMessage("Choose a radio.");
            return;
        }
        entry = new DeviceEntry();
        // The display name is the device name; no separate label is kept.
        entry.SetDisplayName(item.DeviceName);
        entry.SetDeviceId(item.DeviceId);
        entry.SetDeviceName(item.DeviceName);
        entry.SetDeviceModel(item.DeviceModel);
        entry.SetSerialNumber(item.Serial);
        DialogResult = DialogResult.OK;
    }
}
