/*
 * Window that collects endpoint and serial-port settings and starts or stops the shared bridge
 * from AppContext.GetSerialBridge. The start button validates the controls, builds an IPEndPoint
 * and a SerialPort, and hands both to Start. A one-second timer drives all display: it reloads the
 * text box from the collection returned by AppContext.csg and relabels the button. It also
 * refreshes the port list, copies a running bridge's actual settings back into the controls, and
 * locks the settings groups while the bridge runs.
 */
using System;

public sealed class SerialBridgeForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button startButton;
	private System.Windows.Forms.Timer refreshTimer;
	private System.Windows.Forms.TextBox logTextBox;
	private System.Windows.Forms.GroupBox networkGroupBox;
	private System.Windows.Forms.NumericUpDown portNumericUpDown;
	private System.Windows.Forms.Label portLabel;
	private System.Windows.Forms.Label addressLabel;
	private System.Windows.Forms.TextBox addressTextBox;
	private System.Windows.Forms.GroupBox serialGroupBox;
	private System.Windows.Forms.ComboBox portNameComboBox;
	private System.Windows.Forms.Label baudRateLabel;
	private System.Windows.Forms.ComboBox baudRateComboBox;
	private System.Windows.Forms.ComboBox stopBitsComboBox;
	private System.Windows.Forms.Label stopBitsLabel;
	private System.Windows.Forms.Label dataBitsLabel;
	private System.Windows.Forms.ComboBox dataBitsComboBox;
	private System.Windows.Forms.ComboBox parityComboBox;
	private System.Windows.Forms.Label parityLabel;
	private System.Windows.Forms.GroupBox portGroupBox;
	private System.Windows.Forms.Label portNameLabel;
	private System.Windows.Forms.Label logLabel;
	
	public SerialBridgeForm()
	{
		InitializeComponent();
		
		baudRateComboBox.Text = StringTable.bpv(-2109349326);
		dataBitsComboBox.Text = StringTable.bpv(-2109348970);
		stopBitsComboBox.Text = StringTable.bpv(-2109349018);
		parityComboBox.Text = StringTable.bpv(-2109353531);
	}
	
	/// <summary>
	/// Toggles the bridge. When idle, the csg collection is emptied before validation, so old lines
	/// vanish even if the start is then refused.
	/// </summary>
	private void startButton_Click(object sender, System.EventArgs e)
	{
		if (AppContext.GetSerialBridge().IsStarted)
		{
			AppContext.GetSerialBridge().Stop();
		}
		else
		{
			AppContext.csg(StringTable.bpv(-2109360836)).Clear();
			
			string address = addressTextBox.Text.Trim();
			string portName = portNameComboBox.Text;
			int baudRate = int.Parse(baudRateComboBox.Text);
			// The list position is cast straight to the enum, so item order must follow enum
			// numbering; index 2 gives Parity.Even.
			System.IO.Ports.Parity parity = (System.IO.Ports.Parity) parityComboBox.SelectedIndex;
			int dataBits = int.Parse(dataBitsComboBox.Text);
			System.IO.Ports.StopBits stopBits = (System.IO.Ports.StopBits) stopBitsComboBox.SelectedIndex;
			
			if (!AddressValidator.fxu(address))
			{
				return;
			}
			
			if (string.IsNullOrEmpty(portName))
			{
				System.Windows.Forms.MessageBox.Show(StringTable.bpv(-2109225175));
				return;
			}
			
			// IPAddress.Parse is reached only after AddressValidator.fxu has returned true for the
			// same text.
			var endPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(address), (int) portNumericUpDown.Value);
			System.IO.Ports.SerialPort serialPort;
			try
			{
				serialPort = new System.IO.Ports.SerialPort(portNameComboBox.Text, baudRate, parity, dataBits, stopBits);
			}
			catch (System.ArgumentOutOfRangeException ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return;
			}
			AppContext.GetSerialBridge().Start(endPoint, serialPort);
		}
	}
	
	/// <summary>
	/// The group boxes are designed disabled, so the first tick is what enables them while the
	/// bridge is idle.
	/// </summary>
	private void refreshTimer_Tick(object sender, System.EventArgs e)
	{
		logTextBox.Lines = System.Linq.Enumerable.ToArray(AppContext.csg(StringTable.bpv(-2109360836)));
		
		startButton.Text = AppContext.GetSerialBridge().IsStarted ? StringTable.bpv(-2109352268) : StringTable.bpv(-2109352313);
		
		// Keeps the current choice across rebuilding the list from the system's port names.
		string selectedPort = portNameComboBox.Text;
		portNameComboBox.Items.Clear();
		portNameComboBox.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
		System.Windows.Forms.Application.DoEvents();
		portNameComboBox.Text = selectedPort;
		
		// While running, the controls mirror the bridge's live SerialPort and listener endpoint,
		// overwriting any edits.
		if (AppContext.GetSerialBridge().IsStarted)
		{
			portNameComboBox.Text = AppContext.GetSerialBridge().SerialPort.PortName;
			baudRateComboBox.Text = AppContext.GetSerialBridge().SerialPort.BaudRate.ToString();
			dataBitsComboBox.Text = AppContext.GetSerialBridge().SerialPort.DataBits.ToString();
			stopBitsComboBox.SelectedIndex = (int) AppContext.GetSerialBridge().SerialPort.StopBits;
			parityComboBox.SelectedIndex = (int) AppContext.GetSerialBridge().SerialPort.Parity;
			
			var localEndPoint = (System.Net.IPEndPoint) AppContext.GetSerialBridge().Server.LocalEndpoint;
			
			addressTextBox.Text = localEndPoint.Address.ToString();
			portNumericUpDown.Value = localEndPoint.Port;
		}
		else if (portNameComboBox.SelectedIndex == -1 && portNameComboBox.Items.Count == 1)
		{
			// When idle with nothing selected and exactly one port listed, that port is chosen
			// automatically.
			portNameComboBox.SelectedIndex = 0;
		}
		
		networkGroupBox.Enabled = serialGroupBox.Enabled = portGroupBox.Enabled = !AppContext.GetSerialBridge().IsStarted;
	}
	
	/// <summary>
	/// Disposing components also disposes refreshTimer, which was created in that container.
	/// </summary>
	protected override void Dispose(bool disposing) 
	{
		if (disposing && components != null) 
		{
			components.Dispose();
		}
		
		base.Dispose(disposing);
	}
	
	#region Windows Form Designer generated code
	
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.startButton = new System.Windows.Forms.Button();
		this.refreshTimer = new System.Windows.Forms.Timer(this.components);
		this.logTextBox = new System.Windows.Forms.TextBox();
		this.networkGroupBox = new System.Windows.Forms.GroupBox();
		this.portNumericUpDown = new System.Windows.Forms.NumericUpDown();
		this.portLabel = new System.Windows.Forms.Label();
		this.addressLabel = new System.Windows.Forms.Label();
		this.addressTextBox = new System.Windows.Forms.TextBox();
		this.serialGroupBox = new System.Windows.Forms.GroupBox();
		this.parityComboBox = new System.Windows.Forms.ComboBox();
		this.parityLabel = new System.Windows.Forms.Label();
		this.dataBitsLabel = new System.Windows.Forms.Label();
		this.dataBitsComboBox = new System.Windows.Forms.ComboBox();
		this.stopBitsComboBox = new System.Windows.Forms.ComboBox();
		this.baudRateLabel = new System.Windows.Forms.Label();
		this.baudRateComboBox = new System.Windows.Forms.ComboBox();
		this.stopBitsLabel = new System.Windows.Forms.Label();
		this.portNameComboBox = new System.Windows.Forms.ComboBox();
		this.portGroupBox = new System.Windows.Forms.GroupBox();
		this.portNameLabel = new System.Windows.Forms.Label();
		this.logLabel = new System.Windows.Forms.Label();
		this.networkGroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).BeginInit();
		this.serialGroupBox.SuspendLayout();
		this.portGroupBox.SuspendLayout();
		this.SuspendLayout();
		// 
		// startButton
		// 
		this.startButton.Location = new System.Drawing.Point(12, 335);
		this.startButton.Name = StringTable.bpv(-2109406031);
		this.startButton.Size = new System.Drawing.Size(208, 23);
		this.startButton.TabIndex = 0;
		this.startButton.Text = StringTable.bpv(-2109352313);
		this.startButton.UseVisualStyleBackColor = true;
		this.startButton.Click += new System.EventHandler(this.startButton_Click);
		// 
		// refreshTimer
		// 
		this.refreshTimer.Enabled = true;
		this.refreshTimer.Interval = 1000;
		this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
		// 
		// logTextBox
		// 
		this.logTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.logTextBox.Location = new System.Drawing.Point(226, 64);
		this.logTextBox.Multiline = true;
		this.logTextBox.Name = StringTable.bpv(-2109416644);
		this.logTextBox.ReadOnly = true;
		this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.logTextBox.Size = new System.Drawing.Size(574, 293);
		this.logTextBox.TabIndex = 1;
		// 
		// networkGroupBox
		// 
		this.networkGroupBox.Controls.Add(this.portNumericUpDown);
		this.networkGroupBox.Controls.Add(this.portLabel);
		this.networkGroupBox.Controls.Add(this.addressLabel);
		this.networkGroupBox.Controls.Add(this.addressTextBox);
		this.networkGroupBox.Enabled = false;
		this.networkGroupBox.Location = new System.Drawing.Point(12, 58);
		this.networkGroupBox.Name = StringTable.bpv(-2109225207);
		this.networkGroupBox.Size = new System.Drawing.Size(208, 72);
		this.networkGroupBox.TabIndex = 2;
		this.networkGroupBox.TabStop = false;
		this.networkGroupBox.Text = StringTable.bpv(-2109225089);
		// 
		// portNumericUpDown
		// 
		this.portNumericUpDown.Location = new System.Drawing.Point(83, 45);
		this.portNumericUpDown.Maximum = new decimal(new int[] {
				65535,
				0,
				0,
				0});
		this.portNumericUpDown.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
		this.portNumericUpDown.Name = StringTable.bpv(-2109225135);
		this.portNumericUpDown.Size = new System.Drawing.Size(106, 20);
		this.portNumericUpDown.TabIndex = 3;
		this.portNumericUpDown.Value = new decimal(new int[] {
				5555,
				0,
				0,
				0});
		// 
		// portLabel
		// 
		this.portLabel.AutoSize = true;
		this.portLabel.Location = new System.Drawing.Point(16, 48);
		this.portLabel.Name = StringTable.bpv(-2109349401);
		this.portLabel.Size = new System.Drawing.Size(53, 13);
		this.portLabel.TabIndex = 2;
		this.portLabel.Text = StringTable.bpv(-2109370974);
		// 
		// addressLabel
		// 
		this.addressLabel.AutoSize = true;
		this.addressLabel.Location = new System.Drawing.Point(16, 22);
		this.addressLabel.Name = StringTable.bpv(-2109349513);
		this.addressLabel.Size = new System.Drawing.Size(61, 13);
		this.addressLabel.TabIndex = 1;
		this.addressLabel.Text = StringTable.bpv(-2109349182);
		// 
		// addressTextBox
		// 
		this.addressTextBox.Location = new System.Drawing.Point(83, 19);
		this.addressTextBox.Name = StringTable.bpv(-2109383750);
		this.addressTextBox.Size = new System.Drawing.Size(106, 20);
		this.addressTextBox.TabIndex = 0;
		this.addressTextBox.Text = StringTable.bpv(-2109362916);
		// 
		// serialGroupBox
		// 
		this.serialGroupBox.Controls.Add(this.parityComboBox);
		this.serialGroupBox.Controls.Add(this.parityLabel);
		this.serialGroupBox.Controls.Add(this.dataBitsLabel);
		this.serialGroupBox.Controls.Add(this.dataBitsComboBox);
		this.serialGroupBox.Controls.Add(this.stopBitsComboBox);
		this.serialGroupBox.Controls.Add(this.baudRateLabel);
		this.serialGroupBox.Controls.Add(this.baudRateComboBox);
		this.serialGroupBox.Controls.Add(this.stopBitsLabel);
		this.serialGroupBox.Enabled = false;
		this.serialGroupBox.Location = new System.Drawing.Point(12, 189);
		this.serialGroupBox.Name = StringTable.bpv(-2109225152);
		this.serialGroupBox.Size = new System.Drawing.Size(208, 140);
		this.serialGroupBox.TabIndex = 3;
		this.serialGroupBox.TabStop = false;
		this.serialGroupBox.Text = StringTable.bpv(-2109465868);
		// 
		// parityComboBox
		// 
		this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.parityComboBox.FormattingEnabled = true;
		this.parityComboBox.Items.AddRange(new object[] {
				StringTable.bpv(-2109353531),
				StringTable.bpv(-2109353934),
				StringTable.bpv(-2109353928),
				StringTable.bpv(-2109353947),
				StringTable.bpv(-2109353966)});
		this.parityComboBox.Location = new System.Drawing.Point(83, 104);
		this.parityComboBox.Name = StringTable.bpv(-2109372727);
		this.parityComboBox.Size = new System.Drawing.Size(106, 21);
		this.parityComboBox.TabIndex = 9;
		// 
		// parityLabel
		// 
		this.parityLabel.AutoSize = true;
		this.parityLabel.Location = new System.Drawing.Point(12, 107);
		this.parityLabel.Name = StringTable.bpv(-2109349690);
		this.parityLabel.Size = new System.Drawing.Size(36, 13);
		this.parityLabel.TabIndex = 10;
		this.parityLabel.Text = StringTable.bpv(-2109349308);
		// 
		// dataBitsLabel
		// 
		this.dataBitsLabel.AutoSize = true;
		this.dataBitsLabel.Location = new System.Drawing.Point(12, 53);
		this.dataBitsLabel.Name = StringTable.bpv(-2109349161);
		this.dataBitsLabel.Size = new System.Drawing.Size(53, 13);
		this.dataBitsLabel.TabIndex = 8;
		this.dataBitsLabel.Text = StringTable.bpv(-2109349001);
		// 
		// dataBitsComboBox
		// 
		this.dataBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.dataBitsComboBox.FormattingEnabled = true;
		this.dataBitsComboBox.Items.AddRange(new object[] {
				StringTable.bpv(-2109348978),
				StringTable.bpv(-2109348986),
				StringTable.bpv(-2109348962),
				StringTable.bpv(-2109348970)});
		this.dataBitsComboBox.Location = new System.Drawing.Point(83, 50);
		this.dataBitsComboBox.Name = StringTable.bpv(-2109372709);
		this.dataBitsComboBox.Size = new System.Drawing.Size(106, 21);
		this.dataBitsComboBox.TabIndex = 7;
		// 
		// stopBitsComboBox
		// 
		this.stopBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.stopBitsComboBox.FormattingEnabled = true;
		this.stopBitsComboBox.Items.AddRange(new object[] {
				StringTable.bpv(-2109353531),
				StringTable.bpv(-2109349018),
				StringTable.bpv(-2109349036),
				StringTable.bpv(-2109349010)});
		this.stopBitsComboBox.Location = new System.Drawing.Point(83, 77);
		this.stopBitsComboBox.Name = StringTable.bpv(-2109373164);
		this.stopBitsComboBox.Size = new System.Drawing.Size(106, 21);
		this.stopBitsComboBox.TabIndex = 5;
		// 
		// baudRateLabel
		// 
		this.baudRateLabel.AutoSize = true;
		this.baudRateLabel.Location = new System.Drawing.Point(12, 26);
		this.baudRateLabel.Name = StringTable.bpv(-2109349804);
		this.baudRateLabel.Size = new System.Drawing.Size(61, 13);
		this.baudRateLabel.TabIndex = 4;
		this.baudRateLabel.Text = StringTable.bpv(-2109348953);
		// 
		// baudRateComboBox
		// 
		this.baudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.baudRateComboBox.FormattingEnabled = true;
		this.baudRateComboBox.Items.AddRange(new object[] {
				StringTable.bpv(-2109353519),
				StringTable.bpv(-2109349347),
				StringTable.bpv(-2109349360),
				StringTable.bpv(-2109349333),
				StringTable.bpv(-2109349314),
				StringTable.bpv(-2109372459),
				StringTable.bpv(-2109349326),
				StringTable.bpv(-2109372479),
				StringTable.bpv(-2109348922),
				StringTable.bpv(-2109348902),
				StringTable.bpv(-2109348881),
				StringTable.bpv(-2109353480)});
		this.baudRateComboBox.Location = new System.Drawing.Point(83, 23);
		this.baudRateComboBox.Name = StringTable.bpv(-2109383691);
		this.baudRateComboBox.Size = new System.Drawing.Size(106, 21);
		this.baudRateComboBox.TabIndex = 4;
		// 
		// stopBitsLabel
		// 
		this.stopBitsLabel.AutoSize = true;
		this.stopBitsLabel.Location = new System.Drawing.Point(12, 80);
		this.stopBitsLabel.Name = StringTable.bpv(-2109349729);
		this.stopBitsLabel.Size = new System.Drawing.Size(52, 13);
		this.stopBitsLabel.TabIndex = 6;
		this.stopBitsLabel.Text = StringTable.bpv(-2109349269);
		// 
		// portNameComboBox
		// 
		this.portNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.portNameComboBox.FormattingEnabled = true;
		this.portNameComboBox.Location = new System.Drawing.Point(83, 17);
		this.portNameComboBox.Name = StringTable.bpv(-2109225040);
		this.portNameComboBox.Size = new System.Drawing.Size(106, 21);
		this.portNameComboBox.TabIndex = 1;
		// 
		// portGroupBox
		// 
		this.portGroupBox.Controls.Add(this.portNameLabel);
		this.portGroupBox.Controls.Add(this.portNameComboBox);
		this.portGroupBox.Enabled = false;
		this.portGroupBox.Location = new System.Drawing.Point(12, 136);
		this.portGroupBox.Name = StringTable.bpv(-2109225045);
		this.portGroupBox.Size = new System.Drawing.Size(208, 47);
		this.portGroupBox.TabIndex = 4;
		this.portGroupBox.TabStop = false;
		this.portGroupBox.Text = StringTable.bpv(-2109225062);
		// 
		// portNameLabel
		// 
		this.portNameLabel.AutoSize = true;
		this.portNameLabel.Location = new System.Drawing.Point(16, 21);
		this.portNameLabel.Name = StringTable.bpv(-2109349662);
		this.portNameLabel.Size = new System.Drawing.Size(58, 13);
		this.portNameLabel.TabIndex = 9;
		this.portNameLabel.Text = StringTable.bpv(-2109225079);
		// 
		// logLabel
		// 
		this.logLabel.AutoSize = true;
		this.logLabel.Location = new System.Drawing.Point(226, 48);
		this.logLabel.Name = StringTable.bpv(-2109362487);
		this.logLabel.Size = new System.Drawing.Size(58, 13);
		this.logLabel.TabIndex = 5;
		this.logLabel.Text = StringTable.bpv(-2109224962);
		// 
		// SerialBridgeForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(812, 369);
		this.Controls.Add(this.logLabel);
		this.Controls.Add(this.portGroupBox);
		this.Controls.Add(this.serialGroupBox);
		this.Controls.Add(this.networkGroupBox);
		this.Controls.Add(this.logTextBox);
		this.Controls.Add(this.startButton);
		this.Name = StringTable.bpv(-2109224978);
		this.Text = StringTable.bpv(-2109224978);
		this.networkGroupBox.ResumeLayout(false);
		this.networkGroupBox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).EndInit();
		this.serialGroupBox.ResumeLayout(false);
		this.serialGroupBox.PerformLayout();
		this.portGroupBox.ResumeLayout(false);
		this.portGroupBox.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	
	#endregion
}
