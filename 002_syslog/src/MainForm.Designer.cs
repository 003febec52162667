using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed class MainForm : Form{
    private System.ComponentModel.IContainer components;
    private Panel topPanel;
    private Panel mainPanel;
    private RadButton rbAbout;
    private RadButton rbExit;
    private RadButton rbReasonDeviceDynamic;
    private RadButton rbLinkLinkDynamicAccess;
    private RadButton rbFreeWaveDynamicAccess;
    private RadButton rbNetworkLinkCompare;
 
    public MainForm(){
        this.InitializeComponent();
    }

    private void rbAbout_Click(object sender, EventArgs e){
        ControlExtensions.DockControlFill(mainPanel, (new ProfileView()));
    }

    private void rbLinkLinkDynamicAccess_Click(object sender, EventArgs e){
        ControlExtensions.DockControlFill(mainPanel, (new SettingsForm()));
    }

    private void rbNetworkLinkCompare_Click(object sender, EventArgs e){
        ControlExtensions.DockControlFill(mainPanel, (new TabbedPagesForm()));
    }
    private void rbFreeWaveDynamicAccess_Click(object sender, EventArgs e){
        ControlExtensions.DockControlFill(mainPanel, (new DiagnosticsView()));
    }
    
    private void rbReasonDeviceDynamic_Click(object sender, EventArgs e){
        ControlExtensions.DockControlFill(mainPanel, (new SettingsView2()));
    }

    private void rbExit_Click(object sender, EventArgs e){
        ControlExtensions.DockControlFill(mainPanel, (new PulseNetSyncForm()));
    }

    protected override void Dispose(bool disposing){
        if (disposing && (components != null)){
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent(){
        this.topPanel = new System.Windows.Forms.Panel();
        this.rbNetworkLinkCompare = new Telerik.WinControls.UI.RadButton();
        this.rbAbout = new Telerik.WinControls.UI.RadButton();
        this.rbExit = new Telerik.WinControls.UI.RadButton();
        this.rbFreeWaveDynamicAccess = new Telerik.WinControls.UI.RadButton();
        this.rbLinkLinkDynamicAccess = new Telerik.WinControls.UI.RadButton();
        this.rbReasonDeviceDynamic = new Telerik.WinControls.UI.RadButton();
        this.mainPanel = new System.Windows.Forms.Panel();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rbNetworkLinkCompare)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rbAbout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rbExit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rbFreeWaveDynamicAccess)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rbLinkLinkDynamicAccess)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rbReasonDeviceDynamic)).BeginInit();
        this.SuspendLayout();
        // 
        // topPanel
        // 
        this.topPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)| System.Windows.Forms.AnchorStyles.Right))); 
        this.topPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.topPanel.Controls.Add(this.rbNetworkLinkCompare);
        this.topPanel.Controls.Add(this.rbAbout);
        this.topPanel.Controls.Add(this.rbExit);
        this.topPanel.Controls.Add(this.rbFreeWaveDynamicAccess);
        this.topPanel.Controls.Add(this.rbLinkLinkDynamicAccess);
        this.topPanel.Controls.Add(this.rbReasonDeviceDynamic);
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = "topPanel";
        this.topPanel.Size = new System.Drawing.Size(857, 31);
        this.topPanel.TabIndex = 0;
        // 
        // rbNetworkLinkCompare
        // 
        this.rbNetworkLinkCompare.Font = new System.Drawing.Font("Segoe UI", 8.25F,  System.Drawing.FontStyle.Bold);
        this.rbNetworkLinkCompare.Location = new System.Drawing.Point(250, 3);
        this.rbNetworkLinkCompare.Name = "rbNetworkLinkCompare";
        this.rbNetworkLinkCompare.Size = new System.Drawing.Size(110, 24);
        this.rbNetworkLinkCompare.TabIndex = 10;
        this.rbNetworkLinkCompare.Text = "Network Compare";
        this.rbNetworkLinkCompare.Click += new System.EventHandler(this.rbNetworkLinkCompare_Click);
        // 
        // rbAbout
        // 
        this.rbAbout.Font = new System.Drawing.Font("Segoe UI", 8.25F,  System.Drawing.FontStyle.Bold);
        this.rbAbout.Location = new System.Drawing.Point(486,3);
        this.rbAbout.Name = "rbAbout";
        this.rbAbout.Size = new System.Drawing.Size(121,24);
        this.rbAbout.TabIndex = 9;
        this.rbAbout.Text = "About";
        this.rbAbout.Click += new System.EventHandler(this.rbAbout_Click);
        // 
        // rbExit
        // 
        this.rbExit.Font = new System.Drawing.Font("Segoe UI", 8.25F,  System.Drawing.FontStyle.Bold);
        this.rbExit.Location = new System.Drawing.Point(729,3);
        this.rbExit.Name = "rbExit";
        this.rbExit.Size = new System.Drawing.Size(110,24);
        this.rbExit.TabIndex = 8;
        this.rbExit.Text = "Exit";
        this.rbExit.Visible = false;
        this.rbExit.Click += new System.EventHandler(this.rbExit_Click);
        // 
        // rbFreeWaveDynamicAccess
        // 
        this.rbFreeWaveDynamicAccess.Font = new System.Drawing.Font("Segoe UI", 8.25F,  System.Drawing.FontStyle.Bold);
        this.rbFreeWaveDynamicAccess.Location = new System.Drawing.Point(368,3);
        this.rbFreeWaveDynamicAccess.Name = "rbFreeWaveDynamicAccess";
        this.rbFreeWaveDynamicAccess.Size = new System.Drawing.Size(110,24);
        this.rbFreeWaveDynamicAccess.TabIndex = 7;
        this.rbFreeWaveDynamicAccess.Text = "Freewave FGR2";
        this.rbFreeWaveDynamicAccess.Click += new System.EventHandler(this.rbFreeWaveDynamicAccess_Click);
        // 
        // rbLinkLinkDynamicAccess
        // 
        this.rbLinkLinkDynamicAccess.Font = new System.Drawing.Font("Segoe UI", 8.25F,  System.Drawing.FontStyle.Bold);
        this.rbLinkLinkDynamicAccess.Location = new System.Drawing.Point(132,3);
        this.rbLinkLinkDynamicAccess.Name = "rbLinkLinkDynamicAccess";
        this.rbLinkLinkDynamicAccess.Size = new System.Drawing.Size(110,24);
        this.rbLinkLinkDynamicAccess.TabIndex = 6;
        this.rbLinkLinkDynamicAccess.Text = "LinkLink Remote";
        this.rbLinkLinkDynamicAccess.Click += new System.EventHandler(this.rbLinkLinkDynamicAccess_Click);
        // 
        // rbReasonDeviceDynamic
        // 
        this.rbReasonDeviceDynamic.Font = new System.Drawing.Font("Segoe UI", 8.25F,  System.Drawing.FontStyle.Bold);
        this.rbReasonDeviceDynamic.Location = new System.Drawing.Point(13,3);
        this.rbReasonDeviceDynamic.Name = "rbReasonDeviceDynamic";
        this.rbReasonDeviceDynamic.Size = new System.Drawing.Size(110,24);
        this.rbReasonDeviceDynamic.TabIndex = 5;
        this.rbReasonDeviceDynamic.Text = "GE REASON Access";
        this.rbReasonDeviceDynamic.Click += new System.EventHandler(this.rbReasonDeviceDynamic_Click);
        // 
        // mainPanel
        // 
        this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))); 
        this.mainPanel.Location = new System.Drawing.Point(-1,33);
        this.mainPanel.Name = "mainPanel";
        this.mainPanel.Size = new System.Drawing.Size(857,518);
        this.mainPanel.TabIndex = 1;
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(856,552);
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.topPanel);
        this.Name = "AdminForm";
        this.Text = "JALVATRA Solutions "; 
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.rbNetworkLinkCompare)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rbAbout)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rbExit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rbFreeWaveDynamicAccess)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rbLinkLinkDynamicAccess)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rbReasonDeviceDynamic)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}
