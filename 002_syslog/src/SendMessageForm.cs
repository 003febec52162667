/*
 * A borderless Telerik form that gathers an IP address, a port, a numeric key and a data string,
 * and checks them with ValidateInput before sending. After a successful check, the last four
 * characters of the key become the loop id for a DLinkDevice connection, and the data is written
 * to the device as hex. Any failure is shown to the user in a message box.
 */
#region

using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core.DLink;
using JALVATRA.RadioTools.Utilities;
using Telerik.WinControls.UI;

#endregion

public sealed class SendMessageForm : RadForm
{
	public SendMessageForm()
	{
		this.InitializeComponent();
	}
	
	private void SendButton_Click(object sender, EventArgs e)
	{
		string text = this.ValidateInput();
		if (!string.IsNullOrEmpty(text))
		{
			System.Windows.Forms.MessageBox.Show(text, StringTable.bpv(-2109370310), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			return;
		}
		try
		{
			// ValidateInput has already made sure the key is at least four characters long and
			// parses as an int, so this Substring cannot go out of range. For example, the key
			// "123456" gives a loop id of 3456.
			int num = int.Parse(this.encryptKeyTextBox.Text.Substring(this.encryptKeyTextBox.Text.Length - 4, 4));
			this.SendEncryptedData(this.ipAddressTextBox.Text, (int)this.portSpinEditor.Value, num, this.encryptKeyTextBox.Text, this.encryptDataTextBox.Text);
			System.Windows.Forms.MessageBox.Show(StringTable.bpv(-2109370327), StringTable.bpv(-2109370346), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
		catch (Exception ex)
		{
			MessageBoxHelper.ShowMessage(ex.Message);
		}
	}
	private string ValidateInput()
	{
		if (!DataValidation.IsValidIP(this.ipAddressTextBox.Text))
		{
			return StringTable.bpv(-2109367066);
		}
		if (string.IsNullOrWhiteSpace(this.encryptKeyTextBox.Text))
		{
			return StringTable.bpv(-2109370362);
		}
		if (string.IsNullOrWhiteSpace(this.encryptDataTextBox.Text))
		{
			return StringTable.bpv(-2109370267);
		}
		int num;
		// The length check protects the Substring call in SendButton_Click. TryParse also rejects
		// keys that do not fit in an int.
		if (this.encryptKeyTextBox.Text.Length < 4 || !int.TryParse(this.encryptKeyTextBox.Text, out num))
		{
			return StringTable.bpv(-2109370289);
		}
		// A null result means the input is valid.
		return null;
	}
	
	private void SendEncryptedData(string ipString, int port, int loopId, string encryptKey, string encryptData)
	{
		// The settings are read again on every send, so changes to the timeout take effect without
		// reopening the form.
		DefaultSettings defaultSettings = DefaultSettings.ReadFromIni();
		// The using block disposes the device even if Put throws. The exception then reaches the
		// catch in SendButton_Click.
		using (DLinkDevice dLinkDevice = DLinkDevice.Connect(ipString, port, loopId))
		{
			dLinkDevice.ResponseTimeout = defaultSettings.Narrowband.TcpReadTimeout;
			dLinkDevice.ThrowExceptions = true;
			dLinkDevice.Put(48, Hex.ConvertStringToHex(encryptData));
		}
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
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SendMessageForm));
		this.titleLabel = new RadLabel();
		this.ipAddressLabel = new RadLabel();
		this.portLabel = new RadLabel();
		this.encryptKeyLabel = new RadLabel();
		this.encryptDataLabel = new RadLabel();
		this.ipAddressTextBox = new RadTextBox();
		this.encryptKeyTextBox = new RadTextBox();
		this.encryptDataTextBox = new RadTextBox();
		this.portSpinEditor = new RadSpinEditor();
		this.sendButton = new RadButton();
		this.logoPictureBox = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)this.titleLabel).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ipAddressLabel).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.portLabel).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.encryptKeyLabel).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.encryptDataLabel).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ipAddressTextBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.encryptKeyTextBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.encryptDataTextBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.portSpinEditor).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.sendButton).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.logoPictureBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this).BeginInit();
		this.SuspendLayout();
		this.titleLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109349626), 15.25f, System.Drawing.FontStyle.Bold);
		this.titleLabel.Location = new System.Drawing.Point(92, 25);
		this.titleLabel.Name = StringTable.bpv(-2109370958);
		this.titleLabel.Size = new System.Drawing.Size(231, 31);
		this.titleLabel.TabIndex = 20;
		this.titleLabel.Text = StringTable.bpv(-2109370199);
		((RadLabelElement)this.titleLabel.GetChildAt(0)).Text = StringTable.bpv(-2109370199);
		((Telerik.WinControls.Primitives.TextPrimitive)this.titleLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1)).TextAlignment = System.Drawing.ContentAlignment.TopLeft;
		((Telerik.WinControls.Primitives.TextPrimitive)this.titleLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1)).Font = new System.Drawing.Font(StringTable.bpv(-2109370236), 15f, System.Drawing.FontStyle.Bold);
		this.ipAddressLabel.AutoSize = false;
		this.ipAddressLabel.Location = new System.Drawing.Point(70, 114);
		this.ipAddressLabel.Name = StringTable.bpv(-2109371056);
		this.ipAddressLabel.Size = new System.Drawing.Size(136, 18);
		this.ipAddressLabel.TabIndex = 21;
		this.ipAddressLabel.Text = StringTable.bpv(-2109370116);
		this.ipAddressLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
		this.portLabel.AutoSize = false;
		this.portLabel.Location = new System.Drawing.Point(58, 138);
		this.portLabel.Name = StringTable.bpv(-2109370995);
		this.portLabel.Size = new System.Drawing.Size(148, 18);
		this.portLabel.TabIndex = 22;
		this.portLabel.Text = StringTable.bpv(-2109370150);
		this.portLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
		this.encryptKeyLabel.AutoSize = false;
		this.encryptKeyLabel.Location = new System.Drawing.Point(9, 162);
		this.encryptKeyLabel.Name = StringTable.bpv(-2109373127);
		this.encryptKeyLabel.Size = new System.Drawing.Size(196, 18);
		this.encryptKeyLabel.TabIndex = 22;
		this.encryptKeyLabel.Text = StringTable.bpv(-2109378762);
		this.encryptKeyLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
		this.encryptDataLabel.AutoSize = false;
		this.encryptDataLabel.Location = new System.Drawing.Point(69, 186);
		this.encryptDataLabel.Name = StringTable.bpv(-2109373174);
		this.encryptDataLabel.Size = new System.Drawing.Size(136, 18);
		this.encryptDataLabel.TabIndex = 23;
		this.encryptDataLabel.Text = StringTable.bpv(-2109378794);
		this.encryptDataLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
		this.ipAddressTextBox.Location = new System.Drawing.Point(212, 113);
		this.ipAddressTextBox.Name = StringTable.bpv(-2109378804);
		this.ipAddressTextBox.Size = new System.Drawing.Size(145, 20);
		this.ipAddressTextBox.TabIndex = 24;
		this.encryptKeyTextBox.Location = new System.Drawing.Point(212, 161);
		this.encryptKeyTextBox.Name = StringTable.bpv(-2109378718);
		this.encryptKeyTextBox.Size = new System.Drawing.Size(145, 20);
		this.encryptKeyTextBox.TabIndex = 25;
		this.encryptDataTextBox.Location = new System.Drawing.Point(212, 185);
		this.encryptDataTextBox.Name = StringTable.bpv(-2109378734);
		this.encryptDataTextBox.Size = new System.Drawing.Size(145, 20);
		this.encryptDataTextBox.TabIndex = 26;
		this.portSpinEditor.Location = new System.Drawing.Point(212, 137);
		this.portSpinEditor.Maximum = new decimal(new int[]
		{
			65535,
			0,
			0,
			0
		});
		this.portSpinEditor.Minimum = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.portSpinEditor.Name = StringTable.bpv(-2109378752);
		this.portSpinEditor.Size = new System.Drawing.Size(145, 20);
		this.portSpinEditor.TabIndex = 27;
		this.portSpinEditor.TabStop = false;
		this.portSpinEditor.Value = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.sendButton.Location = new System.Drawing.Point(212, 211);
		this.sendButton.Name = StringTable.bpv(-2109378636);
		this.sendButton.Size = new System.Drawing.Size(145, 24);
		this.sendButton.TabIndex = 28;
		this.sendButton.Text = StringTable.bpv(-2109378645);
		this.sendButton.Click += new System.EventHandler(this.SendButton_Click);
		this.logoPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.bpv(-2109347539));
		this.logoPictureBox.Location = new System.Drawing.Point(12, 12);
		this.logoPictureBox.Name = StringTable.bpv(-2109347579);
		this.logoPictureBox.Size = new System.Drawing.Size(64, 64);
		this.logoPictureBox.TabIndex = 29;
		this.logoPictureBox.TabStop = false;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(657, 417);
		base.Controls.Add(this.logoPictureBox);
		base.Controls.Add(this.sendButton);
		base.Controls.Add(this.portSpinEditor);
		base.Controls.Add(this.encryptDataTextBox);
		base.Controls.Add(this.encryptKeyTextBox);
		base.Controls.Add(this.ipAddressTextBox);
		base.Controls.Add(this.encryptDataLabel);
		base.Controls.Add(this.encryptKeyLabel);
		base.Controls.Add(this.portLabel);
		base.Controls.Add(this.ipAddressLabel);
		base.Controls.Add(this.titleLabel);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		base.Name = StringTable.bpv(-2109378662);
		base.RootElement.ApplyShapeToControl = true;
		this.Text = StringTable.bpv(-2109378662);
		((System.ComponentModel.ISupportInitialize)this.titleLabel).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ipAddressLabel).EndInit();
		((System.ComponentModel.ISupportInitialize)this.portLabel).EndInit();
		((System.ComponentModel.ISupportInitialize)this.encryptKeyLabel).EndInit();
		((System.ComponentModel.ISupportInitialize)this.encryptDataLabel).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ipAddressTextBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.encryptKeyTextBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.encryptDataTextBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.portSpinEditor).EndInit();
		((System.ComponentModel.ISupportInitialize)this.sendButton).EndInit();
		((System.ComponentModel.ISupportInitialize)this.logoPictureBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	private System.ComponentModel.IContainer components;
	private RadLabel titleLabel;
	private RadLabel ipAddressLabel;
	private RadLabel portLabel;
	private RadLabel encryptKeyLabel;
	private RadLabel encryptDataLabel;
	private RadTextBox ipAddressTextBox;
	private RadTextBox encryptKeyTextBox;
	private RadTextBox encryptDataTextBox;
	private RadSpinEditor portSpinEditor;
	private RadButton sendButton;
	private System.Windows.Forms.PictureBox logoPictureBox;
}
