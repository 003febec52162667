using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;

/// <summary>
/// Serial line settings: port (when its selector is shown), baud rate, data bits, parity and stop
/// bits; as a connection editor, the serial connection of a radio.
/// </summary>
internal sealed class SerialPortPanel : UserControl, ConnectionEditor
{
    private readonly ComboBox port = new ComboBox { Left = 90, Top = 0, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
    /// <summary>
    /// Unlike the other lists this one is editable, so any rate can be typed; the items are only
    /// suggestions, and the text is parsed when read.
    /// </summary>
    private readonly ComboBox baudRate = new ComboBox { Left = 90, Top = 26, Width = 200 };
    private readonly ComboBox dataBits = new ComboBox { Left = 90, Top = 52, Width = 60, DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly ComboBox parity = new ComboBox { Left = 230, Top = 52, Width = 60, DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly ComboBox stopBits = new ComboBox { Left = 90, Top = 78, Width = 60, DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly Label portLabel = new Label { Text = "Port", Left = 0, Top = 3, Width = 88 };

    public SerialPortPanel()
    {
        baudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
        dataBits.Items.AddRange(new object[] { 5, 6, 7, 8 });
        parity.Items.AddRange(Enum.GetValues(typeof(Parity)).Cast<object>().ToArray());
        stopBits.Items.AddRange(Enum.GetValues(typeof(StopBits)).Cast<object>().ToArray());
        Controls.AddRange(new Control[]
        {
            portLabel, port, baudRate, dataBits, parity, stopBits,
            new Label { Text = "Baud rate", Left = 0, Top = 29, Width = 88 },
            new Label { Text = "Data bits", Left = 0, Top = 55, Width = 88 },
            new Label { Text = "Parity", Left = 160, Top = 55, Width = 68 },
            new Label { Text = "Stop bits", Left = 0, Top = 81, Width = 88 }
        });
        Size = new Size(305, 104);
    }

    /// <summary>
    /// Throws FormatException when the text is not a number; ValidateSettings reports that case
    /// with a message instead.
    /// </summary>
    public int BaudRate { get => int.Parse(baudRate.Text); set => baudRate.Text = value.ToString(); }

    /// <summary>
    /// Items are boxed ints 5-8, so only those values can be selected. Reading the property with
    /// nothing selected throws.
    /// </summary>
    public int DataBits { get => (int)dataBits.SelectedItem; set => dataBits.SelectedItem = value; }

    public Parity Parity { get => (Parity)parity.SelectedItem; set => parity.SelectedItem = value; }

    public StopBits StopBits { get => (StopBits)stopBits.SelectedItem; set => stopBits.SelectedItem = value; }

    public void LoadPorts(string[] names)
    {
        port.Items.Clear();
        port.Items.AddRange(names);
    }

    public void ShowPortSelector(bool show)
    {
        port.Visible = show;
        portLabel.Visible = show;
    }

    /// <summary>
    /// Throws with the reason when a setting is missing or the baud rate is no positive number.
    /// </summary>
    public void ValidateSettings()
    {
        int rate;
        // The port is required only while its selector is visible; when hidden, port.Text goes
        // into the properties as it stands.
        if (port.Visible && port.SelectedItem == null)
            throw new Exception("Select a serial port.");
        if (!int.TryParse(baudRate.Text, out rate) || rate <= 0)
            throw new Exception("The baud rate must be a positive number.");
        if (dataBits.SelectedItem == null || parity.SelectedItem == null || stopBits.SelectedItem == null)
            throw new Exception("Select the data bits, parity and stop bits.");
    }

    public ConnectionProperties GetConnectionProperties()
    {
        // Runs first because the property getters throw on a missing or unparsable value; this way
        // the caller gets a readable reason instead.
        ValidateSettings();
        return new SerialConnectionProperties(port.Text, BaudRate, DataBits, Parity, StopBits);
    }
}
