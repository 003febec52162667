/*
 * Lets the user create or edit a Modbus slave device: its name, address, serial or TCP link
 * settings, active flag and four register tables. Either constructor builds the controls, fills
 * the choice lists and copies the Responder's values into them. It then syncs the panel states.
 * Reg builds the grids before any register value is written into them. Save, wired to the OK
 * button, checks every holding and input cell, then writes all control values back into the same
 * Responder and sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ModbusPollerResponder;

/// <summary>
/// форма окна настроек ведомого устройства
/// </summary>
public sealed class ModbusSettingsForm : Form
{
    /// <summary>
    /// Holds the device whose values the controls show and Save writes into; each constructor sets
    /// it before any control is filled from it.
    /// </summary>
    public Responder modbusResponder;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel serialPanel;
    private System.Windows.Forms.ComboBox comPortComboBox;
    private System.Windows.Forms.Label dataBitsLabel;
    private System.Windows.Forms.Label comPortLabel;
    private System.Windows.Forms.ComboBox stopBitsComboBox;
    private System.Windows.Forms.Label bitRateLabel;
    private System.Windows.Forms.ComboBox dataBitsComboBox;
    private System.Windows.Forms.ComboBox bitRateComboBox;
    private System.Windows.Forms.Label stopBitsLabel;
    private System.Windows.Forms.Label parityLabel;
    private System.Windows.Forms.ComboBox parityComboBox;
    private System.Windows.Forms.Panel tcpPanel;
    private System.Windows.Forms.NumericUpDown ipPortNumeric;
    private System.Windows.Forms.Label ipPortLabel;
    private System.Windows.Forms.RadioButton tcpRadioButton;
    private System.Windows.Forms.RadioButton serialRadioButton;
    private System.Windows.Forms.NumericUpDown slaveAddressNumeric;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.TextBox nameTextBox;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.GroupBox registersGroupBox;
    private System.Windows.Forms.TextBox hiddenTextBox;
    private System.Windows.Forms.Label hiddenLabel;
    private System.Windows.Forms.GroupBox deviceGroupBox;
    private System.Windows.Forms.TabControl registersTabControl;
    private System.Windows.Forms.TabPage coilsTabPage;
    private System.Windows.Forms.DataGridView coilsGrid;
    private System.Windows.Forms.TabPage discreteTabPage;
    private System.Windows.Forms.TabPage holdingTabPage;
    private System.Windows.Forms.TabPage inputTabPage;
    private System.Windows.Forms.DataGridView discreteGrid;
    private System.Windows.Forms.DataGridView holdingGrid;
    private System.Windows.Forms.DataGridView inputGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn coilsAddressColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn coilsValueColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn discreteAddressColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn discreteValueColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn holdingAddressColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn holdingValueColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn inputAddressColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn inputValueColumn;
    private System.Windows.Forms.CheckBox activeCheckBox;
    private System.Windows.Forms.Label slaveAddressLabel;

    /// <summary>
    ///  создание нового ведомого устройства
    /// </summary>
    public ModbusSettingsForm(int index)
    {
        // The controls must exist before FillPortLists adds items, and the lists must be filled
        // before the Text assignments below can match an item.
        InitializeComponent();
        FillPortLists();

        this.modbusResponder = new Responder();
        Text = "Создать новое ведомое устройство";
        // The index only numbers the default name; for example, 3 gives "Ведомое 3".
        nameTextBox.Text = "Ведомое " + index;
        comPortComboBox.Text = string.Empty;
        bitRateComboBox.Text = modbusResponder.bitRate.ToString();
        dataBitsComboBox.Text = modbusResponder.dataBits.ToString();
        parityComboBox.Text = modbusResponder.parity.ToString();
        // The stop-bit list is ordered so that index plus one is the StopBits value: One (1)
        // selects index 0 and OnePointFive (3) selects index 2 ("1.5").
        stopBitsComboBox.SelectedIndex = (int)(modbusResponder.stopBits-1);
        ipPortNumeric.Value = modbusResponder.ipPort;
        activeCheckBox.Checked = modbusResponder.IsActive;

        // Restores which register tab was shown; a new Responder supplies its default tab.
        registersTabControl.SelectedIndex = modbusResponder.RegTab;

        // These are called directly because no CheckedChanged fires when the radio state already
        // matches the designer default (serial checked), and the panels would not follow
        // otherwise.
        Com(null, null);
        IP(null, null);
        // false also zeroes the new device's four arrays so they match the all-zero rows in the
        // grids.
        Reg(false);
    }

    /// <summary>
    /// изменение настроек сужествующего устройства
    /// </summary>
    public ModbusSettingsForm(ref Responder devise)
    {
        InitializeComponent();
        FillPortLists();

        // The form keeps the caller's own object, so every write lands on it directly. Com and IP
        // only switch the panels; isSerial is written by Save.
        this.modbusResponder = devise;
        Text = "Ведомое устройство " + modbusResponder.Name +" - настройки";
        nameTextBox.Text = modbusResponder.Name;
        slaveAddressNumeric.Value = modbusResponder.SlaveAddr;
        comPortComboBox.Text = modbusResponder.ComPort;
        bitRateComboBox.Text = modbusResponder.bitRate.ToString();
        dataBitsComboBox.Text = modbusResponder.dataBits.ToString();
        parityComboBox.Text = modbusResponder.parity.ToString();
        stopBitsComboBox.SelectedIndex = (int)(modbusResponder.stopBits - 1);
        ipPortNumeric.Value = modbusResponder.ipPort;
        activeCheckBox.Checked = modbusResponder.IsActive;

        // Checking the TCP button unchecks the serial one and fires both handlers. When serial
        // stays checked, no event fires, which is why Com and IP are called below.
        if (modbusResponder.isSerial == true) serialRadioButton.Checked = true;
        else tcpRadioButton.Checked = true;

        Com(null, null);
        IP(null, null);

        // true keeps the device's arrays so the loop below can copy them into the rebuilt rows.
        // Reg clears the rows, so it must run before that copy.
        Reg(true);

        // The grids have exactly RegisterCount rows, built by Reg, so the same bound is used to
        // index rows and arrays.
        for (int j = 0; j < RegisterFormatter.RegisterCount; j++)
        {
            coilsGrid.Rows[j].Cells[1].Value = modbusResponder.Coils[j];
            discreteGrid.Rows[j].Cells[1].Value = modbusResponder.Disctete[j];
            holdingGrid.Rows[j].Cells[1].Value = modbusResponder.Holding[j];
            inputGrid.Rows[j].Cells[1].Value = modbusResponder.Input[j];
        }

        registersTabControl.SelectedIndex = modbusResponder.RegTab;
    }

    /// <summary>
    /// заблокировать изменение параметров устройства и подключения
    /// </summary>
    public void LockConnectionGroup()
    {
        // Disables the whole device box: name, address, link choice, both panels and the active
        // flag. The register grids and OK stay usable, and Save still copies the unchanged values
        // back.
        this.deviceGroupBox.Enabled = false;
    }

    /// <summary>
    /// Handles serialRadioButton.CheckedChanged; its arguments are unused, so the constructors call
    /// it with nulls.
    /// </summary>
    private void Com(object s, EventArgs e)
    {
        serialPanel.Enabled = serialRadioButton.Checked;
    }

    private void IP(object s, EventArgs e)
    {
        // Handles tcpRadioButton.CheckedChanged. Exactly one of the two panels ends up enabled.
        tcpPanel.Enabled = tcpRadioButton.Checked;
    }

    private void Save(object s, EventArgs e)
    {
        try
        {
            for (int j = 0; j < RegisterFormatter.RegisterCount; j++)
            {
                UInt16.Parse(holdingGrid.Rows[j].Cells[1].Value.ToString());
                UInt16.Parse(inputGrid.Rows[j].Cells[1].Value.ToString());
            }
        }
        catch
        {
            MessageBox.Show(StringTable.bpv(-2109363359));
            return;
        }

        modbusResponder.Name = nameTextBox.Text;
        // slaveAddressNumeric is limited to 1..255, so its value fits a byte.
        modbusResponder.SlaveAddr = (byte)slaveAddressNumeric.Value;

        modbusResponder.ComPort = comPortComboBox.Text;
        modbusResponder.bitRate = Int32.Parse(bitRateComboBox.Text);
        modbusResponder.dataBits = Int32.Parse(dataBitsComboBox.Text);
        // This works because the parity items follow the Parity enum order: index 2, "Even", casts
        // to Parity.Even (2).
        modbusResponder.parity = (Parity)parityComboBox.SelectedIndex;
        // This inverts the constructor mapping: index 2 ("1.5") plus 1 is 3, which is
        // StopBits.OnePointFive.
        modbusResponder.stopBits = (StopBits)(stopBitsComboBox.SelectedIndex+1);

        modbusResponder.isSerial = serialRadioButton.Checked;
        // ipPortNumeric is limited to 1..32000, so the device's port must also lie in that range
        // when the form is filled, or setting Value throws.
        modbusResponder.ipPort = (Int32)ipPortNumeric.Value;
        modbusResponder.IsActive = activeCheckBox.Checked;
        modbusResponder.RegTab = registersTabControl.SelectedIndex;

        for (int j = 0; j < RegisterFormatter.RegisterCount; j++)
        {
            // The check box cells hold bools, either set to false by Reg or copied from the
            // device.
            modbusResponder.Coils[j] = (bool)coilsGrid.Rows[j].Cells[1].Value;
            modbusResponder.Disctete[j] = (bool)discreteGrid.Rows[j].Cells[1].Value;
            // A value that is not a whole number from 0 to 65535 fails the parse, shows a message
            // and returns before DialogResult is set, so the dialog stays open. All values are
            // checked at the start of Save, before anything is written to the responder.
            try
            {
                modbusResponder.Holding[j] = UInt16.Parse(holdingGrid.Rows[j].Cells[1].Value.ToString());
                modbusResponder.Input[j] = UInt16.Parse(inputGrid.Rows[j].Cells[1].Value.ToString());
            }
            catch
            {
                MessageBox.Show(StringTable.bpv(-2109363359));
                return;
            }
        }

        // The OK button has no DialogResult of its own, so this assignment is what closes a modal
        // dialog as OK. The Cancel button closes it as Cancel without calling Save.
        DialogResult = DialogResult.OK;
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only on an explicit Dispose, not from a finalizer.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Rebuilds all four grids with one row per address, 0 to RegisterCount minus 1. When isChange
    /// is false it also zeroes the device's arrays.
    /// </summary>
    private void Reg(bool isChange)
    {
        // Clearing first lets Reg rebuild the grids from scratch each time. Row i holds address i
        // in column 0 and its value in column 1, which the constructors and Save read as Cells[1].
        coilsGrid.Rows.Clear();
        discreteGrid.Rows.Clear();
        holdingGrid.Rows.Clear();
        inputGrid.Rows.Clear();
        for (int i = 0; i < RegisterFormatter.RegisterCount; i++)
        {
            if (isChange == false)
            {
                modbusResponder.Coils[i] = false;
                modbusResponder.Disctete[i] = false;
                modbusResponder.Holding[i] = 0;
                modbusResponder.Input[i] = 0;
            }
            coilsGrid.Rows.Add(i, false);
            discreteGrid.Rows.Add(i, false);
            // Holding and input cells start as int 0 but hold text after editing, which is why
            // Save parses ToString() instead of casting.
            holdingGrid.Rows.Add(i, 0);
            inputGrid.Rows.Add(i, 0);
        }
    }
    /// <summary>
    /// Составление списка com-портов
    /// </summary>
    private void FillPortLists() 
    {
        // Ports are listed in the order the system reports them; with no ports the box stays empty
        // and nothing is selected.
        foreach (string s in SerialPort.GetPortNames()) 
        {
            this.comPortComboBox.Items.Add(s);
        }
        if (this.comPortComboBox.Items.Count > 0) 
        {
            this.comPortComboBox.SelectedIndex = 0;
        }

        //битрейт
        foreach (string s in new string[] { StringTable.bpv(-2109353480), StringTable.bpv(-2109348881), StringTable.bpv(-2109348902), StringTable.bpv(-2109348922), StringTable.bpv(-2109349326), StringTable.bpv(-2109349314), StringTable.bpv(-2109349333), StringTable.bpv(-2109349360), StringTable.bpv(-2109349347), StringTable.bpv(-2109353493), StringTable.bpv(-2109353519), StringTable.bpv(-2109353505) }) 
        {
            // Adds twelve rate entries from the string table. Save converts the chosen one with
            // Int32.Parse.
            this.bitRateComboBox.Items.Add(s);
        }

        //данные
        foreach (string s in new string[] { "8", "7", "6", "5" }) 
        {
            // Save converts this text with Int32.Parse, so each item is a plain number.
            this.dataBitsComboBox.Items.Add(s);
        }

        //четность
        foreach (string s in new string[] { "None", "Odd", "Even", "Mark", "Space" })
        {
            // The text and order match the Parity enum names. The constructors rely on this when
            // they select by ToString(), and Save relies on it when it casts the index.
            this.parityComboBox.Items.Add(s);
        }

        //стоп-биты
        foreach (string s in new string[] { "1", "2", "1.5" })
        {
            this.stopBitsComboBox.Items.Add(s);
        }
    }

    /// <summary>
    /// Builds and places the controls, sets the numeric ranges (address 1..255, port 1..32000,
    /// default 502), and wires the serial and TCP radios to Com and IP and the OK button to Save.
    /// Registers are grouped in four tabs, each with a read-only address column and an editable
    /// value column.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusSettingsForm));
        this.serialPanel = new System.Windows.Forms.Panel();
        this.comPortComboBox = new System.Windows.Forms.ComboBox();
        this.dataBitsLabel = new System.Windows.Forms.Label();
        this.comPortLabel = new System.Windows.Forms.Label();
        this.stopBitsComboBox = new System.Windows.Forms.ComboBox();
        this.bitRateLabel = new System.Windows.Forms.Label();
        this.dataBitsComboBox = new System.Windows.Forms.ComboBox();
        this.bitRateComboBox = new System.Windows.Forms.ComboBox();
        this.stopBitsLabel = new System.Windows.Forms.Label();
        this.parityLabel = new System.Windows.Forms.Label();
        this.parityComboBox = new System.Windows.Forms.ComboBox();
        this.tcpPanel = new System.Windows.Forms.Panel();
        this.ipPortNumeric = new System.Windows.Forms.NumericUpDown();
        this.ipPortLabel = new System.Windows.Forms.Label();
        this.tcpRadioButton = new System.Windows.Forms.RadioButton();
        this.serialRadioButton = new System.Windows.Forms.RadioButton();
        this.slaveAddressNumeric = new System.Windows.Forms.NumericUpDown();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.nameTextBox = new System.Windows.Forms.TextBox();
        this.nameLabel = new System.Windows.Forms.Label();
        this.registersGroupBox = new System.Windows.Forms.GroupBox();
        this.registersTabControl = new System.Windows.Forms.TabControl();
        this.coilsTabPage = new System.Windows.Forms.TabPage();
        this.coilsGrid = new System.Windows.Forms.DataGridView();
        this.coilsAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.coilsValueColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.discreteTabPage = new System.Windows.Forms.TabPage();
        this.discreteGrid = new System.Windows.Forms.DataGridView();
        this.discreteAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.discreteValueColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.holdingTabPage = new System.Windows.Forms.TabPage();
        this.holdingGrid = new System.Windows.Forms.DataGridView();
        this.holdingAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.holdingValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.inputTabPage = new System.Windows.Forms.TabPage();
        this.inputGrid = new System.Windows.Forms.DataGridView();
        this.inputAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.inputValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.hiddenTextBox = new System.Windows.Forms.TextBox();
        this.hiddenLabel = new System.Windows.Forms.Label();
        this.deviceGroupBox = new System.Windows.Forms.GroupBox();
        this.activeCheckBox = new System.Windows.Forms.CheckBox();
        this.slaveAddressLabel = new System.Windows.Forms.Label();
        this.serialPanel.SuspendLayout();
        this.tcpPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ipPortNumeric)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.slaveAddressNumeric)).BeginInit();
        this.registersGroupBox.SuspendLayout();
        this.registersTabControl.SuspendLayout();
        this.coilsTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.coilsGrid)).BeginInit();
        this.discreteTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.discreteGrid)).BeginInit();
        this.holdingTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.holdingGrid)).BeginInit();
        this.inputTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.inputGrid)).BeginInit();
        this.deviceGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // serialPanel
        // 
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
        this.serialPanel.Location = new System.Drawing.Point(83, 80);
        this.serialPanel.Name = StringTable.bpv(-2109349104);
        this.serialPanel.Size = new System.Drawing.Size(233, 145);
        this.serialPanel.TabIndex = 59;
        // 
        // comPortComboBox
        // 
        this.comPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comPortComboBox.FormattingEnabled = true;
        this.comPortComboBox.Location = new System.Drawing.Point(91, 11);
        this.comPortComboBox.Name = StringTable.bpv(-2109353954);
        this.comPortComboBox.Size = new System.Drawing.Size(131, 21);
        this.comPortComboBox.TabIndex = 22;
        // 
        // dataBitsLabel
        // 
        this.dataBitsLabel.AutoSize = true;
        this.dataBitsLabel.Location = new System.Drawing.Point(7, 67);
        this.dataBitsLabel.Name = StringTable.bpv(-2109349115);
        this.dataBitsLabel.Size = new System.Drawing.Size(53, 13);
        this.dataBitsLabel.TabIndex = 28;
        this.dataBitsLabel.Text = StringTable.bpv(-2109349001);
        // 
        // comPortLabel
        // 
        this.comPortLabel.AutoSize = true;
        this.comPortLabel.Location = new System.Drawing.Point(7, 14);
        this.comPortLabel.Name = StringTable.bpv(-2109353972);
        this.comPortLabel.Size = new System.Drawing.Size(47, 13);
        this.comPortLabel.TabIndex = 20;
        this.comPortLabel.Text = StringTable.bpv(-2109353858);
        // 
        // stopBitsComboBox
        // 
        this.stopBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.stopBitsComboBox.FormattingEnabled = true;
        this.stopBitsComboBox.Location = new System.Drawing.Point(91, 118);
        this.stopBitsComboBox.Name = StringTable.bpv(-2109349028);
        this.stopBitsComboBox.Size = new System.Drawing.Size(60, 21);
        this.stopBitsComboBox.TabIndex = 27;
        // 
        // bitRateLabel
        // 
        this.bitRateLabel.AutoSize = true;
        this.bitRateLabel.Location = new System.Drawing.Point(7, 39);
        this.bitRateLabel.Name = StringTable.bpv(-2109348939);
        this.bitRateLabel.Size = new System.Drawing.Size(61, 13);
        this.bitRateLabel.TabIndex = 21;
        this.bitRateLabel.Text = StringTable.bpv(-2109348953);
        // 
        // dataBitsComboBox
        // 
        this.dataBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.dataBitsComboBox.FormattingEnabled = true;
        this.dataBitsComboBox.Location = new System.Drawing.Point(91, 64);
        this.dataBitsComboBox.Name = StringTable.bpv(-2109348874);
        this.dataBitsComboBox.Size = new System.Drawing.Size(60, 21);
        this.dataBitsComboBox.TabIndex = 29;
        // 
        // bitRateComboBox
        // 
        this.bitRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.bitRateComboBox.FormattingEnabled = true;
        this.bitRateComboBox.Location = new System.Drawing.Point(91, 37);
        this.bitRateComboBox.Name = StringTable.bpv(-2109349366);
        this.bitRateComboBox.Size = new System.Drawing.Size(131, 21);
        this.bitRateComboBox.TabIndex = 23;
        // 
        // stopBitsLabel
        // 
        this.stopBitsLabel.AutoSize = true;
        this.stopBitsLabel.Location = new System.Drawing.Point(7, 121);
        this.stopBitsLabel.Name = StringTable.bpv(-2109349255);
        this.stopBitsLabel.Size = new System.Drawing.Size(52, 13);
        this.stopBitsLabel.TabIndex = 26;
        this.stopBitsLabel.Text = StringTable.bpv(-2109349269);
        // 
        // parityLabel
        // 
        this.parityLabel.AutoSize = true;
        this.parityLabel.Location = new System.Drawing.Point(7, 94);
        this.parityLabel.Name = StringTable.bpv(-2109349286);
        this.parityLabel.Size = new System.Drawing.Size(36, 13);
        this.parityLabel.TabIndex = 24;
        this.parityLabel.Text = StringTable.bpv(-2109349308);
        // 
        // parityComboBox
        // 
        this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.parityComboBox.FormattingEnabled = true;
        this.parityComboBox.Location = new System.Drawing.Point(91, 91);
        this.parityComboBox.Name = StringTable.bpv(-2109349218);
        this.parityComboBox.Size = new System.Drawing.Size(131, 21);
        this.parityComboBox.TabIndex = 25;
        // 
        // tcpPanel
        // 
        this.tcpPanel.Controls.Add(this.ipPortNumeric);
        this.tcpPanel.Controls.Add(this.ipPortLabel);
        this.tcpPanel.Location = new System.Drawing.Point(83, 233);
        this.tcpPanel.Name = StringTable.bpv(-2109349135);
        this.tcpPanel.Size = new System.Drawing.Size(233, 34);
        this.tcpPanel.TabIndex = 58;
        // 
        // ipPortNumeric
        // 
        this.ipPortNumeric.Location = new System.Drawing.Point(91, 7);
        this.ipPortNumeric.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
        this.ipPortNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.ipPortNumeric.Name = StringTable.bpv(-2109349584);
        this.ipPortNumeric.Size = new System.Drawing.Size(60, 20);
        this.ipPortNumeric.TabIndex = 36;
        this.ipPortNumeric.Value = new decimal(new int[] { 502, 0, 0, 0 });
        // 
        // ipPortLabel
        // 
        this.ipPortLabel.AutoSize = true;
        this.ipPortLabel.Location = new System.Drawing.Point(7, 9);
        this.ipPortLabel.Name = StringTable.bpv(-2109349589);
        this.ipPortLabel.Size = new System.Drawing.Size(41, 13);
        this.ipPortLabel.TabIndex = 35;
        this.ipPortLabel.Text = StringTable.bpv(-2109349611);
        // 
        // tcpRadioButton
        // 
        this.tcpRadioButton.AutoSize = true;
        this.tcpRadioButton.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.tcpRadioButton.Location = new System.Drawing.Point(9, 240);
        this.tcpRadioButton.Name = StringTable.bpv(-2109353841);
        this.tcpRadioButton.Size = new System.Drawing.Size(67, 17);
        this.tcpRadioButton.TabIndex = 57;
        this.tcpRadioButton.Text = StringTable.bpv(-2109353731);
        this.tcpRadioButton.UseVisualStyleBackColor = true;
        this.tcpRadioButton.CheckedChanged += new System.EventHandler(this.IP);
        // 
        // serialRadioButton
        // 
        this.serialRadioButton.AutoSize = true;
        this.serialRadioButton.Checked = true;
        this.serialRadioButton.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.serialRadioButton.Location = new System.Drawing.Point(9, 92);
        this.serialRadioButton.Name = StringTable.bpv(-2109353752);
        this.serialRadioButton.Size = new System.Drawing.Size(57, 17);
        this.serialRadioButton.TabIndex = 56;
        this.serialRadioButton.TabStop = true;
        this.serialRadioButton.Text = StringTable.bpv(-2109353762);
        this.serialRadioButton.UseVisualStyleBackColor = true;
        this.serialRadioButton.CheckedChanged += new System.EventHandler(this.Com);
        // 
        // slaveAddressNumeric
        // 
        this.slaveAddressNumeric.Location = new System.Drawing.Point(174, 52);
        this.slaveAddressNumeric.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        this.slaveAddressNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.slaveAddressNumeric.Name = StringTable.bpv(-2109353783);
        this.slaveAddressNumeric.Size = new System.Drawing.Size(60, 20);
        this.slaveAddressNumeric.TabIndex = 61;
        this.slaveAddressNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // okButton
        // 
        this.okButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.bpv(-2109349837))));
        this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.okButton.Location = new System.Drawing.Point(405, 308);
        this.okButton.Name = StringTable.bpv(-2109349854);
        this.okButton.Size = new System.Drawing.Size(100, 25);
        this.okButton.TabIndex = 62;
        this.okButton.Text = StringTable.bpv(-2109349841);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.Save);
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.bpv(-2109342156))));
        this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.cancelButton.Location = new System.Drawing.Point(511, 308);
        this.cancelButton.Name = StringTable.bpv(-2109342161);
        this.cancelButton.Size = new System.Drawing.Size(100, 25);
        this.cancelButton.TabIndex = 63;
        this.cancelButton.Text = StringTable.bpv(-2109342184);
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // nameTextBox
        // 
        this.nameTextBox.AcceptsReturn = true;
        this.nameTextBox.Location = new System.Drawing.Point(174, 20);
        this.nameTextBox.Name = StringTable.bpv(-2109362373);
        this.nameTextBox.Size = new System.Drawing.Size(131, 20);
        this.nameTextBox.TabIndex = 65;
        // 
        // nameLabel
        // 
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new System.Drawing.Point(6, 22);
        this.nameLabel.Name = StringTable.bpv(-2109349804);
        this.nameLabel.Size = new System.Drawing.Size(119, 13);
        this.nameLabel.TabIndex = 64;
        this.nameLabel.Text = StringTable.bpv(-2109363285);
        // 
        // registersGroupBox
        // 
        this.registersGroupBox.Controls.Add(this.registersTabControl);
        this.registersGroupBox.Controls.Add(this.hiddenTextBox);
        this.registersGroupBox.Controls.Add(this.hiddenLabel);
        this.registersGroupBox.Location = new System.Drawing.Point(346, 12);
        this.registersGroupBox.Name = StringTable.bpv(-2109363327);
        this.registersGroupBox.Size = new System.Drawing.Size(265, 290);
        this.registersGroupBox.TabIndex = 70;
        this.registersGroupBox.TabStop = false;
        this.registersGroupBox.Text = StringTable.bpv(-2109351702);
        // 
        // registersTabControl
        // 
        this.registersTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.registersTabControl.Controls.Add(this.coilsTabPage);
        this.registersTabControl.Controls.Add(this.discreteTabPage);
        this.registersTabControl.Controls.Add(this.holdingTabPage);
        this.registersTabControl.Controls.Add(this.inputTabPage);
        this.registersTabControl.Location = new System.Drawing.Point(9, 19);
        this.registersTabControl.Name = StringTable.bpv(-2109351930);
        this.registersTabControl.SelectedIndex = 0;
        this.registersTabControl.Size = new System.Drawing.Size(248, 264);
        this.registersTabControl.TabIndex = 70;
        // 
        // coilsTabPage
        // 
        this.coilsTabPage.Controls.Add(this.coilsGrid);
        this.coilsTabPage.Location = new System.Drawing.Point(4, 22);
        this.coilsTabPage.Name = StringTable.bpv(-2109363209);
        this.coilsTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.coilsTabPage.Size = new System.Drawing.Size(240, 238);
        this.coilsTabPage.TabIndex = 0;
        this.coilsTabPage.Text = StringTable.bpv(-2109363231);
        this.coilsTabPage.UseVisualStyleBackColor = true;
        // 
        // coilsGrid
        // 
        this.coilsGrid.AllowUserToAddRows = false;
        this.coilsGrid.AllowUserToDeleteRows = false;
        this.coilsGrid.AllowUserToResizeColumns = false;
        this.coilsGrid.AllowUserToResizeRows = false;
        this.coilsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.coilsGrid.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
        this.coilsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.coilsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.coilsAddressColumn,
        this.coilsValueColumn});
        this.coilsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.coilsGrid.Location = new System.Drawing.Point(3, 3);
        this.coilsGrid.Name = StringTable.bpv(-2109363219);
        this.coilsGrid.RowHeadersWidth = 10;
        this.coilsGrid.Size = new System.Drawing.Size(234, 232);
        this.coilsGrid.TabIndex = 0;
        // 
        // coilsAddressColumn
        // 
        this.coilsAddressColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.coilsAddressColumn.Frozen = true;
        this.coilsAddressColumn.HeaderText = StringTable.bpv(-2109363233);
        this.coilsAddressColumn.Name = StringTable.bpv(-2109363255);
        this.coilsAddressColumn.ReadOnly = true;
        this.coilsAddressColumn.Width = 111;
        // 
        // coilsValueColumn
        // 
        this.coilsValueColumn.HeaderText = StringTable.bpv(-2109351076);
        this.coilsValueColumn.Name = StringTable.bpv(-2109363655);
        // 
        // discreteTabPage
        // 
        this.discreteTabPage.Controls.Add(this.discreteGrid);
        this.discreteTabPage.Location = new System.Drawing.Point(4, 22);
        this.discreteTabPage.Name = StringTable.bpv(-2109363670);
        this.discreteTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.discreteTabPage.Size = new System.Drawing.Size(240, 238);
        this.discreteTabPage.TabIndex = 1;
        this.discreteTabPage.Text = StringTable.bpv(-2109363687);
        this.discreteTabPage.UseVisualStyleBackColor = true;
        // 
        // discreteGrid
        // 
        this.discreteGrid.AllowUserToAddRows = false;
        this.discreteGrid.AllowUserToDeleteRows = false;
        this.discreteGrid.AllowUserToResizeColumns = false;
        this.discreteGrid.AllowUserToResizeRows = false;
        this.discreteGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.discreteGrid.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
        this.discreteGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.discreteGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.discreteAddressColumn,
        this.discreteValueColumn});
        this.discreteGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.discreteGrid.Location = new System.Drawing.Point(3, 3);
        this.discreteGrid.Name = StringTable.bpv(-2109363597);
        this.discreteGrid.RowHeadersWidth = 10;
        this.discreteGrid.Size = new System.Drawing.Size(234, 232);
        this.discreteGrid.TabIndex = 1;
        // 
        // discreteAddressColumn
        // 
        this.discreteAddressColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.discreteAddressColumn.Frozen = true;
        this.discreteAddressColumn.HeaderText = StringTable.bpv(-2109363233);
        this.discreteAddressColumn.Name = StringTable.bpv(-2109351797);
        this.discreteAddressColumn.ReadOnly = true;
        this.discreteAddressColumn.Width = 111;
        // 
        // discreteValueColumn
        // 
        this.discreteValueColumn.HeaderText = StringTable.bpv(-2109351076);
        this.discreteValueColumn.Name = StringTable.bpv(-2109363614);
        // 
        // holdingTabPage
        // 
        this.holdingTabPage.Controls.Add(this.holdingGrid);
        this.holdingTabPage.Location = new System.Drawing.Point(4, 22);
        this.holdingTabPage.Name = StringTable.bpv(-2109363625);
        this.holdingTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.holdingTabPage.Size = new System.Drawing.Size(240, 238);
        this.holdingTabPage.TabIndex = 2;
        this.holdingTabPage.Text = StringTable.bpv(-2109363641);
        this.holdingTabPage.UseVisualStyleBackColor = true;
        // 
        // holdingGrid
        // 
        this.holdingGrid.AllowUserToAddRows = false;
        this.holdingGrid.AllowUserToDeleteRows = false;
        this.holdingGrid.AllowUserToResizeColumns = false;
        this.holdingGrid.AllowUserToResizeRows = false;
        this.holdingGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.holdingGrid.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
        this.holdingGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.holdingGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.holdingAddressColumn,
        this.holdingValueColumn});
        this.holdingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.holdingGrid.Location = new System.Drawing.Point(3, 3);
        this.holdingGrid.Name = StringTable.bpv(-2109363535);
        this.holdingGrid.RowHeadersWidth = 10;
        this.holdingGrid.Size = new System.Drawing.Size(234, 232);
        this.holdingGrid.TabIndex = 1;
        // 
        // holdingAddressColumn
        // 
        this.holdingAddressColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.holdingAddressColumn.Frozen = true;
        this.holdingAddressColumn.HeaderText = StringTable.bpv(-2109363233);
        this.holdingAddressColumn.Name = StringTable.bpv(-2109352168);
        this.holdingAddressColumn.ReadOnly = true;
        this.holdingAddressColumn.Width = 111;
        // 
        // holdingValueColumn
        // 
        this.holdingValueColumn.HeaderText = StringTable.bpv(-2109351076);
        this.holdingValueColumn.Name = StringTable.bpv(-2109352135);
        // 
        // inputTabPage
        // 
        this.inputTabPage.Controls.Add(this.inputGrid);
        this.inputTabPage.Location = new System.Drawing.Point(4, 22);
        this.inputTabPage.Name = StringTable.bpv(-2109363551);
        this.inputTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.inputTabPage.Size = new System.Drawing.Size(240, 238);
        this.inputTabPage.TabIndex = 3;
        this.inputTabPage.Text = StringTable.bpv(-2109363565);
        this.inputTabPage.UseVisualStyleBackColor = true;
        // 
        // inputGrid
        // 
        this.inputGrid.AllowUserToAddRows = false;
        this.inputGrid.AllowUserToDeleteRows = false;
        this.inputGrid.AllowUserToResizeColumns = false;
        this.inputGrid.AllowUserToResizeRows = false;
        this.inputGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.inputGrid.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
        this.inputGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.inputGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.inputAddressColumn,
        this.inputValueColumn});
        this.inputGrid.Location = new System.Drawing.Point(3, 3);
        this.inputGrid.Name = StringTable.bpv(-2109363553);
        this.inputGrid.RowHeadersWidth = 10;
        this.inputGrid.Size = new System.Drawing.Size(234, 240);
        this.inputGrid.TabIndex = 1;
        // 
        // inputAddressColumn
        // 
        this.inputAddressColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.inputAddressColumn.Frozen = true;
        this.inputAddressColumn.HeaderText = StringTable.bpv(-2109363233);
        this.inputAddressColumn.Name = StringTable.bpv(-2109352065);
        this.inputAddressColumn.ReadOnly = true;
        this.inputAddressColumn.Width = 111;
        // 
        // inputValueColumn
        // 
        this.inputValueColumn.HeaderText = StringTable.bpv(-2109351076);
        this.inputValueColumn.Name = StringTable.bpv(-2109352098);
        // 
        // hiddenTextBox
        // 
        this.hiddenTextBox.Location = new System.Drawing.Point(109, 19);
        this.hiddenTextBox.Name = StringTable.bpv(-2109362405);
        this.hiddenTextBox.Size = new System.Drawing.Size(131, 20);
        this.hiddenTextBox.TabIndex = 67;
        this.hiddenTextBox.Visible = false;
        // 
        // hiddenLabel
        // 
        this.hiddenLabel.AutoSize = true;
        this.hiddenLabel.Location = new System.Drawing.Point(15, 22);
        this.hiddenLabel.Name = StringTable.bpv(-2109349401);
        this.hiddenLabel.Size = new System.Drawing.Size(88, 13);
        this.hiddenLabel.TabIndex = 66;
        this.hiddenLabel.Text = StringTable.bpv(-2109363575);
        this.hiddenLabel.Visible = false;
        // 
        // deviceGroupBox
        // 
        this.deviceGroupBox.Controls.Add(this.slaveAddressLabel);
        this.deviceGroupBox.Controls.Add(this.activeCheckBox);
        this.deviceGroupBox.Controls.Add(this.nameLabel);
        this.deviceGroupBox.Controls.Add(this.serialRadioButton);
        this.deviceGroupBox.Controls.Add(this.nameTextBox);
        this.deviceGroupBox.Controls.Add(this.tcpRadioButton);
        this.deviceGroupBox.Controls.Add(this.tcpPanel);
        this.deviceGroupBox.Controls.Add(this.serialPanel);
        this.deviceGroupBox.Controls.Add(this.slaveAddressNumeric);
        this.deviceGroupBox.Location = new System.Drawing.Point(12, 12);
        this.deviceGroupBox.Name = StringTable.bpv(-2109349554);
        this.deviceGroupBox.Size = new System.Drawing.Size(328, 313);
        this.deviceGroupBox.TabIndex = 71;
        this.deviceGroupBox.TabStop = false;
        this.deviceGroupBox.Text = "Ведомое ";
        // 
        // activeCheckBox
        // 
        this.activeCheckBox.AutoSize = true;
        this.activeCheckBox.Location = new System.Drawing.Point(9, 289);
        this.activeCheckBox.Name = StringTable.bpv(-2109362183);
        this.activeCheckBox.Size = new System.Drawing.Size(59, 17);
        this.activeCheckBox.TabIndex = 78;
        this.activeCheckBox.Text = StringTable.bpv(-2109363459);
        this.activeCheckBox.UseVisualStyleBackColor = true;
        // 
        // slaveAddressLabel
        // 
        this.slaveAddressLabel.AutoSize = true;
        this.slaveAddressLabel.Location = new System.Drawing.Point(6, 54);
        this.slaveAddressLabel.Name = StringTable.bpv(-2109349513);
        this.slaveAddressLabel.Size = new System.Drawing.Size(104, 13);
        this.slaveAddressLabel.TabIndex = 79;
        this.slaveAddressLabel.Text = StringTable.bpv(-2109349534);
        // 
        // ModbusSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(618, 337);
        this.Controls.Add(this.deviceGroupBox);
        this.Controls.Add(this.registersGroupBox);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.bpv(-2109352642))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.bpv(-2109363473);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.bpv(-2109363490);
        this.serialPanel.ResumeLayout(false);
        this.serialPanel.PerformLayout();
        this.tcpPanel.ResumeLayout(false);
        this.tcpPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ipPortNumeric)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.slaveAddressNumeric)).EndInit();
        this.registersGroupBox.ResumeLayout(false);
        this.registersGroupBox.PerformLayout();
        this.registersTabControl.ResumeLayout(false);
        this.coilsTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.coilsGrid)).EndInit();
        this.discreteTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.discreteGrid)).EndInit();
        this.holdingTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.holdingGrid)).EndInit();
        this.inputTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.inputGrid)).EndInit();
        this.deviceGroupBox.ResumeLayout(false);
        this.deviceGroupBox.PerformLayout();
        this.ResumeLayout(false);
    }
}
