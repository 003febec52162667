partial class SshBatchForm {
    private global::System.ComponentModel.IContainer components;

    private global::Telerik.WinControls.UI.RadLabel titleLabel;
    private global::Telerik.WinControls.UI.RadPanel mainPanel;
    private global::Telerik.WinControls.UI.RadPanel parametersPanel;
    private global::Telerik.WinControls.UI.RadLabel parametersLabel;
    private global::Telerik.WinControls.UI.RadLabel gatewayIpAddressLabel;
    private global::Telerik.WinControls.UI.RadTextBox stationRangeTextBox;
    private global::Telerik.WinControls.UI.RadLabel stationRangeLabel;
    private global::Telerik.WinControls.UI.RadTextBox stationIpAddressTextBox;
    private global::Telerik.WinControls.UI.RadLabel stationIpAddressLabel;
    private global::Telerik.WinControls.UI.RadTextBox stationGatewayTextBox;
    private global::Telerik.WinControls.UI.RadLabel stationGatewayLabel;
    private global::Telerik.WinControls.UI.RadTextBox stationSubnetMaskTextBox;
    private global::Telerik.WinControls.UI.RadLabel stationSubnetMaskLabel;
    private global::Telerik.WinControls.UI.RadTextBox gatewaySubnetTextBox;
    private global::Telerik.WinControls.UI.RadLabel gatewaySubnetLabel;
    private global::Telerik.WinControls.UI.RadTextBox gatewayIpAddressTextBox;
    private global::Telerik.WinControls.UI.RadPanel sourcePanel;
    private global::Telerik.WinControls.UI.RadPanel singleStationPanel;
    private global::Telerik.WinControls.UI.RadLabel sourceLabel;
    private global::Telerik.WinControls.UI.RadRadioButton singleStationRadioButton;
    private global::Telerik.WinControls.UI.RadTextBox ipAddressTextBox;
    private global::Telerik.WinControls.UI.RadLabel ipAddressLabel;
    private global::Telerik.WinControls.UI.RadLabel userNameLabel;
    private global::Telerik.WinControls.UI.RadRadioButton csvFileRadioButton;
    private global::Telerik.WinControls.UI.RadTextBox passwordTextBox;
    private global::Telerik.WinControls.UI.RadTextBox userNameTextBox;
    private global::Telerik.WinControls.UI.RadLabel passwordLabel;
    private global::Telerik.WinControls.UI.RadPanel csvFilePanel;
    private global::Telerik.WinControls.UI.RadButton browseButton;
    private global::Telerik.WinControls.UI.RadTextBox csvFileNameTextBox;
    private global::Telerik.WinControls.UI.RadLabel csvFileNameLabel;
    private global::Telerik.WinControls.UI.RadTextBox outputTextBox;
    private global::Telerik.WinControls.UI.RadPanel separatorPanel;
    private global::Telerik.WinControls.UI.RadButton changeButton;
    private global::Telerik.WinControls.UI.RadCheckBox debugCheckBox;

    private void InitializeComponent() {
        this.titleLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.mainPanel = new global::Telerik.WinControls.UI.RadPanel();
        this.outputTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.sourceLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.sourcePanel = new global::Telerik.WinControls.UI.RadPanel();
        this.debugCheckBox = new global::Telerik.WinControls.UI.RadCheckBox();
        this.changeButton = new global::Telerik.WinControls.UI.RadButton();
        this.separatorPanel = new global::Telerik.WinControls.UI.RadPanel();
        this.csvFilePanel = new global::Telerik.WinControls.UI.RadPanel();
        this.browseButton = new global::Telerik.WinControls.UI.RadButton();
        this.csvFileNameTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.csvFileNameLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.csvFileRadioButton = new global::Telerik.WinControls.UI.RadRadioButton();
        this.singleStationRadioButton = new global::Telerik.WinControls.UI.RadRadioButton();
        this.singleStationPanel = new global::Telerik.WinControls.UI.RadPanel();
        this.passwordTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.userNameTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.passwordLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.userNameLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.ipAddressTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.ipAddressLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.parametersLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.parametersPanel = new global::Telerik.WinControls.UI.RadPanel();
        this.stationRangeTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.stationRangeLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.stationIpAddressTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.stationIpAddressLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.stationGatewayTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.stationGatewayLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.stationSubnetMaskTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.stationSubnetMaskLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.gatewaySubnetTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.gatewaySubnetLabel = new global::Telerik.WinControls.UI.RadLabel();
        this.gatewayIpAddressTextBox = new global::Telerik.WinControls.UI.RadTextBox();
        this.gatewayIpAddressLabel = new global::Telerik.WinControls.UI.RadLabel();
        ((global::System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
        this.mainPanel.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.outputTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.sourceLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.sourcePanel)).BeginInit();
        this.sourcePanel.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.debugCheckBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.changeButton)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.separatorPanel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.csvFilePanel)).BeginInit();
        this.csvFilePanel.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.browseButton)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.csvFileNameTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.csvFileNameLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.csvFileRadioButton)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.singleStationRadioButton)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.singleStationPanel)).BeginInit();
        this.singleStationPanel.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.passwordTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.userNameTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.passwordLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.userNameLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.ipAddressTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.ipAddressLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.parametersLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.parametersPanel)).BeginInit();
        this.parametersPanel.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationRangeTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationRangeLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationIpAddressTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationIpAddressLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationGatewayTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationGatewayLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationSubnetMaskTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationSubnetMaskLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.gatewaySubnetTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.gatewaySubnetLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.gatewayIpAddressTextBox)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.gatewayIpAddressLabel)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.Font = new global::System.Drawing.Font("Segoe UI", 15.25F, global::System.Drawing.FontStyle.Bold);
        this.titleLabel.Location = new global::System.Drawing.Point(12, 12);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new global::System.Drawing.Size(266, 31);
        this.titleLabel.TabIndex = 20;
        this.titleLabel.Text = "Change Operational Mode";
        ((global::Telerik.WinControls.UI.RadLabelElement)(this.titleLabel.GetChildAt(0))).Text = "Change Operational Mode";
        ((global::Telerik.WinControls.Primitives.TextPrimitive)(this.titleLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1))).TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
        ((global::Telerik.WinControls.Primitives.TextPrimitive)(this.titleLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Font = new global::System.Drawing.Font("Segoe UI", 15F, global::System.Drawing.FontStyle.Bold);
        // 
        // mainPanel
        // 
        this.mainPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
        | global::System.Windows.Forms.AnchorStyles.Left) 
        | global::System.Windows.Forms.AnchorStyles.Right)));
        this.mainPanel.Controls.Add(this.outputTextBox);
        this.mainPanel.Controls.Add(this.sourceLabel);
        this.mainPanel.Controls.Add(this.sourcePanel);
        this.mainPanel.Controls.Add(this.parametersLabel);
        this.mainPanel.Controls.Add(this.parametersPanel);
        this.mainPanel.Location = new global::System.Drawing.Point(4, 75);
        this.mainPanel.MinimumSize = new global::System.Drawing.Size(1026, 460);
        this.mainPanel.Name = "mainPanel";
        this.mainPanel.RootElement.MinSize = new global::System.Drawing.Size(1026, 460);
        this.mainPanel.Size = new global::System.Drawing.Size(1026, 461);
        this.mainPanel.TabIndex = 21;
        ((global::Telerik.WinControls.Primitives.BorderPrimitive)(this.mainPanel.GetChildAt(0).GetChildAt(1))).Visibility = global::Telerik.WinControls.ElementVisibility.Collapsed;
        // 
        // outputTextBox
        // 
        this.outputTextBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
        | global::System.Windows.Forms.AnchorStyles.Left) 
        | global::System.Windows.Forms.AnchorStyles.Right)));
        this.outputTextBox.AutoSize = false;
        this.outputTextBox.Location = new global::System.Drawing.Point(3, 216);
        this.outputTextBox.Multiline = true;
        this.outputTextBox.Name = "outputTextBox";
        this.outputTextBox.ReadOnly = true;
        this.outputTextBox.Size = new global::System.Drawing.Size(1008, 242);
        this.outputTextBox.TabIndex = 25;
        // 
        // sourceLabel
        // 
        this.sourceLabel.Location = new global::System.Drawing.Point(20, 9);
        this.sourceLabel.Name = "sourceLabel";
        this.sourceLabel.Size = new global::System.Drawing.Size(50, 18);
        this.sourceLabel.TabIndex = 24;
        this.sourceLabel.Text = "Source";
        // 
        // sourcePanel
        // 
        this.sourcePanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
        | global::System.Windows.Forms.AnchorStyles.Right)));
        this.sourcePanel.Controls.Add(this.debugCheckBox);
        this.sourcePanel.Controls.Add(this.changeButton);
        this.sourcePanel.Controls.Add(this.separatorPanel);
        this.sourcePanel.Controls.Add(this.csvFilePanel);
        this.sourcePanel.Controls.Add(this.csvFileRadioButton);
        this.sourcePanel.Controls.Add(this.singleStationRadioButton);
        this.sourcePanel.Controls.Add(this.singleStationPanel);
        this.sourcePanel.Location = new global::System.Drawing.Point(3, 17);
        this.sourcePanel.MinimumSize = new global::System.Drawing.Size(590, 192);
        this.sourcePanel.Name = "sourcePanel";
        this.sourcePanel.RootElement.MinSize = new global::System.Drawing.Size(590, 192);
        this.sourcePanel.Size = new global::System.Drawing.Size(590, 192);
        this.sourcePanel.TabIndex = 22;
        // 
        // debugCheckBox
        // 
        this.debugCheckBox.Location = new global::System.Drawing.Point(128, 164);
        this.debugCheckBox.Name = "debugCheckBox";
        this.debugCheckBox.Size = new global::System.Drawing.Size(89, 18);
        this.debugCheckBox.TabIndex = 28;
        this.debugCheckBox.Text = "Optional debug";
        // 
        // changeButton
        // 
        this.changeButton.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
        this.changeButton.Location = new global::System.Drawing.Point(11, 161);
        this.changeButton.Name = "changeButton";
        this.changeButton.Size = new global::System.Drawing.Size(110, 24);
        this.changeButton.TabIndex = 27;
        this.changeButton.Text = "Change";
        this.changeButton.Click += new global::System.EventHandler(this.OnChangeClick);
        // 
        // separatorPanel
        // 
        this.separatorPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
        | global::System.Windows.Forms.AnchorStyles.Right)));
        this.separatorPanel.Location = new global::System.Drawing.Point(11, 153);
        this.separatorPanel.Name = "separatorPanel";
        this.separatorPanel.Size = new global::System.Drawing.Size(568, 1);
        this.separatorPanel.TabIndex = 26;
        // 
        // csvFilePanel
        // 
        this.csvFilePanel.Controls.Add(this.browseButton);
        this.csvFilePanel.Controls.Add(this.csvFileNameTextBox);
        this.csvFilePanel.Controls.Add(this.csvFileNameLabel);
        this.csvFilePanel.Location = new global::System.Drawing.Point(3, 121);
        this.csvFilePanel.Name = "csvFilePanel";
        this.csvFilePanel.Size = new global::System.Drawing.Size(584, 29);
        this.csvFilePanel.TabIndex = 22;
        ((global::Telerik.WinControls.Primitives.BorderPrimitive)(this.csvFilePanel.GetChildAt(0).GetChildAt(1))).Visibility = global::Telerik.WinControls.ElementVisibility.Collapsed;
        // 
        // browseButton
        // 
        this.browseButton.Location = new global::System.Drawing.Point(535, 3);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new global::System.Drawing.Size(42, 21);
        this.browseButton.TabIndex = 30;
        this.browseButton.Text = "Browse";
        this.browseButton.Click += new global::System.EventHandler(this.OnBrowseClick);
        // 
        // csvFileNameTextBox
        // 
        this.csvFileNameTextBox.Location = new global::System.Drawing.Point(125, 3);
        this.csvFileNameTextBox.Name = "csvFileNameTextBox";
        this.csvFileNameTextBox.ReadOnly = true;
        this.csvFileNameTextBox.Size = new global::System.Drawing.Size(407, 20);
        this.csvFileNameTextBox.TabIndex = 29;
        // 
        // csvFileNameLabel
        // 
        this.csvFileNameLabel.Location = new global::System.Drawing.Point(25, 4);
        this.csvFileNameLabel.Name = "csvFileNameLabel";
        this.csvFileNameLabel.Size = new global::System.Drawing.Size(80, 18);
        this.csvFileNameLabel.TabIndex = 28;
        this.csvFileNameLabel.Text = "CSV File Name";
        // 
        // csvFileRadioButton
        // 
        this.csvFileRadioButton.Location = new global::System.Drawing.Point(7, 99);
        this.csvFileRadioButton.Name = "csvFileRadioButton";
        this.csvFileRadioButton.Size = new global::System.Drawing.Size(48, 18);
        this.csvFileRadioButton.TabIndex = 25;
        this.csvFileRadioButton.Text = "CSV File";
        this.csvFileRadioButton.CheckStateChanged += new global::System.EventHandler(this.OnSourceCheckStateChanged);
        // 
        // singleStationRadioButton
        // 
        this.singleStationRadioButton.Location = new global::System.Drawing.Point(7, 18);
        this.singleStationRadioButton.Name = "singleStationRadioButton";
        this.singleStationRadioButton.Size = new global::System.Drawing.Size(82, 18);
        this.singleStationRadioButton.TabIndex = 24;
        this.singleStationRadioButton.Text = "Single Station";
        this.singleStationRadioButton.CheckStateChanged += new global::System.EventHandler(this.OnSourceCheckStateChanged);
        // 
        // singleStationPanel
        // 
        this.singleStationPanel.Controls.Add(this.passwordTextBox);
        this.singleStationPanel.Controls.Add(this.userNameTextBox);
        this.singleStationPanel.Controls.Add(this.passwordLabel);
        this.singleStationPanel.Controls.Add(this.userNameLabel);
        this.singleStationPanel.Controls.Add(this.ipAddressTextBox);
        this.singleStationPanel.Controls.Add(this.ipAddressLabel);
        this.singleStationPanel.Location = new global::System.Drawing.Point(3, 38);
        this.singleStationPanel.Name = "singleStationPanel";
        this.singleStationPanel.Size = new global::System.Drawing.Size(584, 64);
        this.singleStationPanel.TabIndex = 23;
        ((global::Telerik.WinControls.Primitives.BorderPrimitive)(this.singleStationPanel.GetChildAt(0).GetChildAt(1))).Visibility = global::Telerik.WinControls.ElementVisibility.Collapsed;
        // 
        // passwordTextBox
        // 
        this.passwordTextBox.Location = new global::System.Drawing.Point(404, 33);
        this.passwordTextBox.Name = "passwordTextBox";
        this.passwordTextBox.PasswordChar = '●';
        this.passwordTextBox.Size = new global::System.Drawing.Size(173, 20);
        this.passwordTextBox.TabIndex = 5;
        // 
        // userNameTextBox
        // 
        this.userNameTextBox.Location = new global::System.Drawing.Point(125, 33);
        this.userNameTextBox.Name = "userNameTextBox";
        this.userNameTextBox.Size = new global::System.Drawing.Size(173, 20);
        this.userNameTextBox.TabIndex = 4;
        // 
        // passwordLabel
        // 
        this.passwordLabel.Location = new global::System.Drawing.Point(309, 34);
        this.passwordLabel.Name = "passwordLabel";
        this.passwordLabel.Size = new global::System.Drawing.Size(79, 18);
        this.passwordLabel.TabIndex = 3;
        this.passwordLabel.Text = "Password*";
        // 
        // userNameLabel
        // 
        this.userNameLabel.Location = new global::System.Drawing.Point(25, 34);
        this.userNameLabel.Name = "userNameLabel";
        this.userNameLabel.Size = new global::System.Drawing.Size(82, 18);
        this.userNameLabel.TabIndex = 2;
        this.userNameLabel.Text = "User Name*";
        // 
        // ipAddressTextBox
        // 
        this.ipAddressTextBox.Location = new global::System.Drawing.Point(125, 6);
        this.ipAddressTextBox.Name = "ipAddressTextBox";
        this.ipAddressTextBox.Size = new global::System.Drawing.Size(173, 20);
        this.ipAddressTextBox.TabIndex = 1;
        // 
        // ipAddressLabel
        // 
        this.ipAddressLabel.Location = new global::System.Drawing.Point(25, 7);
        this.ipAddressLabel.Name = "ipAddressLabel";
        this.ipAddressLabel.Size = new global::System.Drawing.Size(61, 18);
        this.ipAddressLabel.TabIndex = 0;
        this.ipAddressLabel.Text = "IP Address";
        // 
        // parametersLabel
        // 
        this.parametersLabel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
        this.parametersLabel.Location = new global::System.Drawing.Point(615, 9);
        this.parametersLabel.Name = "parametersLabel";
        this.parametersLabel.Size = new global::System.Drawing.Size(76, 18);
        this.parametersLabel.TabIndex = 23;
        this.parametersLabel.Text = "Parameters";
        // 
        // parametersPanel
        // 
        this.parametersPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
        this.parametersPanel.Controls.Add(this.stationRangeTextBox);
        this.parametersPanel.Controls.Add(this.stationRangeLabel);
        this.parametersPanel.Controls.Add(this.stationIpAddressTextBox);
        this.parametersPanel.Controls.Add(this.stationIpAddressLabel);
        this.parametersPanel.Controls.Add(this.stationGatewayTextBox);
        this.parametersPanel.Controls.Add(this.stationGatewayLabel);
        this.parametersPanel.Controls.Add(this.stationSubnetMaskTextBox);
        this.parametersPanel.Controls.Add(this.stationSubnetMaskLabel);
        this.parametersPanel.Controls.Add(this.gatewaySubnetTextBox);
        this.parametersPanel.Controls.Add(this.gatewaySubnetLabel);
        this.parametersPanel.Controls.Add(this.gatewayIpAddressTextBox);
        this.parametersPanel.Controls.Add(this.gatewayIpAddressLabel);
        this.parametersPanel.Location = new global::System.Drawing.Point(599, 17);
        this.parametersPanel.Name = "parametersPanel";
        this.parametersPanel.Size = new global::System.Drawing.Size(412, 192);
        this.parametersPanel.TabIndex = 22;
        // 
        // stationRangeTextBox
        // 
        this.stationRangeTextBox.Location = new global::System.Drawing.Point(147, 151);
        this.stationRangeTextBox.Name = "stationRangeTextBox";
        this.stationRangeTextBox.Size = new global::System.Drawing.Size(250, 20);
        this.stationRangeTextBox.TabIndex = 11;
        this.stationRangeTextBox.Text = "24";
        // 
        // stationRangeLabel
        // 
        this.stationRangeLabel.Location = new global::System.Drawing.Point(16, 152);
        this.stationRangeLabel.Name = "stationRangeLabel";
        this.stationRangeLabel.Size = new global::System.Drawing.Size(107, 18);
        this.stationRangeLabel.TabIndex = 10;
        this.stationRangeLabel.Text = "Station IP Range";
        // 
        // stationIpAddressTextBox
        // 
        this.stationIpAddressTextBox.Location = new global::System.Drawing.Point(147, 125);
        this.stationIpAddressTextBox.Name = "stationIpAddressTextBox";
        this.stationIpAddressTextBox.Size = new global::System.Drawing.Size(250, 20);
        this.stationIpAddressTextBox.TabIndex = 9;
        this.stationIpAddressTextBox.Text = "11";
        // 
        // stationIpAddressLabel
        // 
        this.stationIpAddressLabel.Location = new global::System.Drawing.Point(16, 126);
        this.stationIpAddressLabel.Name = "stationIpAddressLabel";
        this.stationIpAddressLabel.Size = new global::System.Drawing.Size(101, 18);
        this.stationIpAddressLabel.TabIndex = 8;
        this.stationIpAddressLabel.Text = "Station IP Address";
        // 
        // stationGatewayTextBox
        // 
        this.stationGatewayTextBox.Location = new global::System.Drawing.Point(147, 98);
        this.stationGatewayTextBox.Name = "stationGatewayTextBox";
        this.stationGatewayTextBox.Size = new global::System.Drawing.Size(250, 20);
        this.stationGatewayTextBox.TabIndex = 7;
        this.stationGatewayTextBox.Text = "11";
        // 
        // stationGatewayLabel
        // 
        this.stationGatewayLabel.Location = new global::System.Drawing.Point(16, 99);
        this.stationGatewayLabel.Name = "stationGatewayLabel";
        this.stationGatewayLabel.Size = new global::System.Drawing.Size(94, 18);
        this.stationGatewayLabel.TabIndex = 6;
        this.stationGatewayLabel.Text = "Station IP Gateway";
        // 
        // stationSubnetMaskTextBox
        // 
        this.stationSubnetMaskTextBox.Location = new global::System.Drawing.Point(147, 71);
        this.stationSubnetMaskTextBox.Name = "stationSubnetMaskTextBox";
        this.stationSubnetMaskTextBox.Size = new global::System.Drawing.Size(250, 20);
        this.stationSubnetMaskTextBox.TabIndex = 5;
        this.stationSubnetMaskTextBox.Text = "：1.";
        // 
        // stationSubnetMaskLabel
        // 
        this.stationSubnetMaskLabel.Location = new global::System.Drawing.Point(16, 72);
        this.stationSubnetMaskLabel.Name = "stationSubnetMaskLabel";
        this.stationSubnetMaskLabel.Size = new global::System.Drawing.Size(104, 18);
        this.stationSubnetMaskLabel.TabIndex = 4;
        this.stationSubnetMaskLabel.Text = "Station Subnet Mask";
        // 
        // gatewaySubnetTextBox
        // 
        this.gatewaySubnetTextBox.Location = new global::System.Drawing.Point(147, 44);
        this.gatewaySubnetTextBox.Name = "gatewaySubnetTextBox";
        this.gatewaySubnetTextBox.Size = new global::System.Drawing.Size(250, 20);
        this.gatewaySubnetTextBox.TabIndex = 3;
        this.gatewaySubnetTextBox.Text = "：0";
        // 
        // gatewaySubnetLabel
        // 
        this.gatewaySubnetLabel.Location = new global::System.Drawing.Point(16, 45);
        this.gatewaySubnetLabel.Name = "gatewaySubnetLabel";
        this.gatewaySubnetLabel.Size = new global::System.Drawing.Size(95, 18);
        this.gatewaySubnetLabel.TabIndex = 2;
        this.gatewaySubnetLabel.Text = "Gateway Subnet";
        // 
        // gatewayIpAddressTextBox
        // 
        this.gatewayIpAddressTextBox.Location = new global::System.Drawing.Point(147, 18);
        this.gatewayIpAddressTextBox.Name = "gatewayIpAddressTextBox";
        this.gatewayIpAddressTextBox.Size = new global::System.Drawing.Size(250, 20);
        this.gatewayIpAddressTextBox.TabIndex = 1;
        this.gatewayIpAddressTextBox.Text = "10.196.56.12";
        // 
        // gatewayIpAddressLabel
        // 
        this.gatewayIpAddressLabel.Location = new global::System.Drawing.Point(16, 19);
        this.gatewayIpAddressLabel.Name = "gatewayIpAddressLabel";
        this.gatewayIpAddressLabel.Size = new global::System.Drawing.Size(85, 18);
        this.gatewayIpAddressLabel.TabIndex = 0;
        this.gatewayIpAddressLabel.Text = "Gateway IP Address";
        // 
        // SshBatchForm
        // 
        this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new global::System.Drawing.Size(1035, 548);
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.titleLabel);
        this.Name = "Radios Operational Mode";
        this.RootElement.ApplyShapeToControl = true;
        this.Text = "Radios Operational Mode";
        ((global::System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.outputTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.sourceLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.sourcePanel)).EndInit();
        this.sourcePanel.ResumeLayout(false);
        this.sourcePanel.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.debugCheckBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.changeButton)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.separatorPanel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.csvFilePanel)).EndInit();
        this.csvFilePanel.ResumeLayout(false);
        this.csvFilePanel.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.browseButton)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.csvFileNameTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.csvFileNameLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.csvFileRadioButton)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.singleStationRadioButton)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.singleStationPanel)).EndInit();
        this.singleStationPanel.ResumeLayout(false);
        this.singleStationPanel.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.passwordTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.userNameTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.passwordLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.userNameLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.ipAddressTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.ipAddressLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.parametersLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.parametersPanel)).EndInit();
        this.parametersPanel.ResumeLayout(false);
        this.parametersPanel.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationRangeTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationRangeLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationIpAddressTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationIpAddressLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationGatewayTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationGatewayLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationSubnetMaskTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.stationSubnetMaskLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.gatewaySubnetTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.gatewaySubnetLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.gatewayIpAddressTextBox)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.gatewayIpAddressLabel)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
