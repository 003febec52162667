using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.UI;

partial class WlanScanPanel
{
    private System.ComponentModel.IContainer components = null;
    private RadPanel panelWLANScan;
    private RadListControl traceWLANScanList;

    Dictionary<Int32, Bitmap> wlanStrengthIcons = new Dictionary<Int32, Bitmap>
    {
        { 0, new Bitmap(ImageResources.nSignalStrength0) },
        { 1, new Bitmap(ImageResources.nSignalStrength1) },
        { 2, new Bitmap(ImageResources.nSignalStrength2) },
        { 3, new Bitmap(ImageResources.nSignalStrength3) },
        { 4, new Bitmap(ImageResources.nSignalStrength4) }
    };

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Scanning stops with the panel, and its UI timer and signal icons are released.
            this.StopScanning();
            this.wlanTriggerScanTimer.Dispose();
            foreach (var icon in this.wlanStrengthIcons.Values)
                icon.Dispose();
        }
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.panelWLANScan = new Telerik.WinControls.UI.RadPanel();
        this.traceWLANScanList = new Telerik.WinControls.UI.RadListControl();
        ((System.ComponentModel.ISupportInitialize)(this.panelWLANScan)).BeginInit();
        this.panelWLANScan.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.traceWLANScanList)).BeginInit();
        this.SuspendLayout();
        // 
        // panelWLANScan
        // 

        this.panelWLANScan.Controls.Add(this.traceWLANScanList);
        this.panelWLANScan.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelWLANScan.Location = new System.Drawing.Point(0, 0);
        this.panelWLANScan.Name = "panelWLANScan";
        this.panelWLANScan.Size = new System.Drawing.Size(330, 325);
        this.panelWLANScan.TabIndex = 1;
        this.panelWLANScan.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // traceWLANScanList
        // 
        this.traceWLANScanList.AutoSizeItems = true;
        this.traceWLANScanList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.traceWLANScanList.Location = new System.Drawing.Point(0, 0);
        this.traceWLANScanList.Name = "traceWLANScanList";
        this.traceWLANScanList.Size = new System.Drawing.Size(330, 325);
        this.traceWLANScanList.TabIndex = 1;
        // 
        // WLANTrace
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panelWLANScan);
        this.Name = "WLANTrace";
        this.Size = new System.Drawing.Size(330, 325);
        ((System.ComponentModel.ISupportInitialize)(this.panelWLANScan)).EndInit();
        this.panelWLANScan.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.traceWLANScanList)).EndInit();
        this.ResumeLayout(false);
    }
}
