using System;
using System.ComponentModel;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;

public sealed class NarrowbandConnectionEditor : System.Windows.Forms.UserControl, ConnectionEditor
{
    private System.Windows.Forms.Panel panelIP;
    private Telerik.WinControls.UI.RadLabel lblIPAddress;
    private Telerik.WinControls.UI.RadTextBox txtIPAddress;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panelXML;
    private Telerik.WinControls.UI.RadLabel lblXMLPort;
    private Telerik.WinControls.UI.RadSpinEditor spinXMLPort;
    private System.Windows.Forms.Panel panel2;
    private Telerik.WinControls.UI.RadSpinEditor spinSNMPPort;
    private Telerik.WinControls.UI.RadLabel lblSNMPPort;

    public NarrowbandConnectionEditor()
    {
        InitializeComponent();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public string IpAddress
    {
        get
        {
            if (!DataValidation.IsValidIP(txtIPAddress.Text))
            {
                throw new Exception("Invalid IP Address");
            }
            return txtIPAddress.Text;
        }
        set
        {
            txtIPAddress.Text = value;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public int Port
    {
        get
        {
            return (int)spinXMLPort.Value;
        }
        set
        {
            spinXMLPort.Value = value;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public int Timeout
    {
        get
        {
            return (int)spinSNMPPort.Value;
        }
        set
        {
            spinSNMPPort.Value = value;
        }
    }

    public ConnectionProperties GetConnectionProperties()
    {
        return new NarrowbandConnectionProperties(IpAddress, Port, Timeout);
    }

    #region Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.panelIP = new System.Windows.Forms.Panel();
        this.txtIPAddress = new Telerik.WinControls.UI.RadTextBox();
        this.lblIPAddress = new Telerik.WinControls.UI.RadLabel();
        this.panelXML = new System.Windows.Forms.Panel();
        this.spinXMLPort = new Telerik.WinControls.UI.RadSpinEditor();
        this.lblXMLPort = new Telerik.WinControls.UI.RadLabel();
        this.panel2 = new System.Windows.Forms.Panel();
        this.spinSNMPPort = new Telerik.WinControls.UI.RadSpinEditor();
        this.lblSNMPPort = new Telerik.WinControls.UI.RadLabel();
        this.panelIP.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtIPAddress)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblIPAddress)).BeginInit();
        this.panelXML.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinXMLPort)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblXMLPort)).BeginInit();
        this.panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinSNMPPort)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblSNMPPort)).BeginInit();
        this.SuspendLayout();
        // 
        // panelIP
        // 
        this.panelIP.Controls.Add(this.txtIPAddress);
        this.panelIP.Controls.Add(this.lblIPAddress);
        this.panelIP.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelIP.Location = new System.Drawing.Point(0, 0);
        this.panelIP.Name = "panelIP";
        this.panelIP.Size = new System.Drawing.Size(285, 26);
        this.panelIP.TabIndex = 1;
        // 
        // txtIPAddress
        // 
        this.txtIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right));
        this.txtIPAddress.Location = new System.Drawing.Point(102, 3);
        this.txtIPAddress.Name = "txtIPAddress";
        this.txtIPAddress.Size = new System.Drawing.Size(180, 20);
        this.txtIPAddress.TabIndex = 1;
        // 
        // lblIPAddress
        // 
        this.lblIPAddress.AutoSize = false;
        this.lblIPAddress.Location = new System.Drawing.Point(3, 2);
        this.lblIPAddress.Name = "lblIPAddress";
        this.lblIPAddress.Size = new System.Drawing.Size(89, 22);
        this.lblIPAddress.TabIndex = 0;
        this.lblIPAddress.Text = "Device IP Address";
        this.lblIPAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // panelXML
        // 
        this.panelXML.Controls.Add(this.spinXMLPort);
        this.panelXML.Controls.Add(this.lblXMLPort);
        this.panelXML.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelXML.Location = new System.Drawing.Point(0, 26);
        this.panelXML.Name = "panelXML";
        this.panelXML.Size = new System.Drawing.Size(285, 26);
        this.panelXML.TabIndex = 2;
        // 
        // spinXMLPort
        // 
        this.spinXMLPort.Location = new System.Drawing.Point(102, 3);
        this.spinXMLPort.Maximum = new decimal(new int[] {
        65535,
        0,
        0,
        0});
        this.spinXMLPort.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.spinXMLPort.Name = "spinXMLPort";
        this.spinXMLPort.Size = new System.Drawing.Size(100, 20);
        this.spinXMLPort.TabIndex = 1;
        this.spinXMLPort.TabStop = false;
        this.spinXMLPort.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // lblXMLPort
        // 
        this.lblXMLPort.AutoSize = false;
        this.lblXMLPort.Location = new System.Drawing.Point(3, 2);
        this.lblXMLPort.Name = "lblXMLPort";
        this.lblXMLPort.Size = new System.Drawing.Size(89, 22);
        this.lblXMLPort.TabIndex = 0;
        this.lblXMLPort.Text = "Device XML Port";
        this.lblXMLPort.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.spinSNMPPort);
        this.panel2.Controls.Add(this.lblSNMPPort);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel2.Location = new System.Drawing.Point(0, 52);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(285, 26);
        this.panel2.TabIndex = 3;
        // 
        // spinSNMPPort
        // 
        this.spinSNMPPort.Location = new System.Drawing.Point(102, 3);
        this.spinSNMPPort.Maximum = new decimal(new int[] {
        99999,
        0,
        0,
        0});
        this.spinSNMPPort.Minimum = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this.spinSNMPPort.Name = "spinSNMPPort";
        this.spinSNMPPort.Size = new System.Drawing.Size(100, 20);
        this.spinSNMPPort.TabIndex = 1;
        this.spinSNMPPort.TabStop = false;
        this.spinSNMPPort.Value = new decimal(new int[] {
        100,
        0,
        0,
        0});
        // 
        // lblSNMPPort
        // 
        this.lblSNMPPort.AutoSize = false;
        this.lblSNMPPort.Location = new System.Drawing.Point(3, 2);
        this.lblSNMPPort.Name = "lblSNMPPort";
        this.lblSNMPPort.Size = new System.Drawing.Size(89, 22);
        this.lblSNMPPort.TabIndex = 0;
        this.lblSNMPPort.Text = "Device SNMP Port";
        this.lblSNMPPort.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // NarrowbandConnectionEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panelXML);
        this.Controls.Add(this.panelIP);
        this.Name = "NarrowbandConnectionSettings";
        this.Size = new System.Drawing.Size(285, 82);
        this.panelIP.ResumeLayout(false);
        this.panelIP.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtIPAddress)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblIPAddress)).EndInit();
        this.panelXML.ResumeLayout(false);
        this.panelXML.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinXMLPort)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblXMLPort)).EndInit();
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinSNMPPort)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblSNMPPort)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
