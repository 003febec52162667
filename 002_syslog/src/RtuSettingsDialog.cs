/*
 * Edits one polled device's settings in a modal form and writes them into the public Config
 * object. One constructor starts from a new RTU with its default values; the other loads an
 * existing RTU. ApplySettings copies every control back into Config and refreshes the read-only
 * command preview from GetCommandHexSequence. It runs on OK, on function clicks and on register or
 * slave-address changes, so Config can change before the user confirms. Cancel only sets
 * DialogResult and does not undo edits already applied.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ModbusPollerResponder;

public sealed class RtuSettingsDialog : Form
{
	/// <summary>
	/// Fills the controls from a fresh RTU, so the new device starts with that type's defaults. The
	/// sequence number is appended to a fixed prefix to make the initial name.
	/// </summary>
	public RtuSettingsDialog(int seqNumber)
	{
		this.InitializeComponent();
		FillComboBoxes();
		this.Config = new RTU();
		base.Text = StringTable.bpv(-2109353555);
		this.nameTextBox.Text = StringTable.bpv(-2109344742) + seqNumber.ToString();
		this.comPortComboBox.Text = string.Empty;
		this.bitRateComboBox.Text = this.Config.bitRate.ToString();
		this.dataBitsComboBox.Text = this.Config.dataBits.ToString();
		this.parityComboBox.Text = this.Config.parity.ToString();
		// StopBits has None = 0, One = 1, Two = 2 and OnePointFive = 3, so subtracting One gives
		// the list index: Two (2) becomes index 1. The stop-bits list holds three entries to match
		// this.
		this.stopBitsComboBox.SelectedIndex = (int)(this.Config.stopBits - StopBits.One);
		this.ipAddressTextBox.Text = this.Config.ipAddr;
		this.ipPortNumeric.Value = this.Config.ipPort;
		this.pollTimeoutNumeric.Value = Convert.ToDecimal(this.Config.PollTimeout);
		this.activeCheckBox.Checked = this.Config.IsActive;
		this.asSerialCheckBox.Checked = this.Config.asSerial;
		this.asFloatCheckBox.Checked = this.Config.asFloat;
		// Any function without a radio button, such as eRegisters.None, leaves all four buttons
		// unchecked.
		switch (this.Config.Func)
		{
		case eRegisters.ReadCoils:
			this.readCoilsRadioButton.Checked = true;
			break;
		case eRegisters.ReadDI:
			this.readDiscreteInputsRadioButton.Checked = true;
			break;
		case eRegisters.ReadHolding:
			this.readHoldingRadioButton.Checked = true;
			break;
		case eRegisters.ReadInput:
			this.readInputRadioButton.Checked = true;
			break;
		default:
			this.readCoilsRadioButton.Checked = false;
			this.readDiscreteInputsRadioButton.Checked = false;
			this.readHoldingRadioButton.Checked = false;
			this.readInputRadioButton.Checked = false;
			break;
		}
		this.registerNumberNumeric.Value = this.Config.RegNum;
		this.registerCountNumeric.Value = this.Config.RegCount;
		// Setting Checked in code raises CheckedChanged only when the value changes, so both
		// handlers are called directly to make the panels match the radio state.
		this.serialRadioButton_CheckedChanged(null, null);
		this.tcpRadioButton_CheckedChanged(null, null);
		this.commandTextBox.Text = this.Config.GetCommandHexSequence();
	}

	public RtuSettingsDialog(ref RTU rtu)
	{
		this.InitializeComponent();
		// Assigning the numerics below raises ValueChanged, which calls ApplySettings. The flag
		// makes those calls return early, so half-loaded controls are not copied over the incoming
		// Config.
		this.loading = true;
		FillComboBoxes();
		this.Config = rtu;
		base.Text = StringTable.bpv(-2109353572) + this.Config.Name + StringTable.bpv(-2109353488);
		this.nameTextBox.Text = this.Config.Name;
		// NumericUpDown rejects a value outside Minimum and Maximum. The stored values must fit
		// the designer ranges: slave 1–247, register 0–65535, count 1–250, timeout 300–10000, port
		// 1–32000.
		this.slaveAddressNumeric.Value = this.Config.SlaveAddr;
		this.comPortComboBox.Text = this.Config.ComPort;
		this.bitRateComboBox.Text = this.Config.bitRate.ToString();
		this.dataBitsComboBox.Text = this.Config.dataBits.ToString();
		this.parityComboBox.Text = this.Config.parity.ToString();
		this.stopBitsComboBox.SelectedIndex = (int)(this.Config.stopBits - StopBits.One);
		this.ipAddressTextBox.Text = this.Config.ipAddr;
		this.ipPortNumeric.Value = this.Config.ipPort;
		this.pollTimeoutNumeric.Value = Convert.ToDecimal(this.Config.PollTimeout);
		this.activeCheckBox.Checked = this.Config.IsActive;
		this.asSerialCheckBox.Checked = this.Config.asSerial;
		this.asFloatCheckBox.Checked = this.Config.asFloat;
		switch (this.Config.Func)
		{
		case eRegisters.ReadCoils:
			this.readCoilsRadioButton.Checked = true;
			break;
		case eRegisters.ReadDI:
			this.readDiscreteInputsRadioButton.Checked = true;
			break;
		case eRegisters.ReadHolding:
			this.readHoldingRadioButton.Checked = true;
			break;
		case eRegisters.ReadInput:
			this.readInputRadioButton.Checked = true;
			break;
		default:
			this.readCoilsRadioButton.Checked = false;
			this.readDiscreteInputsRadioButton.Checked = false;
			this.readHoldingRadioButton.Checked = false;
			this.readInputRadioButton.Checked = false;
			break;
		}
		this.registerNumberNumeric.Value = this.Config.RegNum;
		this.registerCountNumeric.Value = this.Config.RegCount;
		if (this.Config.isSerial)
		{
			this.serialRadioButton.Checked = true;
		}
		else
		{
			this.tcpRadioButton.Checked = true;
		}
		// The flag is cleared before the final ApplySettings so that call is not ignored.
		this.loading = false;
		this.serialRadioButton_CheckedChanged(null, null);
		this.tcpRadioButton_CheckedChanged(null, null);
		// Writes the loaded controls straight back into Config and fills the command preview for
		// the existing device.
		this.ApplySettings();
	}

	public void DisableConnectionSettings()
	{
		// Disables the whole group, including name, slave address and both transport panels. The
		// request settings stay editable.
		this.connectionGroupBox.Enabled = false;
	}

	private void FillComboBoxes()
	{
		// Lists the ports present when the dialog opens and preselects the first one, if there is
		// any.
		foreach (string text in SerialPort.GetPortNames())
		{
			this.comPortComboBox.Items.Add(text);
		}
		if (this.comPortComboBox.Items.Count > 0)
		{
			this.comPortComboBox.SelectedIndex = 0;
		}
		string[] array = new string[]
		{
			StringTable.bpv(-2109353480),
			StringTable.bpv(-2109348881),
			StringTable.bpv(-2109348902),
			StringTable.bpv(-2109348922),
			StringTable.bpv(-2109349326),
			StringTable.bpv(-2109349314),
			StringTable.bpv(-2109349333),
			StringTable.bpv(-2109349360),
			StringTable.bpv(-2109349347),
			StringTable.bpv(-2109353493),
			StringTable.bpv(-2109353519),
			StringTable.bpv(-2109353505)
		};
		foreach (string item in array)
		{
			this.bitRateComboBox.Items.Add(item);
		}
		array = new string[]
		{
			StringTable.bpv(-2109348978),
			StringTable.bpv(-2109348986),
			StringTable.bpv(-2109348962),
			StringTable.bpv(-2109348970)
		};
		foreach (string item2 in array)
		{
			this.dataBitsComboBox.Items.Add(item2);
		}
		array = new string[]
		{
			StringTable.bpv(-2109353531),
			StringTable.bpv(-2109353934),
			StringTable.bpv(-2109353928),
			StringTable.bpv(-2109353947),
			StringTable.bpv(-2109353966)
		};
		foreach (string item3 in array)
		{
			this.parityComboBox.Items.Add(item3);
		}
		array = new string[]
		{
			StringTable.bpv(-2109349018),
			StringTable.bpv(-2109349010),
			StringTable.bpv(-2109349036)
		};
		foreach (string item4 in array)
		{
			this.stopBitsComboBox.Items.Add(item4);
		}
	}

	/// <summary>
	/// Enables the serial panel to match the radio button. Both transport handlers derive isSerial
	/// from the serial button alone, so whichever one fires leaves the same value.
	/// </summary>
	private void serialRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		this.serialPanel.Enabled = this.serialRadioButton.Checked;
		this.Config.isSerial = this.serialRadioButton.Checked;
	}

	private void tcpRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		this.tcpPanel.Enabled = this.tcpRadioButton.Checked;
		this.Config.isSerial = this.serialRadioButton.Checked;
	}

	/// <summary>
	/// Reads the controls in a fixed order and ends by rebuilding the command text, so the preview
	/// always reflects the values just stored.
	/// </summary>
	private void ApplySettings()
	{
		if (this.loading)
		{
			return;
		}
		this.Config.Name = this.nameTextBox.Text;
		this.Config.SlaveAddr = (byte)this.slaveAddressNumeric.Value;
		this.Config.ComPort = this.comPortComboBox.Text;
		// int.Parse needs a selected list item with numeric text. Empty text throws
		// FormatException.
		this.Config.bitRate = int.Parse(this.bitRateComboBox.Text);
		this.Config.dataBits = int.Parse(this.dataBitsComboBox.Text);
		// The index is cast straight to Parity (None 0, Odd 1, Even 2, Mark 3, Space 4), so the
		// five parity entries must follow that order.
		this.Config.parity = (Parity)this.parityComboBox.SelectedIndex;
		// Reverses the constructor mapping: index 2 + 1 = 3, which is OnePointFive.
		this.Config.stopBits = (StopBits)(this.stopBitsComboBox.SelectedIndex + 1);
		this.Config.isSerial = this.serialRadioButton.Checked;
		this.Config.ipAddr = this.ipAddressTextBox.Text;
		this.Config.ipPort = (int)this.ipPortNumeric.Value;
		this.Config.PollTimeout = (int)this.pollTimeoutNumeric.Value;
		this.Config.IsActive = this.activeCheckBox.Checked;
		this.Config.asSerial = this.asSerialCheckBox.Checked;
		this.Config.asFloat = this.asFloatCheckBox.Checked;
		// The buttons are checked in order and the first checked one wins. If none is checked,
		// Func becomes None.
		if (this.readCoilsRadioButton.Checked)
		{
			this.Config.Func = eRegisters.ReadCoils;
		}
		else if (this.readDiscreteInputsRadioButton.Checked)
		{
			this.Config.Func = eRegisters.ReadDI;
		}
		else if (this.readHoldingRadioButton.Checked)
		{
			this.Config.Func = eRegisters.ReadHolding;
		}
		else if (this.readInputRadioButton.Checked)
		{
			this.Config.Func = eRegisters.ReadInput;
		}
		else
		{
			this.Config.Func = eRegisters.None;
		}
		// The numerics are integer-valued and bounded by their Maximum, so the ushort casts keep
		// the full value.
		this.Config.RegNum = (ushort)this.registerNumberNumeric.Value;
		this.Config.RegCount = (ushort)this.registerCountNumeric.Value;
		this.commandTextBox.Text = this.Config.GetCommandHexSequence();
	}

	/// <summary>
	/// Applies the settings before setting DialogResult, so the caller reads the final values once
	/// the modal dialog closes.
	/// </summary>
	private void okButton_Click(object sender, EventArgs e)
	{
		this.ApplySettings();
		base.DialogResult = DialogResult.OK;
	}

	/// <summary>
	/// Wired to Click rather than CheckedChanged, so only user clicks on a function button reapply
	/// the settings.
	/// </summary>
	private void functionRadioButton_Click(object sender, EventArgs e)
	{
		this.ApplySettings();
	}

	/// <summary>
	/// Shared by the register-number and register-count numerics, so either change refreshes the
	/// command preview.
	/// </summary>
	private void registerNumeric_ValueChanged(object sender, EventArgs e)
	{
		this.ApplySettings();
	}

	private void slaveAddressNumeric_ValueChanged(object sender, EventArgs e)
	{
		this.ApplySettings();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(RtuSettingsDialog));
		this.serialPanel = new Panel();
		this.comPortComboBox = new ComboBox();
		this.dataBitsLabel = new Label();
		this.comPortLabel = new Label();
		this.stopBitsComboBox = new ComboBox();
		this.bitRateLabel = new Label();
		this.dataBitsComboBox = new ComboBox();
		this.bitRateComboBox = new ComboBox();
		this.stopBitsLabel = new Label();
		this.parityLabel = new Label();
		this.parityComboBox = new ComboBox();
		this.tcpPanel = new Panel();
		this.asSerialCheckBox = new CheckBox();
		this.ipAddressTextBox = new TextBox();
		this.ipPortNumeric = new NumericUpDown();
		this.ipAddressLabel = new Label();
		this.ipPortLabel = new Label();
		this.tcpRadioButton = new RadioButton();
		this.serialRadioButton = new RadioButton();
		this.slaveAddressLabel = new Label();
		this.slaveAddressNumeric = new NumericUpDown();
		this.okButton = new Button();
		this.cancelButton = new Button();
		this.nameTextBox = new TextBox();
		this.nameLabel = new Label();
		this.commandTextBox = new TextBox();
		this.commandLabel = new Label();
		this.readCoilsRadioButton = new RadioButton();
		this.requestGroupBox = new GroupBox();
		this.asFloatCheckBox = new CheckBox();
		this.activeCheckBox = new CheckBox();
		this.registerCountNumeric = new NumericUpDown();
		this.registerCountLabel = new Label();
		this.registerNumberNumeric = new NumericUpDown();
		this.registerNumberLabel = new Label();
		this.readInputRadioButton = new RadioButton();
		this.readHoldingRadioButton = new RadioButton();
		this.readDiscreteInputsRadioButton = new RadioButton();
		this.functionLabel = new Label();
		this.connectionGroupBox = new GroupBox();
		this.pollTimeoutLabel = new Label();
		this.pollTimeoutNumeric = new NumericUpDown();
		this.pollTimeoutUnitLabel = new Label();
		this.serialPanel.SuspendLayout();
		this.tcpPanel.SuspendLayout();
		((ISupportInitialize)this.ipPortNumeric).BeginInit();
		((ISupportInitialize)this.slaveAddressNumeric).BeginInit();
		this.requestGroupBox.SuspendLayout();
		((ISupportInitialize)this.registerCountNumeric).BeginInit();
		((ISupportInitialize)this.registerNumberNumeric).BeginInit();
		this.connectionGroupBox.SuspendLayout();
		((ISupportInitialize)this.pollTimeoutNumeric).BeginInit();
		base.SuspendLayout();
		this.serialPanel.Controls.Add(this.comPortComboBox);
		this.serialPanel.Controls.Add(this.dataBitsLabel);
		this.serialPanel.Controls.Add(this.comPortLabel);
		this.serialPanel.Controls.Add(this.stopBitsComboBox);
		this.serialPanel.Controls.Add(this.bitRateLabel);
		this.serialPanel.Controls.Add(this.dataBitsComboBox);
		this.serialPanel.Controls.Add(this.bitRateComboBox);
		this.serialPanel.Controls.Add(this.stopBitsLabel);
		this.serialPanel.Controls.Add(this.parityLabel);
		this.serialPanel.Controls.Add(this.parityComboBox);
		this.serialPanel.Location = new Point(108, 102);
		this.serialPanel.Margin = new Padding(4);
		this.serialPanel.Name = StringTable.bpv(-2109349104);
		this.serialPanel.Size = new Size(337, 178);
		this.serialPanel.TabIndex = 59;
		this.comPortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.comPortComboBox.FormattingEnabled = true;
		this.comPortComboBox.Location = new Point(121, 14);
		this.comPortComboBox.Margin = new Padding(4);
		this.comPortComboBox.Name = StringTable.bpv(-2109353954);
		this.comPortComboBox.Size = new Size(173, 24);
		this.comPortComboBox.TabIndex = 22;
		this.dataBitsLabel.AutoSize = true;
		this.dataBitsLabel.Location = new Point(9, 82);
		this.dataBitsLabel.Margin = new Padding(4, 0, 4, 0);
		this.dataBitsLabel.Name = StringTable.bpv(-2109349115);
		this.dataBitsLabel.Size = new Size(69, 17);
		this.dataBitsLabel.TabIndex = 28;
		this.dataBitsLabel.Text = StringTable.bpv(-2109349001);
		this.comPortLabel.AutoSize = true;
		this.comPortLabel.Location = new Point(9, 17);
		this.comPortLabel.Margin = new Padding(4, 0, 4, 0);
		this.comPortLabel.Name = StringTable.bpv(-2109353972);
		this.comPortLabel.Size = new Size(61, 17);
		this.comPortLabel.TabIndex = 20;
		this.comPortLabel.Text = StringTable.bpv(-2109353858);
		this.stopBitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.stopBitsComboBox.FormattingEnabled = true;
		this.stopBitsComboBox.Location = new Point(121, 145);
		this.stopBitsComboBox.Margin = new Padding(4);
		this.stopBitsComboBox.Name = StringTable.bpv(-2109349028);
		this.stopBitsComboBox.Size = new Size(79, 24);
		this.stopBitsComboBox.TabIndex = 27;
		this.bitRateLabel.AutoSize = true;
		this.bitRateLabel.Location = new Point(9, 48);
		this.bitRateLabel.Margin = new Padding(4, 0, 4, 0);
		this.bitRateLabel.Name = StringTable.bpv(-2109348939);
		this.bitRateLabel.Size = new Size(79, 17);
		this.bitRateLabel.TabIndex = 21;
		this.bitRateLabel.Text = StringTable.bpv(-2109348953);
		this.dataBitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.dataBitsComboBox.FormattingEnabled = true;
		this.dataBitsComboBox.Location = new Point(121, 79);
		this.dataBitsComboBox.Margin = new Padding(4);
		this.dataBitsComboBox.Name = StringTable.bpv(-2109348874);
		this.dataBitsComboBox.Size = new Size(79, 24);
		this.dataBitsComboBox.TabIndex = 29;
		this.bitRateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.bitRateComboBox.FormattingEnabled = true;
		this.bitRateComboBox.Location = new Point(121, 46);
		this.bitRateComboBox.Margin = new Padding(4);
		this.bitRateComboBox.Name = StringTable.bpv(-2109349366);
		this.bitRateComboBox.Size = new Size(173, 24);
		this.bitRateComboBox.TabIndex = 23;
		this.stopBitsLabel.AutoSize = true;
		this.stopBitsLabel.Location = new Point(9, 149);
		this.stopBitsLabel.Margin = new Padding(4, 0, 4, 0);
		this.stopBitsLabel.Name = StringTable.bpv(-2109349255);
		this.stopBitsLabel.Size = new Size(68, 17);
		this.stopBitsLabel.TabIndex = 26;
		this.stopBitsLabel.Text = StringTable.bpv(-2109349269);
		this.parityLabel.AutoSize = true;
		this.parityLabel.Location = new Point(9, 116);
		this.parityLabel.Margin = new Padding(4, 0, 4, 0);
		this.parityLabel.Name = StringTable.bpv(-2109349286);
		this.parityLabel.Size = new Size(48, 17);
		this.parityLabel.TabIndex = 24;
		this.parityLabel.Text = StringTable.bpv(-2109349308);
		this.parityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.parityComboBox.FormattingEnabled = true;
		this.parityComboBox.Location = new Point(121, 112);
		this.parityComboBox.Margin = new Padding(4);
		this.parityComboBox.Name = StringTable.bpv(-2109349218);
		this.parityComboBox.Size = new Size(173, 24);
		this.parityComboBox.TabIndex = 25;
		this.tcpPanel.Controls.Add(this.asSerialCheckBox);
		this.tcpPanel.Controls.Add(this.ipAddressTextBox);
		this.tcpPanel.Controls.Add(this.ipPortNumeric);
		this.tcpPanel.Controls.Add(this.ipAddressLabel);
		this.tcpPanel.Controls.Add(this.ipPortLabel);
		this.tcpPanel.Location = new Point(108, 290);
		this.tcpPanel.Margin = new Padding(4);
		this.tcpPanel.Name = StringTable.bpv(-2109349135);
		this.tcpPanel.Size = new Size(337, 105);
		this.tcpPanel.TabIndex = 58;
		this.asSerialCheckBox.AutoSize = true;
		this.asSerialCheckBox.Location = new Point(15, 79);
		this.asSerialCheckBox.Margin = new Padding(4);
		this.asSerialCheckBox.Name = StringTable.bpv(-2109353873);
		this.asSerialCheckBox.Size = new Size(153, 21);
		this.asSerialCheckBox.TabIndex = 75;
		this.asSerialCheckBox.Text = StringTable.bpv(-2109353890);
		this.asSerialCheckBox.UseVisualStyleBackColor = true;
		this.ipAddressTextBox.AcceptsReturn = true;
		this.ipAddressTextBox.Location = new Point(121, 11);
		this.ipAddressTextBox.Margin = new Padding(4);
		this.ipAddressTextBox.Name = StringTable.bpv(-2109353804);
		this.ipAddressTextBox.Size = new Size(173, 22);
		this.ipAddressTextBox.TabIndex = 34;
		this.ipPortNumeric.Location = new Point(121, 47);
		this.ipPortNumeric.Margin = new Padding(4);
		this.ipPortNumeric.Maximum = new decimal(new int[]
		{
			32000,
			0,
			0,
			0
		});
		this.ipPortNumeric.Minimum = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.ipPortNumeric.Name = StringTable.bpv(-2109349584);
		this.ipPortNumeric.Size = new Size(80, 22);
		this.ipPortNumeric.TabIndex = 36;
		this.ipPortNumeric.Value = new decimal(new int[]
		{
			502,
			0,
			0,
			0
		});
		this.ipAddressLabel.AutoSize = true;
		this.ipAddressLabel.Location = new Point(11, 15);
		this.ipAddressLabel.Margin = new Padding(4, 0, 4, 0);
		this.ipAddressLabel.Name = StringTable.bpv(-2109353809);
		this.ipAddressLabel.Size = new Size(79, 17);
		this.ipAddressLabel.TabIndex = 33;
		this.ipAddressLabel.Text = StringTable.bpv(-2109353831);
		this.ipPortLabel.AutoSize = true;
		this.ipPortLabel.Location = new Point(11, 49);
		this.ipPortLabel.Margin = new Padding(4, 0, 4, 0);
		this.ipPortLabel.Name = StringTable.bpv(-2109349589);
		this.ipPortLabel.Size = new Size(53, 17);
		this.ipPortLabel.TabIndex = 35;
		this.ipPortLabel.Text = StringTable.bpv(-2109349611);
		this.tcpRadioButton.AutoSize = true;
		this.tcpRadioButton.Font = new Font(StringTable.bpv(-2109346597), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.tcpRadioButton.Location = new Point(16, 299);
		this.tcpRadioButton.Margin = new Padding(4);
		this.tcpRadioButton.Name = StringTable.bpv(-2109353841);
		this.tcpRadioButton.Size = new Size(78, 21);
		this.tcpRadioButton.TabIndex = 57;
		this.tcpRadioButton.Text = StringTable.bpv(-2109353731);
		this.tcpRadioButton.UseVisualStyleBackColor = true;
		this.tcpRadioButton.CheckedChanged += this.tcpRadioButton_CheckedChanged;
		this.serialRadioButton.AutoSize = true;
		this.serialRadioButton.Checked = true;
		this.serialRadioButton.Font = new Font(StringTable.bpv(-2109346597), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.serialRadioButton.Location = new Point(16, 117);
		this.serialRadioButton.Margin = new Padding(4);
		this.serialRadioButton.Name = StringTable.bpv(-2109353752);
		this.serialRadioButton.Size = new Size(71, 21);
		this.serialRadioButton.TabIndex = 56;
		this.serialRadioButton.TabStop = true;
		this.serialRadioButton.Text = StringTable.bpv(-2109353762);
		this.serialRadioButton.UseVisualStyleBackColor = true;
		this.serialRadioButton.CheckedChanged += this.serialRadioButton_CheckedChanged;
		this.slaveAddressLabel.AutoSize = true;
		this.slaveAddressLabel.Location = new Point(12, 65);
		this.slaveAddressLabel.Margin = new Padding(4, 0, 4, 0);
		this.slaveAddressLabel.Name = StringTable.bpv(-2109349513);
		this.slaveAddressLabel.Size = new Size(136, 17);
		this.slaveAddressLabel.TabIndex = 60;
		this.slaveAddressLabel.Text = StringTable.bpv(-2109349534);
		this.slaveAddressNumeric.Location = new Point(229, 63);
		this.slaveAddressNumeric.Margin = new Padding(4);
		this.slaveAddressNumeric.Maximum = new decimal(new int[]
		{
			247,
			0,
			0,
			0
		});
		this.slaveAddressNumeric.Minimum = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.slaveAddressNumeric.Name = StringTable.bpv(-2109353783);
		this.slaveAddressNumeric.Size = new Size(80, 22);
		this.slaveAddressNumeric.TabIndex = 61;
		this.slaveAddressNumeric.Value = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.slaveAddressNumeric.ValueChanged += this.slaveAddressNumeric_ValueChanged;
		this.okButton.Image = (Image)componentResourceManager.GetObject(StringTable.bpv(-2109349837));
		this.okButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.okButton.Location = new Point(625, 425);
		this.okButton.Margin = new Padding(4);
		this.okButton.Name = StringTable.bpv(-2109349854);
		this.okButton.Size = new Size(133, 31);
		this.okButton.TabIndex = 62;
		this.okButton.Text = StringTable.bpv(-2109349841);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += this.okButton_Click;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Image = (Image)componentResourceManager.GetObject(StringTable.bpv(-2109342156));
		this.cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.cancelButton.Location = new Point(767, 425);
		this.cancelButton.Margin = new Padding(4);
		this.cancelButton.Name = StringTable.bpv(-2109342161);
		this.cancelButton.Size = new Size(133, 31);
		this.cancelButton.TabIndex = 63;
		this.cancelButton.Text = StringTable.bpv(-2109342184);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.nameTextBox.AcceptsReturn = true;
		this.nameTextBox.Location = new Point(229, 23);
		this.nameTextBox.Margin = new Padding(4);
		this.nameTextBox.Name = StringTable.bpv(-2109362373);
		this.nameTextBox.Size = new Size(173, 22);
		this.nameTextBox.TabIndex = 65;
		this.nameLabel.AutoSize = true;
		this.nameLabel.Location = new Point(12, 27);
		this.nameLabel.Margin = new Padding(4, 0, 4, 0);
		this.nameLabel.Name = StringTable.bpv(-2109349804);
		this.nameLabel.Size = new Size(89, 17);
		this.nameLabel.TabIndex = 64;
		this.nameLabel.Text = StringTable.bpv(-2109362394);
		this.commandTextBox.Location = new Point(104, 23);
		this.commandTextBox.Margin = new Padding(4);
		this.commandTextBox.Name = StringTable.bpv(-2109362405);
		this.commandTextBox.ReadOnly = true;
		this.commandTextBox.Size = new Size(173, 22);
		this.commandTextBox.TabIndex = 67;
		this.commandLabel.AutoSize = true;
		this.commandLabel.Location = new Point(20, 27);
		this.commandLabel.Margin = new Padding(4, 0, 4, 0);
		this.commandLabel.Name = StringTable.bpv(-2109349401);
		this.commandLabel.Size = new Size(75, 17);
		this.commandLabel.TabIndex = 66;
		this.commandLabel.Text = StringTable.bpv(-2109362417);
		this.readCoilsRadioButton.AutoSize = true;
		this.readCoilsRadioButton.Location = new Point(24, 100);
		this.readCoilsRadioButton.Margin = new Padding(4);
		this.readCoilsRadioButton.Name = StringTable.bpv(-2109362312);
		this.readCoilsRadioButton.Size = new Size(154, 21);
		this.readCoilsRadioButton.TabIndex = 68;
		this.readCoilsRadioButton.Text = StringTable.bpv(-2109362326);
		this.readCoilsRadioButton.UseVisualStyleBackColor = true;
		this.readCoilsRadioButton.Click += this.functionRadioButton_Click;
		this.requestGroupBox.Controls.Add(this.asFloatCheckBox);
		this.requestGroupBox.Controls.Add(this.activeCheckBox);
		this.requestGroupBox.Controls.Add(this.registerCountNumeric);
		this.requestGroupBox.Controls.Add(this.registerCountLabel);
		this.requestGroupBox.Controls.Add(this.registerNumberNumeric);
		this.requestGroupBox.Controls.Add(this.registerNumberLabel);
		this.requestGroupBox.Controls.Add(this.readInputRadioButton);
		this.requestGroupBox.Controls.Add(this.readHoldingRadioButton);
		this.requestGroupBox.Controls.Add(this.readDiscreteInputsRadioButton);
		this.requestGroupBox.Controls.Add(this.functionLabel);
		this.requestGroupBox.Controls.Add(this.commandTextBox);
		this.requestGroupBox.Controls.Add(this.readCoilsRadioButton);
		this.requestGroupBox.Controls.Add(this.commandLabel);
		this.requestGroupBox.Location = new Point(547, 15);
		this.requestGroupBox.Margin = new Padding(4);
		this.requestGroupBox.Name = StringTable.bpv(-2109349868);
		this.requestGroupBox.Padding = new Padding(4);
		this.requestGroupBox.Size = new Size(353, 402);
		this.requestGroupBox.TabIndex = 69;
		this.requestGroupBox.TabStop = false;
		this.requestGroupBox.Text = StringTable.bpv(-2109362368);
		this.asFloatCheckBox.AutoSize = true;
		this.asFloatCheckBox.Location = new Point(24, 299);
		this.asFloatCheckBox.Margin = new Padding(4);
		this.asFloatCheckBox.Name = StringTable.bpv(-2109362243);
		this.asFloatCheckBox.Size = new Size(253, 21);
		this.asFloatCheckBox.TabIndex = 78;
		this.asFloatCheckBox.Text = StringTable.bpv(-2109362259);
		this.asFloatCheckBox.UseVisualStyleBackColor = true;
		this.activeCheckBox.AutoSize = true;
		this.activeCheckBox.Location = new Point(24, 369);
		this.activeCheckBox.Margin = new Padding(4);
		this.activeCheckBox.Name = StringTable.bpv(-2109362183);
		this.activeCheckBox.Size = new Size(135, 21);
		this.activeCheckBox.TabIndex = 77;
		this.activeCheckBox.Text = StringTable.bpv(-2109362198);
		this.activeCheckBox.UseVisualStyleBackColor = true;
		this.registerCountNumeric.BackColor = SystemColors.Window;
		this.registerCountNumeric.Location = new Point(145, 262);
		this.registerCountNumeric.Margin = new Padding(4);
		this.registerCountNumeric.Maximum = new decimal(new int[]
		{
			250,
			0,
			0,
			0
		});
		this.registerCountNumeric.Minimum = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.registerCountNumeric.Name = StringTable.bpv(-2109362211);
		this.registerCountNumeric.ReadOnly = true;
		this.registerCountNumeric.Size = new Size(80, 22);
		this.registerCountNumeric.TabIndex = 76;
		this.registerCountNumeric.Value = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.registerCountNumeric.ValueChanged += this.registerNumeric_ValueChanged;
		this.registerCountLabel.AutoSize = true;
		this.registerCountLabel.Location = new Point(20, 265);
		this.registerCountLabel.Margin = new Padding(4, 0, 4, 0);
		this.registerCountLabel.Name = StringTable.bpv(-2109349161);
		this.registerCountLabel.Size = new Size(113, 17);
		this.registerCountLabel.TabIndex = 75;
		this.registerCountLabel.Text = StringTable.bpv(-2109362228);
		this.registerNumberNumeric.Location = new Point(145, 230);
		this.registerNumberNumeric.Margin = new Padding(4);
		this.registerNumberNumeric.Maximum = new decimal(new int[]
		{
			65535,
			0,
			0,
			0
		});
		this.registerNumberNumeric.Name = StringTable.bpv(-2109349714);
		this.registerNumberNumeric.Size = new Size(80, 22);
		this.registerNumberNumeric.TabIndex = 74;
		this.registerNumberNumeric.ValueChanged += this.registerNumeric_ValueChanged;
		this.registerNumberLabel.AutoSize = true;
		this.registerNumberLabel.Location = new Point(20, 234);
		this.registerNumberLabel.Margin = new Padding(4, 0, 4, 0);
		this.registerNumberLabel.Name = StringTable.bpv(-2109349729);
		this.registerNumberLabel.Size = new Size(119, 17);
		this.registerNumberLabel.TabIndex = 73;
		this.registerNumberLabel.Text = StringTable.bpv(-2109362651);
		this.readInputRadioButton.AutoSize = true;
		this.readInputRadioButton.Location = new Point(24, 183);
		this.readInputRadioButton.Margin = new Padding(4);
		this.readInputRadioButton.Name = StringTable.bpv(-2109362658);
		this.readInputRadioButton.Size = new Size(155, 21);
		this.readInputRadioButton.TabIndex = 72;
		this.readInputRadioButton.Text = StringTable.bpv(-2109362680);
		this.readInputRadioButton.UseVisualStyleBackColor = true;
		this.readInputRadioButton.Click += this.functionRadioButton_Click;
		this.readHoldingRadioButton.AutoSize = true;
		this.readHoldingRadioButton.Checked = true;
		this.readHoldingRadioButton.Location = new Point(24, 155);
		this.readHoldingRadioButton.Margin = new Padding(4);
		this.readHoldingRadioButton.Name = StringTable.bpv(-2109362586);
		this.readHoldingRadioButton.Size = new Size(172, 21);
		this.readHoldingRadioButton.TabIndex = 71;
		this.readHoldingRadioButton.TabStop = true;
		this.readHoldingRadioButton.Text = StringTable.bpv(-2109362602);
		this.readHoldingRadioButton.UseVisualStyleBackColor = true;
		this.readHoldingRadioButton.Click += this.functionRadioButton_Click;
		this.readDiscreteInputsRadioButton.AutoSize = true;
		this.readDiscreteInputsRadioButton.Location = new Point(24, 127);
		this.readDiscreteInputsRadioButton.Margin = new Padding(4);
		this.readDiscreteInputsRadioButton.Name = StringTable.bpv(-2109362510);
		this.readDiscreteInputsRadioButton.Size = new Size(218, 21);
		this.readDiscreteInputsRadioButton.TabIndex = 70;
		this.readDiscreteInputsRadioButton.Text = StringTable.bpv(-2109362527);
		this.readDiscreteInputsRadioButton.UseVisualStyleBackColor = true;
		this.readDiscreteInputsRadioButton.Click += this.functionRadioButton_Click;
		this.functionLabel.AutoSize = true;
		this.functionLabel.Location = new Point(20, 69);
		this.functionLabel.Margin = new Padding(4, 0, 4, 0);
		this.functionLabel.Name = StringTable.bpv(-2109349662);
		this.functionLabel.Size = new Size(109, 17);
		this.functionLabel.TabIndex = 69;
		this.functionLabel.Text = StringTable.bpv(-2109349651);
		this.connectionGroupBox.Controls.Add(this.serialPanel);
		this.connectionGroupBox.Controls.Add(this.serialRadioButton);
		this.connectionGroupBox.Controls.Add(this.nameTextBox);
		this.connectionGroupBox.Controls.Add(this.tcpRadioButton);
		this.connectionGroupBox.Controls.Add(this.nameLabel);
		this.connectionGroupBox.Controls.Add(this.tcpPanel);
		this.connectionGroupBox.Controls.Add(this.slaveAddressLabel);
		this.connectionGroupBox.Controls.Add(this.slaveAddressNumeric);
		this.connectionGroupBox.Location = new Point(12, 15);
		this.connectionGroupBox.Margin = new Padding(4);
		this.connectionGroupBox.Name = StringTable.bpv(-2109362555);
		this.connectionGroupBox.Padding = new Padding(4);
		this.connectionGroupBox.Size = new Size(523, 402);
		this.connectionGroupBox.TabIndex = 70;
		this.connectionGroupBox.TabStop = false;
		this.connectionGroupBox.Text = StringTable.bpv(-2109362447);
		this.pollTimeoutLabel.AutoSize = true;
		this.pollTimeoutLabel.Location = new Point(131, 433);
		this.pollTimeoutLabel.Margin = new Padding(4, 0, 4, 0);
		this.pollTimeoutLabel.Name = StringTable.bpv(-2109349690);
		this.pollTimeoutLabel.Size = new Size(90, 17);
		this.pollTimeoutLabel.TabIndex = 71;
		this.pollTimeoutLabel.Text = StringTable.bpv(-2109362463);
		this.pollTimeoutNumeric.Increment = new decimal(new int[]
		{
			500,
			0,
			0,
			0
		});
		this.pollTimeoutNumeric.Location = new Point(241, 431);
		this.pollTimeoutNumeric.Margin = new Padding(4);
		this.pollTimeoutNumeric.Maximum = new decimal(new int[]
		{
			10000,
			0,
			0,
			0
		});
		this.pollTimeoutNumeric.Minimum = new decimal(new int[]
		{
			300,
			0,
			0,
			0
		});
		this.pollTimeoutNumeric.Name = StringTable.bpv(-2109362475);
		this.pollTimeoutNumeric.Size = new Size(80, 22);
		this.pollTimeoutNumeric.TabIndex = 72;
		this.pollTimeoutNumeric.Value = new decimal(new int[]
		{
			500,
			0,
			0,
			0
		});
		this.pollTimeoutUnitLabel.AutoSize = true;
		this.pollTimeoutUnitLabel.Location = new Point(331, 433);
		this.pollTimeoutUnitLabel.Margin = new Padding(4, 0, 4, 0);
		this.pollTimeoutUnitLabel.Name = StringTable.bpv(-2109362487);
		this.pollTimeoutUnitLabel.Size = new Size(26, 17);
		this.pollTimeoutUnitLabel.TabIndex = 73;
		this.pollTimeoutUnitLabel.Text = StringTable.bpv(-2109356522);
		base.AutoScaleDimensions = new SizeF(8f, 16f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(911, 471);
		base.Controls.Add(this.pollTimeoutUnitLabel);
		base.Controls.Add(this.pollTimeoutLabel);
		base.Controls.Add(this.pollTimeoutNumeric);
		base.Controls.Add(this.connectionGroupBox);
		base.Controls.Add(this.requestGroupBox);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.okButton);
		base.FormBorderStyle = FormBorderStyle.Fixed3D;
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.bpv(-2109352642));
		base.Margin = new Padding(4);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.bpv(-2109362892);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.bpv(-2109362906);
		this.serialPanel.ResumeLayout(false);
		this.serialPanel.PerformLayout();
		this.tcpPanel.ResumeLayout(false);
		this.tcpPanel.PerformLayout();
		((ISupportInitialize)this.ipPortNumeric).EndInit();
		((ISupportInitialize)this.slaveAddressNumeric).EndInit();
		this.requestGroupBox.ResumeLayout(false);
		this.requestGroupBox.PerformLayout();
		((ISupportInitialize)this.registerCountNumeric).EndInit();
		((ISupportInitialize)this.registerNumberNumeric).EndInit();
		this.connectionGroupBox.ResumeLayout(false);
		this.connectionGroupBox.PerformLayout();
		((ISupportInitialize)this.pollTimeoutNumeric).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// Public so the caller can read the result. Both constructors assign it before any handler
	/// runs, and the handlers depend on that.
	/// </summary>
	public RTU Config;

	/// <summary>
	/// True only while the editing constructor fills the controls.
	/// </summary>
	private bool loading;

	/// <summary>
	/// The designer code never assigns this field, so it stays null and Dispose skips it.
	/// </summary>
	private IContainer components;

	private Panel serialPanel;

	private ComboBox comPortComboBox;

	private Label dataBitsLabel;

	private Label comPortLabel;

	private ComboBox stopBitsComboBox;

	private Label bitRateLabel;

	private ComboBox dataBitsComboBox;

	private ComboBox bitRateComboBox;

	private Label stopBitsLabel;

	private Label parityLabel;

	private ComboBox parityComboBox;

	private Panel tcpPanel;

	private TextBox ipAddressTextBox;

	private NumericUpDown ipPortNumeric;

	private Label ipAddressLabel;

	private Label ipPortLabel;

	private RadioButton tcpRadioButton;

	private RadioButton serialRadioButton;

	private Label slaveAddressLabel;

	private NumericUpDown slaveAddressNumeric;

	private Button okButton;

	private Button cancelButton;

	private TextBox nameTextBox;

	private Label nameLabel;

	private TextBox commandTextBox;

	private Label commandLabel;

	private RadioButton readCoilsRadioButton;

	private GroupBox requestGroupBox;

	private RadioButton readInputRadioButton;

	private RadioButton readHoldingRadioButton;

	private RadioButton readDiscreteInputsRadioButton;

	private Label functionLabel;

	private NumericUpDown registerCountNumeric;

	private Label registerCountLabel;

	private NumericUpDown registerNumberNumeric;

	private Label registerNumberLabel;

	private GroupBox connectionGroupBox;

	private Label pollTimeoutLabel;

	private NumericUpDown pollTimeoutNumeric;

	private Label pollTimeoutUnitLabel;

	private CheckBox activeCheckBox;

	private CheckBox asSerialCheckBox;

	private CheckBox asFloatCheckBox;
}
