partial class MainForm4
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
		if (disposing && components != null)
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
			this.PageView = new Telerik.WinControls.UI.RadPageView();
			this.rpv1_Page1 = new Telerik.WinControls.UI.RadPageViewPage();
			this.radPanel4 = new Telerik.WinControls.UI.RadPanel();
			this.radPanel5 = new Telerik.WinControls.UI.RadPanel();
			this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
			this.b1_5 = new Telerik.WinControls.UI.RadButton();
			this.b1_2 = new Telerik.WinControls.UI.RadButton();
			this.b1_3 = new Telerik.WinControls.UI.RadButton();
			this.b1_1 = new Telerik.WinControls.UI.RadButton();
			this.b1_4 = new Telerik.WinControls.UI.RadButton();
			this.rpv1_Page2 = new Telerik.WinControls.UI.RadPageViewPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radPanel6 = new Telerik.WinControls.UI.RadPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.b2_17 = new Telerik.WinControls.UI.RadButton();
			this.b2_12 = new Telerik.WinControls.UI.RadButton();
			this.b2_1 = new Telerik.WinControls.UI.RadButton();
			this.b2_3 = new Telerik.WinControls.UI.RadButton();
			this.b2_4 = new Telerik.WinControls.UI.RadButton();
			this.b2_5 = new Telerik.WinControls.UI.RadButton();
			this.b2_6 = new Telerik.WinControls.UI.RadButton();
			this.b2_7 = new Telerik.WinControls.UI.RadButton();
			this.rpvPage12 = new Telerik.WinControls.UI.RadPageViewPage();
			this.b14_1 = new Telerik.WinControls.UI.RadButton();
			this.radPanel15 = new Telerik.WinControls.UI.RadPanel();
			this.rpvPage10 = new Telerik.WinControls.UI.RadPageViewPage();
			this.radPanel12 = new Telerik.WinControls.UI.RadPanel();
			this.radPanel3 = new Telerik.WinControls.UI.RadPanel();
			this.b3_16 = new Telerik.WinControls.UI.RadButton();
			this.b3_14 = new Telerik.WinControls.UI.RadButton();
			this.b3_13 = new Telerik.WinControls.UI.RadButton();
			this.b3_11 = new Telerik.WinControls.UI.RadButton();
			this.b3_4 = new Telerik.WinControls.UI.RadButton();
			this.b3_3 = new Telerik.WinControls.UI.RadButton();
			this.b3_2 = new Telerik.WinControls.UI.RadButton();
			this.b3_1 = new Telerik.WinControls.UI.RadButton();
			this.rpvPage11 = new Telerik.WinControls.UI.RadPageViewPage();
			this.radPanel13 = new Telerik.WinControls.UI.RadPanel();
			this.rpvPage13 = new Telerik.WinControls.UI.RadPageViewPage();
			this.radPanel14 = new Telerik.WinControls.UI.RadPanel();
			this.radPanel7 = new Telerik.WinControls.UI.RadPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.b4_2 = new Telerik.WinControls.UI.RadButton();
			this.b4_1 = new Telerik.WinControls.UI.RadButton();
			this.b4_5 = new Telerik.WinControls.UI.RadButton();
			this.b4_7 = new Telerik.WinControls.UI.RadButton();
			this.b4_8 = new Telerik.WinControls.UI.RadButton();
			this.b4_6 = new Telerik.WinControls.UI.RadButton();
			this.OptionalPage = new Telerik.WinControls.UI.RadPageViewPage();
			this.radPanel10 = new Telerik.WinControls.UI.RadPanel();
			this.b14_2 = new Telerik.WinControls.UI.RadButton();
			this.radPanel16 = new Telerik.WinControls.UI.RadPanel();
			((System.ComponentModel.ISupportInitialize)(this.PageView)).BeginInit();
			this.PageView.SuspendLayout();
			this.rpv1_Page1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel4)).BeginInit();
			this.radPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
			this.radPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.b1_5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b1_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b1_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b1_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b1_4)).BeginInit();
			this.rpv1_Page2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel6)).BeginInit();
			this.radPanel6.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.b2_17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_7)).BeginInit();
			this.rpvPage12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.b14_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel15)).BeginInit();
			this.radPanel15.SuspendLayout();
			this.rpvPage10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel3)).BeginInit();
			this.radPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.b3_16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_1)).BeginInit();
			this.rpvPage11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel13)).BeginInit();
			this.rpvPage13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel7)).BeginInit();
			this.radPanel7.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.b4_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b4_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b4_5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b4_7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b4_8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b4_6)).BeginInit();
			this.OptionalPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.b14_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel16)).BeginInit();
			this.SuspendLayout();
			// 
			// PageView
			// 
			this.PageView.Controls.Add(this.rpv1_Page1);
			this.PageView.Controls.Add(this.rpv1_Page2);
			this.PageView.Controls.Add(this.rpvPage12);
			this.PageView.Controls.Add(this.rpvPage10);
			this.PageView.Controls.Add(this.rpvPage11);
			this.PageView.Controls.Add(this.rpvPage13);
			this.PageView.Controls.Add(this.OptionalPage);
			this.PageView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PageView.Location = new System.Drawing.Point(0, 0);
			this.PageView.Name = "rpv1";
			this.PageView.SelectedPage = this.rpvPage12;
			this.PageView.Size = new System.Drawing.Size(1316, 562);
			this.PageView.TabIndex = 4;
			this.PageView.SelectedPageChanged += new System.EventHandler(this.PageView_SelectedPageChanged);
			((Telerik.WinControls.UI.RadPageViewStripElement)(this.PageView.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
			// 
			// rpv1_Page1
			// 
			this.rpv1_Page1.Controls.Add(this.radPanel4);
			this.rpv1_Page1.Controls.Add(this.radPanel1);
			this.rpv1_Page1.ItemSize = new System.Drawing.SizeF(72F, 28F);
			this.rpv1_Page1.Location = new System.Drawing.Point(10, 37);
			this.rpv1_Page1.Name = "rpv1_Page1";
			this.rpv1_Page1.Size = new System.Drawing.Size(1295, 514);
			this.rpv1_Page1.Text = "FDMA";
			// 
			// radPanel4
			// 
			this.radPanel4.Controls.Add(this.radPanel5);
			this.radPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel4.Location = new System.Drawing.Point(0, 38);
			this.radPanel4.Name = "radPanel4";
			this.radPanel4.Size = new System.Drawing.Size(1295, 476);
			this.radPanel4.TabIndex = 1;
			// 
			// radPanel5
			// 
			this.radPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel5.Location = new System.Drawing.Point(0, 0);
			this.radPanel5.Name = "radPanel5";
			this.radPanel5.Size = new System.Drawing.Size(1295, 476);
			this.radPanel5.TabIndex = 2;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel5.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radPanel1
			// 
			this.radPanel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.radPanel1.Controls.Add(this.b1_5);
			this.radPanel1.Controls.Add(this.b1_2);
			this.radPanel1.Controls.Add(this.b1_3);
			this.radPanel1.Controls.Add(this.b1_1);
			this.radPanel1.Controls.Add(this.b1_4);
			this.radPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.radPanel1.Location = new System.Drawing.Point(0, 0);
			this.radPanel1.Name = "radPanel1";
			this.radPanel1.Size = new System.Drawing.Size(1295, 38);
			this.radPanel1.TabIndex = 0;
			// 
			// b1_5
			// 
			this.b1_5.Location = new System.Drawing.Point(504, 7);
			this.b1_5.Name = "b1_5";
			this.b1_5.Padding = new System.Windows.Forms.Padding(2);
			this.b1_5.Size = new System.Drawing.Size(123, 24);
			this.b1_5.TabIndex = 3;
			this.b1_5.Text = "修改設備名稱";
			this.b1_5.Click += new System.EventHandler(this.b1_5_Click);
			// 
			// b1_2
			// 
			this.b1_2.Image = ImageResources.jet();
			this.b1_2.Location = new System.Drawing.Point(375, 7);
			this.b1_2.Name = "b1_2";
			this.b1_2.Padding = new System.Windows.Forms.Padding(2);
			this.b1_2.Size = new System.Drawing.Size(123, 24);
			this.b1_2.TabIndex = 2;
			this.b1_2.Text = "修改IP位址";
			this.b1_2.Click += new System.EventHandler(this.b1_2_Click);
			// 
			// b1_3
			// 
			this.b1_3.Image = ImageResources.jdz();
			this.b1_3.Location = new System.Drawing.Point(239, 7);
			this.b1_3.Name = "b1_3";
			this.b1_3.Padding = new System.Windows.Forms.Padding(2);
			this.b1_3.Size = new System.Drawing.Size(130, 24);
			this.b1_3.TabIndex = 2;
			this.b1_3.Text = "修改音量、靜音";
			this.b1_3.Click += new System.EventHandler(this.b1_3_Click);
			// 
			// b1_1
			// 
			this.b1_1.Image = ImageResources.jdx();
			this.b1_1.Location = new System.Drawing.Point(123, 7);
			this.b1_1.Name = "b1_1";
			this.b1_1.Padding = new System.Windows.Forms.Padding(2);
			this.b1_1.Size = new System.Drawing.Size(110, 24);
			this.b1_1.TabIndex = 1;
			this.b1_1.Text = "設備連線狀態";
			this.b1_1.Click += new System.EventHandler(this.b1_1_Click);
			// 
			// b1_4
			// 
			this.b1_4.Image = ImageResources.jdt();
			this.b1_4.Location = new System.Drawing.Point(7, 7);
			this.b1_4.Name = "b1_4";
			this.b1_4.Padding = new System.Windows.Forms.Padding(2);
			this.b1_4.Size = new System.Drawing.Size(110, 24);
			this.b1_4.TabIndex = 0;
			this.b1_4.Text = StringTable.bpv(-2109364874);
			this.b1_4.Click += new System.EventHandler(this.b1_4_Click);
			// 
			// rpv1_Page2
			// 
			this.rpv1_Page2.Controls.Add(this.panel1);
			this.rpv1_Page2.Controls.Add(this.radPanel6);
			this.rpv1_Page2.ItemSize = new System.Drawing.SizeF(86F, 28F);
			this.rpv1_Page2.Location = new System.Drawing.Point(10, 37);
			this.rpv1_Page2.Name = "rpv1_Page2";
			this.rpv1_Page2.Size = new System.Drawing.Size(1295, 514);
			this.rpv1_Page2.Text = "數位加密";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 38);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1295, 476);
			this.panel1.TabIndex = 2;
			// 
			// radPanel6
			// 
			this.radPanel6.AutoSize = true;
			this.radPanel6.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.radPanel6.Controls.Add(this.flowLayoutPanel1);
			this.radPanel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.radPanel6.Location = new System.Drawing.Point(0, 0);
			this.radPanel6.Name = "radPanel6";
			this.radPanel6.Size = new System.Drawing.Size(1295, 38);
			this.radPanel6.TabIndex = 1;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.b2_17);
			this.flowLayoutPanel1.Controls.Add(this.b2_12);
			this.flowLayoutPanel1.Controls.Add(this.b2_1);
			this.flowLayoutPanel1.Controls.Add(this.b2_3);
			this.flowLayoutPanel1.Controls.Add(this.b2_4);
			this.flowLayoutPanel1.Controls.Add(this.b2_5);
			this.flowLayoutPanel1.Controls.Add(this.b2_6);
			this.flowLayoutPanel1.Controls.Add(this.b2_7);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 2);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(1292, 36);
			this.flowLayoutPanel1.TabIndex = 8;
			// 
			// b2_17
			// 
			this.b2_17.Image = ImageResources.jdn();
			this.b2_17.Location = new System.Drawing.Point(3, 5);
			this.b2_17.Name = "b2_17";
			this.b2_17.Padding = new System.Windows.Forms.Padding(2);
			this.b2_17.Size = new System.Drawing.Size(88, 24);
			this.b2_17.TabIndex = 7;
			this.b2_17.Text = "已連線設備";
			this.b2_17.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b2_17.Click += new System.EventHandler(this.b2_17_Click);
			// 
			// b2_12
			// 
			this.b2_12.Image = ImageResources.jdr();
			this.b2_12.Location = new System.Drawing.Point(97, 5);
			this.b2_12.Name = "b2_12";
			this.b2_12.Padding = new System.Windows.Forms.Padding(2);
			this.b2_12.Size = new System.Drawing.Size(190, 24);
			this.b2_12.TabIndex = 0;
			this.b2_12.Text = "修改設備數位加密的KEY";
			this.b2_12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b2_12.Click += new System.EventHandler(this.button21_Click);
			// 
			// b2_1
			// 
			this.b2_1.Image = ImageResources.jed();
			this.b2_1.Location = new System.Drawing.Point(293, 5);
			this.b2_1.Name = "b2_1";
			this.b2_1.Padding = new System.Windows.Forms.Padding(2);
			this.b2_1.Size = new System.Drawing.Size(88, 24);
			this.b2_1.TabIndex = 1;
			this.b2_1.Text = "修改IPUID";
			this.b2_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b2_1.Click += new System.EventHandler(this.Button2_Click);
			// 
			// b2_3
			// 
			this.b2_3.Image = ImageResources.jer();
			this.b2_3.Location = new System.Drawing.Point(387, 5);
			this.b2_3.Name = "b2_3";
			this.b2_3.Padding = new System.Windows.Forms.Padding(2);
			this.b2_3.Size = new System.Drawing.Size(131, 24);
			this.b2_3.TabIndex = 2;
			this.b2_3.Text = "修改設備名稱、IP";
			this.b2_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b2_3.Click += new System.EventHandler(this.button19_Click);
			// 
			// b2_4
			// 
			this.b2_4.Image = ImageResources.jek();
			this.b2_4.Location = new System.Drawing.Point(524, 5);
			this.b2_4.Name = "b2_4";
			this.b2_4.Padding = new System.Windows.Forms.Padding(2);
			this.b2_4.Size = new System.Drawing.Size(133, 24);
			this.b2_4.TabIndex = 3;
			this.b2_4.Text = "修改密碼功能開關";
			this.b2_4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b2_4.Click += new System.EventHandler(this.b2_4_Click);
			// 
			// b2_5
			// 
			this.b2_5.Image = ImageResources.jen();
			this.b2_5.Location = new System.Drawing.Point(663, 5);
			this.b2_5.Name = "b2_5";
			this.b2_5.Padding = new System.Windows.Forms.Padding(2);
			this.b2_5.Size = new System.Drawing.Size(151, 24);
			this.b2_5.TabIndex = 4;
			this.b2_5.Text = "修改監聽、監看、手麥";
			this.b2_5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b2_5.Click += new System.EventHandler(this.Button3_Click);
			// 
			// b2_6
			// 
			this.b2_6.Image = ImageResources.jep();
			this.b2_6.Location = new System.Drawing.Point(820, 5);
			this.b2_6.Name = "b2_6";
			this.b2_6.Padding = new System.Windows.Forms.Padding(2);
			this.b2_6.Size = new System.Drawing.Size(152, 24);
			this.b2_6.TabIndex = 5;
			this.b2_6.Text = "修改經緯度、手機傳輸";
			this.b2_6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b2_6.Click += new System.EventHandler(this.button7_Click);
			// 
			// b2_7
			// 
			this.b2_7.Image = ImageResources.jer();
			this.b2_7.Location = new System.Drawing.Point(978, 5);
			this.b2_7.Name = "b2_7";
			this.b2_7.Padding = new System.Windows.Forms.Padding(2);
			this.b2_7.Size = new System.Drawing.Size(141, 24);
			this.b2_7.TabIndex = 6;
			this.b2_7.Text = "上傳USB系統檔案";
			this.b2_7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b2_7.Click += new System.EventHandler(this.button8_Click);
			// 
			// rpvPage12
			// 
			this.rpvPage12.Controls.Add(this.radPanel16);
			this.rpvPage12.Controls.Add(this.radPanel15);
			this.rpvPage12.ItemSize = new System.Drawing.SizeF(64F, 28F);
			this.rpvPage12.Location = new System.Drawing.Point(10, 37);
			this.rpvPage12.Name = "rpvPage12";
			this.rpvPage12.Size = new System.Drawing.Size(1295, 514);
			this.rpvPage12.Text = "音源IO";
			// 
			// b14_1
			// 
			this.b14_1.Location = new System.Drawing.Point(7, 7);
			this.b14_1.Name = "b14_1";
			this.b14_1.Size = new System.Drawing.Size(156, 24);
			this.b14_1.TabIndex = 1;
			this.b14_1.Text = "讀取音源IO設備";
			this.b14_1.Click += new System.EventHandler(this.b14_1_Click);
			// 
			// radPanel15
			// 
			this.radPanel15.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.radPanel15.Controls.Add(this.b14_1);
			this.radPanel15.Controls.Add(this.b14_2);
			this.radPanel15.Dock = System.Windows.Forms.DockStyle.Top;
			this.radPanel15.Location = new System.Drawing.Point(0, 0);
			this.radPanel15.Name = "radPanel15";
			this.radPanel15.Size = new System.Drawing.Size(1295, 38);
			this.radPanel15.TabIndex = 0;
			// 
			// rpvPage10
			// 
			this.rpvPage10.Controls.Add(this.radPanel12);
			this.rpvPage10.Controls.Add(this.radPanel3);
			this.rpvPage10.ItemSize = new System.Drawing.SizeF(71F, 28F);
			this.rpvPage10.Location = new System.Drawing.Point(10, 37);
			this.rpvPage10.Name = "rpvPage10";
			this.rpvPage10.Size = new System.Drawing.Size(1295, 514);
			this.rpvPage10.Text = "LTE狀態";
			// 
			// radPanel12
			// 
			this.radPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel12.Location = new System.Drawing.Point(0, 38);
			this.radPanel12.Name = "radPanel12";
			this.radPanel12.Size = new System.Drawing.Size(1295, 476);
			this.radPanel12.TabIndex = 2;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel12.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radPanel3
			// 
			this.radPanel3.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.radPanel3.Controls.Add(this.b3_16);
			this.radPanel3.Controls.Add(this.b3_14);
			this.radPanel3.Controls.Add(this.b3_13);
			this.radPanel3.Controls.Add(this.b3_11);
			this.radPanel3.Controls.Add(this.b3_4);
			this.radPanel3.Controls.Add(this.b3_3);
			this.radPanel3.Controls.Add(this.b3_2);
			this.radPanel3.Controls.Add(this.b3_1);
			this.radPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.radPanel3.Location = new System.Drawing.Point(0, 0);
			this.radPanel3.Name = "radPanel3";
			this.radPanel3.Size = new System.Drawing.Size(1295, 38);
			this.radPanel3.TabIndex = 1;
			// 
			// b3_16
			// 
			this.b3_16.Location = new System.Drawing.Point(1078, 7);
			this.b3_16.Name = "b3_16";
			this.b3_16.Padding = new System.Windows.Forms.Padding(2);
			this.b3_16.Size = new System.Drawing.Size(121, 24);
			this.b3_16.TabIndex = 6;
			this.b3_16.Text = "OpenVpn設定";
			this.b3_16.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b3_16.Click += new System.EventHandler(this.b3_16_Click);
			// 
			// b3_14
			// 
			this.b3_14.Image = ImageResources.jdi();
			this.b3_14.Location = new System.Drawing.Point(906, 7);
			this.b3_14.Name = "b3_14";
			this.b3_14.Padding = new System.Windows.Forms.Padding(2);
			this.b3_14.Size = new System.Drawing.Size(166, 24);
			this.b3_14.TabIndex = 4;
			this.b3_14.Text = "X3U-5185/X3U-5186-Pho…";
			this.b3_14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b3_14.Click += new System.EventHandler(this.b3_14_Click);
			// 
			// b3_13
			// 
			this.b3_13.Image = ImageResources.jcy();
			this.b3_13.Location = new System.Drawing.Point(754, 7);
			this.b3_13.Name = "b3_13";
			this.b3_13.Padding = new System.Windows.Forms.Padding(2);
			this.b3_13.Size = new System.Drawing.Size(166, 24);
			this.b3_13.TabIndex = 5;
			this.b3_13.Text = "X3U-6100F/X3U-5169-Ph…";
			this.b3_13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b3_13.Click += new System.EventHandler(this.b3_13_Click);
			// 
			// b3_11
			// 
			this.b3_11.Image = ImageResources.jcw();
			this.b3_11.Location = new System.Drawing.Point(607, 7);
			this.b3_11.Name = "b3_11";
			this.b3_11.Padding = new System.Windows.Forms.Padding(2);
			this.b3_11.Size = new System.Drawing.Size(141, 24);
			this.b3_11.TabIndex = 3;
			this.b3_11.Text = "電源狀態、指針、膽機";
			this.b3_11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b3_11.Click += new System.EventHandler(this.b3_11_Click);
			// 
			// b3_4
			// 
			this.b3_4.Image = ImageResources.jdg();
			this.b3_4.Location = new System.Drawing.Point(460, 7);
			this.b3_4.Name = "b3_4";
			this.b3_4.Padding = new System.Windows.Forms.Padding(2);
			this.b3_4.Size = new System.Drawing.Size(141, 24);
			this.b3_4.TabIndex = 2;
			this.b3_4.Text = "時鐘設定";
			this.b3_4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b3_4.Click += new System.EventHandler(this.b3_4_Click);
			// 
			// b3_3
			// 
			this.b3_3.Image = ImageResources.jdv();
			this.b3_3.Location = new System.Drawing.Point(275, 7);
			this.b3_3.Name = "b3_3";
			this.b3_3.Padding = new System.Windows.Forms.Padding(2);
			this.b3_3.Size = new System.Drawing.Size(179, 24);
			this.b3_3.TabIndex = 1;
			this.b3_3.Text = "常用列表建立與上傳";
			this.b3_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b3_3.Click += new System.EventHandler(this.b3_3_Click);
			// 
			// b3_2
			// 
			this.b3_2.Image = ImageResources.jcv();
			this.b3_2.Location = new System.Drawing.Point(148, 7);
			this.b3_2.Name = "b3_2";
			this.b3_2.Padding = new System.Windows.Forms.Padding(2);
			this.b3_2.Size = new System.Drawing.Size(121, 24);
			this.b3_2.TabIndex = 1;
			this.b3_2.Text = "LTE設定";
			this.b3_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b3_2.Click += new System.EventHandler(this.b3_2_Click);
			// 
			// b3_1
			// 
			this.b3_1.Image = ImageResources.jdo();
			this.b3_1.Location = new System.Drawing.Point(7, 7);
			this.b3_1.Name = "b3_1";
			this.b3_1.Padding = new System.Windows.Forms.Padding(2);
			this.b3_1.Size = new System.Drawing.Size(121, 24);
			this.b3_1.TabIndex = 0;
			this.b3_1.Text = "收發紀錄";
			this.b3_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b3_1.Click += new System.EventHandler(this.b3_1_Click);
			// 
			// rpvPage11
			// 
			this.rpvPage11.Controls.Add(this.radPanel13);
			this.rpvPage11.ItemSize = new System.Drawing.SizeF(45F, 28F);
			this.rpvPage11.Location = new System.Drawing.Point(10, 37);
			this.rpvPage11.Name = "rpvPage11";
			this.rpvPage11.Size = new System.Drawing.Size(1295, 514);
			this.rpvPage11.Text = "Log";
			// 
			// radPanel13
			// 
			this.radPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel13.Location = new System.Drawing.Point(0, 0);
			this.radPanel13.Name = "radPanel13";
			this.radPanel13.Size = new System.Drawing.Size(1295, 514);
			this.radPanel13.TabIndex = 0;
			// 
			// rpvPage13
			// 
			this.rpvPage13.Controls.Add(this.radPanel14);
			this.rpvPage13.Controls.Add(this.radPanel7);
			this.rpvPage13.ItemSize = new System.Drawing.SizeF(116F, 28F);
			this.rpvPage13.Location = new System.Drawing.Point(10, 37);
			this.rpvPage13.Name = "rpvPage13";
			this.rpvPage13.Size = new System.Drawing.Size(1295, 514);
			this.rpvPage13.Text = "XRPT手持設備";
			// 
			// radPanel14
			// 
			this.radPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel14.Location = new System.Drawing.Point(0, 38);
			this.radPanel14.Name = "radPanel14";
			this.radPanel14.Size = new System.Drawing.Size(1295, 476);
			this.radPanel14.TabIndex = 2;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel14.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radPanel7
			// 
			this.radPanel7.AutoSize = true;
			this.radPanel7.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.radPanel7.Controls.Add(this.flowLayoutPanel2);
			this.radPanel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.radPanel7.Location = new System.Drawing.Point(0, 0);
			this.radPanel7.Name = "radPanel7";
			this.radPanel7.Size = new System.Drawing.Size(1295, 38);
			this.radPanel7.TabIndex = 1;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.Controls.Add(this.b4_2);
			this.flowLayoutPanel2.Controls.Add(this.b4_1);
			this.flowLayoutPanel2.Controls.Add(this.b4_5);
			this.flowLayoutPanel2.Controls.Add(this.b4_7);
			this.flowLayoutPanel2.Controls.Add(this.b4_8);
			this.flowLayoutPanel2.Controls.Add(this.b4_6);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 2);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.flowLayoutPanel2.Size = new System.Drawing.Size(1292, 36);
			this.flowLayoutPanel2.TabIndex = 3;
			// 
			// b4_2
			// 
			this.b4_2.Image = ImageResources.jcs();
			this.b4_2.Location = new System.Drawing.Point(3, 5);
			this.b4_2.Name = "b4_2";
			this.b4_2.Padding = new System.Windows.Forms.Padding(2);
			this.b4_2.Size = new System.Drawing.Size(163, 24);
			this.b4_2.TabIndex = 0;
			this.b4_2.Text = "讀取Flash_WLAN設備";
			this.b4_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b4_2.Click += new System.EventHandler(this.b4_2_Click);
			// 
			// b4_1
			// 
			this.b4_1.Image = ImageResources.jde();
			this.b4_1.Location = new System.Drawing.Point(172, 5);
			this.b4_1.Name = "b4_1";
			this.b4_1.Padding = new System.Windows.Forms.Padding(2);
			this.b4_1.Size = new System.Drawing.Size(154, 24);
			this.b4_1.TabIndex = 1;
			this.b4_1.Text = "讀取Flash_其他設備";
			this.b4_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b4_1.Click += new System.EventHandler(this.b4_1_Click);
			// 
			// b4_5
			// 
			this.b4_5.Image = ImageResources.jdf();
			this.b4_5.Location = new System.Drawing.Point(332, 5);
			this.b4_5.Name = "b4_5";
			this.b4_5.Padding = new System.Windows.Forms.Padding(2);
			this.b4_5.Size = new System.Drawing.Size(138, 24);
			this.b4_5.TabIndex = 2;
			this.b4_5.Text = "讀取USB系統檔案";
			this.b4_5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b4_5.Click += new System.EventHandler(this.b4_5_Click);
			// 
			// b4_7
			// 
			this.b4_7.Image = ImageResources.jeb();
			this.b4_7.Location = new System.Drawing.Point(476, 5);
			this.b4_7.Name = "b4_7";
			this.b4_7.Padding = new System.Windows.Forms.Padding(2);
			this.b4_7.Size = new System.Drawing.Size(171, 24);
			this.b4_7.TabIndex = 3;
			this.b4_7.Text = "讀取行控台通知音源";
			this.b4_7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b4_7.Click += new System.EventHandler(this.b4_7_Click);
			// 
			// b4_8
			// 
			this.b4_8.Image = ImageResources.jea();
			this.b4_8.Location = new System.Drawing.Point(653, 5);
			this.b4_8.Name = "b4_8";
			this.b4_8.Padding = new System.Windows.Forms.Padding(2);
			this.b4_8.Size = new System.Drawing.Size(143, 24);
			this.b4_8.TabIndex = 2;
			this.b4_8.Text = "讀取X3R-5185/5186PhoneINI";
			this.b4_8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b4_8.Click += new System.EventHandler(this.b4_8_Click);
			// 
			// b4_6
			// 
			this.b4_6.Image = ImageResources.jeo();
			this.b4_6.Location = new System.Drawing.Point(802, 5);
			this.b4_6.Name = "b4_6";
			this.b4_6.Padding = new System.Windows.Forms.Padding(2);
			this.b4_6.Size = new System.Drawing.Size(176, 24);
			this.b4_6.TabIndex = 3;
			this.b4_6.Text = "修改X3R-5185話機音源I/O";
			this.b4_6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.b4_6.Click += new System.EventHandler(this.b4_6_Click);
			// 
			// OptionalPage
			// 
			this.OptionalPage.Controls.Add(this.radPanel10);
			this.OptionalPage.ItemSize = new System.Drawing.SizeF(72F, 28F);
			this.OptionalPage.Location = new System.Drawing.Point(10, 37);
			this.OptionalPage.Name = "rpvPageHelp";
			this.OptionalPage.Size = new System.Drawing.Size(1295, 514);
			this.OptionalPage.Text = "幫助說明";
			// 
			// radPanel10
			// 
			this.radPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel10.Location = new System.Drawing.Point(0, 0);
			this.radPanel10.Name = "radPanel10";
			this.radPanel10.Size = new System.Drawing.Size(1295, 514);
			this.radPanel10.TabIndex = 0;
			// 
			// b14_2
			// 
			this.b14_2.Location = new System.Drawing.Point(169, 7);
			this.b14_2.Name = "b14_2";
			this.b14_2.Size = new System.Drawing.Size(156, 24);
			this.b14_2.TabIndex = 2;
			this.b14_2.Text = StringTable.bpv(-2109220548);
			this.b14_2.Click += new System.EventHandler(this.b14_2_Click);
			// 
			// radPanel16
			// 
			this.radPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel16.Location = new System.Drawing.Point(0, 38);
			this.radPanel16.Name = "radPanel16";
			this.radPanel16.Size = new System.Drawing.Size(1295, 476);
			this.radPanel16.TabIndex = 1;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel16.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// MainForm4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1316, 562);
			this.Controls.Add(this.PageView);
			this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "MainForm4";
			this.Text = "MainForm4";
			this.VisibleChanged += new System.EventHandler(this.MainForm4_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.PageView)).EndInit();
			this.PageView.ResumeLayout(false);
			this.rpv1_Page1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel4)).EndInit();
			this.radPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
			this.radPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.b1_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b1_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b1_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b1_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b1_4)).EndInit();
			this.rpv1_Page2.ResumeLayout(false);
			this.rpv1_Page2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel6)).EndInit();
			this.radPanel6.ResumeLayout(false);
			this.radPanel6.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.b2_17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b2_7)).EndInit();
			this.rpvPage12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.b14_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel15)).EndInit();
			this.radPanel15.ResumeLayout(false);
			this.rpvPage10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel3)).EndInit();
			this.radPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.b3_16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b3_1)).EndInit();
			this.rpvPage11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel13)).EndInit();
			this.rpvPage13.ResumeLayout(false);
			this.rpvPage13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel7)).EndInit();
			this.radPanel7.ResumeLayout(false);
			this.radPanel7.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.b4_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b4_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b4_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b4_7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b4_8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b4_6)).EndInit();
			this.OptionalPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.b14_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel16)).EndInit();
			this.ResumeLayout(false);

	}

	#endregion

	public Telerik.WinControls.UI.RadPageView PageView;
	private Telerik.WinControls.UI.RadPageViewPage rpv1_Page1;
	private Telerik.WinControls.UI.RadPageViewPage rpv1_Page2;
	public Telerik.WinControls.UI.RadPageViewPage OptionalPage;
	private Telerik.WinControls.UI.RadPanel radPanel1;
	private Telerik.WinControls.UI.RadButton b1_5;
	private Telerik.WinControls.UI.RadButton b1_2;
	private Telerik.WinControls.UI.RadButton b1_3;
	private Telerik.WinControls.UI.RadButton b1_1;
	private Telerik.WinControls.UI.RadButton b1_4;
	private Telerik.WinControls.UI.RadPanel radPanel4;
	private Telerik.WinControls.UI.RadPanel radPanel5;
	private Telerik.WinControls.UI.RadPanel radPanel6;
	private Telerik.WinControls.UI.RadButton b2_12;
	private Telerik.WinControls.UI.RadButton b2_1;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
	private Telerik.WinControls.UI.RadButton b2_17;
	private Telerik.WinControls.UI.RadButton b2_3;
	private Telerik.WinControls.UI.RadButton b2_4;
	private Telerik.WinControls.UI.RadButton b2_5;
	private Telerik.WinControls.UI.RadButton b2_6;
	private Telerik.WinControls.UI.RadButton b2_7;
	private Telerik.WinControls.UI.RadPanel radPanel10;
	private Telerik.WinControls.UI.RadPageViewPage rpvPage12;
	private Telerik.WinControls.UI.RadButton b14_1;
	private Telerik.WinControls.UI.RadButton b14_2;
	private Telerik.WinControls.UI.RadPanel radPanel15;
	private Telerik.WinControls.UI.RadPanel radPanel16;
	private Telerik.WinControls.UI.RadPageViewPage rpvPage10;
	private Telerik.WinControls.UI.RadPageViewPage rpvPage11;
	private Telerik.WinControls.UI.RadPageViewPage rpvPage13;
	private Telerik.WinControls.UI.RadPanel radPanel3;
	private Telerik.WinControls.UI.RadButton b3_16;
	private Telerik.WinControls.UI.RadButton b3_14;
	private Telerik.WinControls.UI.RadButton b3_13;
	private Telerik.WinControls.UI.RadButton b3_11;
	private Telerik.WinControls.UI.RadButton b3_4;
	private Telerik.WinControls.UI.RadButton b3_3;
	private Telerik.WinControls.UI.RadButton b3_2;
	private Telerik.WinControls.UI.RadButton b3_1;
	private Telerik.WinControls.UI.RadPanel radPanel12;
	private Telerik.WinControls.UI.RadPanel radPanel13;
	private Telerik.WinControls.UI.RadPanel radPanel7;
	private Telerik.WinControls.UI.RadButton b4_2;
	private Telerik.WinControls.UI.RadButton b4_1;
	private Telerik.WinControls.UI.RadButton b4_5;
	private Telerik.WinControls.UI.RadButton b4_7;
	private Telerik.WinControls.UI.RadButton b4_8;
	private Telerik.WinControls.UI.RadButton b4_6;
	private Telerik.WinControls.UI.RadPanel radPanel14;
	private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
}
