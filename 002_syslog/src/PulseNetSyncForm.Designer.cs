sealed partial class PulseNetSyncForm : Telerik.WinControls.UI.RadForm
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PulseNetSyncForm));
        Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem9 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem10 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem11 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem12 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem13 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem14 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem15 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem16 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem17 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem18 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem19 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem20 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem21 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem22 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem23 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem24 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem25 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem26 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem27 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem28 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem29 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem30 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem31 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem32 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem33 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem34 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem35 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem36 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem37 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem38 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem39 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem40 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem41 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem42 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem43 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem44 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem45 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem46 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem47 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem48 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem49 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem50 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem51 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem52 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem53 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem54 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem55 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem56 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem57 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem58 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem59 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem60 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem61 = new Telerik.WinControls.UI.RadListDataItem();
        this.Lbl_PulseNetIPAddressHeader = new Telerik.WinControls.UI.RadLabel();
        this.tb_MachineAddress = new Telerik.WinControls.UI.RadTextBox();
        this.btn_CancelPulseNet = new Telerik.WinControls.UI.RadButton();
        this.btn_SyncPulseNet = new Telerik.WinControls.UI.RadButton();
        this.Lbl_PulseNetHeader = new Telerik.WinControls.UI.RadLabel();
        this.Lbl_PulseNetClearZoneFP = new Telerik.WinControls.UI.RadLabel();
        this.Lbl_PulseNetClearZoneImage = new Telerik.WinControls.UI.RadLabel();
        this.Lbl_PulseNetClearZoneQR = new Telerik.WinControls.UI.RadLabel();
        this.spn_TimeOut = new Telerik.WinControls.UI.RadSpinEditor();
        this.lbl_TimeOutUnit = new Telerik.WinControls.UI.RadLabel();
        this.Lbl_PulseNetAdvancedSettingsHeader = new Telerik.WinControls.UI.RadLabel();
        this.cb_VersionOne = new Telerik.WinControls.UI.RadCheckBox();
        this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
        this.ddl_SNMPUseDefault = new Telerik.WinControls.UI.RadDropDownList();
        this.rb_VersionHighest = new Telerik.WinControls.UI.RadRadioButton();
        this.rb_UnencryptedTransmission = new Telerik.WinControls.UI.RadRadioButton();
        this.lbl_Retries = new Telerik.WinControls.UI.RadLabel();
        this.spn_RetriesCount = new Telerik.WinControls.UI.RadSpinEditor();
        this.cb_UseGroups = new Telerik.WinControls.UI.RadCheckBox();
        this.lbl_SleepTimeBeforeAndAfter = new Telerik.WinControls.UI.RadLabel();
        this.ddl_PulseNetTimeoutSeconds = new Telerik.WinControls.UI.RadDropDownList();
        this.lbl_PulseNetTimeoutSecondsUnit = new Telerik.WinControls.UI.RadLabel();
        this.cb_PulseNetSNMPUseHighest = new Telerik.WinControls.UI.RadCheckBox();
        this.cb_EncodingDisabled = new Telerik.WinControls.UI.RadCheckBox();
        this.cb_DefaultSleepBeforeAndAfter = new Telerik.WinControls.UI.RadCheckBox();
        this.lbl_SleepTimeBeforeAndAfterDelay = new Telerik.WinControls.UI.RadLabel();
        this.ddl_SleepTimeBeforeAndAfter = new Telerik.WinControls.UI.RadDropDownList();
        this.lbl_SleepTimeBeforeAndAfterHint = new Telerik.WinControls.UI.RadLabel();
        this.btn_Export = new Telerik.WinControls.UI.RadButton();
        this.rb_Username = new Telerik.WinControls.UI.RadPanel();
        this.lbl_SyncLogonHeader = new Telerik.WinControls.UI.RadLabel();
        this.lbl_SyncPassword = new Telerik.WinControls.UI.RadLabel();
        this.lbl_SyncUsername = new Telerik.WinControls.UI.RadLabel();
        this.tb_SyncPassword = new Telerik.WinControls.UI.RadTextBox();
        this.tb_SyncUsername = new Telerik.WinControls.UI.RadTextBox();
        this.cb_UseLegacySync = new Telerik.WinControls.UI.RadCheckBox();
        this.lbl_PulseNetTimeoutSeconds = new Telerik.WinControls.UI.RadLabel();
        this.rb_PulseNetUsername = new Telerik.WinControls.UI.RadRadioButton();
        this.rb_Pin = new Telerik.WinControls.UI.RadRadioButton();
        this.lbl_Pin = new Telerik.WinControls.UI.RadLabel();
        this.rb_UseApiKey = new Telerik.WinControls.UI.RadPanel();
        this.lbl_ApiKey = new Telerik.WinControls.UI.RadLabel();
        this.tb_ApiKey = new Telerik.WinControls.UI.RadTextBox();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetIPAddressHeader)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_MachineAddress)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_CancelPulseNet)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_SyncPulseNet)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetHeader)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetClearZoneFP)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetClearZoneImage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetClearZoneQR)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spn_TimeOut)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_TimeOutUnit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetAdvancedSettingsHeader)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_VersionOne)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
        this.radPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ddl_SNMPUseDefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_VersionHighest)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_UnencryptedTransmission)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_Retries)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spn_RetriesCount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_UseGroups)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SleepTimeBeforeAndAfter)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ddl_PulseNetTimeoutSeconds)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_PulseNetTimeoutSecondsUnit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_PulseNetSNMPUseHighest)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_EncodingDisabled)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_DefaultSleepBeforeAndAfter)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SleepTimeBeforeAndAfterDelay)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ddl_SleepTimeBeforeAndAfter)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SleepTimeBeforeAndAfterHint)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Export)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_Username)).BeginInit();
        this.rb_Username.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SyncLogonHeader)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SyncPassword)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SyncUsername)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_SyncPassword)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_SyncUsername)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_UseLegacySync)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_PulseNetTimeoutSeconds)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_PulseNetUsername)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_Pin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_Pin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_UseApiKey)).BeginInit();
        this.rb_UseApiKey.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_ApiKey)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_ApiKey)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // Lbl_PulseNetIPAddressHeader
        // 
        this.Lbl_PulseNetIPAddressHeader.AutoSize = false;
        this.Lbl_PulseNetIPAddressHeader.Location = new System.Drawing.Point(74, 13);
        this.Lbl_PulseNetIPAddressHeader.Name = "Lbl_PulseNetIPAddressHeader";
        this.Lbl_PulseNetIPAddressHeader.Size = new System.Drawing.Size(166, 21);
        this.Lbl_PulseNetIPAddressHeader.TabIndex = 0;
        this.Lbl_PulseNetIPAddressHeader.Text = "IP Address";
        this.Lbl_PulseNetIPAddressHeader.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tb_MachineAddress
        // 
        this.tb_MachineAddress.Location = new System.Drawing.Point(246, 13);
        this.tb_MachineAddress.Name = "tb_MachineAddress";
        this.tb_MachineAddress.Size = new System.Drawing.Size(183, 20);
        this.tb_MachineAddress.TabIndex = 2;
        this.tb_MachineAddress.TextChanged += new System.EventHandler(this.widgetChanged);
        // 
        // btn_CancelPulseNet
        // 
        this.btn_CancelPulseNet.Location = new System.Drawing.Point(184, 321);
        this.btn_CancelPulseNet.Name = "btn_CancelPulseNet";
        this.btn_CancelPulseNet.Size = new System.Drawing.Size(75, 23);
        this.btn_CancelPulseNet.TabIndex = 4;
        this.btn_CancelPulseNet.Text = "Cancel";
        this.btn_CancelPulseNet.Click += new System.EventHandler(this.btn_CancelPulseNet_Click);
        // 
        // btn_SyncPulseNet
        // 
        this.btn_SyncPulseNet.Location = new System.Drawing.Point(283, 321);
        this.btn_SyncPulseNet.Name = "btn_SyncPulseNet";
        this.btn_SyncPulseNet.Size = new System.Drawing.Size(76, 23);
        this.btn_SyncPulseNet.TabIndex = 5;
        this.btn_SyncPulseNet.Text = "Sync Data";
        this.btn_SyncPulseNet.Click += new System.EventHandler(this.btn_SyncPulseNet_Click);
        // 
        // Lbl_PulseNetHeader
        // 
        this.Lbl_PulseNetHeader.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Lbl_PulseNetHeader.Location = new System.Drawing.Point(13, 13);
        this.Lbl_PulseNetHeader.Name = "Lbl_PulseNetHeader";
        this.Lbl_PulseNetHeader.Size = new System.Drawing.Size(152, 21);
        this.Lbl_PulseNetHeader.TabIndex = 8;
        this.Lbl_PulseNetHeader.Text = "Sync Settings";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Lbl_PulseNetHeader.GetChildAt(0))).Text = "Sync Settings";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Lbl_PulseNetHeader.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // Lbl_PulseNetClearZoneFP
        // 
        this.Lbl_PulseNetClearZoneFP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Lbl_PulseNetClearZoneFP.Location = new System.Drawing.Point(147, 413);
        this.Lbl_PulseNetClearZoneFP.Name = "Lbl_PulseNetClearZoneFP";
        this.Lbl_PulseNetClearZoneFP.Size = new System.Drawing.Size(36, 16);
        this.Lbl_PulseNetClearZoneFP.TabIndex = 11;
        this.Lbl_PulseNetClearZoneFP.Text = "Firmware";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Lbl_PulseNetClearZoneFP.GetChildAt(0))).Text = "Firmware";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Lbl_PulseNetClearZoneFP.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // Lbl_PulseNetClearZoneImage
        // 
        this.Lbl_PulseNetClearZoneImage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Lbl_PulseNetClearZoneImage.Location = new System.Drawing.Point(147, 426);
        this.Lbl_PulseNetClearZoneImage.Name = "Lbl_PulseNetClearZoneImage";
        this.Lbl_PulseNetClearZoneImage.Size = new System.Drawing.Size(451, 153);
        this.Lbl_PulseNetClearZoneImage.TabIndex = 12;
        this.Lbl_PulseNetClearZoneImage.Text = resources.GetString("Lbl_PulseNetClearZoneImage.Text");
        ((Telerik.WinControls.UI.RadLabelElement)(this.Lbl_PulseNetClearZoneImage.GetChildAt(0))).Text = resources.GetString("Lbl_PulseNetClearZoneImage.Text");
        ((Telerik.WinControls.UI.RadLabelElement)(this.Lbl_PulseNetClearZoneImage.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // Lbl_PulseNetClearZoneQR
        // 
        this.Lbl_PulseNetClearZoneQR.AutoSize = false;
        this.Lbl_PulseNetClearZoneQR.Location = new System.Drawing.Point(18, 260);
        this.Lbl_PulseNetClearZoneQR.Name = "Lbl_PulseNetClearZoneQR";
        this.Lbl_PulseNetClearZoneQR.Size = new System.Drawing.Size(223, 21);
        this.Lbl_PulseNetClearZoneQR.TabIndex = 13;
        this.Lbl_PulseNetClearZoneQR.Text = "Retries";
        this.Lbl_PulseNetClearZoneQR.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.Lbl_PulseNetClearZoneQR.UseWaitCursor = true;
        // 
        // spn_TimeOut
        // 
        this.spn_TimeOut.Location = new System.Drawing.Point(246, 260);
        this.spn_TimeOut.Maximum = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.spn_TimeOut.Minimum = new decimal(new int[] {
        3,
        0,
        0,
        0});
        this.spn_TimeOut.Name = "spn_TimeOut";
        this.spn_TimeOut.NullableValue = new decimal(new int[] {
        6,
        0,
        0,
        0});
        this.spn_TimeOut.Size = new System.Drawing.Size(70, 20);
        this.spn_TimeOut.TabIndex = 14;
        this.spn_TimeOut.TabStop = false;
        this.spn_TimeOut.Value = new decimal(new int[] {
        6,
        0,
        0,
        0});
        this.spn_TimeOut.ValueChanged += new System.EventHandler(this.spn_TimeOut_ValueChanged);
        // 
        // lbl_TimeOutUnit
        // 
        this.lbl_TimeOutUnit.Location = new System.Drawing.Point(319, 262);
        this.lbl_TimeOutUnit.Name = "lbl_TimeOutUnit";
        this.lbl_TimeOutUnit.Size = new System.Drawing.Size(46, 18);
        this.lbl_TimeOutUnit.TabIndex = 15;
        this.lbl_TimeOutUnit.Text = "sec";
        // 
        // Lbl_PulseNetAdvancedSettingsHeader
        // 
        this.Lbl_PulseNetAdvancedSettingsHeader.AutoSize = false;
        this.Lbl_PulseNetAdvancedSettingsHeader.Location = new System.Drawing.Point(15, 154);
        this.Lbl_PulseNetAdvancedSettingsHeader.Name = "Lbl_PulseNetAdvancedSettingsHeader";
        this.Lbl_PulseNetAdvancedSettingsHeader.Size = new System.Drawing.Size(225, 21);
        this.Lbl_PulseNetAdvancedSettingsHeader.TabIndex = 16;
        this.Lbl_PulseNetAdvancedSettingsHeader.Text = "Advanced Settings";
        this.Lbl_PulseNetAdvancedSettingsHeader.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cb_VersionOne
        // 
        this.cb_VersionOne.Location = new System.Drawing.Point(246, 158);
        this.cb_VersionOne.Name = "cb_VersionOne";
        this.cb_VersionOne.Size = new System.Drawing.Size(15, 15);
        this.cb_VersionOne.TabIndex = 17;
        this.cb_VersionOne.CheckStateChanged += new System.EventHandler(this.cb_VersionOne_CheckStateChanged);
        // 
        // radPanel1
        // 
        this.radPanel1.Controls.Add(this.ddl_SNMPUseDefault);
        this.radPanel1.Controls.Add(this.rb_VersionHighest);
        this.radPanel1.Controls.Add(this.rb_UnencryptedTransmission);
        this.radPanel1.Location = new System.Drawing.Point(243, 178);
        this.radPanel1.Name = "radPanel1";
        this.radPanel1.Size = new System.Drawing.Size(186, 52);
        this.radPanel1.TabIndex = 18;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel1.GetChildAt(0).GetChildAt(1))).Width = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel1.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel1.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel1.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel1.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
        // 
        // ddl_SNMPUseDefault
        // 
        this.ddl_SNMPUseDefault.DropDownAnimationEnabled = false;
        this.ddl_SNMPUseDefault.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddl_SNMPUseDefault.Enabled = false;
        radListDataItem1.Text = "SNMPv1";
        radListDataItem2.Text = "SNMPv2c";
        radListDataItem3.Text = "SNMPv3";
        this.ddl_SNMPUseDefault.Items.Add(radListDataItem1);
        this.ddl_SNMPUseDefault.Items.Add(radListDataItem2);
        this.ddl_SNMPUseDefault.Items.Add(radListDataItem3);
        this.ddl_SNMPUseDefault.Location = new System.Drawing.Point(119, 27);
        this.ddl_SNMPUseDefault.Name = "ddl_SNMPUseDefault";
        this.ddl_SNMPUseDefault.Size = new System.Drawing.Size(58, 20);
        this.ddl_SNMPUseDefault.TabIndex = 56;
        this.ddl_SNMPUseDefault.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddl_SNMPUseDefault_SelectedIndexChanged);
        // 
        // rb_VersionHighest
        // 
        this.rb_VersionHighest.Location = new System.Drawing.Point(3, 28);
        this.rb_VersionHighest.Name = "rb_VersionHighest";
        this.rb_VersionHighest.Size = new System.Drawing.Size(94, 18);
        this.rb_VersionHighest.TabIndex = 1;
        this.rb_VersionHighest.Text = "Use default";
        this.rb_VersionHighest.CheckStateChanged += new System.EventHandler(this.rb_VersionHighest_CheckStateChanged);
        // 
        // rb_UnencryptedTransmission
        // 
        this.rb_UnencryptedTransmission.CheckState = System.Windows.Forms.CheckState.Checked;
        this.rb_UnencryptedTransmission.Location = new System.Drawing.Point(3, 3);
        this.rb_UnencryptedTransmission.Name = "rb_UnencryptedTransmission";
        this.rb_UnencryptedTransmission.Size = new System.Drawing.Size(113, 18);
        this.rb_UnencryptedTransmission.TabIndex = 0;
        this.rb_UnencryptedTransmission.Text = "Use highest version";
        this.rb_UnencryptedTransmission.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
        this.rb_UnencryptedTransmission.CheckStateChanged += new System.EventHandler(this.rb_UnencryptedTransmission_CheckStateChanged);
        // 
        // lbl_Retries
        // 
        this.lbl_Retries.AutoSize = false;
        this.lbl_Retries.Location = new System.Drawing.Point(62, 177);
        this.lbl_Retries.Name = "lbl_Retries";
        this.lbl_Retries.Size = new System.Drawing.Size(178, 21);
        this.lbl_Retries.TabIndex = 19;
        this.lbl_Retries.Text = "SNMP Version";
        this.lbl_Retries.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // spn_RetriesCount
        // 
        this.spn_RetriesCount.Location = new System.Drawing.Point(435, 13);
        this.spn_RetriesCount.Maximum = new decimal(new int[] {
        65535,
        0,
        0,
        0});
        this.spn_RetriesCount.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.spn_RetriesCount.Name = "spn_RetriesCount";
        this.spn_RetriesCount.NullableValue = new decimal(new int[] {
        80,
        0,
        0,
        0});
        this.spn_RetriesCount.Size = new System.Drawing.Size(73, 20);
        this.spn_RetriesCount.TabIndex = 20;
        this.spn_RetriesCount.TabStop = false;
        this.spn_RetriesCount.Value = new decimal(new int[] {
        80,
        0,
        0,
        0});
        this.spn_RetriesCount.ValueChanged += new System.EventHandler(this.spn_RetriesCount_ValueChanged);
        // 
        // cb_UseGroups
        // 
        this.cb_UseGroups.Location = new System.Drawing.Point(430, 205);
        this.cb_UseGroups.Name = "cb_UseGroups";
        this.cb_UseGroups.Size = new System.Drawing.Size(197, 18);
        this.cb_UseGroups.TabIndex = 21;
        this.cb_UseGroups.Text = "Device Import uses Zone Groups";
        this.cb_UseGroups.CheckStateChanged += new System.EventHandler(this.cb_UseGroups_CheckStateChanged);
        // 
        // lbl_SleepTimeBeforeAndAfter
        // 
        this.lbl_SleepTimeBeforeAndAfter.AutoSize = false;
        this.lbl_SleepTimeBeforeAndAfter.Location = new System.Drawing.Point(74, 234);
        this.lbl_SleepTimeBeforeAndAfter.Name = "lbl_SleepTimeBeforeAndAfter";
        this.lbl_SleepTimeBeforeAndAfter.Size = new System.Drawing.Size(167, 21);
        this.lbl_SleepTimeBeforeAndAfter.TabIndex = 22;
        this.lbl_SleepTimeBeforeAndAfter.Text = "Sleep Delay After Comms";
        this.lbl_SleepTimeBeforeAndAfter.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.lbl_SleepTimeBeforeAndAfter.UseWaitCursor = true;
        // 
        // ddl_PulseNetTimeoutSeconds
        // 
        this.ddl_PulseNetTimeoutSeconds.DefaultItemsCountInDropDown = 15;
        this.ddl_PulseNetTimeoutSeconds.DropDownAnimationEnabled = false;
        this.ddl_PulseNetTimeoutSeconds.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        radListDataItem4.Text = "1";
        radListDataItem5.Text = "2";
        radListDataItem6.Text = "3";
        radListDataItem7.Text = "4";
        radListDataItem8.Text = "5";
        radListDataItem9.Text = "20";
        radListDataItem10.Text = "30";
        radListDataItem11.Text = "40";
        radListDataItem12.Text = "50";
        radListDataItem13.Text = "60";
        radListDataItem14.Text = "90";
        radListDataItem15.Text = "120";
        radListDataItem16.Text = "150";
        radListDataItem17.Text = "180";
        radListDataItem18.Text = "240";
        radListDataItem19.Text = "300";
        radListDataItem20.Text = "450";
        radListDataItem21.Text = "600";
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem4);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem5);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem6);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem7);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem8);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem9);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem10);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem11);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem12);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem13);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem14);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem15);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem16);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem17);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem18);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem19);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem20);
        this.ddl_PulseNetTimeoutSeconds.Items.Add(radListDataItem21);
        this.ddl_PulseNetTimeoutSeconds.Location = new System.Drawing.Point(246, 234);
        this.ddl_PulseNetTimeoutSeconds.Name = "ddl_PulseNetTimeoutSeconds";
        this.ddl_PulseNetTimeoutSeconds.Size = new System.Drawing.Size(70, 20);
        this.ddl_PulseNetTimeoutSeconds.TabIndex = 23;
        this.ddl_PulseNetTimeoutSeconds.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddl_PulseNetTimeoutSeconds_SelectedIndexChanged);
        // 
        // lbl_PulseNetTimeoutSecondsUnit
        // 
        this.lbl_PulseNetTimeoutSecondsUnit.Location = new System.Drawing.Point(319, 237);
        this.lbl_PulseNetTimeoutSecondsUnit.Name = "lbl_PulseNetTimeoutSecondsUnit";
        this.lbl_PulseNetTimeoutSecondsUnit.Size = new System.Drawing.Size(47, 18);
        this.lbl_PulseNetTimeoutSecondsUnit.TabIndex = 24;
        this.lbl_PulseNetTimeoutSecondsUnit.Text = "seconds";
        // 
        // cb_PulseNetSNMPUseHighest
        // 
        this.cb_PulseNetSNMPUseHighest.Location = new System.Drawing.Point(514, 15);
        this.cb_PulseNetSNMPUseHighest.Name = "cb_PulseNetSNMPUseHighest";
        this.cb_PulseNetSNMPUseHighest.Size = new System.Drawing.Size(91, 18);
        this.cb_PulseNetSNMPUseHighest.TabIndex = 25;
        this.cb_PulseNetSNMPUseHighest.Text = "Use Highest";
        this.cb_PulseNetSNMPUseHighest.Visible = false;
        this.cb_PulseNetSNMPUseHighest.CheckStateChanged += new System.EventHandler(this.cb_PulseNetSNMPUseHighest_CheckStateChanged);
        // 
        // cb_EncodingDisabled
        // 
        this.cb_EncodingDisabled.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cb_EncodingDisabled.Location = new System.Drawing.Point(514, 15);
        this.cb_EncodingDisabled.Name = "cb_EncodingDisabled";
        this.cb_EncodingDisabled.Size = new System.Drawing.Size(142, 18);
        this.cb_EncodingDisabled.TabIndex = 26;
        this.cb_EncodingDisabled.Text = "Encoding is Disabled";
        this.cb_EncodingDisabled.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
        this.cb_EncodingDisabled.Visible = false;
        this.cb_EncodingDisabled.CheckStateChanged += new System.EventHandler(this.cb_EncodingDisabled_CheckStateChanged);
        // 
        // cb_DefaultSleepBeforeAndAfter
        // 
        this.cb_DefaultSleepBeforeAndAfter.Location = new System.Drawing.Point(377, 261);
        this.cb_DefaultSleepBeforeAndAfter.Name = "cb_DefaultSleepBeforeAndAfter";
        this.cb_DefaultSleepBeforeAndAfter.Size = new System.Drawing.Size(100, 18);
        this.cb_DefaultSleepBeforeAndAfter.TabIndex = 27;
        this.cb_DefaultSleepBeforeAndAfter.Text = "Use as default";
        this.cb_DefaultSleepBeforeAndAfter.CheckStateChanged += new System.EventHandler(this.cb_DefaultSleepBeforeAndAfter_CheckStateChanged);
        // 
        // lbl_SleepTimeBeforeAndAfterDelay
        // 
        this.lbl_SleepTimeBeforeAndAfterDelay.Location = new System.Drawing.Point(319, 288);
        this.lbl_SleepTimeBeforeAndAfterDelay.Name = "lbl_SleepTimeBeforeAndAfterDelay";
        this.lbl_SleepTimeBeforeAndAfterDelay.Size = new System.Drawing.Size(47, 18);
        this.lbl_SleepTimeBeforeAndAfterDelay.TabIndex = 29;
        this.lbl_SleepTimeBeforeAndAfterDelay.Text = "seconds";
        // 
        // ddl_SleepTimeBeforeAndAfter
        // 
        this.ddl_SleepTimeBeforeAndAfter.DefaultItemsCountInDropDown = 15;
        this.ddl_SleepTimeBeforeAndAfter.DropDownAnimationEnabled = false;
        this.ddl_SleepTimeBeforeAndAfter.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        radListDataItem22.Text = "20";
        radListDataItem23.Text = "21";
        radListDataItem24.Text = "22";
        radListDataItem25.Text = "23";
        radListDataItem26.Text = "24";
        radListDataItem27.Text = "25";
        radListDataItem28.Text = "26";
        radListDataItem29.Text = "27";
        radListDataItem30.Text = "28";
        radListDataItem31.Text = "29";
        radListDataItem32.Text = "30";
        radListDataItem33.Text = "31";
        radListDataItem34.Text = "32";
        radListDataItem35.Text = "33";
        radListDataItem36.Text = "34";
        radListDataItem37.Text = "35";
        radListDataItem38.Text = "36";
        radListDataItem39.Text = "37";
        radListDataItem40.Text = "38";
        radListDataItem41.Text = "39";
        radListDataItem42.Text = "40";
        radListDataItem43.Text = "41";
        radListDataItem44.Text = "42";
        radListDataItem45.Text = "43";
        radListDataItem46.Text = "44";
        radListDataItem47.Text = "45";
        radListDataItem48.Text = "46";
        radListDataItem49.Text = "47";
        radListDataItem50.Text = "48";
        radListDataItem51.Text = "49";
        radListDataItem52.Text = "50";
        radListDataItem53.Text = "51";
        radListDataItem54.Text = "52";
        radListDataItem55.Text = "53";
        radListDataItem56.Text = "54";
        radListDataItem57.Text = "55";
        radListDataItem58.Text = "56";
        radListDataItem59.Text = "57";
        radListDataItem60.Text = "58";
        radListDataItem61.Text = "59";
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem22);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem23);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem24);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem25);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem26);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem27);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem28);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem29);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem30);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem31);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem32);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem33);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem34);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem35);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem36);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem37);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem38);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem39);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem40);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem41);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem42);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem43);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem44);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem45);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem46);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem47);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem48);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem49);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem50);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem51);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem52);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem53);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem54);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem55);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem56);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem57);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem58);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem59);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem60);
        this.ddl_SleepTimeBeforeAndAfter.Items.Add(radListDataItem61);
        this.ddl_SleepTimeBeforeAndAfter.Location = new System.Drawing.Point(246, 285);
        this.ddl_SleepTimeBeforeAndAfter.Name = "ddl_SleepTimeBeforeAndAfter";
        this.ddl_SleepTimeBeforeAndAfter.Size = new System.Drawing.Size(70, 20);
        this.ddl_SleepTimeBeforeAndAfter.TabIndex = 28;
        this.ddl_SleepTimeBeforeAndAfter.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddl_SleepTimeBeforeAndAfter_SelectedIndexChanged);
        // 
        // lbl_SleepTimeBeforeAndAfterHint
        // 
        this.lbl_SleepTimeBeforeAndAfterHint.AutoSize = false;
        this.lbl_SleepTimeBeforeAndAfterHint.Location = new System.Drawing.Point(107, 285);
        this.lbl_SleepTimeBeforeAndAfterHint.Name = "lbl_SleepTimeBeforeAndAfterHint";
        this.lbl_SleepTimeBeforeAndAfterHint.Size = new System.Drawing.Size(134, 21);
        this.lbl_SleepTimeBeforeAndAfterHint.TabIndex = 30;
        this.lbl_SleepTimeBeforeAndAfterHint.Text = "(Default: 15 seconds)";
        this.lbl_SleepTimeBeforeAndAfterHint.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.lbl_SleepTimeBeforeAndAfterHint.UseWaitCursor = true;
        // 
        // btn_Export
        // 
        this.btn_Export.Location = new System.Drawing.Point(377, 321);
        this.btn_Export.Name = "btn_Export";
        this.btn_Export.Size = new System.Drawing.Size(105, 23);
        this.btn_Export.TabIndex = 31;
        this.btn_Export.Text = "Import Sync File";
        this.btn_Export.Visible = false;
        this.btn_Export.Click += new System.EventHandler(this.btn_UsePulseNetFile_Click);
        // 
        // rb_Username
        // 
        this.rb_Username.Controls.Add(this.rb_UseApiKey);
        this.rb_Username.Controls.Add(this.lbl_Pin);
        this.rb_Username.Controls.Add(this.lbl_SyncLogonHeader);
        this.rb_Username.Controls.Add(this.lbl_SyncPassword);
        this.rb_Username.Controls.Add(this.lbl_SyncUsername);
        this.rb_Username.Controls.Add(this.tb_SyncPassword);
        this.rb_Username.Controls.Add(this.tb_SyncUsername);
        this.rb_Username.Controls.Add(this.cb_UseLegacySync);
        this.rb_Username.Controls.Add(this.lbl_PulseNetTimeoutSeconds);
        this.rb_Username.Controls.Add(this.Lbl_PulseNetIPAddressHeader);
        this.rb_Username.Controls.Add(this.btn_Export);
        this.rb_Username.Controls.Add(this.cb_EncodingDisabled);
        this.rb_Username.Controls.Add(this.lbl_SleepTimeBeforeAndAfterHint);
        this.rb_Username.Controls.Add(this.tb_MachineAddress);
        this.rb_Username.Controls.Add(this.lbl_SleepTimeBeforeAndAfterDelay);
        this.rb_Username.Controls.Add(this.btn_CancelPulseNet);
        this.rb_Username.Controls.Add(this.ddl_SleepTimeBeforeAndAfter);
        this.rb_Username.Controls.Add(this.btn_SyncPulseNet);
        this.rb_Username.Controls.Add(this.cb_DefaultSleepBeforeAndAfter);
        this.rb_Username.Controls.Add(this.Lbl_PulseNetClearZoneQR);
        this.rb_Username.Controls.Add(this.cb_PulseNetSNMPUseHighest);
        this.rb_Username.Controls.Add(this.spn_TimeOut);
        this.rb_Username.Controls.Add(this.lbl_PulseNetTimeoutSecondsUnit);
        this.rb_Username.Controls.Add(this.lbl_TimeOutUnit);
        this.rb_Username.Controls.Add(this.ddl_PulseNetTimeoutSeconds);
        this.rb_Username.Controls.Add(this.Lbl_PulseNetAdvancedSettingsHeader);
        this.rb_Username.Controls.Add(this.lbl_SleepTimeBeforeAndAfter);
        this.rb_Username.Controls.Add(this.cb_VersionOne);
        this.rb_Username.Controls.Add(this.cb_UseGroups);
        this.rb_Username.Controls.Add(this.radPanel1);
        this.rb_Username.Controls.Add(this.spn_RetriesCount);
        this.rb_Username.Controls.Add(this.lbl_Retries);
        this.rb_Username.Controls.Add(this.lbl_ApiKey);
        this.rb_Username.Controls.Add(this.tb_ApiKey);
        this.rb_Username.Location = new System.Drawing.Point(22, 41);
        this.rb_Username.Name = "rb_Username";
        this.rb_Username.Size = new System.Drawing.Size(668, 366);
        this.rb_Username.TabIndex = 32;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.rb_Username.GetChildAt(0).GetChildAt(1))).Width = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.rb_Username.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.rb_Username.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.rb_Username.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.rb_Username.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
        // 
        // lbl_SyncLogonHeader
        // 
        this.lbl_SyncLogonHeader.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lbl_SyncLogonHeader.ForeColor = System.Drawing.Color.Black;
        this.lbl_SyncLogonHeader.Location = new System.Drawing.Point(244, 35);
        this.lbl_SyncLogonHeader.Name = "lbl_SyncLogonHeader";
        this.lbl_SyncLogonHeader.Size = new System.Drawing.Size(117, 14);
        this.lbl_SyncLogonHeader.TabIndex = 40;
        this.lbl_SyncLogonHeader.Text = "* Only Pin Supported";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lbl_SyncLogonHeader.GetChildAt(0))).Text = "* Only Pin Supported";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lbl_SyncLogonHeader.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        // 
        // lbl_SyncPassword
        // 
        this.lbl_SyncPassword.AutoSize = false;
        this.lbl_SyncPassword.Location = new System.Drawing.Point(74, 129);
        this.lbl_SyncPassword.Name = "lbl_SyncPassword";
        this.lbl_SyncPassword.Size = new System.Drawing.Size(166, 21);
        this.lbl_SyncPassword.TabIndex = 39;
        this.lbl_SyncPassword.Text = "Password";
        this.lbl_SyncPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lbl_SyncUsername
        // 
        this.lbl_SyncUsername.AutoSize = false;
        this.lbl_SyncUsername.Location = new System.Drawing.Point(3, 105);
        this.lbl_SyncUsername.Name = "lbl_SyncUsername";
        this.lbl_SyncUsername.Size = new System.Drawing.Size(237, 21);
        this.lbl_SyncUsername.TabIndex = 38;
        this.lbl_SyncUsername.Text = "Username";
        this.lbl_SyncUsername.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tb_SyncPassword
        // 
        this.tb_SyncPassword.Location = new System.Drawing.Point(246, 130);
        this.tb_SyncPassword.Name = "tb_SyncPassword";
        this.tb_SyncPassword.PasswordChar = '*';
        this.tb_SyncPassword.Size = new System.Drawing.Size(125, 20);
        this.tb_SyncPassword.TabIndex = 37;
        this.tb_SyncPassword.TextChanged += new System.EventHandler(this.tb_SyncPassword_TextChanged);
        // 
        // tb_SyncUsername
        // 
        this.tb_SyncUsername.Location = new System.Drawing.Point(246, 105);
        this.tb_SyncUsername.Name = "tb_SyncUsername";
        this.tb_SyncUsername.Size = new System.Drawing.Size(125, 20);
        this.tb_SyncUsername.TabIndex = 36;
        this.tb_SyncUsername.TextChanged += new System.EventHandler(this.tb_SyncUsername_TextChanged);
        // 
        // cb_UseLegacySync
        // 
        this.cb_UseLegacySync.Location = new System.Drawing.Point(246, 58);
        this.cb_UseLegacySync.Name = "cb_UseLegacySync";
        this.cb_UseLegacySync.Size = new System.Drawing.Size(15, 15);
        this.cb_UseLegacySync.TabIndex = 35;
        this.cb_UseLegacySync.CheckStateChanged += new System.EventHandler(this.cb_LegacySync_CheckStateChanged);
        // 
        // lbl_PulseNetTimeoutSeconds
        // 
        this.lbl_PulseNetTimeoutSeconds.AutoSize = false;
        this.lbl_PulseNetTimeoutSeconds.Location = new System.Drawing.Point(3, 54);
        this.lbl_PulseNetTimeoutSeconds.Name = "lbl_PulseNetTimeoutSeconds";
        this.lbl_PulseNetTimeoutSeconds.Size = new System.Drawing.Size(238, 21);
        this.lbl_PulseNetTimeoutSeconds.TabIndex = 34;
        this.lbl_PulseNetTimeoutSeconds.Text = "Connection Timeout Sec";
        this.lbl_PulseNetTimeoutSeconds.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // rb_PulseNetUsername
        // 
        this.rb_PulseNetUsername.Location = new System.Drawing.Point(3, 5);
        this.rb_PulseNetUsername.Name = "rb_PulseNetUsername";
        this.rb_PulseNetUsername.Size = new System.Drawing.Size(58, 18);
        this.rb_PulseNetUsername.TabIndex = 49;
        this.rb_PulseNetUsername.TabStop = false;
        this.rb_PulseNetUsername.Text = "API Key";
        this.rb_PulseNetUsername.CheckStateChanged += new System.EventHandler(this.rb_UseApiKey_CheckStateChanged);
        // 
        // rb_Pin
        // 
        this.rb_Pin.CheckState = System.Windows.Forms.CheckState.Checked;
        this.rb_Pin.Location = new System.Drawing.Point(74, 5);
        this.rb_Pin.Name = "rb_Pin";
        this.rb_Pin.Size = new System.Drawing.Size(122, 18);
        this.rb_Pin.TabIndex = 48;
        this.rb_Pin.Text = "Use Pin";
        this.rb_Pin.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
        // 
        // lbl_Pin
        // 
        this.lbl_Pin.AutoSize = false;
        this.lbl_Pin.Location = new System.Drawing.Point(18, 81);
        this.lbl_Pin.Name = "lbl_Pin";
        this.lbl_Pin.Size = new System.Drawing.Size(222, 18);
        this.lbl_Pin.TabIndex = 47;
        this.lbl_Pin.Text = "Sync Logon";
        this.lbl_Pin.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // rb_UseApiKey
        // 
        this.rb_UseApiKey.Controls.Add(this.rb_PulseNetUsername);
        this.rb_UseApiKey.Controls.Add(this.rb_Pin);
        this.rb_UseApiKey.Location = new System.Drawing.Point(243, 75);
        this.rb_UseApiKey.Name = "rb_UseApiKey";
        this.rb_UseApiKey.Size = new System.Drawing.Size(212, 27);
        this.rb_UseApiKey.TabIndex = 33;
        this.rb_UseApiKey.GetChildAt(0).GetChildAt(1).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
        // 
        // lbl_ApiKey
        // 
        this.lbl_ApiKey.AutoSize = false;
        this.lbl_ApiKey.Location = new System.Drawing.Point(3, 106);
        this.lbl_ApiKey.Name = "lbl_ApiKey";
        this.lbl_ApiKey.Size = new System.Drawing.Size(237, 21);
        this.lbl_ApiKey.TabIndex = 48;
        this.lbl_ApiKey.Text = "API Key";
        this.lbl_ApiKey.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tb_ApiKey
        // 
        this.tb_ApiKey.Location = new System.Drawing.Point(246, 105);
        this.tb_ApiKey.Name = "tb_ApiKey";
        this.tb_ApiKey.Size = new System.Drawing.Size(125, 20);
        this.tb_ApiKey.TabIndex = 49;
        this.tb_ApiKey.TextChanged += new System.EventHandler(this.tb_ApiKey_TextChanged);
        // 
        // PulseNetSyncForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(725, 601);
        this.Controls.Add(this.rb_Username);
        this.Controls.Add(this.Lbl_PulseNetClearZoneImage);
        this.Controls.Add(this.Lbl_PulseNetClearZoneFP);
        this.Controls.Add(this.Lbl_PulseNetHeader);
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Name = "PulseNetForm";
        this.RootElement.ApplyShapeToControl = true;
        this.Text = "PulseNET";
        this.Shown += new System.EventHandler(this.PulseNetSyncForm_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetIPAddressHeader)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_MachineAddress)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_CancelPulseNet)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_SyncPulseNet)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetHeader)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetClearZoneFP)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetClearZoneImage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetClearZoneQR)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spn_TimeOut)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_TimeOutUnit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Lbl_PulseNetAdvancedSettingsHeader)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_VersionOne)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
        this.radPanel1.ResumeLayout(false);
        this.radPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ddl_SNMPUseDefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_VersionHighest)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_UnencryptedTransmission)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_Retries)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spn_RetriesCount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_UseGroups)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SleepTimeBeforeAndAfter)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ddl_PulseNetTimeoutSeconds)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_PulseNetTimeoutSecondsUnit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_PulseNetSNMPUseHighest)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_EncodingDisabled)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_DefaultSleepBeforeAndAfter)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SleepTimeBeforeAndAfterDelay)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ddl_SleepTimeBeforeAndAfter)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SleepTimeBeforeAndAfterHint)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Export)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_Username)).EndInit();
        this.rb_Username.ResumeLayout(false);
        this.rb_Username.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SyncLogonHeader)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SyncPassword)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_SyncUsername)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_SyncPassword)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_SyncUsername)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_UseLegacySync)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_PulseNetTimeoutSeconds)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_PulseNetUsername)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_Pin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_Pin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rb_UseApiKey)).EndInit();
        this.rb_UseApiKey.ResumeLayout(false);
        this.rb_UseApiKey.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_ApiKey)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_ApiKey)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private Telerik.WinControls.UI.RadLabel Lbl_PulseNetIPAddressHeader;
    private Telerik.WinControls.UI.RadTextBox tb_MachineAddress;
    private Telerik.WinControls.UI.RadButton btn_CancelPulseNet;
    private Telerik.WinControls.UI.RadButton btn_SyncPulseNet;
    private Telerik.WinControls.UI.RadLabel Lbl_PulseNetHeader;
    private Telerik.WinControls.UI.RadLabel Lbl_PulseNetClearZoneFP;
    private Telerik.WinControls.UI.RadLabel Lbl_PulseNetClearZoneImage;
    private Telerik.WinControls.UI.RadLabel Lbl_PulseNetClearZoneQR;
    private Telerik.WinControls.UI.RadSpinEditor spn_TimeOut;
    private Telerik.WinControls.UI.RadLabel lbl_TimeOutUnit;
    private Telerik.WinControls.UI.RadLabel Lbl_PulseNetAdvancedSettingsHeader;
    private Telerik.WinControls.UI.RadCheckBox cb_VersionOne;
    private Telerik.WinControls.UI.RadPanel radPanel1;
    private Telerik.WinControls.UI.RadRadioButton rb_VersionHighest;
    private Telerik.WinControls.UI.RadRadioButton rb_UnencryptedTransmission;
    private Telerik.WinControls.UI.RadLabel lbl_Retries;
    private Telerik.WinControls.UI.RadDropDownList ddl_SNMPUseDefault;
    private Telerik.WinControls.UI.RadSpinEditor spn_RetriesCount;
    private Telerik.WinControls.UI.RadCheckBox cb_UseGroups;
    private Telerik.WinControls.UI.RadLabel lbl_SleepTimeBeforeAndAfter;
    private Telerik.WinControls.UI.RadDropDownList ddl_PulseNetTimeoutSeconds;
    private Telerik.WinControls.UI.RadLabel lbl_PulseNetTimeoutSecondsUnit;
    private Telerik.WinControls.UI.RadCheckBox cb_PulseNetSNMPUseHighest;
    private Telerik.WinControls.UI.RadCheckBox cb_EncodingDisabled;
    private Telerik.WinControls.UI.RadCheckBox cb_DefaultSleepBeforeAndAfter;
    private Telerik.WinControls.UI.RadLabel lbl_SleepTimeBeforeAndAfterDelay;
    private Telerik.WinControls.UI.RadDropDownList ddl_SleepTimeBeforeAndAfter;
    private Telerik.WinControls.UI.RadLabel lbl_SleepTimeBeforeAndAfterHint;
    private Telerik.WinControls.UI.RadButton btn_Export;
    private Telerik.WinControls.UI.RadPanel rb_Username;
    private Telerik.WinControls.UI.RadCheckBox cb_UseLegacySync;
    private Telerik.WinControls.UI.RadLabel lbl_PulseNetTimeoutSeconds;
    private Telerik.WinControls.UI.RadTextBox tb_SyncUsername;
    private Telerik.WinControls.UI.RadTextBox tb_SyncPassword;
    private Telerik.WinControls.UI.RadLabel lbl_SyncPassword;
    private Telerik.WinControls.UI.RadLabel lbl_SyncUsername;
    private Telerik.WinControls.UI.RadLabel lbl_SyncLogonHeader;
    private Telerik.WinControls.UI.RadLabel lbl_ApiKey;
    private Telerik.WinControls.UI.RadPanel rb_UseApiKey;
    private Telerik.WinControls.UI.RadRadioButton rb_PulseNetUsername;
    private Telerik.WinControls.UI.RadRadioButton rb_Pin;
    private Telerik.WinControls.UI.RadLabel lbl_Pin;
    private Telerik.WinControls.UI.RadTextBox tb_ApiKey;

}
