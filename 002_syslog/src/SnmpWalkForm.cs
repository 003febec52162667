using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Utilities;
using Lextm.SharpSnmpLib;

/// <summary>
/// SNMP walk of one agent (v1 or v2c): every object under the start OID with its type and value,
/// in walk order. The agent, community and OID of the last walk are kept in SnmpWalk.cfg.
/// </summary>
public sealed class SnmpWalkForm : Form
{
    private const string Section = "SnmpWalk";
    private readonly TextBox addressBox = new TextBox();
    private readonly NumericUpDown portInput = FieldLayout.Number(1, 65535, 161);
    private readonly ComboBox versionCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly TextBox communityBox = new TextBox();
    private readonly TextBox oidBox = new TextBox();
    private readonly Button walkButton = new Button { Text = "Walk" };
    private readonly ListView resultList = FieldLayout.List("OID", "Type", "Value");

    public SnmpWalkForm()
    {
        Text = "SNMP walk";
        ClientSize = new System.Drawing.Size(640, 480);
        FieldLayout.AddField(this, "Agent address", addressBox);
        FieldLayout.AddField(this, "Port", portInput);
        FieldLayout.AddField(this, "Version", versionCombo);
        FieldLayout.AddField(this, "Read community", communityBox);
        FieldLayout.AddField(this, "Start OID", oidBox);
        FieldLayout.AddResult(this, walkButton, resultList);
        versionCombo.Items.AddRange(new object[] { SnmpVersion.Ver1, SnmpVersion.Ver2 });
        walkButton.Click += WalkButton_Click;

        // The last walk's values, else the SNMP defaults of the settings.
        var config = new IniConfigFile();
        string file = SettingsManager.GetSnmpWalkToolConfigFileName();
        if (File.Exists(file))
        {
            config.Load(file);
        }
        addressBox.Text = config.GetValue(Section, "Address") ?? "127.0.0.1";
        portInput.Value = int.Parse(config.GetValue(Section, "Port") ?? "161");
        versionCombo.SelectedItem = config.GetValue(Section, "Version") == SnmpVersion.Ver1.ToString() ? SnmpVersion.Ver1 : SnmpVersion.Ver2;
        communityBox.Text = config.GetValue(Section, "Community") ?? DefaultSettings.ReadFromIni().SNMP.ReadCommunity;
        oidBox.Text = config.GetValue(Section, "OID") ?? "1.3.6.1.2.1.1";
    }

    private void WalkButton_Click(object sender, EventArgs e)
    {
        resultList.Items.Clear();
        List<Variable> variables;
        try
        {
            var snmp = new BaseSnmp(addressBox.Text.Trim(), (int)portInput.Value)
            {
                Version = (SnmpVersion)versionCombo.SelectedItem,
                ReadCommunity = communityBox.Text,
                Timeout = DefaultSettings.ReadFromIni().SNMP.Timeout,
            };
            string oid = oidBox.Text.Trim();
            variables = snmp.Walk(oid, oid).ToList();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        foreach (Variable variable in variables)
        {
            resultList.Items.Add(new ListViewItem(new[] { variable.Id.ToString(), BaseSnmp.GetOidValueType(variable), BaseSnmp.ResultToString(variable.Data) }));
        }

        var config = new IniConfigFile();
        config.SetValue(Section, "Address", addressBox.Text.Trim());
        config.SetValue(Section, "Port", portInput.Value.ToString());
        config.SetValue(Section, "Version", versionCombo.SelectedItem.ToString());
        config.SetValue(Section, "Community", communityBox.Text);
        config.SetValue(Section, "OID", oidBox.Text.Trim());
        string file = SettingsManager.GetSnmpWalkToolConfigFileName();
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        config.Save(file);
    }
}
