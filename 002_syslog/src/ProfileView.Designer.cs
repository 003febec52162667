using JALVATRA.RadioTools.Devices.v2;
using Telerik.WinControls.UI;

/// <summary>
/// Form displays information encapsulated within Device objects, such as settings.
/// </summary>
public sealed partial class ProfileView
{
    private System.ComponentModel.IContainer components;
    private Telerik.WinControls.UI.RadLabel label1;
    private Telerik.WinControls.UI.RadLabel lbl_deviceName;
    private Telerik.WinControls.UI.RadLabel lbl_name;
    private Telerik.WinControls.UI.RadLabel lbl_comPort;
    private Telerik.WinControls.UI.RadLabel lbl_ipPort;
    private Telerik.WinControls.UI.RadLabel lbl_ipAddress;
    private Telerik.WinControls.UI.RadTextBox tb_name;
    private Telerik.WinControls.UI.RadDropDownList cb_connType_Items;
    private Telerik.WinControls.UI.RadTextBox tb_ipAddress;
    private Telerik.WinControls.UI.RadSpinEditor tb_ipPort;
    private Telerik.WinControls.UI.RadDropDownList cb_deviceName_Items;
    private Telerik.WinControls.UI.RadLabel lbl_comDataBits;
    private Telerik.WinControls.UI.RadLabel lbl_comParity;
    private Telerik.WinControls.UI.RadLabel lbl_stopBits;
    private Telerik.WinControls.UI.RadLabel lbl_baudRate;
    private Telerik.WinControls.UI.RadDropDownList cb_baudrate;
    private Telerik.WinControls.UI.RadDropDownList cb_dataBits;
    private Telerik.WinControls.UI.RadDropDownList cb_parity;
    private Telerik.WinControls.UI.RadDropDownList cb_stopBits;
    private Telerik.WinControls.UI.RadButton btn_findDev_Submit;
    private Telerik.WinControls.UI.RadSpinEditor tb_comPort;
    private Telerik.WinControls.UI.RadLabel lbl_rangeTimeout;
    private Telerik.WinControls.UI.RadLabel lbl_rangeTO_secs;
    private Telerik.WinControls.UI.RadDropDownList cb_relationship;
    private Telerik.WinControls.UI.RadLabel lbl_relationship;
    private Telerik.WinControls.UI.RadDropDownList cb_parentDevice;
    public new Telerik.WinControls.UI.RadButton CancelButton;
    public Telerik.WinControls.UI.RadButton SaveButton;
    private Telerik.WinControls.UI.RadDropDownList cb_protocol;
    private Telerik.WinControls.UI.RadLabel lbl_commType;
    private Telerik.WinControls.UI.RadPanel gb_parentDev;
    private AuthenticationPrivacyEditor snmpV3AuthPanel;
    private Telerik.WinControls.UI.RadCheckBox ck_snmpPrivKeyIsDefault;
    private Telerik.WinControls.UI.RadCheckBox ck_snmpPassIsDefault;
    private Telerik.WinControls.UI.RadCheckBox ck_snmpUserIsDefault;
    private Telerik.WinControls.UI.RadCheckBox ck_ipPrivIsDefault;
    private Telerik.WinControls.UI.RadCheckBox ck_ipAuthIsDefault;
    private Telerik.WinControls.UI.RadPanel pn_configProtocolGroup;
    private Telerik.WinControls.UI.RadDropDownList cb_configType;
    private Telerik.WinControls.UI.RadLabel lbl_configType;
    private Telerik.WinControls.UI.RadCheckBox ck_sshPassIsDefault;
    private Telerik.WinControls.UI.RadCheckBox ck_sshUserIsDefault;
    private Telerik.WinControls.UI.RadTextBox tb_sshPass;
    private Telerik.WinControls.UI.RadLabel lbl_sshPass;
    private Telerik.WinControls.UI.RadTextBox tb_sshUsername;
    private Telerik.WinControls.UI.RadLabel lbl_sshUsername;
    private Telerik.WinControls.UI.RadCheckBox ck_configTypeIsDefault;
    private Telerik.WinControls.UI.RadPanel snmpV3AuthPanel_SNMPv1andv2;
    private Telerik.WinControls.UI.RadTextBox tb_ipWrite;
    private Telerik.WinControls.UI.RadLabel lbl_ipRead;
    private Telerik.WinControls.UI.RadLabel lbl_ipWrite;
    private Telerik.WinControls.UI.RadTextBox tb_ipRead;
    private Telerik.WinControls.UI.RadCheckBox ck_ipReadIsDefault;
    private Telerik.WinControls.UI.RadCheckBox ck_ipWriteIsDefault;
    private Telerik.WinControls.UI.RadButton btn_testConnection;
    private Telerik.WinControls.UI.RadButton btn_sshPayWare;
    private Telerik.WinControls.UI.RadDropDownList cb_modelGroup;
    private Telerik.WinControls.UI.RadLabel lbl_modelGroup;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileView));
        this.label1 = new Telerik.WinControls.UI.RadLabel();
        this.CancelButton = new Telerik.WinControls.UI.RadButton();
        this.SaveButton = new Telerik.WinControls.UI.RadButton();
        this.lbl_deviceName = new Telerik.WinControls.UI.RadLabel();
        this.lbl_name = new Telerik.WinControls.UI.RadLabel();
        this.lbl_comPort = new Telerik.WinControls.UI.RadLabel();
        this.lbl_ipPort = new Telerik.WinControls.UI.RadLabel();
        this.lbl_ipAddress = new Telerik.WinControls.UI.RadLabel();
        this.tb_name = new Telerik.WinControls.UI.RadTextBox();
        this.cb_connType_Items = new Telerik.WinControls.UI.RadDropDownList();
        this.tb_ipAddress = new Telerik.WinControls.UI.RadTextBox();
        this.tb_ipPort = new Telerik.WinControls.UI.RadSpinEditor();
        this.cb_deviceName_Items = new Telerik.WinControls.UI.RadDropDownList();
        this.lbl_comDataBits = new Telerik.WinControls.UI.RadLabel();
        this.lbl_comParity = new Telerik.WinControls.UI.RadLabel();
        this.lbl_stopBits = new Telerik.WinControls.UI.RadLabel();
        this.lbl_baudRate = new Telerik.WinControls.UI.RadLabel();
        this.cb_baudrate = new Telerik.WinControls.UI.RadDropDownList();
        this.cb_dataBits = new Telerik.WinControls.UI.RadDropDownList();
        this.cb_parity = new Telerik.WinControls.UI.RadDropDownList();
        this.cb_stopBits = new Telerik.WinControls.UI.RadDropDownList();
        this.btn_findDev_Submit = new Telerik.WinControls.UI.RadButton();
        this.tb_comPort = new Telerik.WinControls.UI.RadSpinEditor();
        this.lbl_rangeTimeout = new Telerik.WinControls.UI.RadLabel();
        this.lbl_rangeTO_secs = new Telerik.WinControls.UI.RadLabel();
        this.cb_relationship = new Telerik.WinControls.UI.RadDropDownList();
        this.lbl_relationship = new Telerik.WinControls.UI.RadLabel();
        this.cb_parentDevice = new Telerik.WinControls.UI.RadDropDownList();
        this.cb_protocol = new Telerik.WinControls.UI.RadDropDownList();
        this.lbl_commType = new Telerik.WinControls.UI.RadLabel();
        this.gb_parentDev = new Telerik.WinControls.UI.RadPanel();
        this.ck_ipPrivIsDefault = new Telerik.WinControls.UI.RadCheckBox();
        this.ck_ipAuthIsDefault = new Telerik.WinControls.UI.RadCheckBox();
        this.ck_snmpPrivKeyIsDefault = new Telerik.WinControls.UI.RadCheckBox();
        this.ck_snmpPassIsDefault = new Telerik.WinControls.UI.RadCheckBox();
        this.ck_snmpUserIsDefault = new Telerik.WinControls.UI.RadCheckBox();
        this.snmpV3AuthPanel_SNMPv1andv2 = new Telerik.WinControls.UI.RadPanel();
        this.tb_ipWrite = new Telerik.WinControls.UI.RadTextBox();
        this.lbl_ipRead = new Telerik.WinControls.UI.RadLabel();
        this.lbl_ipWrite = new Telerik.WinControls.UI.RadLabel();
        this.tb_ipRead = new Telerik.WinControls.UI.RadTextBox();
        this.ck_ipReadIsDefault = new Telerik.WinControls.UI.RadCheckBox();
        this.ck_ipWriteIsDefault = new Telerik.WinControls.UI.RadCheckBox();
        this.pn_configProtocolGroup = new Telerik.WinControls.UI.RadPanel();
        this.ck_configTypeIsDefault = new Telerik.WinControls.UI.RadCheckBox();
        this.cb_configType = new Telerik.WinControls.UI.RadDropDownList();
        this.lbl_configType = new Telerik.WinControls.UI.RadLabel();
        this.ck_sshPassIsDefault = new Telerik.WinControls.UI.RadCheckBox();
        this.ck_sshUserIsDefault = new Telerik.WinControls.UI.RadCheckBox();
        this.tb_sshPass = new Telerik.WinControls.UI.RadTextBox();
        this.lbl_sshPass = new Telerik.WinControls.UI.RadLabel();
        this.tb_sshUsername = new Telerik.WinControls.UI.RadTextBox();
        this.lbl_sshUsername = new Telerik.WinControls.UI.RadLabel();
        this.btn_testConnection = new Telerik.WinControls.UI.RadButton();
        this.btn_sshPayWare = new Telerik.WinControls.UI.RadButton();
        this.cb_modelGroup = new Telerik.WinControls.UI.RadDropDownList();
        this.lbl_modelGroup = new Telerik.WinControls.UI.RadLabel();
        this.snmpV3AuthPanel = new AuthenticationPrivacyEditor();
        ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CancelButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.SaveButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_deviceName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_name)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_comPort)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_ipPort)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_ipAddress)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_name)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_connType_Items)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_ipAddress)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_ipPort)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_deviceName_Items)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_comDataBits)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_comParity)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_stopBits)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_baudRate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_baudrate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_dataBits)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_parity)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_stopBits)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_findDev_Submit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_comPort)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_rangeTimeout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_rangeTO_secs)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_relationship)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_relationship)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_parentDevice)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_protocol)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_commType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gb_parentDev)).BeginInit();
        this.gb_parentDev.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ck_ipPrivIsDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_ipAuthIsDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_snmpPrivKeyIsDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_snmpPassIsDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_snmpUserIsDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.snmpV3AuthPanel_SNMPv1andv2)).BeginInit();
        this.snmpV3AuthPanel_SNMPv1andv2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tb_ipWrite)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_ipRead)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_ipWrite)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_ipRead)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_ipReadIsDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_ipWriteIsDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pn_configProtocolGroup)).BeginInit();
        this.pn_configProtocolGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ck_configTypeIsDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_configType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_configType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_sshPassIsDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_sshUserIsDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_sshPass)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_sshPass)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_sshUsername)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_sshUsername)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_testConnection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_sshPayWare)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_modelGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_modelGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.Location = new System.Drawing.Point(12, 9);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(152, 21);
        this.label1.TabIndex = 19;
        this.label1.Text = "Device";
        ((Telerik.WinControls.UI.RadLabelElement)(this.label1.GetChildAt(0))).Text = "Device";
        ((Telerik.WinControls.UI.RadLabelElement)(this.label1.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // CancelButton
        // 
        this.CancelButton.Location = new System.Drawing.Point(319, 506);
        this.CancelButton.Name = "btn_addDev_Cancel";
        this.CancelButton.Size = new System.Drawing.Size(80, 23);
        this.CancelButton.TabIndex = 20;
        this.CancelButton.Text = "Cancel";
        this.CancelButton.Click += new System.EventHandler(this.RadForm_Closed);
        // 
        // SaveButton
        // 
        this.SaveButton.Location = new System.Drawing.Point(233, 506);
        this.SaveButton.Name = "btn_addDev_Submit";
        this.SaveButton.Size = new System.Drawing.Size(80, 23);
        this.SaveButton.TabIndex = 21;
        this.SaveButton.Text = "Save";
        this.SaveButton.Click += new System.EventHandler(this.SaveCommunication);
        // 
        // lbl_deviceName
        // 
        this.lbl_deviceName.AutoSize = false;
        this.lbl_deviceName.Location = new System.Drawing.Point(13, 138);
        this.lbl_deviceName.Name = "lbl_deviceName";
        this.lbl_deviceName.Size = new System.Drawing.Size(173, 21);
        this.lbl_deviceName.TabIndex = 22;
        this.lbl_deviceName.Text = "Device Model: *";
        this.lbl_deviceName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lbl_name
        // 
        this.lbl_name.AutoSize = false;
        this.lbl_name.Location = new System.Drawing.Point(13, 43);
        this.lbl_name.Name = "lbl_name";
        this.lbl_name.Size = new System.Drawing.Size(173, 21);
        this.lbl_name.TabIndex = 23;
        this.lbl_name.Text = "Device Name: *";
        this.lbl_name.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lbl_comPort
        // 
        this.lbl_comPort.AutoSize = false;
        this.lbl_comPort.Location = new System.Drawing.Point(13, 168);
        this.lbl_comPort.Name = "lbl_comPort";
        this.lbl_comPort.Size = new System.Drawing.Size(173, 21);
        this.lbl_comPort.TabIndex = 24;
        this.lbl_comPort.Text = "COM Port/TCP/UDP Port:";
        this.lbl_comPort.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lbl_ipPort
        // 
        this.lbl_ipPort.AutoSize = false;
        this.lbl_ipPort.Location = new System.Drawing.Point(13, 198);
        this.lbl_ipPort.Name = "lbl_ipPort";
        this.lbl_ipPort.Size = new System.Drawing.Size(173, 21);
        this.lbl_ipPort.TabIndex = 25;
        this.lbl_ipPort.Text = "IP Port:";
        this.lbl_ipPort.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lbl_ipAddress
        // 
        this.lbl_ipAddress.AutoSize = false;
        this.lbl_ipAddress.Location = new System.Drawing.Point(13, 105);
        this.lbl_ipAddress.Name = "lbl_ipAddress";
        this.lbl_ipAddress.Size = new System.Drawing.Size(173, 21);
        this.lbl_ipAddress.TabIndex = 26;
        this.lbl_ipAddress.Text = "IP Address:";
        this.lbl_ipAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tb_name
        // 
        this.tb_name.Location = new System.Drawing.Point(193, 138);
        this.tb_name.Name = "tb_name";
        this.tb_name.Size = new System.Drawing.Size(164, 20);
        this.tb_name.TabIndex = 3;
        // 
        // cb_connType_Items
        // 
        this.cb_connType_Items.DropDownAnimationEnabled = false;
        this.cb_connType_Items.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_connType_Items.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("Serial", null))));
        this.cb_connType_Items.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("IP Network", null))));
        this.cb_connType_Items.Location = new System.Drawing.Point(193, 43);
        this.cb_connType_Items.Name = "cb_connType_Items";
        this.cb_connType_Items.Size = new System.Drawing.Size(164, 20);
        this.cb_connType_Items.TabIndex = 1;
        this.cb_connType_Items.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cb_connType_Items_PositionChanged);
        // 
        // tb_ipAddress
        // 
        this.tb_ipAddress.Location = new System.Drawing.Point(193, 168);
        this.tb_ipAddress.Name = "tb_ipAddress";
        this.tb_ipAddress.Size = new System.Drawing.Size(164, 20);
        this.tb_ipAddress.TabIndex = 4;
        // 
        // tb_ipPort
        // 
        this.tb_ipPort.Location = new System.Drawing.Point(193, 200);
        this.tb_ipPort.Maximum = new decimal(new int[] {
        999999,
        0,
        0,
        0});
        this.tb_ipPort.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.tb_ipPort.Name = "tb_ipPort";
        this.tb_ipPort.NullableValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.tb_ipPort.Size = new System.Drawing.Size(60, 20);
        this.tb_ipPort.TabIndex = 5;
        this.tb_ipPort.TabStop = false;
        this.tb_ipPort.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // cb_deviceName_Items
        // 
        this.cb_deviceName_Items.DropDownAnimationEnabled = false;
        this.cb_deviceName_Items.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_deviceName_Items.Location = new System.Drawing.Point(193, 105);
        this.cb_deviceName_Items.Name = "cb_deviceName_Items";
        this.cb_deviceName_Items.Size = new System.Drawing.Size(164, 20);
        this.cb_deviceName_Items.TabIndex = 2;
        this.cb_deviceName_Items.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cb_deviceName_Items_PositionChanged);
        // 
        // lbl_comDataBits
        // 
        this.lbl_comDataBits.AutoSize = false;
        this.lbl_comDataBits.Location = new System.Drawing.Point(74, 233);
        this.lbl_comDataBits.Name = "lbl_comDataBits";
        this.lbl_comDataBits.Size = new System.Drawing.Size(110, 21);
        this.lbl_comDataBits.TabIndex = 32;
        this.lbl_comDataBits.Text = "Baud Rate:";
        this.lbl_comDataBits.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.lbl_comDataBits.Visible = false;
        // 
        // lbl_comParity
        // 
        this.lbl_comParity.AutoSize = false;
        this.lbl_comParity.Location = new System.Drawing.Point(282, 233);
        this.lbl_comParity.Name = "lbl_comParity";
        this.lbl_comParity.Size = new System.Drawing.Size(71, 21);
        this.lbl_comParity.TabIndex = 33;
        this.lbl_comParity.Text = "Data Bits:";
        this.lbl_comParity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.lbl_comParity.Visible = false;
        // 
        // lbl_stopBits
        // 
        this.lbl_stopBits.AutoSize = false;
        this.lbl_stopBits.Location = new System.Drawing.Point(91, 261);
        this.lbl_stopBits.Name = "lbl_stopBits";
        this.lbl_stopBits.Size = new System.Drawing.Size(93, 21);
        this.lbl_stopBits.TabIndex = 34;
        this.lbl_stopBits.Text = "Stop Bits:";
        this.lbl_stopBits.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.lbl_stopBits.Visible = false;
        // 
        // lbl_baudRate
        // 
        this.lbl_baudRate.AutoSize = false;
        this.lbl_baudRate.Location = new System.Drawing.Point(279, 261);
        this.lbl_baudRate.Name = "lbl_baudRate";
        this.lbl_baudRate.Size = new System.Drawing.Size(74, 21);
        this.lbl_baudRate.TabIndex = 35;
        this.lbl_baudRate.Text = "Parity:";
        this.lbl_baudRate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.lbl_baudRate.Visible = false;
        // 
        // cb_baudrate
        // 
        this.cb_baudrate.DropDownAnimationEnabled = false;
        this.cb_baudrate.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_baudrate.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("2400", null))));
        this.cb_baudrate.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("4800", null))));
        this.cb_baudrate.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("9600", null))));
        this.cb_baudrate.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("19200", null))));
        this.cb_baudrate.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("38400", null))));
        this.cb_baudrate.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("57600", null))));
        this.cb_baudrate.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("115200", null))));
        this.cb_baudrate.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("230400", null))));
        this.cb_baudrate.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem(StringTable.bpv(-2109348881), null))));
        this.cb_baudrate.Location = new System.Drawing.Point(193, 234);
        this.cb_baudrate.Name = "cb_baudrate";
        this.cb_baudrate.Size = new System.Drawing.Size(70, 20);
        this.cb_baudrate.TabIndex = 6;
        this.cb_baudrate.Visible = false;
        // 
        // cb_dataBits
        // 
        this.cb_dataBits.DropDownAnimationEnabled = false;
        this.cb_dataBits.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_dataBits.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("5", null))));
        this.cb_dataBits.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("6", null))));
        this.cb_dataBits.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("7", null))));
        this.cb_dataBits.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("8", null))));
        this.cb_dataBits.Location = new System.Drawing.Point(362, 233);
        this.cb_dataBits.Name = "cb_dataBits";
        this.cb_dataBits.Size = new System.Drawing.Size(62, 20);
        this.cb_dataBits.TabIndex = 7;
        this.cb_dataBits.Visible = false;
        // 
        // cb_parity
        // 
        this.cb_parity.DropDownAnimationEnabled = false;
        this.cb_parity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_parity.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("None", null))));
        this.cb_parity.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("Odd", null))));
        this.cb_parity.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("Even", null))));
        this.cb_parity.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("Mark", null))));
        this.cb_parity.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("Space", null))));
        this.cb_parity.Location = new System.Drawing.Point(193, 262);
        this.cb_parity.Name = "cb_parity";
        this.cb_parity.Size = new System.Drawing.Size(70, 20);
        this.cb_parity.TabIndex = 8;
        this.cb_parity.Visible = false;
        // 
        // cb_stopBits
        // 
        this.cb_stopBits.DropDownAnimationEnabled = false;
        this.cb_stopBits.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_stopBits.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("1", null))));
        this.cb_stopBits.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("1.5", null))));
        this.cb_stopBits.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("2", null))));
        this.cb_stopBits.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("None", null))));
        this.cb_stopBits.Location = new System.Drawing.Point(362, 262);
        this.cb_stopBits.Name = "cb_stopBits";
        this.cb_stopBits.Size = new System.Drawing.Size(62, 20);
        this.cb_stopBits.TabIndex = 9;
        this.cb_stopBits.Visible = false;
        // 
        // btn_findDev_Submit
        // 
        this.btn_findDev_Submit.Location = new System.Drawing.Point(260, 198);
        this.btn_findDev_Submit.Name = "btn_findDev_Submit";
        this.btn_findDev_Submit.Size = new System.Drawing.Size(98, 23);
        this.btn_findDev_Submit.TabIndex = 44;
        this.btn_findDev_Submit.Text = "Discover...";
        this.btn_findDev_Submit.Visible = false;
        this.btn_findDev_Submit.Click += new System.EventHandler(this.cb_connType_Items_Click);
        // 
        // tb_comPort
        // 
        this.tb_comPort.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_comPort.Location = new System.Drawing.Point(193, 229);
        this.tb_comPort.Maximum = new decimal(new int[] {
        99999,
        0,
        0,
        0});
        this.tb_comPort.Minimum = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this.tb_comPort.Name = "tb_comPort";
        this.tb_comPort.NullableValue = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this.tb_comPort.Size = new System.Drawing.Size(60, 18);
        this.tb_comPort.TabIndex = 15;
        this.tb_comPort.TabStop = false;
        this.tb_comPort.Value = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this.tb_comPort.Visible = false;
        // 
        // lbl_rangeTimeout
        // 
        this.lbl_rangeTimeout.AutoSize = false;
        this.lbl_rangeTimeout.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_rangeTimeout.Location = new System.Drawing.Point(55, 230);
        this.lbl_rangeTimeout.Name = "lbl_rangeTimeout";
        this.lbl_rangeTimeout.Size = new System.Drawing.Size(132, 21);
        this.lbl_rangeTimeout.TabIndex = 48;
        this.lbl_rangeTimeout.Text = "MTU Unit ID:";
        this.lbl_rangeTimeout.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.lbl_rangeTimeout.Visible = false;
        ((Telerik.WinControls.UI.RadLabelElement)(this.lbl_rangeTimeout.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        ((Telerik.WinControls.UI.RadLabelElement)(this.lbl_rangeTimeout.GetChildAt(0))).Text = "MTU Unit ID:";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lbl_rangeTimeout.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // lbl_rangeTO_secs
        // 
        this.lbl_rangeTO_secs.AutoSize = false;
        this.lbl_rangeTO_secs.Location = new System.Drawing.Point(15, 294);
        this.lbl_rangeTO_secs.Name = "lbl_rangeTO_secs";
        this.lbl_rangeTO_secs.Size = new System.Drawing.Size(171, 21);
        this.lbl_rangeTO_secs.TabIndex = 49;
        this.lbl_rangeTO_secs.Text = "Relationship:";
        this.lbl_rangeTO_secs.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cb_relationship
        // 
        this.cb_relationship.DropDownAnimationEnabled = false;
        this.cb_relationship.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_relationship.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("XBee_DeviceSystem", null))));
        this.cb_relationship.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("xBeeRouter", null))));
        this.cb_relationship.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("XBee_WiFi", null))));
        this.cb_relationship.Location = new System.Drawing.Point(192, 294);
        this.cb_relationship.Name = "cb_relationship";
        this.cb_relationship.Size = new System.Drawing.Size(164, 20);
        this.cb_relationship.TabIndex = 10;
        this.cb_relationship.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cb_relationship_PositionChanged);
        // 
        // lbl_relationship
        // 
        this.lbl_relationship.AutoSize = false;
        this.lbl_relationship.Location = new System.Drawing.Point(362, 294);
        this.lbl_relationship.Name = "lbl_relationship";
        this.lbl_relationship.Size = new System.Drawing.Size(109, 21);
        this.lbl_relationship.TabIndex = 51;
        this.lbl_relationship.Text = "Parent Device:";
        this.lbl_relationship.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cb_parentDevice
        // 
        this.cb_parentDevice.DropDownAnimationEnabled = false;
        this.cb_parentDevice.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_parentDevice.Location = new System.Drawing.Point(477, 294);
        this.cb_parentDevice.Name = "cb_parentDevice";
        this.cb_parentDevice.Size = new System.Drawing.Size(165, 20);
        this.cb_parentDevice.TabIndex = 11;
        // 
        // cb_protocol
        // 
        this.cb_protocol.DropDownAnimationEnabled = false;
        this.cb_protocol.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_protocol.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("V1", null))));
        this.cb_protocol.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("V2", null))));
        this.cb_protocol.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("V3", null))));
        this.cb_protocol.Location = new System.Drawing.Point(193, 324);
        this.cb_protocol.Name = "cb_protocol";
        this.cb_protocol.Size = new System.Drawing.Size(61, 20);
        this.cb_protocol.TabIndex = 56;
        this.cb_protocol.Visible = false;
        this.cb_protocol.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cb_protocol_SelectedIndexChanged);
        // 
        // lbl_commType
        // 
        this.lbl_commType.AutoSize = false;
        this.lbl_commType.Location = new System.Drawing.Point(31, 323);
        this.lbl_commType.Name = "lbl_commType";
        this.lbl_commType.Size = new System.Drawing.Size(153, 21);
        this.lbl_commType.TabIndex = 59;
        this.lbl_commType.Text = "Communication Type:";
        this.lbl_commType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.lbl_commType.Visible = false;
        // 
        // gb_parentDev
        // 
        this.gb_parentDev.Controls.Add(this.snmpV3AuthPanel);
        this.gb_parentDev.Controls.Add(this.ck_ipPrivIsDefault);
        this.gb_parentDev.Controls.Add(this.ck_ipAuthIsDefault);
        this.gb_parentDev.Controls.Add(this.ck_snmpPrivKeyIsDefault);
        this.gb_parentDev.Controls.Add(this.ck_snmpPassIsDefault);
        this.gb_parentDev.Controls.Add(this.ck_snmpUserIsDefault);
        this.gb_parentDev.Location = new System.Drawing.Point(4, 354);
        this.gb_parentDev.Name = "gb_parentDev";
        this.gb_parentDev.Size = new System.Drawing.Size(523, 150);
        this.gb_parentDev.TabIndex = 60;
        this.gb_parentDev.Visible = false;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.gb_parentDev.GetChildAt(0).GetChildAt(1))).Width = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.gb_parentDev.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.gb_parentDev.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.gb_parentDev.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.gb_parentDev.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
        // 
        // ck_ipPrivIsDefault
        // 
        this.ck_ipPrivIsDefault.Location = new System.Drawing.Point(407, 97);
        this.ck_ipPrivIsDefault.Name = "ck_ipPrivIsDefault";
        this.ck_ipPrivIsDefault.Size = new System.Drawing.Size(78, 18);
        this.ck_ipPrivIsDefault.TabIndex = 5;
        this.ck_ipPrivIsDefault.Text = "(use default)";
        this.ck_ipPrivIsDefault.CheckStateChanged += new System.EventHandler(this.ipPrivIsDefault_CheckedChanged);
        // 
        // ck_ipAuthIsDefault
        // 
        this.ck_ipAuthIsDefault.Location = new System.Drawing.Point(407, 36);
        this.ck_ipAuthIsDefault.Name = "ck_ipAuthIsDefault";
        this.ck_ipAuthIsDefault.Size = new System.Drawing.Size(78, 18);
        this.ck_ipAuthIsDefault.TabIndex = 4;
        this.ck_ipAuthIsDefault.Text = "(use default)";
        this.ck_ipAuthIsDefault.CheckStateChanged += new System.EventHandler(this.ipAuthIsDefault_CheckedChanged);
        // 
        // ck_snmpPrivKeyIsDefault
        // 
        this.ck_snmpPrivKeyIsDefault.Location = new System.Drawing.Point(407, 126);
        this.ck_snmpPrivKeyIsDefault.Name = "ck_snmpPrivKeyIsDefault";
        this.ck_snmpPrivKeyIsDefault.Size = new System.Drawing.Size(78, 18);
        this.ck_snmpPrivKeyIsDefault.TabIndex = 3;
        this.ck_snmpPrivKeyIsDefault.Text = "(use default)";
        this.ck_snmpPrivKeyIsDefault.CheckStateChanged += new System.EventHandler(this.snmpPrivKeyIsDefault_CheckedChanged);
        // 
        // ck_snmpPassIsDefault
        // 
        this.ck_snmpPassIsDefault.Location = new System.Drawing.Point(407, 66);
        this.ck_snmpPassIsDefault.Name = "ck_snmpPassIsDefault";
        this.ck_snmpPassIsDefault.Size = new System.Drawing.Size(78, 18);
        this.ck_snmpPassIsDefault.TabIndex = 2;
        this.ck_snmpPassIsDefault.Text = "(use default)";
        this.ck_snmpPassIsDefault.CheckStateChanged += new System.EventHandler(this.snmpPassIsDefault_CheckedChanged);
        // 
        // ck_snmpUserIsDefault
        // 
        this.ck_snmpUserIsDefault.Location = new System.Drawing.Point(407, 7);
        this.ck_snmpUserIsDefault.Name = "ck_snmpUserIsDefault";
        this.ck_snmpUserIsDefault.Size = new System.Drawing.Size(78, 18);
        this.ck_snmpUserIsDefault.TabIndex = 1;
        this.ck_snmpUserIsDefault.Text = "(use default)";
        this.ck_snmpUserIsDefault.CheckStateChanged += new System.EventHandler(this.snmpUserIsDefault_CheckedChanged);
        // 
        // snmpV3AuthPanel_SNMPv1andv2
        // 
        this.snmpV3AuthPanel_SNMPv1andv2.Controls.Add(this.tb_ipWrite);
        this.snmpV3AuthPanel_SNMPv1andv2.Controls.Add(this.lbl_ipRead);
        this.snmpV3AuthPanel_SNMPv1andv2.Controls.Add(this.lbl_ipWrite);
        this.snmpV3AuthPanel_SNMPv1andv2.Controls.Add(this.tb_ipRead);
        this.snmpV3AuthPanel_SNMPv1andv2.Controls.Add(this.ck_ipReadIsDefault);
        this.snmpV3AuthPanel_SNMPv1andv2.Controls.Add(this.ck_ipWriteIsDefault);
        this.snmpV3AuthPanel_SNMPv1andv2.Location = new System.Drawing.Point(10, 355);
        this.snmpV3AuthPanel_SNMPv1andv2.Name = "snmpV3AuthPanel_SNMPv1andv2";
        this.snmpV3AuthPanel_SNMPv1andv2.Size = new System.Drawing.Size(513, 54);
        this.snmpV3AuthPanel_SNMPv1andv2.TabIndex = 62;
        this.snmpV3AuthPanel_SNMPv1andv2.Visible = false;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.snmpV3AuthPanel_SNMPv1andv2.GetChildAt(0).GetChildAt(1))).Width = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.snmpV3AuthPanel_SNMPv1andv2.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.snmpV3AuthPanel_SNMPv1andv2.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.snmpV3AuthPanel_SNMPv1andv2.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.snmpV3AuthPanel_SNMPv1andv2.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
        // 
        // tb_ipWrite
        // 
        this.tb_ipWrite.BackColor = System.Drawing.Color.White;
        this.tb_ipWrite.Location = new System.Drawing.Point(182, 33);
        this.tb_ipWrite.Name = "tb_ipWrite";
        this.tb_ipWrite.Size = new System.Drawing.Size(163, 20);
        this.tb_ipWrite.TabIndex = 47;
        // 
        // lbl_ipRead
        // 
        this.lbl_ipRead.AutoSize = false;
        this.lbl_ipRead.Location = new System.Drawing.Point(23, 3);
        this.lbl_ipRead.Name = "lbl_ipRead";
        this.lbl_ipRead.Size = new System.Drawing.Size(153, 21);
        this.lbl_ipRead.TabIndex = 48;
        this.lbl_ipRead.Text = "IP Read Community*:";
        this.lbl_ipRead.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lbl_ipWrite
        // 
        this.lbl_ipWrite.AutoSize = false;
        this.lbl_ipWrite.Location = new System.Drawing.Point(23, 33);
        this.lbl_ipWrite.Name = "lbl_ipWrite";
        this.lbl_ipWrite.Size = new System.Drawing.Size(153, 21);
        this.lbl_ipWrite.TabIndex = 49;
        this.lbl_ipWrite.Text = "IP Write Community*:";
        this.lbl_ipWrite.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tb_ipRead
        // 
        this.tb_ipRead.Location = new System.Drawing.Point(182, 4);
        this.tb_ipRead.Name = "tb_ipRead";
        this.tb_ipRead.Size = new System.Drawing.Size(163, 20);
        this.tb_ipRead.TabIndex = 46;
        // 
        // ck_ipReadIsDefault
        // 
        this.ck_ipReadIsDefault.Location = new System.Drawing.Point(401, 6);
        this.ck_ipReadIsDefault.Name = "ck_ipReadIsDefault";
        this.ck_ipReadIsDefault.Size = new System.Drawing.Size(78, 18);
        this.ck_ipReadIsDefault.TabIndex = 50;
        this.ck_ipReadIsDefault.TabStop = false;
        this.ck_ipReadIsDefault.Text = "(use default)";
        this.ck_ipReadIsDefault.CheckStateChanged += new System.EventHandler(this.ipReadIsDefault_CheckedChanged);
        // 
        // ck_ipWriteIsDefault
        // 
        this.ck_ipWriteIsDefault.Location = new System.Drawing.Point(401, 35);
        this.ck_ipWriteIsDefault.Name = "ck_ipWriteIsDefault";
        this.ck_ipWriteIsDefault.Size = new System.Drawing.Size(78, 18);
        this.ck_ipWriteIsDefault.TabIndex = 51;
        this.ck_ipWriteIsDefault.TabStop = false;
        this.ck_ipWriteIsDefault.Text = "(use default)";
        this.ck_ipWriteIsDefault.CheckStateChanged += new System.EventHandler(this.ipWriteIsDefault_CheckedChanged);
        // 
        // pn_configProtocolGroup
        // 
        this.pn_configProtocolGroup.Controls.Add(this.ck_configTypeIsDefault);
        this.pn_configProtocolGroup.Controls.Add(this.cb_configType);
        this.pn_configProtocolGroup.Controls.Add(this.lbl_configType);
        this.pn_configProtocolGroup.Controls.Add(this.ck_sshPassIsDefault);
        this.pn_configProtocolGroup.Controls.Add(this.ck_sshUserIsDefault);
        this.pn_configProtocolGroup.Controls.Add(this.tb_sshPass);
        this.pn_configProtocolGroup.Controls.Add(this.lbl_sshPass);
        this.pn_configProtocolGroup.Controls.Add(this.tb_sshUsername);
        this.pn_configProtocolGroup.Controls.Add(this.lbl_sshUsername);
        this.pn_configProtocolGroup.Location = new System.Drawing.Point(533, 353);
        this.pn_configProtocolGroup.Name = "pn_configProtocolGroup";
        this.pn_configProtocolGroup.Size = new System.Drawing.Size(416, 150);
        this.pn_configProtocolGroup.TabIndex = 61;
        this.pn_configProtocolGroup.Visible = false;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pn_configProtocolGroup.GetChildAt(0).GetChildAt(1))).Width = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pn_configProtocolGroup.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pn_configProtocolGroup.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pn_configProtocolGroup.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pn_configProtocolGroup.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
        // 
        // ck_configTypeIsDefault
        // 
        this.ck_configTypeIsDefault.Location = new System.Drawing.Point(308, 63);
        this.ck_configTypeIsDefault.Name = "ck_configTypeIsDefault";
        this.ck_configTypeIsDefault.Size = new System.Drawing.Size(78, 18);
        this.ck_configTypeIsDefault.TabIndex = 12;
        this.ck_configTypeIsDefault.Text = "(use default)";
        this.ck_configTypeIsDefault.CheckStateChanged += new System.EventHandler(this.configTypeIsDefault_CheckedChanged);
        // 
        // cb_configType
        // 
        this.cb_configType.DropDownAnimationEnabled = false;
        this.cb_configType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_configType.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("HTTP", null))));
        this.cb_configType.Items.Add(((Telerik.WinControls.UI.RadListDataItem)(new Telerik.WinControls.UI.RadListDataItem("SNMP", null))));
        this.cb_configType.Location = new System.Drawing.Point(211, 62);
        this.cb_configType.Name = "cb_configType";
        this.cb_configType.Size = new System.Drawing.Size(78, 20);
        this.cb_configType.TabIndex = 11;
        // 
        // lbl_configType
        // 
        this.lbl_configType.AutoSize = false;
        this.lbl_configType.Location = new System.Drawing.Point(3, 62);
        this.lbl_configType.Name = "lbl_configType";
        this.lbl_configType.Size = new System.Drawing.Size(202, 21);
        this.lbl_configType.TabIndex = 10;
        this.lbl_configType.Text = "Configuration Protocol:";
        this.lbl_configType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // ck_sshPassIsDefault
        // 
        this.ck_sshPassIsDefault.Location = new System.Drawing.Point(308, 35);
        this.ck_sshPassIsDefault.Name = "ck_sshPassIsDefault";
        this.ck_sshPassIsDefault.Size = new System.Drawing.Size(78, 18);
        this.ck_sshPassIsDefault.TabIndex = 9;
        this.ck_sshPassIsDefault.Text = "(use default)";
        this.ck_sshPassIsDefault.CheckStateChanged += new System.EventHandler(this.sshPassIsDefault_CheckedChanged);
        // 
        // ck_sshUserIsDefault
        // 
        this.ck_sshUserIsDefault.Location = new System.Drawing.Point(308, 7);
        this.ck_sshUserIsDefault.Name = "ck_sshUserIsDefault";
        this.ck_sshUserIsDefault.Size = new System.Drawing.Size(78, 18);
        this.ck_sshUserIsDefault.TabIndex = 8;
        this.ck_sshUserIsDefault.Text = "(use default)";
        this.ck_sshUserIsDefault.CheckStateChanged += new System.EventHandler(this.sshUserIsDefault_CheckedChanged);
        // 
        // tb_sshPass
        // 
        this.tb_sshPass.Location = new System.Drawing.Point(150, 34);
        this.tb_sshPass.Name = "tb_sshPass";
        this.tb_sshPass.PasswordChar = '*';
        this.tb_sshPass.Size = new System.Drawing.Size(139, 20);
        this.tb_sshPass.TabIndex = 7;
        // 
        // lbl_sshPass
        // 
        this.lbl_sshPass.AutoSize = false;
        this.lbl_sshPass.Location = new System.Drawing.Point(3, 34);
        this.lbl_sshPass.Name = "lbl_sshPass";
        this.lbl_sshPass.Size = new System.Drawing.Size(142, 21);
        this.lbl_sshPass.TabIndex = 6;
        this.lbl_sshPass.Text = "Auth Password:";
        this.lbl_sshPass.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tb_sshUsername
        // 
        this.tb_sshUsername.Location = new System.Drawing.Point(150, 5);
        this.tb_sshUsername.Name = "tb_sshUsername";
        this.tb_sshUsername.Size = new System.Drawing.Size(139, 20);
        this.tb_sshUsername.TabIndex = 5;
        // 
        // lbl_sshUsername
        // 
        this.lbl_sshUsername.AutoSize = false;
        this.lbl_sshUsername.Location = new System.Drawing.Point(3, 5);
        this.lbl_sshUsername.Name = "lbl_sshUsername";
        this.lbl_sshUsername.Size = new System.Drawing.Size(142, 21);
        this.lbl_sshUsername.TabIndex = 0;
        this.lbl_sshUsername.Text = "Auth Passphrase:";
        this.lbl_sshUsername.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btn_testConnection
        // 
        this.btn_testConnection.Enabled = false;
        this.btn_testConnection.Location = new System.Drawing.Point(259, 228);
        this.btn_testConnection.Name = "btn_testConnection";
        this.btn_testConnection.Size = new System.Drawing.Size(98, 23);
        this.btn_testConnection.TabIndex = 63;
        this.btn_testConnection.Text = "Test Connection";
        this.btn_testConnection.Visible = false;
        this.btn_testConnection.Click += new System.EventHandler(this.tb_rangeTimeout_TestConnection);
        // 
        // btn_sshPayWare
        // 
        this.btn_sshPayWare.Location = new System.Drawing.Point(50, 506);
        this.btn_sshPayWare.Name = "btn_sshPayWare";
        this.btn_sshPayWare.Size = new System.Drawing.Size(137, 23);
        this.btn_sshPayWare.TabIndex = 64;
        this.btn_sshPayWare.Text = "Launch SSH PayWare";
        this.btn_sshPayWare.Click += new System.EventHandler(this.btn_sshPayWare_Click);
        // 
        // cb_modelGroup
        // 
        this.cb_modelGroup.DropDownAnimationEnabled = false;
        this.cb_modelGroup.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cb_modelGroup.Location = new System.Drawing.Point(193, 74);
        this.cb_modelGroup.Name = "cb_modelGroup";
        this.cb_modelGroup.Size = new System.Drawing.Size(164, 20);
        this.cb_modelGroup.TabIndex = 65;
        this.cb_modelGroup.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cb_modelGroup_PositionChanged);
        // 
        // lbl_modelGroup
        // 
        this.lbl_modelGroup.AutoSize = false;
        this.lbl_modelGroup.Location = new System.Drawing.Point(13, 74);
        this.lbl_modelGroup.Name = "lbl_modelGroup";
        this.lbl_modelGroup.Size = new System.Drawing.Size(173, 21);
        this.lbl_modelGroup.TabIndex = 66;
        this.lbl_modelGroup.Text = StringTable.bpv(-2109370046);
        this.lbl_modelGroup.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // snmpV3AuthPanel
        // 
        this.snmpV3AuthPanel.SetAuthenticationDigest(new JALVATRA.RadioTools.Common.AuthenticationDigests());
        this.snmpV3AuthPanel.SetAuthenticationDigestEnabled(true);
        this.snmpV3AuthPanel.BackColor = System.Drawing.Color.Transparent;
        this.snmpV3AuthPanel.SetPrivacyKey(string.Empty);
        this.snmpV3AuthPanel.SetPrivacyKeyEnabled(true);
        this.snmpV3AuthPanel.Location = new System.Drawing.Point(3, 1);
        this.snmpV3AuthPanel.Name = "snmpV3AuthPanel";
        this.snmpV3AuthPanel.SetPassword(string.Empty);
        this.snmpV3AuthPanel.SetPasswordEnabled(true);
        this.snmpV3AuthPanel.SetPrivacyProtocol(new JALVATRA.RadioTools.Common.PrivacyProtocols());
        this.snmpV3AuthPanel.SetPrivacyProtocolEnabled(true);
        this.snmpV3AuthPanel.Size = new System.Drawing.Size(399, 146);
        this.snmpV3AuthPanel.TabIndex = 0;
        this.snmpV3AuthPanel.SetUserName(string.Empty);
        this.snmpV3AuthPanel.SetUserNameEnabled(true);
        // 
        // Add_Device
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(964, 565);
        this.Controls.Add(this.cb_modelGroup);
        this.Controls.Add(this.lbl_modelGroup);
        this.Controls.Add(this.btn_sshPayWare);
        this.Controls.Add(this.btn_testConnection);
        this.Controls.Add(this.snmpV3AuthPanel_SNMPv1andv2);
        this.Controls.Add(this.pn_configProtocolGroup);
        this.Controls.Add(this.lbl_commType);
        this.Controls.Add(this.cb_protocol);
        this.Controls.Add(this.cb_parentDevice);
        this.Controls.Add(this.lbl_relationship);
        this.Controls.Add(this.cb_relationship);
        this.Controls.Add(this.lbl_rangeTO_secs);
        this.Controls.Add(this.btn_findDev_Submit);
        this.Controls.Add(this.cb_stopBits);
        this.Controls.Add(this.cb_parity);
        this.Controls.Add(this.cb_dataBits);
        this.Controls.Add(this.cb_baudrate);
        this.Controls.Add(this.lbl_baudRate);
        this.Controls.Add(this.lbl_stopBits);
        this.Controls.Add(this.lbl_comDataBits);
        this.Controls.Add(this.cb_deviceName_Items);
        this.Controls.Add(this.tb_ipPort);
        this.Controls.Add(this.tb_ipAddress);
        this.Controls.Add(this.cb_connType_Items);
        this.Controls.Add(this.tb_name);
        this.Controls.Add(this.lbl_ipAddress);
        this.Controls.Add(this.lbl_ipPort);
        this.Controls.Add(this.lbl_comPort);
        this.Controls.Add(this.lbl_name);
        this.Controls.Add(this.lbl_deviceName);
        this.Controls.Add(this.SaveButton);
        this.Controls.Add(this.CancelButton);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.tb_comPort);
        this.Controls.Add(this.lbl_rangeTimeout);
        this.Controls.Add(this.lbl_comParity);
        this.Controls.Add(this.gb_parentDev);
        this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.bpv(-2109352642))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Add_Device";
        this.RootElement.ApplyShapeToControl = true;
        this.Text = "Device Search";
        ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.CancelButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.SaveButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_deviceName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_name)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_comPort)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_ipPort)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_ipAddress)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_name)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_connType_Items)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_ipAddress)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_ipPort)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_deviceName_Items)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_comDataBits)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_comParity)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_stopBits)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_baudRate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_baudrate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_dataBits)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_parity)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_stopBits)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_findDev_Submit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_comPort)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_rangeTimeout)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_rangeTO_secs)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_relationship)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_relationship)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_parentDevice)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_protocol)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_commType)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gb_parentDev)).EndInit();
        this.gb_parentDev.ResumeLayout(false);
        this.gb_parentDev.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ck_ipPrivIsDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_ipAuthIsDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_snmpPrivKeyIsDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_snmpPassIsDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_snmpUserIsDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.snmpV3AuthPanel_SNMPv1andv2)).EndInit();
        this.snmpV3AuthPanel_SNMPv1andv2.ResumeLayout(false);
        this.snmpV3AuthPanel_SNMPv1andv2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tb_ipWrite)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_ipRead)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_ipWrite)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_ipRead)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_ipReadIsDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_ipWriteIsDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pn_configProtocolGroup)).EndInit();
        this.pn_configProtocolGroup.ResumeLayout(false);
        this.pn_configProtocolGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ck_configTypeIsDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_configType)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_configType)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_sshPassIsDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ck_sshUserIsDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_sshPass)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_sshPass)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_sshUsername)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_sshUsername)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_testConnection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_sshPayWare)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_modelGroup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_modelGroup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private bool IsSelectedRelationship(string relationship)
    {
        return relationship.Equals(this.cb_relationship.Text.Trim());
    }

    private bool IfNotEditedDevice(JALVATRA.RadioTools.Devices.v2.GenericDevice device)
    {
        return !device.GetName().Trim().Equals(this.tb_name.Text.Trim(), System.StringComparison.OrdinalIgnoreCase);
    }
}
