using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

partial class MainForm2
{
    private IContainer components;
    private RadStatusStrip statusStrip;
    private RadLabelElement lblStatus;
    internal RadPageView mainPageView;
    internal RadPageViewPage devicePage;
    internal RadPageViewPage monitorPage;
    internal PictureBox logoPictureBox;
    internal RadPageViewPage scanPage;
    internal RadLabel versionLabel;
    private RadProgressBarElement pbOperationStatus;
    internal RadPageViewPage toolsPage;
    internal RadPageViewPage exitPage;
    internal RadPageViewPage logPage;
    private Panel ClientLocatinPanel;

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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm2));
        this.mainPageView = new RadPageView();
        this.devicePage = new RadPageViewPage();
        this.logPage = new RadPageViewPage();
        this.monitorPage = new RadPageViewPage();
        this.scanPage = new RadPageViewPage();
        this.toolsPage = new RadPageViewPage();
        this.exitPage = new RadPageViewPage();
        this.statusStrip = new RadStatusStrip();
        this.pbOperationStatus = new RadProgressBarElement();
        this.lblStatus = new RadLabelElement();
        this.logoPictureBox = new PictureBox();
        this.versionLabel = new RadLabel();
        this.ClientLocatinPanel = new Panel();
        ((ISupportInitialize)(this.mainPageView)).BeginInit();
        this.mainPageView.SuspendLayout();
        ((ISupportInitialize)(this.statusStrip)).BeginInit();
        ((ISupportInitialize)(this.logoPictureBox)).BeginInit();
        ((ISupportInitialize)(this.versionLabel)).BeginInit();
        this.ClientLocatinPanel.SuspendLayout();
        ((ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // mainPageView
        // 
        this.mainPageView.Controls.Add(this.devicePage);
        this.mainPageView.Controls.Add(this.logPage);
        this.mainPageView.Controls.Add(this.monitorPage);
        this.mainPageView.Controls.Add(this.scanPage);
        this.mainPageView.Controls.Add(this.toolsPage);
        this.mainPageView.Controls.Add(this.exitPage);
        this.mainPageView.Dock = DockStyle.Fill;
        this.mainPageView.Location = new Point(0, 0);
        this.mainPageView.Name = StringTable.Get(-2109389458);
        this.mainPageView.SelectedPage = this.devicePage;
        this.mainPageView.Size = new Size(1231, 698);
        this.mainPageView.TabIndex = 0;
        this.mainPageView.SelectedPageChanged += new EventHandler(this.pageView_SelectedPageChanged);
        ((RadPageViewStripElement)(this.mainPageView.GetChildAt(0))).StripButtons = StripViewButtons.All;
        ((RadPageViewStripElement)(this.mainPageView.GetChildAt(0))).ShowItemCloseButton = false;
        // 
        // devicePage
        // 
        this.devicePage.ItemSize = new SizeF(54F, 28F);
        this.devicePage.Location = new Point(10, 37);
        this.devicePage.Name = StringTable.Get(-2109390570);
        this.devicePage.Size = new Size(1210, 650);
        this.devicePage.Text = StringTable.Get(-2109390587);
        // 
        // logPage
        // 
        this.logPage.ItemSize = new SizeF(55F, 28F);
        this.logPage.Location = new Point(10, 37);
        this.logPage.Name = StringTable.Get(-2109390473);
        this.logPage.Size = new Size(1210, 667);
        this.logPage.Text = StringTable.Get(-2109390491);
        // 
        // monitorPage
        // 
        this.monitorPage.ItemSize = new SizeF(43F, 28F);
        this.monitorPage.Location = new Point(10, 37);
        this.monitorPage.Name = StringTable.Get(-2109390505);
        this.monitorPage.Size = new Size(1210, 650);
        this.monitorPage.Text = StringTable.Get(-2109390521);
        // 
        // scanPage
        // 
        this.scanPage.AutoScroll = true;
        this.scanPage.ItemSize = new SizeF(49F, 28F);
        this.scanPage.Location = new Point(10, 37);
        this.scanPage.Name = StringTable.Get(-2109390413);
        this.scanPage.Size = new Size(1210, 638);
        this.scanPage.Text = StringTable.Get(-2109390429);
        // 
        // toolsPage
        // 
        this.toolsPage.ItemSize = new SizeF(56F, 28F);
        this.toolsPage.Location = new Point(10, 37);
        this.toolsPage.Name = StringTable.Get(-2109390417);
        this.toolsPage.Size = new Size(1210, 667);
        this.toolsPage.Text = StringTable.Get(-2109377944);
        // 
        // exitPage
        // 
        this.exitPage.ItemSize = new SizeF(34F, 28F);
        this.exitPage.Location = new Point(10, 37);
        this.exitPage.Name = StringTable.Get(-2109390435);
        this.exitPage.Size = new Size(1210, 669);
        this.exitPage.Text = StringTable.Get(-2109390450);
        // 
        // statusStrip
        // 
        this.statusStrip.Items.AddRange(new RadItem[] {
            this.pbOperationStatus,
            this.lblStatus});
        this.statusStrip.LayoutStyle = RadStatusBarLayoutStyle.Stack;
        this.statusStrip.Location = new Point(0, 684);
        this.statusStrip.Name = StringTable.Get(-2109390341);
        this.statusStrip.Size = new Size(1232, 26);
        this.statusStrip.TabIndex = 1;
        // 
        // pbOperationStatus
        // 
        this.pbOperationStatus.Alignment = ContentAlignment.MiddleCenter;
        this.pbOperationStatus.AutoSize = false;
        this.pbOperationStatus.Bounds = new Rectangle(0, 0, 100, 18);
        this.pbOperationStatus.Name = StringTable.Get(-2109390355);
        this.pbOperationStatus.SeparatorColor1 = Color.White;
        this.pbOperationStatus.SeparatorColor2 = Color.White;
        this.pbOperationStatus.SeparatorColor3 = Color.White;
        this.pbOperationStatus.SeparatorColor4 = Color.White;
        this.pbOperationStatus.SeparatorGradientAngle = 0;
        this.pbOperationStatus.SeparatorGradientPercentage1 = 0.4F;
        this.pbOperationStatus.SeparatorGradientPercentage2 = 0.6F;
        this.pbOperationStatus.SeparatorNumberOfColors = 2;
        this.statusStrip.SetSpring(this.pbOperationStatus, false);
        this.pbOperationStatus.StepWidth = 14;
        this.pbOperationStatus.SweepAngle = 90;
        this.pbOperationStatus.Text = string.Empty;
        this.pbOperationStatus.Value1 = 25;
        this.pbOperationStatus.Visibility = ElementVisibility.Collapsed;
        // 
        // lblStatus
        // 
        this.lblStatus.AutoSize = true;
        this.lblStatus.AutoSizeMode = RadAutoSizeMode.Auto;
        this.lblStatus.Name = StringTable.Get(-2109390386);
        this.statusStrip.SetSpring(this.lblStatus, false);
        this.lblStatus.Text = string.Empty;
        this.lblStatus.TextWrap = true;
        this.lblStatus.UseMnemonic = false;
        // 
        // logoPictureBox
        // 
        this.logoPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.logoPictureBox.Cursor = Cursors.Hand;
        this.logoPictureBox.Image = ImageResources.GetLogo();
        this.logoPictureBox.Location = new Point(1141, 3);
        this.logoPictureBox.Name = StringTable.Get(-2109390805);
        this.logoPictureBox.Size = new Size(80, 40);
        this.logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        this.logoPictureBox.TabIndex = 5;
        this.logoPictureBox.TabStop = false;
        this.logoPictureBox.Click += new EventHandler(this.pbRALogo_Click);
        // 
        // versionLabel
        // 
        this.versionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.versionLabel.AutoSize = false;
        this.versionLabel.BackColor = Color.Transparent;
        this.versionLabel.ForeColor = Color.Black;
        this.versionLabel.Location = new Point(1130, 51);
        this.versionLabel.Name = StringTable.Get(-2109390823);
        this.versionLabel.Size = new Size(99, 18);
        this.versionLabel.TabIndex = 6;
        this.versionLabel.Text = StringTable.Get(-2109390839);
        this.versionLabel.TextAlignment = ContentAlignment.MiddleCenter;
        this.versionLabel.Visible = false;
        // 
        // ClientLocatinPanel
        // 
        this.ClientLocatinPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.ClientLocatinPanel.Controls.Add(this.mainPageView);
        this.ClientLocatinPanel.Location = new Point(1, 23);
        this.ClientLocatinPanel.Name = StringTable.Get(-2109390726);
        this.ClientLocatinPanel.Size = new Size(1231, 698);
        this.ClientLocatinPanel.TabIndex = 7;
        // 
        // MainForm2
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1232, 710);
        this.Controls.Add(this.versionLabel);
        this.Controls.Add(this.logoPictureBox);
        this.Controls.Add(this.statusStrip);
        this.Controls.Add(this.ClientLocatinPanel);
        this.Icon = ((Icon)(resources.GetObject(StringTable.Get(-2109352642))));
        this.MinimumSize = new Size(1000, 740);
        this.Name = StringTable.Get(-2109390740);
        this.RootElement.ApplyShapeToControl = true;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(-2109359612);
        this.Shown += new EventHandler(this.MainForm2_Shown);
        this.Resize += new EventHandler(this.MainForm2_Resize);
        ((ISupportInitialize)(this.mainPageView)).EndInit();
        this.mainPageView.ResumeLayout(false);
        ((ISupportInitialize)(this.statusStrip)).EndInit();
        ((ISupportInitialize)(this.logoPictureBox)).EndInit();
        ((ISupportInitialize)(this.versionLabel)).EndInit();
        this.ClientLocatinPanel.ResumeLayout(false);
        ((ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
