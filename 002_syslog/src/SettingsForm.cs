/*
 * Shows a settings window whose checkboxes mirror on/off flags kept in a Common.DefaultSettings
 * object that is read from and written back to persistent storage. The constructor builds the
 * controls, then LoadSettings copies each stored flag into its checkbox. Saving copies every
 * checkbox back into a freshly read settings object, writes it, tells the user the application
 * must be closed for the changes to apply, and then calls AppContext to reload and refresh. Two
 * checkboxes form a chain: power management gates the sub-option box, and both gate the connect
 * button, a rule kept in one method that runs on load and on each change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JALVATRA.RadioTools;
using Common = JALVATRA.RadioTools.Common;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public sealed class SettingsForm : RadForm
{
    /// <summary>
    /// Container for designer components; it is disposed in Dispose only when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Telerik.WinControls.UI.RadLabel lblUserInterface;
    private Telerik.WinControls.UI.RadCheckBox chkUbiquiti;
    private Telerik.WinControls.UI.RadCheckBox chkFreeWave;
    private Telerik.WinControls.UI.RadLabel lblDeviceTypes;
    private Telerik.WinControls.UI.RadLabel lblRadioTypes;
    private Telerik.WinControls.UI.RadLabel lblCradlepoint;
    private Telerik.WinControls.UI.RadButton btnConnectCradlepoint;
    private Telerik.WinControls.UI.RadCheckBox chkPowerICam;
    private Telerik.WinControls.UI.RadCheckBox chkEthRI;
    private Telerik.WinControls.UI.RadLabel lblLocalPowerNote;
    private Telerik.WinControls.UI.RadLabel lblLocalPower;
    private Telerik.WinControls.UI.RadCheckBox chkEnablePowerManagement;
    private Telerik.WinControls.UI.RadLabel lblPowerContactDescription;
    private Telerik.WinControls.UI.RadLabel lblPowerContact;
    private Telerik.WinControls.UI.RadButton btnSave;
    private Telerik.WinControls.UI.RadLabel lblPowerContactRequirement;
    private Telerik.WinControls.UI.RadLabel lblEnablePowerManagement;
    private Telerik.WinControls.UI.RadCheckBox chkShowTreeNodeCounts;
    private Telerik.WinControls.UI.RadCheckBox chkSerial;
    private Telerik.WinControls.UI.RadCheckBox chkLanExtended;
    private Telerik.WinControls.UI.RadCheckBox chkNarrowband;
    private Telerik.WinControls.UI.RadCheckBox chkFreeWaveSerial;
    private Telerik.WinControls.UI.RadCheckBox chk4RF;
    private Telerik.WinControls.UI.RadCheckBox chkSierraWireless;
    private Telerik.WinControls.UI.RadCheckBox chkTreeAdvancedSearch;
    private Telerik.WinControls.UI.RadCheckBox chkRadwin;
    private Telerik.WinControls.UI.RadCheckBox chkIntrepid;
    private Telerik.WinControls.UI.RadCheckBox chkCambium;
    private Telerik.WinControls.UI.RadCheckBox chkCradlepoint;
    private Telerik.WinControls.UI.RadCheckBox chkMimoMax;
    private Telerik.WinControls.UI.RadCheckBox chkOndas;
    private Telerik.WinControls.UI.RadCheckBox chkMicrohard;
    /// <summary>
    /// Groups the power-contact checkboxes, labels and the connect button so they are laid out
    /// together.
    /// </summary>
    private System.Windows.Forms.Panel pnlLocalPowerManager;
    private Telerik.WinControls.UI.RadLabel lblPowerSettings;
    private Telerik.WinControls.UI.RadLabel lblPowerSettingsNote;
    private Telerik.WinControls.UI.RadCheckBox chkRedLion;
    private Telerik.WinControls.UI.RadCheckBox chkXetaWave;
    private Telerik.WinControls.UI.RadCheckBox chkPhoenix;
    private Telerik.WinControls.UI.RadCheckBox chkSiklu;
    private Telerik.WinControls.UI.RadCheckBox chkEltek;
    private Telerik.WinControls.UI.RadCheckBox chkKinetics;

    public SettingsForm()
    {
        // Must run first, because the checkbox fields are null until InitializeComponent creates
        // them and LoadSettings writes to them.
        InitializeComponent();
        LoadSettings();
    }

    /// <summary>
    /// Each checkbox is set from the matching flag. A change in Checked raises CheckStateChanged,
    /// so the two power handlers can already fire during this method.
    /// </summary>
    private void LoadSettings()
    {
        // Reads the stored values fresh on each open, so the form reflects what is currently saved
        // rather than what an earlier instance showed.
        Common.DefaultSettings defaultSettings = Common.DefaultSettings.ReadFromIni();

        chkEnablePowerManagement.Checked = defaultSettings.PowerContact.Enabled;
        chkPowerICam.Checked = defaultSettings.PowerContact.PowerICamEnabled;
        chkEthRI.Checked = defaultSettings.EthRI.Enabled;
        chkCambium.Checked = defaultSettings.Cambium.Enabled;
        chkCradlepoint.Checked = defaultSettings.Cradlepoint.Enabled;
        chk4RF.Checked = defaultSettings._4RF.Enabled;
        chkNarrowband.Checked = defaultSettings.Narrowband.Enabled;
        chkLanExtended.Checked = defaultSettings.LanExtended.Enabled;
        chkFreeWave.Checked = defaultSettings.FreeWave.Enabled;
        chkFreeWaveSerial.Checked = defaultSettings.FreeWaveSerial.Enabled;
        chkRadwin.Checked = defaultSettings.Radwin.Enabled;
        chkRedLion.Checked = defaultSettings.RedLion.Enabled;
        chkIntrepid.Checked = defaultSettings.Intrepid.Enabled;
        chkSierraWireless.Checked = defaultSettings.SierraWireless.Enabled;
        chkUbiquiti.Checked = defaultSettings.Ubiquiti.Enabled;
        chkSerial.Checked = defaultSettings.Serial.Enabled;
        chkShowTreeNodeCounts.Checked = defaultSettings.UI.ShowTreeNodeCounts;
        chkTreeAdvancedSearch.Checked = defaultSettings.UI.TreeAdvancedSearch;
        chkMimoMax.Checked = defaultSettings.MimoMax.Enabled;
        chkMicrohard.Checked = defaultSettings.Microhard.Enabled;
        chkOndas.Checked = defaultSettings.Ondas.Enabled;
        chkXetaWave.Checked = defaultSettings.XetaWave.Enabled;
        chkPhoenix.Checked = defaultSettings.Phoenix.Enabled;
        chkSiklu.Checked = defaultSettings.Siklu.Enabled;
        chkEltek.Checked = defaultSettings.Eltek.Enabled;
        chkKinetics.Checked = defaultSettings.Kinetics.Enabled;

        // Needed even though the handlers may already have fired. If both power flags are stored
        // as false, Checked does not change from its initial value, no event is raised, and
        // without this call the dependent controls would keep their designer states.
        UpdatePowerControls();
    }

    /// <summary>
    /// Copies all checkbox states back in the same field order as LoadSettings. Keep the two lists
    /// in step when adding a device type.
    /// </summary>
    private void SaveSettings()
    {
        // Starts from a fresh read rather than a new object, so any settings fields this form does
        // not assign are written back with the values just read.
        Common.DefaultSettings defaultSettings = Common.DefaultSettings.ReadFromIni();

        defaultSettings.PowerContact.Enabled = chkEnablePowerManagement.Checked;
        defaultSettings.PowerContact.PowerICamEnabled = chkPowerICam.Checked;
        defaultSettings.EthRI.Enabled = chkEthRI.Checked;
        defaultSettings.Cambium.Enabled = chkCambium.Checked;
        defaultSettings.Cradlepoint.Enabled = chkCradlepoint.Checked;
        defaultSettings._4RF.Enabled = chk4RF.Checked;
        defaultSettings.Narrowband.Enabled = chkNarrowband.Checked;
        defaultSettings.LanExtended.Enabled = chkLanExtended.Checked;
        defaultSettings.FreeWave.Enabled = chkFreeWave.Checked;
        defaultSettings.FreeWaveSerial.Enabled = chkFreeWaveSerial.Checked;
        defaultSettings.Radwin.Enabled = chkRadwin.Checked;
        defaultSettings.RedLion.Enabled = chkRedLion.Checked;
        defaultSettings.Intrepid.Enabled = chkIntrepid.Checked;
        defaultSettings.SierraWireless.Enabled = chkSierraWireless.Checked;
        defaultSettings.Ubiquiti.Enabled = chkUbiquiti.Checked;
        defaultSettings.Serial.Enabled = chkSerial.Checked;
        defaultSettings.UI.ShowTreeNodeCounts = chkShowTreeNodeCounts.Checked;
        defaultSettings.UI.TreeAdvancedSearch = chkTreeAdvancedSearch.Checked;
        defaultSettings.MimoMax.Enabled = chkMimoMax.Checked;
        defaultSettings.Microhard.Enabled = chkMicrohard.Checked;
        defaultSettings.Ondas.Enabled = chkOndas.Checked;
        defaultSettings.XetaWave.Enabled = chkXetaWave.Checked;
        defaultSettings.Phoenix.Enabled = chkPhoenix.Checked;
        defaultSettings.Siklu.Enabled = chkSiklu.Checked;
        defaultSettings.Eltek.Enabled = chkEltek.Checked;
        defaultSettings.Kinetics.Enabled = chkKinetics.Checked;


        // Persists the whole settings object in one call after all fields are assigned.
        Common.DefaultSettings.WriteToIni(defaultSettings);

        // Modal, so the caller's reload and refresh run only after the user dismisses this
        // message.
        System.Windows.Forms.MessageBox.Show("You must close the RadioAdmin application for your changes to apply.", "Settings Changed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
    }

    /// <summary>
    /// Derives enabled states from the two power checkboxes. With power management on and the
    /// sub-option on, the button is enabled. With power management off, both the sub-option box and
    /// the button are disabled, and the sub-option keeps its checked value.
    /// </summary>
    private void UpdatePowerControls()
    {
        chkPowerICam.Enabled = chkEnablePowerManagement.Checked;
        // Requires both boxes. Clearing either one disables the button, even while the other stays
        // checked.
        btnConnectCradlepoint.Enabled = chkEnablePowerManagement.Checked && chkPowerICam.Checked;
    }


    private void btnConnectCradlepoint_Click(object sender, EventArgs e)
    {
        ConnectionSettingsForm connectionSettingsForm = new ConnectionSettingsForm();
        // Shown modally, so the settings form cannot be used until the connection dialog closes.
        connectionSettingsForm.ShowDialog();
    }

    /// <summary>
    /// Both power checkboxes route to the same method, so the enable rule lives in one place.
    /// </summary>
    private void chkEnablePowerManagement_CheckStateChanged(object sender, EventArgs e)
    {
        UpdatePowerControls();
    }

    private void chkPowerICam_CheckStateChanged(object sender, EventArgs e)
    {
        UpdatePowerControls();
    }
    /// <summary>
    /// Ordered so that the settings are written before the reload and refresh calls run.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        SaveSettings();
        // Runs after SaveSettings has written, so a reload sees the new values.
        AppContext.ReloadSettings();
        AppContext.RefreshViews();
    }
    /// <summary>
    /// Disposes the component container only on an explicit Dispose, not from a finalizer, and then
    /// defers to the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    ///     Required method for Designer support - do not modify the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblUserInterface = new Telerik.WinControls.UI.RadLabel();
        this.chkUbiquiti = new Telerik.WinControls.UI.RadCheckBox();
        this.chkFreeWave = new Telerik.WinControls.UI.RadCheckBox();
        this.lblDeviceTypes = new Telerik.WinControls.UI.RadLabel();
        this.lblRadioTypes = new Telerik.WinControls.UI.RadLabel();
        this.lblCradlepoint = new Telerik.WinControls.UI.RadLabel();
        this.btnConnectCradlepoint = new Telerik.WinControls.UI.RadButton();
        this.chkPowerICam = new Telerik.WinControls.UI.RadCheckBox();
        this.chkEthRI = new Telerik.WinControls.UI.RadCheckBox();
        this.lblLocalPowerNote = new Telerik.WinControls.UI.RadLabel();
        this.lblLocalPower = new Telerik.WinControls.UI.RadLabel();
        this.chkEnablePowerManagement = new Telerik.WinControls.UI.RadCheckBox();
        this.lblPowerContactDescription = new Telerik.WinControls.UI.RadLabel();
        this.lblPowerContact = new Telerik.WinControls.UI.RadLabel();
        this.btnSave = new Telerik.WinControls.UI.RadButton();
        this.lblPowerContactRequirement = new Telerik.WinControls.UI.RadLabel();
        this.lblEnablePowerManagement = new Telerik.WinControls.UI.RadLabel();
        this.chkShowTreeNodeCounts = new Telerik.WinControls.UI.RadCheckBox();
        this.chkSerial = new Telerik.WinControls.UI.RadCheckBox();
        this.chkLanExtended = new Telerik.WinControls.UI.RadCheckBox();
        this.chkNarrowband = new Telerik.WinControls.UI.RadCheckBox();
        this.chkFreeWaveSerial = new Telerik.WinControls.UI.RadCheckBox();
        this.chk4RF = new Telerik.WinControls.UI.RadCheckBox();
        this.chkSierraWireless = new Telerik.WinControls.UI.RadCheckBox();
        this.chkTreeAdvancedSearch = new Telerik.WinControls.UI.RadCheckBox();
        this.chkRadwin = new Telerik.WinControls.UI.RadCheckBox();
        this.chkIntrepid = new Telerik.WinControls.UI.RadCheckBox();
        this.chkCambium = new Telerik.WinControls.UI.RadCheckBox();
        this.chkCradlepoint = new Telerik.WinControls.UI.RadCheckBox();
        this.chkMimoMax = new Telerik.WinControls.UI.RadCheckBox();
        this.chkOndas = new Telerik.WinControls.UI.RadCheckBox();
        this.chkMicrohard = new Telerik.WinControls.UI.RadCheckBox();
        this.pnlLocalPowerManager = new System.Windows.Forms.Panel();
        this.lblPowerSettings = new Telerik.WinControls.UI.RadLabel();
        this.lblPowerSettingsNote = new Telerik.WinControls.UI.RadLabel();
        this.chkRedLion = new Telerik.WinControls.UI.RadCheckBox();
        this.chkXetaWave = new Telerik.WinControls.UI.RadCheckBox();
        this.chkPhoenix = new Telerik.WinControls.UI.RadCheckBox();
        this.chkSiklu = new Telerik.WinControls.UI.RadCheckBox();
        this.chkEltek = new Telerik.WinControls.UI.RadCheckBox();
        this.chkKinetics = new Telerik.WinControls.UI.RadCheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.lblUserInterface)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkUbiquiti)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkFreeWave)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblDeviceTypes)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblRadioTypes)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblCradlepoint)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnConnectCradlepoint)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkPowerICam)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkEthRI)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblLocalPowerNote)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblLocalPower)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkEnablePowerManagement)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPowerContactDescription)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPowerContact)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPowerContactRequirement)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblEnablePowerManagement)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkShowTreeNodeCounts)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkSerial)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkLanExtended)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkNarrowband)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkFreeWaveSerial)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chk4RF)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkSierraWireless)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkTreeAdvancedSearch)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkRadwin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkIntrepid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCambium)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCradlepoint)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkMimoMax)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkOndas)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkMicrohard)).BeginInit();
        this.pnlLocalPowerManager.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lblPowerSettings)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPowerSettingsNote)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkRedLion)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkXetaWave)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkPhoenix)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkSiklu)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkEltek)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkKinetics)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // lblUserInterface
        // 
        this.lblUserInterface.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblUserInterface.Location = new System.Drawing.Point(12, 5);
        this.lblUserInterface.Name = StringTable.Get(-2109376998);
        this.lblUserInterface.Size = new System.Drawing.Size(128, 21);
        this.lblUserInterface.TabIndex = 25;
        this.lblUserInterface.Text = StringTable.Get(-2109359754);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblUserInterface.GetChildAt(0))).Text = StringTable.Get(-2109359754);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblUserInterface.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // chkUbiquiti
        // 
        this.chkUbiquiti.AutoSize = false;
        this.chkUbiquiti.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkUbiquiti.Location = new System.Drawing.Point(695, 253);
        this.chkUbiquiti.Name = StringTable.Get(-2109387705);
        this.chkUbiquiti.Size = new System.Drawing.Size(133, 21);
        this.chkUbiquiti.TabIndex = 58;
        this.chkUbiquiti.Text = StringTable.Get(-2109387586);
        this.chkUbiquiti.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkFreeWave
        // 
        this.chkFreeWave.AutoSize = false;
        this.chkFreeWave.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkFreeWave.Location = new System.Drawing.Point(329, 227);
        this.chkFreeWave.Name = StringTable.Get(-2109387602);
        this.chkFreeWave.Size = new System.Drawing.Size(133, 21);
        this.chkFreeWave.TabIndex = 57;
        this.chkFreeWave.Text = StringTable.Get(-2109387643);
        this.chkFreeWave.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblDeviceTypes
        // 
        this.lblDeviceTypes.Location = new System.Drawing.Point(51, 179);
        this.lblDeviceTypes.Name = StringTable.Get(-2109387104);
        this.lblDeviceTypes.Size = new System.Drawing.Size(89, 18);
        this.lblDeviceTypes.TabIndex = 56;
        this.lblDeviceTypes.Text = StringTable.Get(-2109387526);
        // 
        // lblRadioTypes
        // 
        this.lblRadioTypes.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblRadioTypes.Location = new System.Drawing.Point(29, 155);
        this.lblRadioTypes.Name = StringTable.Get(-2109387161);
        this.lblRadioTypes.Size = new System.Drawing.Size(123, 18);
        this.lblRadioTypes.TabIndex = 55;
        this.lblRadioTypes.Text = StringTable.Get(-2109387565);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblRadioTypes.GetChildAt(0))).Text = StringTable.Get(-2109387565);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblRadioTypes.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // lblCradlepoint
        // 
        this.lblCradlepoint.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblCradlepoint.Location = new System.Drawing.Point(21, 88);
        this.lblCradlepoint.Name = StringTable.Get(-2109353809);
        this.lblCradlepoint.Size = new System.Drawing.Size(69, 18);
        this.lblCradlepoint.TabIndex = 54;
        this.lblCradlepoint.Text = StringTable.Get(-2109387574);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblCradlepoint.GetChildAt(0))).Text = StringTable.Get(-2109387574);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblCradlepoint.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // btnConnectCradlepoint
        // 
        this.btnConnectCradlepoint.BackColor = System.Drawing.Color.White;
        this.btnConnectCradlepoint.Enabled = false;
        this.btnConnectCradlepoint.Location = new System.Drawing.Point(327, 109);
        this.btnConnectCradlepoint.Name = "btnConnectCradlepoint";
        this.btnConnectCradlepoint.Size = new System.Drawing.Size(196, 23);
        this.btnConnectCradlepoint.TabIndex = 53;
        this.btnConnectCradlepoint.Text = "Connect to Cradlepoint Account...";
        this.btnConnectCradlepoint.Click += new System.EventHandler(this.btnConnectCradlepoint_Click);
        // 
        // chkPowerICam
        // 
        this.chkPowerICam.AutoSize = false;
        this.chkPowerICam.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkPowerICam.Enabled = false;
        this.chkPowerICam.Location = new System.Drawing.Point(7, 113);
        this.chkPowerICam.Name = "chkAdminiCam";
        this.chkPowerICam.Size = new System.Drawing.Size(202, 17);
        this.chkPowerICam.TabIndex = 52;
        this.chkPowerICam.Text = "Enable Power Management: iCam";
        this.chkPowerICam.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkPowerICam.CheckStateChanged += new System.EventHandler(this.chkPowerICam_CheckStateChanged);
        // 
        // chkEthRI
        // 
        this.chkEthRI.AutoSize = false;
        this.chkEthRI.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkEthRI.Location = new System.Drawing.Point(141, 372);
        this.chkEthRI.Name = StringTable.Get(-2109387854);
        this.chkEthRI.Size = new System.Drawing.Size(147, 17);
        this.chkEthRI.TabIndex = 51;
        this.chkEthRI.Text = StringTable.Get(-2109387861);
        this.chkEthRI.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblLocalPowerNote
        // 
        this.lblLocalPowerNote.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblLocalPowerNote.Location = new System.Drawing.Point(46, 173);
        this.lblLocalPowerNote.Name = StringTable.Get(-2109348939);
        this.lblLocalPowerNote.Size = new System.Drawing.Size(187, 13);
        this.lblLocalPowerNote.TabIndex = 50;
        this.lblLocalPowerNote.Text = StringTable.Get(-2109387902);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblLocalPowerNote.GetChildAt(0))).Text = StringTable.Get(-2109387902);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblLocalPowerNote.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // lblLocalPower
        // 
        this.lblLocalPower.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblLocalPower.Location = new System.Drawing.Point(21, 155);
        this.lblLocalPower.Name = StringTable.Get(-2109349286);
        this.lblLocalPower.Size = new System.Drawing.Size(196, 18);
        this.lblLocalPower.TabIndex = 49;
        this.lblLocalPower.Text = StringTable.Get(-2109387819);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblLocalPower.GetChildAt(0))).Text = StringTable.Get(-2109387819);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblLocalPower.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // chkEnablePowerManagement
        // 
        this.chkEnablePowerManagement.AutoSize = false;
        this.chkEnablePowerManagement.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkEnablePowerManagement.Location = new System.Drawing.Point(7, 58);
        this.chkEnablePowerManagement.Name = "chkEnablePowerManagement";
        this.chkEnablePowerManagement.Size = new System.Drawing.Size(146, 18);
        this.chkEnablePowerManagement.TabIndex = 48;
        this.chkEnablePowerManagement.Text = "Enable Power Management";
        this.chkEnablePowerManagement.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkEnablePowerManagement.CheckStateChanged += new System.EventHandler(this.chkEnablePowerManagement_CheckStateChanged);
        // 
        // lblPowerContactDescription
        // 
        this.lblPowerContactDescription.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPowerContactDescription.Location = new System.Drawing.Point(46, 23);
        this.lblPowerContactDescription.Name = StringTable.Get(-2109349255);
        this.lblPowerContactDescription.Size = new System.Drawing.Size(426, 13);
        this.lblPowerContactDescription.TabIndex = 47;
        this.lblPowerContactDescription.Text = "Administer power of selected device with a Power Contact cable connected to the smart UPS";
        this.lblPowerContactDescription.ThemeName = "Windows8";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblPowerContactDescription.GetChildAt(0))).Text = "Administer power of selected device with a Power Contact cable connected to the smart UPS";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblPowerContactDescription.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // lblPowerContact
        // 
        this.lblPowerContact.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPowerContact.Location = new System.Drawing.Point(21, 3);
        this.lblPowerContact.Name = StringTable.Get(-2109349115);
        this.lblPowerContact.Size = new System.Drawing.Size(98, 18);
        this.lblPowerContact.TabIndex = 46;
        this.lblPowerContact.Text = StringTable.Get(-2109388045);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblPowerContact.GetChildAt(0))).Text = StringTable.Get(-2109388045);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblPowerContact.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // btnSave
        // 
        this.btnSave.BackColor = System.Drawing.Color.White;
        this.btnSave.Location = new System.Drawing.Point(252, 525);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(95, 23);
        this.btnSave.TabIndex = 59;
        this.btnSave.Text = "Save";
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // lblPowerContactRequirement
        // 
        this.lblPowerContactRequirement.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPowerContactRequirement.Location = new System.Drawing.Point(53, 38);
        this.lblPowerContactRequirement.Name = StringTable.Get(-2109349513);
        this.lblPowerContactRequirement.Size = new System.Drawing.Size(201, 13);
        this.lblPowerContactRequirement.TabIndex = 60;
        this.lblPowerContactRequirement.Text = "Requires Smart UPS with Power Contact enabled";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblPowerContactRequirement.GetChildAt(0))).Text = "Requires Smart UPS with Power Contact enabled";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblPowerContactRequirement.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // lblEnablePowerManagement
        // 
        this.lblEnablePowerManagement.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold);
        this.lblEnablePowerManagement.Location = new System.Drawing.Point(29, 46);
        this.lblEnablePowerManagement.Name = StringTable.Get(-2109349804);
        this.lblEnablePowerManagement.Size = new System.Drawing.Size(197, 18);
        this.lblEnablePowerManagement.TabIndex = 61;
        this.lblEnablePowerManagement.Text = "Enable Power Management: PowerContact";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblEnablePowerManagement.GetChildAt(0))).Text = "Enable Power Management: PowerContact";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblEnablePowerManagement.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold);
        // 
        // chkShowTreeNodeCounts
        // 
        this.chkShowTreeNodeCounts.AutoSize = false;
        this.chkShowTreeNodeCounts.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowTreeNodeCounts.Location = new System.Drawing.Point(15, 72);
        this.chkShowTreeNodeCounts.Name = "chkAdminNodeCounts";
        this.chkShowTreeNodeCounts.Size = new System.Drawing.Size(273, 21);
        this.chkShowTreeNodeCounts.TabIndex = 62;
        this.chkShowTreeNodeCounts.Text = "Show Tree Node Counts";
        this.chkShowTreeNodeCounts.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkSerial
        // 
        this.chkSerial.AutoSize = false;
        this.chkSerial.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkSerial.Location = new System.Drawing.Point(850, 177);
        this.chkSerial.Name = StringTable.Get(-2109388469);
        this.chkSerial.Size = new System.Drawing.Size(154, 21);
        this.chkSerial.TabIndex = 63;
        this.chkSerial.Text = StringTable.Get(-2109388383);
        this.chkSerial.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkLanExtended
        // 
        this.chkLanExtended.AutoSize = false;
        this.chkLanExtended.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkLanExtended.Location = new System.Drawing.Point(325, 175);
        this.chkLanExtended.Name = StringTable.Get(-2109388386);
        this.chkLanExtended.Size = new System.Drawing.Size(137, 21);
        this.chkLanExtended.TabIndex = 64;
        this.chkLanExtended.Text = StringTable.Get(-2109388297);
        this.chkLanExtended.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkNarrowband
        // 
        this.chkNarrowband.AutoSize = false;
        this.chkNarrowband.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkNarrowband.Location = new System.Drawing.Point(151, 280);
        this.chkNarrowband.Name = StringTable.Get(-2109388315);
        this.chkNarrowband.Size = new System.Drawing.Size(137, 21);
        this.chkNarrowband.TabIndex = 65;
        this.chkNarrowband.Text = StringTable.Get(-2109388351);
        this.chkNarrowband.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkFreeWaveSerial
        // 
        this.chkFreeWaveSerial.AutoSize = false;
        this.chkFreeWaveSerial.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkFreeWaveSerial.Location = new System.Drawing.Point(329, 253);
        this.chkFreeWaveSerial.Name = StringTable.Get(-2109388748);
        this.chkFreeWaveSerial.Size = new System.Drawing.Size(133, 21);
        this.chkFreeWaveSerial.TabIndex = 57;
        this.chkFreeWaveSerial.Text = StringTable.Get(-2109388779);
        this.chkFreeWaveSerial.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chk4RF
        // 
        this.chk4RF.AutoSize = false;
        this.chk4RF.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chk4RF.Location = new System.Drawing.Point(209, 175);
        this.chk4RF.Name = StringTable.Get(-2109388786);
        this.chk4RF.Size = new System.Drawing.Size(79, 21);
        this.chk4RF.TabIndex = 66;
        this.chk4RF.Text = StringTable.Get(-2109388702);
        this.chk4RF.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkSierraWireless
        // 
        this.chkSierraWireless.AutoSize = false;
        this.chkSierraWireless.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkSierraWireless.Location = new System.Drawing.Point(696, 202);
        this.chkSierraWireless.Name = StringTable.Get(-2109388689);
        this.chkSierraWireless.Size = new System.Drawing.Size(133, 21);
        this.chkSierraWireless.TabIndex = 67;
        this.chkSierraWireless.Text = StringTable.Get(-2109388728);
        this.chkSierraWireless.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkTreeAdvancedSearch
        // 
        this.chkTreeAdvancedSearch.AutoSize = false;
        this.chkTreeAdvancedSearch.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkTreeAdvancedSearch.Location = new System.Drawing.Point(15, 99);
        this.chkTreeAdvancedSearch.Name = "chkTreeAdvancedSearch";
        this.chkTreeAdvancedSearch.Size = new System.Drawing.Size(273, 21);
        this.chkTreeAdvancedSearch.TabIndex = 68;
        this.chkTreeAdvancedSearch.Text = "Enable Tree \"Advanced Search\"";
        this.chkTreeAdvancedSearch.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkRadwin
        // 
        this.chkRadwin.AutoSize = false;
        this.chkRadwin.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkRadwin.Location = new System.Drawing.Point(481, 280);
        this.chkRadwin.Name = StringTable.Get(-2109388574);
        this.chkRadwin.Size = new System.Drawing.Size(154, 21);
        this.chkRadwin.TabIndex = 69;
        this.chkRadwin.Text = StringTable.Get(-2109388581);
        this.chkRadwin.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkIntrepid
        // 
        this.chkIntrepid.AutoSize = false;
        this.chkIntrepid.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkIntrepid.Location = new System.Drawing.Point(314, 201);
        this.chkIntrepid.Name = StringTable.Get(-2109388603);
        this.chkIntrepid.Size = new System.Drawing.Size(148, 21);
        this.chkIntrepid.TabIndex = 70;
        this.chkIntrepid.Text = StringTable.Get(-2109388996);
        this.chkIntrepid.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkCambium
        // 
        this.chkCambium.AutoSize = false;
        this.chkCambium.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkCambium.Location = new System.Drawing.Point(151, 202);
        this.chkCambium.Name = StringTable.Get(-2109389032);
        this.chkCambium.Size = new System.Drawing.Size(137, 21);
        this.chkCambium.TabIndex = 71;
        this.chkCambium.Text = StringTable.Get(-2109388944);
        this.chkCambium.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkCradlepoint
        // 
        this.chkCradlepoint.AutoSize = false;
        this.chkCradlepoint.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkCradlepoint.Location = new System.Drawing.Point(151, 226);
        this.chkCradlepoint.Name = StringTable.Get(-2109388959);
        this.chkCradlepoint.Size = new System.Drawing.Size(137, 21);
        this.chkCradlepoint.TabIndex = 72;
        this.chkCradlepoint.Text = StringTable.Get(-2109388963);
        this.chkCradlepoint.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkMimoMax
        // 
        this.chkMimoMax.AutoSize = false;
        this.chkMimoMax.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkMimoMax.Location = new System.Drawing.Point(481, 201);
        this.chkMimoMax.Name = StringTable.Get(-2109388878);
        this.chkMimoMax.Size = new System.Drawing.Size(154, 21);
        this.chkMimoMax.TabIndex = 73;
        this.chkMimoMax.Text = StringTable.Get(-2109388886);
        this.chkMimoMax.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkOndas
        // 
        this.chkOndas.AutoSize = false;
        this.chkOndas.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkOndas.Location = new System.Drawing.Point(481, 228);
        this.chkOndas.Name = StringTable.Get(-2109388901);
        this.chkOndas.Size = new System.Drawing.Size(154, 21);
        this.chkOndas.TabIndex = 74;
        this.chkOndas.Text = StringTable.Get(-2109388915);
        this.chkOndas.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkMicrohard
        // 
        this.chkMicrohard.AutoSize = false;
        this.chkMicrohard.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkMicrohard.Location = new System.Drawing.Point(481, 175);
        this.chkMicrohard.Name = StringTable.Get(-2109388808);
        this.chkMicrohard.Size = new System.Drawing.Size(154, 21);
        this.chkMicrohard.TabIndex = 75;
        this.chkMicrohard.Text = StringTable.Get(-2109388842);
        this.chkMicrohard.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // pnlLocalPowerManager
        // 
        this.pnlLocalPowerManager.Controls.Add(this.lblPowerContact);
        this.pnlLocalPowerManager.Controls.Add(this.lblPowerContactDescription);
        this.pnlLocalPowerManager.Controls.Add(this.chkEnablePowerManagement);
        this.pnlLocalPowerManager.Controls.Add(this.lblLocalPower);
        this.pnlLocalPowerManager.Controls.Add(this.lblLocalPowerNote);
        this.pnlLocalPowerManager.Controls.Add(this.chkPowerICam);
        this.pnlLocalPowerManager.Controls.Add(this.btnConnectCradlepoint);
        this.pnlLocalPowerManager.Controls.Add(this.lblCradlepoint);
        this.pnlLocalPowerManager.Controls.Add(this.lblPowerContactRequirement);
        this.pnlLocalPowerManager.Location = new System.Drawing.Point(481, 349);
        this.pnlLocalPowerManager.Name = "ptnLocalPowerManager";
        this.pnlLocalPowerManager.Size = new System.Drawing.Size(532, 228);
        this.pnlLocalPowerManager.TabIndex = 76;
        this.pnlLocalPowerManager.Visible = false;
        // 
        // lblPowerSettings
        // 
        this.lblPowerSettings.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPowerSettings.Location = new System.Drawing.Point(29, 331);
        this.lblPowerSettings.Name = StringTable.Get(-2109371056);
        this.lblPowerSettings.Size = new System.Drawing.Size(196, 18);
        this.lblPowerSettings.TabIndex = 77;
        this.lblPowerSettings.Text = StringTable.Get(-2109387819);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblPowerSettings.GetChildAt(0))).Text = StringTable.Get(-2109387819);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblPowerSettings.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // lblPowerSettingsNote
        // 
        this.lblPowerSettingsNote.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPowerSettingsNote.Location = new System.Drawing.Point(54, 349);
        this.lblPowerSettingsNote.Name = StringTable.Get(-2109370958);
        this.lblPowerSettingsNote.Size = new System.Drawing.Size(187, 13);
        this.lblPowerSettingsNote.TabIndex = 78;
        this.lblPowerSettingsNote.Text = StringTable.Get(-2109387902);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblPowerSettingsNote.GetChildAt(0))).Text = StringTable.Get(-2109387902);
        ((Telerik.WinControls.UI.RadLabelElement)(this.lblPowerSettingsNote.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // chkRedLion
        // 
        this.chkRedLion.AutoSize = false;
        this.chkRedLion.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkRedLion.Location = new System.Drawing.Point(682, 177);
        this.chkRedLion.Name = StringTable.Get(-2109388859);
        this.chkRedLion.Size = new System.Drawing.Size(147, 17);
        this.chkRedLion.TabIndex = 79;
        this.chkRedLion.Text = StringTable.Get(-2109389251);
        this.chkRedLion.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkXetaWave
        // 
        this.chkXetaWave.AutoSize = false;
        this.chkXetaWave.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkXetaWave.Location = new System.Drawing.Point(674, 280);
        this.chkXetaWave.Name = StringTable.Get(-2109389267);
        this.chkXetaWave.Size = new System.Drawing.Size(154, 21);
        this.chkXetaWave.TabIndex = 80;
        this.chkXetaWave.Text = StringTable.Get(-2109389308);
        this.chkXetaWave.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkPhoenix
        // 
        this.chkPhoenix.AutoSize = false;
        this.chkPhoenix.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkPhoenix.Location = new System.Drawing.Point(481, 253);
        this.chkPhoenix.Name = StringTable.Get(-2109389195);
        this.chkPhoenix.Size = new System.Drawing.Size(154, 21);
        this.chkPhoenix.TabIndex = 81;
        this.chkPhoenix.Text = StringTable.Get(-2109389203);
        this.chkPhoenix.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkSiklu
        // 
        this.chkSiklu.AutoSize = false;
        this.chkSiklu.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkSiklu.Location = new System.Drawing.Point(696, 229);
        this.chkSiklu.Name = StringTable.Get(-2109389218);
        this.chkSiklu.Size = new System.Drawing.Size(133, 21);
        this.chkSiklu.TabIndex = 82;
        this.chkSiklu.Text = StringTable.Get(-2109389136);
        this.chkSiklu.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkEltek
        // 
        this.chkEltek.AutoSize = false;
        this.chkEltek.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkEltek.Location = new System.Drawing.Point(134, 253);
        this.chkEltek.Name = StringTable.Get(-2109389149);
        this.chkEltek.Size = new System.Drawing.Size(154, 21);
        this.chkEltek.TabIndex = 83;
        this.chkEltek.Text = StringTable.Get(-2109389163);
        this.chkEltek.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkKinetics
        // 
        this.chkKinetics.AutoSize = false;
        this.chkKinetics.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.chkKinetics.Location = new System.Drawing.Point(308, 280);
        this.chkKinetics.Name = StringTable.Get(-2109389184);
        this.chkKinetics.Size = new System.Drawing.Size(154, 21);
        this.chkKinetics.TabIndex = 84;
        this.chkKinetics.Text = StringTable.Get(-2109389057);
        this.chkKinetics.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // SettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(1035, 627);
        this.Controls.Add(this.chkKinetics);
        this.Controls.Add(this.chkEltek);
        this.Controls.Add(this.chkSiklu);
        this.Controls.Add(this.chkPhoenix);
        this.Controls.Add(this.chkXetaWave);
        this.Controls.Add(this.chkEthRI);
        this.Controls.Add(this.lblPowerSettings);
        this.Controls.Add(this.lblPowerSettingsNote);
        this.Controls.Add(this.chkRedLion);
        this.Controls.Add(this.pnlLocalPowerManager);
        this.Controls.Add(this.chkMicrohard);
        this.Controls.Add(this.chkOndas);
        this.Controls.Add(this.chkMimoMax);
        this.Controls.Add(this.chkCradlepoint);
        this.Controls.Add(this.chkCambium);
        this.Controls.Add(this.chkIntrepid);
        this.Controls.Add(this.chkRadwin);
        this.Controls.Add(this.chkTreeAdvancedSearch);
        this.Controls.Add(this.chkSierraWireless);
        this.Controls.Add(this.chk4RF);
        this.Controls.Add(this.chkNarrowband);
        this.Controls.Add(this.chkLanExtended);
        this.Controls.Add(this.chkSerial);
        this.Controls.Add(this.chkShowTreeNodeCounts);
        this.Controls.Add(this.lblEnablePowerManagement);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.chkUbiquiti);
        this.Controls.Add(this.chkFreeWaveSerial);
        this.Controls.Add(this.chkFreeWave);
        this.Controls.Add(this.lblDeviceTypes);
        this.Controls.Add(this.lblRadioTypes);
        this.Controls.Add(this.lblUserInterface);
        this.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Name = "dlgAdministrator";
        this.RootElement.ApplyShapeToControl = true;
        this.Text = "dlgAdministrator";
        ((System.ComponentModel.ISupportInitialize)(this.lblUserInterface)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkUbiquiti)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkFreeWave)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblDeviceTypes)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblRadioTypes)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblCradlepoint)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnConnectCradlepoint)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkPowerICam)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkEthRI)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblLocalPowerNote)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblLocalPower)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkEnablePowerManagement)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPowerContactDescription)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPowerContact)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPowerContactRequirement)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblEnablePowerManagement)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkShowTreeNodeCounts)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkSerial)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkLanExtended)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkNarrowband)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkFreeWaveSerial)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chk4RF)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkSierraWireless)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkTreeAdvancedSearch)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkRadwin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkIntrepid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCambium)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCradlepoint)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkMimoMax)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkOndas)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkMicrohard)).EndInit();
        this.pnlLocalPowerManager.ResumeLayout(false);
        this.pnlLocalPowerManager.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lblPowerSettings)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPowerSettingsNote)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkRedLion)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkXetaWave)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkPhoenix)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkSiklu)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkEltek)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkKinetics)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
