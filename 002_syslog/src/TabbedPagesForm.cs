/*
 * Borderless form with two pages. On Load it docks a PulseNetSyncForm into the first page and a
 * DeviceListImportForm into the second, and the first time the second page is selected it shows a
 * warning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed class TabbedPagesForm : RadForm
{
    /// <summary>
    /// Cleared after the warning is shown, so the warning appears at most once per form instance,
    /// even if the page is selected again.
    /// </summary>
    private bool _firstVisit = true;
    private IContainer components;
    private RadPageView pageView;
    private RadPageViewPage arm_Tab;
    private RadPageViewPage dsp_Tab;

    public TabbedPagesForm()
    {
        InitializeComponent();
    }

    private void TabbedPagesForm_Load(object sender, EventArgs e)
    {
        ControlExtensions.DockControlFill(arm_Tab, new PulseNetSyncForm());
        ControlExtensions.DockControlFill(dsp_Tab, new DeviceListImportForm());
    }

    private void pageView1_SelectedPageChanged(object sender, EventArgs e)
    {
        if ((pageView.SelectedPage == dsp_Tab ) && (_firstVisit))
        {
            MessageBox.Show("Selecting DSP Firmware will cause reset in communications with the radio!", "Firmware Update - WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            _firstVisit = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.pageView = new RadPageView();
        this.arm_Tab = new RadPageViewPage();
        this.dsp_Tab = new RadPageViewPage();
        ((ISupportInitialize)(this.pageView)).BeginInit();
        this.pageView.SuspendLayout();
        ((ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // pageView
        // 
        this.pageView.Controls.Add(this.arm_Tab);
        this.pageView.Controls.Add(this.dsp_Tab);
        this.pageView.Dock = DockStyle.Fill;
        this.pageView.Location = new Point(10, 10);
        this.pageView.Name = StringTable.bpv(-2109389458);
        this.pageView.SelectedPage = this.arm_Tab;
        this.pageView.Size = new Size(733, 418);
        this.pageView.TabIndex = 0;
        this.pageView.SelectedPageChanged += new EventHandler(this.pageView1_SelectedPageChanged);
        ((RadPageViewStripElement)(this.pageView.GetChildAt(0))).StripButtons = (StripViewButtons)(-1);
        ((RadPageViewStripElement)(this.pageView.GetChildAt(0))).StripAlignment = StripViewAlignment.Left;
        ((RadPageViewStripElement)(this.pageView.GetChildAt(0))).ItemContentOrientation = PageViewContentOrientation.Horizontal;
        // 
        // arm_Tab
        // 
        this.arm_Tab.ItemSize = new SizeF(133f, 28f);
        this.arm_Tab.Location = new Point(142, 10);
        this.arm_Tab.Name = StringTable.bpv(-2109389473);
        this.arm_Tab.Size = new Size(580, 397);
        this.arm_Tab.Text = StringTable.bpv(-2109389492);
        // 
        // dsp_Tab
        // 
        this.dsp_Tab.ItemSize = new SizeF(133f, 28f);
        this.dsp_Tab.Location = new Point(142, 10);
        this.dsp_Tab.Name = StringTable.bpv(-2109389399);
        this.dsp_Tab.Size = new Size(580, 397);
        this.dsp_Tab.Text = StringTable.bpv(-2109389438);
        // 
        // TabbedPagesForm
        // 
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(753, 438);
        this.Controls.Add(this.pageView);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = StringTable.bpv(-2109389316);
        this.Padding = new Padding(10);
        this.RootElement.ApplyShapeToControl = true;
        this.Text = StringTable.bpv(-2109389316);
        this.Load += new EventHandler(this.TabbedPagesForm_Load);
        ((ISupportInitialize)(this.pageView)).EndInit();
        this.pageView.ResumeLayout(false);
        ((ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
    }
}
