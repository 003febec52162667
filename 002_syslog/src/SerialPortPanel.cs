using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;

/// <summary>
/// Serial line settings: the port (when shown), baud rate, data bits, parity and stop bits; as a
/// connection editor it gives the serial connection of a radio.
/// </summary>
internal sealed class SerialPortPanel : UserControl, ConnectionEditor
{
    private readonly ComboBox portList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly ComboBox baudList = new ComboBox();
    private readonly NumericUpDown dataBitsInput = FieldLayout.Number(5, 8, 8);
    private readonly ComboBox parityList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(Parity)) };
    private readonly ComboBox stopBitsList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(StopBits)) };
    private bool portSelectorShown = true;

    public SerialPortPanel()
    {
        Size = new System.Drawing.Size(400, 150);
        FieldLayout.AddField(this, "Port", portList);
        FieldLayout.AddField(this, "Baud rate", baudList);
        FieldLayout.AddField(this, "Data bits", dataBitsInput);
        FieldLayout.AddField(this, "Parity", parityList);
        FieldLayout.AddField(this, "Stop bits", stopBitsList);
        baudList.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
        BaudRate = 9600;
        Parity = Parity.None;
        StopBits = StopBits.One;
    }

    public int BaudRate
    {
        get { int value; return int.TryParse(baudList.Text, out value) ? value : 0; }
        set { baudList.Text = value.ToString(); }
    }

    public int DataBits
    {
        get { return (int)dataBitsInput.Value; }
        set { dataBitsInput.Value = value; }
    }

    public Parity Parity
    {
        get { return (Parity)parityList.SelectedItem; }
        set { parityList.SelectedItem = value; }
    }

    public StopBits StopBits
    {
        get { return (StopBits)stopBitsList.SelectedItem; }
        set { stopBitsList.SelectedItem = value; }
    }

    public void LoadPorts(string[] portNames)
    {
        portList.Items.Clear();
        portList.Items.AddRange(portNames.Cast<object>().ToArray());
        if (portList.Items.Count > 0)
        {
            portList.SelectedIndex = 0;
        }
    }

    public void ShowPortSelector(bool visible)
    {
        portSelectorShown = visible;
        portList.Visible = visible;
        Controls[0].Visible = visible;
    }

    /// <summary>
    /// Throws with the reason when a shown port is not chosen or the baud rate is no positive
    /// number.
    /// </summary>
    public void ValidateSettings()
    {
        if (portSelectorShown && portList.SelectedIndex < 0)
        {
            throw new Exception("Choose a serial port.");
        }
        if (BaudRate <= 0)
        {
            throw new Exception("The baud rate must be a positive number.");
        }
    }

    public ConnectionProperties GetConnectionProperties()
    {
        ValidateSettings();
        return new SerialConnectionProperties(portList.Text, BaudRate, DataBits, Parity, StopBits);
    }
}
