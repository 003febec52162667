using System;
using System.Globalization;
using System.Windows.Forms;
using JALVATRA.RadioTools.Core.DLink;

/// <summary>
/// Reads a block of a D-Link unit's registers over a TCP terminal server and lists each register
/// with the hex value the unit returns; a register the unit refuses shows no value.
/// </summary>
public sealed class MemoryView : Form
{
    private readonly TextBox addressBox = new TextBox { Text = "127.0.0.1" };
    private readonly NumericUpDown portInput = FieldLayout.Number(1, 65535, 9500);
    private readonly NumericUpDown unitInput = FieldLayout.Number(0, 65535, 1);
    private readonly TextBox firstRegisterBox = new TextBox { Text = "61" };
    private readonly NumericUpDown countInput = FieldLayout.Number(1, 256, 8);
    private readonly Button readButton = new Button { Text = "Read" };
    private readonly ListView resultList = FieldLayout.List("Register", "Value");

    public MemoryView()
    {
        Text = "D-Link registers";
        ClientSize = new System.Drawing.Size(640, 480);
        FieldLayout.AddField(this, "Address", addressBox);
        FieldLayout.AddField(this, "Port", portInput);
        FieldLayout.AddField(this, "Unit ID", unitInput);
        FieldLayout.AddField(this, "First register (hex)", firstRegisterBox);
        FieldLayout.AddField(this, "Registers", countInput);
        FieldLayout.AddResult(this, readButton, resultList);
        readButton.Click += ReadButton_Click;
    }

    private void ReadButton_Click(object sender, EventArgs e)
    {
        resultList.Items.Clear();
        try
        {
            // The text is read as bare hex, so "61" is register 0x61 (97). A "0x" prefix fails to
            // parse and ends up in the message box.
            int first = int.Parse(firstRegisterBox.Text.Trim(), NumberStyles.HexNumber);
            using (DLinkDevice device = DLinkDevice.Connect(addressBox.Text.Trim(), (int)portInput.Value, (int)unitInput.Value))
            {
                // A refused register must yield no value rather than abort the whole block, so the
                // loop runs to the end.
                device.ThrowExceptions = false;
                // For example, 0x61 with 8 registers lists 0x0061 through 0x0068.
                for (int register = first; register < first + countInput.Value; register++)
                {
                    // A null value becomes an empty cell, so the row stays but shows nothing.
                    resultList.Items.Add(new ListViewItem(new[] { "0x" + register.ToString("X4"), device.GetValue(register) ?? string.Empty }));
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
