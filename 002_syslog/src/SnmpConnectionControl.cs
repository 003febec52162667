using System;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;

/// <summary>
/// The SNMP connection of a radio (v1 or v2c): address, port and communities, with the defaults
/// of the settings.
/// </summary>
internal sealed class SnmpConnectionControl : UserControl, ConnectionEditor
{
    private readonly TextBox addressBox = new TextBox();
    private readonly NumericUpDown portInput = FieldLayout.Number(1, 65535, 161);
    private readonly ComboBox versionList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly TextBox readCommunityBox = new TextBox();
    private readonly TextBox writeCommunityBox = new TextBox();

    public SnmpConnectionControl()
    {
        Size = new System.Drawing.Size(400, 150);
        FieldLayout.AddField(this, "IP address", addressBox);
        FieldLayout.AddField(this, "Port", portInput);
        FieldLayout.AddField(this, "Version", versionList);
        FieldLayout.AddField(this, "Read community", readCommunityBox);
        FieldLayout.AddField(this, "Write community", writeCommunityBox);
        versionList.Items.AddRange(new object[] { SnmpVersion.Ver1, SnmpVersion.Ver2 });
        var snmp = AppContext.GetSettings().SNMP;
        // Only a setting of 1 selects v1; any other value selects v2c.
        versionList.SelectedItem = snmp.Version == 1 ? SnmpVersion.Ver1 : SnmpVersion.Ver2;
        readCommunityBox.Text = snmp.ReadCommunity;
        writeCommunityBox.Text = snmp.WriteCommunity;
    }

    public void SetWriteCommunityVisible(bool visible)
    {
        // Index Count - 2 depends on the write community being the last field added; a field added
        // after it changes which control this toggles.
        Controls[Controls.Count - 2].Visible = visible;
        writeCommunityBox.Visible = visible;
    }

    public ConnectionProperties GetConnectionProperties()
    {
        if (!DataValidation.IsValidIP(addressBox.Text))
        {
            throw new Exception("Invalid IP Address");
        }
        // The constructor always selects a version, and a DropDownList cannot be cleared by
        // typing, so the cast finds a value.
        return new SnmpConnectionProperties(addressBox.Text, (int)portInput.Value, readCommunityBox.Text, writeCommunityBox.Text, (SnmpVersion)versionList.SelectedItem);
    }
}
