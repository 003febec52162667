public sealed partial class ConnectionSettingsForm
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionSettingsForm));
        this.pnlConnectionType = new System.Windows.Forms.Panel();
        this.rbTcp = new System.Windows.Forms.RadioButton();
        this.rbSerial = new System.Windows.Forms.RadioButton();
        this.pnlTcp = new System.Windows.Forms.Panel();
        this.lbTcpPort = new System.Windows.Forms.Label();
        this.numTcpPort = new System.Windows.Forms.NumericUpDown();
        this.txtHost = new System.Windows.Forms.TextBox();
        this.lbHost = new System.Windows.Forms.Label();
        this.pnlSerial = new System.Windows.Forms.Panel();
        this.cbBaud = new System.Windows.Forms.ComboBox();
        this.lbBaud = new System.Windows.Forms.Label();
        this.cbPort = new System.Windows.Forms.ComboBox();
        this.lbPort = new System.Windows.Forms.Label();
        this.gbConnection = new System.Windows.Forms.GroupBox();
        this.lbNewBaud = new System.Windows.Forms.Label();
        this.cbNewBaud = new System.Windows.Forms.ComboBox();
        this.btnApply = new System.Windows.Forms.Button();
        this.lbInfo = new System.Windows.Forms.Label();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnDetect = new System.Windows.Forms.Button();
        this.pnlConnectionType.SuspendLayout();
        this.pnlTcp.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numTcpPort)).BeginInit();
        this.pnlSerial.SuspendLayout();
        this.gbConnection.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlConnectionType
        // 
        this.pnlConnectionType.Controls.Add(this.rbTcp);
        this.pnlConnectionType.Controls.Add(this.rbSerial);
        this.pnlConnectionType.Location = new System.Drawing.Point(15, 58);
        this.pnlConnectionType.Name = StringTable.Get(-2109343121);
        this.pnlConnectionType.Size = new System.Drawing.Size(188, 27);
        this.pnlConnectionType.TabIndex = 17;
        this.pnlConnectionType.Visible = false;
        // 
        // rbTcp
        // 
        this.rbTcp.AutoSize = true;
        this.rbTcp.Location = new System.Drawing.Point(1, 2);
        this.rbTcp.Name = StringTable.Get(-2109383928);
        this.rbTcp.Size = new System.Drawing.Size(72, 17);
        this.rbTcp.TabIndex = 12;
        this.rbTcp.TabStop = true;
        this.rbTcp.Text = StringTable.Get(-2109383820);
        this.rbTcp.UseVisualStyleBackColor = true;
        this.rbTcp.CheckedChanged += new System.EventHandler(this.rbTcp_CheckedChanged);
        // 
        // rbSerial
        // 
        this.rbSerial.AutoSize = true;
        this.rbSerial.Location = new System.Drawing.Point(89, 2);
        this.rbSerial.Name = StringTable.Get(-2109383835);
        this.rbSerial.Size = new System.Drawing.Size(51, 17);
        this.rbSerial.TabIndex = 13;
        this.rbSerial.TabStop = true;
        this.rbSerial.Text = StringTable.Get(-2109353762);
        this.rbSerial.UseVisualStyleBackColor = true;
        this.rbSerial.CheckedChanged += new System.EventHandler(this.rbSerial_CheckedChanged);
        // 
        // pnlTcp
        // 
        this.pnlTcp.Controls.Add(this.lbTcpPort);
        this.pnlTcp.Controls.Add(this.numTcpPort);
        this.pnlTcp.Controls.Add(this.txtHost);
        this.pnlTcp.Controls.Add(this.lbHost);
        this.pnlTcp.Location = new System.Drawing.Point(15, 19);
        this.pnlTcp.Name = StringTable.Get(-2109383850);
        this.pnlTcp.Size = new System.Drawing.Size(188, 38);
        this.pnlTcp.TabIndex = 15;
        // 
        // lbTcpPort
        // 
        this.lbTcpPort.AutoSize = true;
        this.lbTcpPort.Location = new System.Drawing.Point(109, 2);
        this.lbTcpPort.Name = StringTable.Get(-2109349729);
        this.lbTcpPort.Size = new System.Drawing.Size(29, 13);
        this.lbTcpPort.TabIndex = 16;
        this.lbTcpPort.Text = StringTable.Get(-2109368689);
        // 
        // numTcpPort
        // 
        this.numTcpPort.Location = new System.Drawing.Point(112, 18);
        this.numTcpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
        this.numTcpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.numTcpPort.Name = StringTable.Get(-2109383864);
        this.numTcpPort.Size = new System.Drawing.Size(70, 20);
        this.numTcpPort.TabIndex = 15;
        this.numTcpPort.Value = new decimal(new int[] { 10002, 0, 0, 0 });
        // 
        // txtHost
        // 
        this.txtHost.Location = new System.Drawing.Point(0, 18);
        this.txtHost.Name = StringTable.Get(-2109383750);
        this.txtHost.Size = new System.Drawing.Size(106, 20);
        this.txtHost.TabIndex = 0;
        this.txtHost.Text = StringTable.Get(-2109383761);
        // 
        // lbHost
        // 
        this.lbHost.AutoSize = true;
        this.lbHost.Location = new System.Drawing.Point(-1, 2);
        this.lbHost.Name = StringTable.Get(-2109349513);
        this.lbHost.Size = new System.Drawing.Size(61, 13);
        this.lbHost.TabIndex = 1;
        this.lbHost.Text = StringTable.Get(-2109349182);
        // 
        // pnlSerial
        // 
        this.pnlSerial.Controls.Add(this.cbBaud);
        this.pnlSerial.Controls.Add(this.lbBaud);
        this.pnlSerial.Controls.Add(this.cbPort);
        this.pnlSerial.Controls.Add(this.lbPort);
        this.pnlSerial.Location = new System.Drawing.Point(15, 18);
        this.pnlSerial.Name = StringTable.Get(-2109383778);
        this.pnlSerial.Size = new System.Drawing.Size(188, 40);
        this.pnlSerial.TabIndex = 16;
        // 
        // cbBaud
        // 
        this.cbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbBaud.FormattingEnabled = true;
        this.cbBaud.Items.AddRange(new object[] {
            StringTable.Get(-2109353519),
            StringTable.Get(-2109349347),
            StringTable.Get(-2109349360),
            StringTable.Get(-2109349333),
            StringTable.Get(-2109349314),
            StringTable.Get(-2109372459),
            StringTable.Get(-2109349326),
            StringTable.Get(-2109372479),
            StringTable.Get(-2109348922),
            StringTable.Get(-2109348902),
            StringTable.Get(-2109348881),
            StringTable.Get(-2109353480)});
        this.cbBaud.Location = new System.Drawing.Point(89, 18);
        this.cbBaud.Name = "cbBaud";
        this.cbBaud.Size = new System.Drawing.Size(99, 21);
        this.cbBaud.TabIndex = 3;
        // 
        // lbBaud
        // 
        this.lbBaud.AutoSize = true;
        this.lbBaud.Location = new System.Drawing.Point(86, 2);
        this.lbBaud.Name = "lbBaud";
        this.lbBaud.Size = new System.Drawing.Size(78, 13);
        this.lbBaud.TabIndex = 2;
        this.lbBaud.Text = "Baud Rate";
        // 
        // cbPort
        // 
        this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbPort.FormattingEnabled = true;
        this.cbPort.Location = new System.Drawing.Point(0, 18);
        this.cbPort.Name = "cbPort";
        this.cbPort.Size = new System.Drawing.Size(64, 21);
        this.cbPort.TabIndex = 1;
        // 
        // lbPort
        // 
        this.lbPort.AutoSize = true;
        this.lbPort.Location = new System.Drawing.Point(0, 2);
        this.lbPort.Name = "lbPort";
        this.lbPort.Size = new System.Drawing.Size(56, 13);
        this.lbPort.TabIndex = 0;
        this.lbPort.Text = "COM Port Num";
        // 
        // gbConnection
        // 
        this.gbConnection.Controls.Add(this.pnlConnectionType);
        this.gbConnection.Controls.Add(this.pnlSerial);
        this.gbConnection.Controls.Add(this.pnlTcp);
        this.gbConnection.Location = new System.Drawing.Point(12, 12);
        this.gbConnection.Name = StringTable.Get(-2109383729);
        this.gbConnection.Size = new System.Drawing.Size(221, 89);
        this.gbConnection.TabIndex = 18;
        this.gbConnection.TabStop = false;
        this.gbConnection.Text = StringTable.Get(-2109384129);
        // 
        // lbNewBaud
        // 
        this.lbNewBaud.AutoSize = true;
        this.lbNewBaud.Location = new System.Drawing.Point(236, 31);
        this.lbNewBaud.Name = StringTable.Get(-2109349804);
        this.lbNewBaud.Size = new System.Drawing.Size(91, 13);
        this.lbNewBaud.TabIndex = 19;
        this.lbNewBaud.Text = StringTable.Get(-2109384170);
        // 
        // cbNewBaud
        // 
        this.cbNewBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbNewBaud.FormattingEnabled = true;
        this.cbNewBaud.Items.AddRange(new object[] {
            StringTable.Get(-2109353519),
            StringTable.Get(-2109349347),
            StringTable.Get(-2109349360),
            StringTable.Get(-2109349333),
            StringTable.Get(-2109349314),
            StringTable.Get(-2109372459),
            StringTable.Get(-2109349326),
            StringTable.Get(-2109372479),
            StringTable.Get(-2109348922),
            StringTable.Get(-2109348902),
            StringTable.Get(-2109348881),
            StringTable.Get(-2109353480)});
        this.cbNewBaud.Location = new System.Drawing.Point(239, 47);
        this.cbNewBaud.Name = StringTable.Get(-2109384177);
        this.cbNewBaud.Size = new System.Drawing.Size(132, 21);
        this.cbNewBaud.TabIndex = 4;
        // 
        // btnApply
        // 
        this.btnApply.Location = new System.Drawing.Point(377, 46);
        this.btnApply.Name = StringTable.Get(-2109384096);
        this.btnApply.Size = new System.Drawing.Size(77, 23);
        this.btnApply.TabIndex = 20;
        this.btnApply.Text = StringTable.Get(-2109384111);
        this.btnApply.UseVisualStyleBackColor = true;
        this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
        // 
        // lbInfo
        // 
        this.lbInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.lbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.lbInfo.Location = new System.Drawing.Point(12, 113);
        this.lbInfo.Margin = new System.Windows.Forms.Padding(0);
        this.lbInfo.Name = StringTable.Get(-2109349161);
        this.lbInfo.Size = new System.Drawing.Size(442, 58);
        this.lbInfo.TabIndex = 21;
        this.lbInfo.Text = resources.GetString(StringTable.Get(-2109384127));
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(379, 177);
        this.btnCancel.Name = StringTable.Get(-2109367652);
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 22;
        this.btnCancel.Text = StringTable.Get(-2109384009);
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnDetect
        // 
        this.btnDetect.Location = new System.Drawing.Point(12, 175);
        this.btnDetect.Name = StringTable.Get(-2109384029);
        this.btnDetect.Size = new System.Drawing.Size(153, 23);
        this.btnDetect.TabIndex = 23;
        this.btnDetect.Text = StringTable.Get(-2109384042);
        this.btnDetect.UseVisualStyleBackColor = true;
        this.btnDetect.Click += new System.EventHandler(this.btnDetect_Click);
        // 
        // ConnectionSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(464, 206);
        this.Controls.Add(this.btnDetect);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.lbInfo);
        this.Controls.Add(this.btnApply);
        this.Controls.Add(this.cbNewBaud);
        this.Controls.Add(this.lbNewBaud);
        this.Controls.Add(this.gbConnection);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(-2109383952);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.Get(-2109383973);
        this.pnlConnectionType.ResumeLayout(false);
        this.pnlConnectionType.PerformLayout();
        this.pnlTcp.ResumeLayout(false);
        this.pnlTcp.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numTcpPort)).EndInit();
        this.pnlSerial.ResumeLayout(false);
        this.pnlSerial.PerformLayout();
        this.gbConnection.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Panel pnlConnectionType;
    private System.Windows.Forms.RadioButton rbTcp;
    private System.Windows.Forms.RadioButton rbSerial;
    private System.Windows.Forms.Panel pnlTcp;
    private System.Windows.Forms.Label lbTcpPort;
    private System.Windows.Forms.NumericUpDown numTcpPort;
    private System.Windows.Forms.TextBox txtHost;
    private System.Windows.Forms.Label lbHost;
    private System.Windows.Forms.Panel pnlSerial;
    private System.Windows.Forms.ComboBox cbBaud;
    private System.Windows.Forms.Label lbBaud;
    private System.Windows.Forms.ComboBox cbPort;
    private System.Windows.Forms.Label lbPort;
    private System.Windows.Forms.GroupBox gbConnection;
    private System.Windows.Forms.Label lbNewBaud;
    private System.Windows.Forms.ComboBox cbNewBaud;
    private System.Windows.Forms.Button btnApply;
    private System.Windows.Forms.Label lbInfo;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnDetect;
}
