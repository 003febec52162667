using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;

/// <summary>
/// Scans an IPv4 address range for SNMP agents (v2c): each address that answers the read
/// community is listed with its system name and description; the others are passed over.
/// </summary>
public sealed class ScanView : Form
{
    private const string SysDescr = "1.3.6.1.2.1.1.1.0";
    private const string SysName = "1.3.6.1.2.1.1.5.0";
    private readonly TextBox firstBox = new TextBox { Text = "192.168.0.1" };
    private readonly TextBox lastBox = new TextBox { Text = "192.168.0.254" };
    private readonly NumericUpDown portInput = FieldLayout.Number(1, 65535, 161);
    private readonly TextBox communityBox = new TextBox();
    private readonly NumericUpDown timeoutInput = FieldLayout.Number(100, 60000, 1000);
    private readonly Button scanButton = new Button { Text = "Scan" };
    private readonly ListView resultList = FieldLayout.List("Address", "Name", "Description");

    public ScanView()
    {
        Text = "SNMP scan";
        ClientSize = new System.Drawing.Size(640, 480);
        FieldLayout.AddField(this, "First address", firstBox);
        FieldLayout.AddField(this, "Last address", lastBox);
        FieldLayout.AddField(this, "Port", portInput);
        FieldLayout.AddField(this, "Read community", communityBox);
        FieldLayout.AddField(this, "Timeout (ms)", timeoutInput);
        FieldLayout.AddResult(this, scanButton, resultList);
        var settings = DefaultSettings.ReadFromIni();
        communityBox.Text = settings.SNMP.ReadCommunity;
        // Clamped to the control's 100-60000 range, because setting NumericUpDown.Value outside
        // Minimum and Maximum throws.
        timeoutInput.Value = Math.Min(Math.Max(settings.SNMP.Timeout, 100), 60000);
        scanButton.Click += ScanButton_Click;
    }

    private void ScanButton_Click(object sender, EventArgs e)
    {
        uint first, last;
        try
        {
            first = (uint)AddressComparer.ToNumber(IPAddress.Parse(firstBox.Text.Trim()));
            last = (uint)AddressComparer.ToNumber(IPAddress.Parse(lastBox.Text.Trim()));
        }
        catch (FormatException ex)
        {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        resultList.Items.Clear();
        Cursor = Cursors.WaitCursor;
        for (ulong number = first; number <= last; number++)
        {
            string address = IpAddressRange.FromNumber(AddressFamily.InterNetwork, number).ToString();
            // Addresses are tried one at a time on the UI thread, so each silent address adds its
            // timeout to the run.
            var snmp = new BaseSnmp(address, (int)portInput.Value)
            {
                Version = SnmpVersion.Ver2,
                ReadCommunity = communityBox.Text,
                Timeout = (int)timeoutInput.Value,
                ThrowExceptions = false,
            };
            // Without exceptions an address that does not answer gives null.
            var values = snmp.Get(new[] { SysName, SysDescr });
            // Values come back in request order: [0] is sysName, [1] is sysDescr.
            if (values != null && values.Count == 2)
            {
                resultList.Items.Add(new ListViewItem(new[] { address, BaseSnmp.ResultToString(values[0].Data), BaseSnmp.ResultToString(values[1].Data) }));
            }
            // Processes pending messages between addresses so the window repaints and can be
            // closed. Once the form is disposed, the loop stops and its controls are not touched
            // again.
            Application.DoEvents();
            if (IsDisposed)
            {
                return;
            }
        }
        Cursor = Cursors.Default;
    }
}
