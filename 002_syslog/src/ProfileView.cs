/*
 * A dialog for adding a device or editing a stored one: it turns control values into a
 * GenericDevice and saves it through DeviceStorageFactory. The constructor reads DefaultSettings
 * from the ini file and the supported-model table, fills the connection-type list and puts every
 * "(use default)" box in its checked state. LoadDevice then switches the form to edit mode: it
 * loads a device, applies it to the controls and recomputes the default boxes from the values.
 * Selection handlers cascade, from connection type to model groups, to models, to which control
 * groups are visible. A checked default box puts the AppContext.crp marker in its field. The
 * marker is saved unchanged, while other secrets are hashed. Saving validates, builds, stores,
 * closes the form and then raises the handlers registered through AddDeviceSaved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Utilities;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

public sealed partial class ProfileView : RadForm
{
    /// <summary>
    /// Model ids offered under the Serial connection type. Holds one entry when serial is enabled
    /// in the settings and none otherwise.
    /// </summary>
    private List<String> serialDevices;
    private DefaultSettings DefaultSettings;
    /// <summary>
    /// Maps a group name to its models. The keys fill cb_modelGroup and each list fills
    /// cb_deviceName_Items.
    /// </summary>
    private Dictionary<String, List<SupportedModel>> SupportedModels;
    private Boolean _IsEditMode;
    /// <summary>
    /// Handlers invoked after a successful save.
    /// </summary>
    private EventHandler changed;
    /// <summary>
    /// The loaded device in edit mode. BuildDeviceFromForm overwrites it with every build,
    /// including builds made for the test and SSH buttons.
    /// </summary>
    private GenericDevice device;
    /// <summary>
    /// Only applyDeviceFromSupportedModel sets these three fields. In add mode they stay null, so
    /// the saved serial numbers become just "0.".
    /// </summary>
    private String serialNumber;
    private String parentSerialNumber;
    private String deviceGroup;

    public ProfileView()
    {
        // Runs before anything else because the code below reads and changes designer-created
        // controls.
        InitializeComponent();

        DefaultSettings = DefaultSettings.ReadFromIni();
        // Must run before the connection list is built, because the IP Network entry depends on
        // the model count.
        LoadSupportedModels();

        serialDevices = new List<String>();
        if (DefaultSettings.Serial.Enabled == true) // Limit the types of serial devices to only the specified serial communications type
            serialDevices.Add(StringTable.bpv(-2109364631));

        // Drops the designer's two fixed items and re-adds only the connection types that are
        // available.
        cb_connType_Items.Items.Clear();

        if (serialDevices.Count > 0)
            cb_connType_Items.Items.Add("Serial");

        if (this.SupportedModels.Count > 0)
            cb_connType_Items.Items.Add("IP Network");

        // A single option is selected automatically, which fires the connection handler. With two
        // options, nothing is selected until the user picks one.
        if (cb_connType_Items.Items.Count == 1)
            this.cb_connType_Items.SelectedIndex = 0;

        this.lbl_rangeTO_secs.Visible = false;
        this.cb_relationship.Visible = false;
        this.lbl_relationship.Visible = false;
        this.cb_parentDevice.Visible = false;
        // The default SNMP version becomes a combo index. For example, version 2 gives index 1,
        // and 0 or less clamps to 0.
        this.cb_protocol.SelectedIndex = Math.Max(0,DefaultSettings.SNMP.Version - 1);
        this.cb_configType.SelectedIndex = -1;

        this.ck_ipReadIsDefault.Checked = true;
        this.ck_ipWriteIsDefault.Checked = true;
        this.ck_ipAuthIsDefault.Checked = true;
        this.ck_ipPrivIsDefault.Checked = true;
        this.ck_snmpPrivKeyIsDefault.Checked = true;
        this.ck_snmpUserIsDefault.Checked = true;
        this.ck_snmpPassIsDefault.Checked = true;
        this.ck_sshUserIsDefault.Checked = true;
        this.ck_sshPassIsDefault.Checked = true;
        this.ck_configTypeIsDefault.Checked = true;

        // Calling each handler directly applies the checked state to its field whether or not
        // setting Checked above raised CheckStateChanged.
        ipReadIsDefault_CheckedChanged(this.ck_ipReadIsDefault, EventArgs.Empty);
        ipWriteIsDefault_CheckedChanged(this.ck_ipWriteIsDefault, EventArgs.Empty);
        ipAuthIsDefault_CheckedChanged(this.ck_ipAuthIsDefault, EventArgs.Empty);
        ipPrivIsDefault_CheckedChanged(this.ck_ipPrivIsDefault, EventArgs.Empty);
        snmpPrivKeyIsDefault_CheckedChanged(this.ck_snmpPrivKeyIsDefault, EventArgs.Empty);
        snmpPassIsDefault_CheckedChanged(this.ck_snmpPassIsDefault, EventArgs.Empty);
        snmpUserIsDefault_CheckedChanged(this.ck_snmpUserIsDefault, EventArgs.Empty);
        sshUserIsDefault_CheckedChanged(this.ck_sshUserIsDefault, EventArgs.Empty);
        sshPassIsDefault_CheckedChanged(this.ck_sshPassIsDefault, EventArgs.Empty);
        configTypeIsDefault_CheckedChanged(this.ck_configTypeIsDefault, EventArgs.Empty);

        // The handler ignores its arguments, so null is acceptable. It returns at once when no
        // connection type is selected.
        cb_connType_Items_PositionChanged(this.cb_connType_Items, null);
    }

    public Boolean IsEditMode
    {
        get { return _IsEditMode; }
        private set { _IsEditMode = value; }
    }

    public void AddDeviceSaved(EventHandler handler)
    {
        changed += handler;
    }

    public void RemoveDeviceSaved(EventHandler handler)
    {
        changed -= handler;
    }

    /// <summary>
    /// The storage result is cast to DeviceLoadResult&lt;GenericDevice&gt;, and the cast throws on
    /// any other result type. The device is applied before the controls are disabled, and
    /// Application.DoEvents then processes pending window messages.
    /// </summary>
    public void LoadDevice(String deviceId)
    {
        device = ((DeviceLoadResult<GenericDevice>)DeviceStorageFactory.Default.Load(new DeviceLoadRequest { Scope = LoadScope.All, DeviceId = deviceId })).Device;
        applyDeviceFromSupportedModel();
        DisableForm();
        Application.DoEvents();

        // Set only after applying, so the model handler skips its DisableForm call during the
        // apply. BuildDeviceFromForm later uses this flag to keep the loaded id.
        IsEditMode = true;

        this.SaveButton.Text = StringTable.bpv(-2109349841);
        // Each secret box is checked when its field still holds the marker. The digest and privacy
        // boxes are checked when the value equals the default, and the config box when no protocol
        // is selected.
        ck_ipReadIsDefault.Checked = (this.tb_ipRead.Text == AppContext.crp);
        ck_ipWriteIsDefault.Checked = (this.tb_ipWrite.Text == AppContext.crp);
        ck_ipAuthIsDefault.Checked = (snmpV3AuthPanel.GetAuthenticationDigest() == DefaultSettings.SNMP.SNMPAuthenticationDigest);
        ck_ipPrivIsDefault.Checked = (snmpV3AuthPanel.GetPrivacyProtocol() == DefaultSettings.SNMP.SNMPEncryption);
        ck_snmpUserIsDefault.Checked = (snmpV3AuthPanel.GetUserName() == AppContext.crp);
        ck_snmpPassIsDefault.Checked = (snmpV3AuthPanel.GetPassword() == AppContext.crp);
        ck_snmpPrivKeyIsDefault.Checked = (snmpV3AuthPanel.GetPrivacyKey() == AppContext.crp);
        ck_sshUserIsDefault.Checked = (this.tb_sshUsername.Text == AppContext.crp);
        ck_sshPassIsDefault.Checked = (this.tb_sshPass.Text == AppContext.crp);
        ck_configTypeIsDefault.Checked = (this.cb_configType.SelectedIndex == -1);

        // Re-applies each box so that checked fields are disabled and hold the marker, and
        // unchecked fields are enabled.
        ipReadIsDefault_CheckedChanged(this.ck_ipReadIsDefault, EventArgs.Empty);
        ipWriteIsDefault_CheckedChanged(this.ck_ipWriteIsDefault, EventArgs.Empty);
        ipAuthIsDefault_CheckedChanged(this.ck_ipAuthIsDefault, EventArgs.Empty);
        ipPrivIsDefault_CheckedChanged(this.ck_ipPrivIsDefault, EventArgs.Empty);
        snmpPrivKeyIsDefault_CheckedChanged(this.ck_snmpPrivKeyIsDefault, EventArgs.Empty);
        snmpPassIsDefault_CheckedChanged(this.ck_snmpPassIsDefault, EventArgs.Empty);
        snmpUserIsDefault_CheckedChanged(this.ck_snmpUserIsDefault, EventArgs.Empty);
        sshUserIsDefault_CheckedChanged(this.ck_sshUserIsDefault, EventArgs.Empty);
        sshPassIsDefault_CheckedChanged(this.ck_sshPassIsDefault, EventArgs.Empty);
        configTypeIsDefault_CheckedChanged(this.ck_configTypeIsDefault, EventArgs.Empty);
    }

    #region Data Population
    private void LoadSupportedModels()
    {
        SupportedModels = JALVATRA.RadioTools.Common.SupportedModel.GetSupportedModels(DefaultSettings);
    }
    #endregion

    #region Event Handlers

    /// <summary>
    /// Refreshes the parent list for the new relationship. The test button is enabled only for the
    /// first relationship option.
    /// </summary>
    private void cb_relationship_PositionChanged(object sender, PositionChangedEventArgs args)
    {
        PopulateParentDeviceList();
        btn_testConnection.Enabled = cb_relationship.Text == "XBee_DeviceSystem";
    }

    /// <summary>
    /// Starts by hiding the unit-id row, the test button and the config panel and disabling SSH. It
    /// then branches into three cases: the serial model id, a fixed model id compared without case,
    /// and every other supported model.
    /// </summary>
    private void cb_deviceName_Items_PositionChanged(object sender, PositionChangedEventArgs args)
    {
        // these items hidden for now
        this.tb_comPort.Visible = false;
        this.btn_testConnection.Visible = false;
        this.lbl_rangeTimeout.Visible = false;

        this.btn_sshPayWare.Enabled = false;

        this.pn_configProtocolGroup.Visible = false;

        if (cb_deviceName_Items.SelectedItem == null)
            return;

        // Serial entries are plain strings whose text is the serial model id; every other entry
        // carries a SupportedModel in Value.
        String modelId = cb_deviceName_Items.SelectedItem.ToString() == StringTable.bpv(-2109364631) ?
            StringTable.bpv(-2109364631) :
            ((SupportedModel)(cb_deviceName_Items.SelectedItem).Value).ModelId;

        // The SSH button stays disabled for the serial model.
        btn_sshPayWare.Enabled = modelId != StringTable.bpv(-2109364631);

        // Show/Hide UI elements as necessary
        if (modelId == StringTable.bpv(-2109364631))
        {
            this.tb_name.Text = StringTable.bpv(-2109367870);
            this.tb_ipAddress.Text = StringTable.bpv(-2109368265);
            this.tb_ipAddress.ReadOnly = true;
            this.cb_baudrate.Visible = true;
            this.lbl_comDataBits.Visible = true;
            this.lbl_comParity.Visible = true;
            this.cb_dataBits.Visible = true;
            this.lbl_stopBits.Visible = true;
            this.cb_parity.Visible = true;
            this.lbl_baudRate.Visible = true;
            this.cb_stopBits.Visible = true;
            this.cb_baudrate.Text = StringTable.bpv(-2109348881);
            this.cb_dataBits.Text = StringTable.bpv(-2109348970);
            this.cb_parity.Text = StringTable.bpv(-2109349194);
            this.cb_stopBits.Text = StringTable.bpv(-2109349018);

            this.btn_findDev_Submit.Visible = true;
            this.snmpV3AuthPanel_SNMPv1andv2.Visible = false;
            this.gb_parentDev.Visible = false;
            this.lbl_commType.Visible = false;
            this.cb_protocol.Visible = false;
            this.lbl_comPort.Visible = false;
            this.tb_ipAddress.Visible = false;
        }
        else if (modelId.Equals("xbee", StringComparison.OrdinalIgnoreCase))
        {
            // Clears the name only if it still holds the serial placeholder set by the first
            // branch.
            if (this.tb_name.Text == StringTable.bpv(-2109367870))
                this.tb_name.Text = String.Empty;

            this.tb_name.ReadOnly = false;
            this.tb_ipAddress.Text = String.Empty;
            this.tb_ipAddress.ReadOnly = false;
            this.cb_baudrate.Visible = false;
            this.lbl_comDataBits.Visible = false;
            this.lbl_comParity.Visible = false;
            this.cb_dataBits.Visible = false;
            this.lbl_stopBits.Visible = false;
            this.cb_parity.Visible = false;
            this.lbl_baudRate.Visible = false;
            this.cb_stopBits.Visible = false;

            this.btn_findDev_Submit.Visible = false;
            this.snmpV3AuthPanel_SNMPv1andv2.Visible = false;
            this.gb_parentDev.Visible = false;
            this.lbl_commType.Visible = false;
            this.cb_protocol.Visible = false;

            this.tb_comPort.Visible = true;
            this.lbl_rangeTimeout.Visible = true;
            this.btn_testConnection.Visible = true;
            // The test button is enabled only for the first relationship option, matching the
            // relationship handler.
            this.btn_testConnection.Enabled = cb_relationship.Text == "XBee_DeviceSystem";
            this.lbl_comPort.Visible = true;
            this.tb_ipAddress.Visible = true;
        }
        else
        {
            this.btn_findDev_Submit.Visible = false;

            this.tb_name.Text = String.Empty;
            this.tb_name.ReadOnly = false;
            this.tb_ipAddress.Text = String.Empty;
            this.tb_ipAddress.ReadOnly = false;
            this.cb_baudrate.Visible = false;
            this.lbl_comDataBits.Visible = false;
            this.lbl_comParity.Visible = false;
            this.cb_dataBits.Visible = false;
            this.lbl_stopBits.Visible = false;
            this.cb_parity.Visible = false;
            this.lbl_baudRate.Visible = false;
            this.cb_stopBits.Visible = false;

            // Protocol index 0 or 1 shows the community panel, and index 2 shows the v3 panel.
            this.snmpV3AuthPanel_SNMPv1andv2.Visible = cb_protocol.SelectedIndex < 2;
            this.gb_parentDev.Visible = cb_protocol.SelectedIndex == 2;
            this.pn_configProtocolGroup.Visible = modelId.Equals(StringTable.bpv(-2109355384));

            // For one fixed model id the relationship row is hidden and the first option is
            // forced; every other model shows the row with nothing selected.
            lbl_rangeTO_secs.Visible = cb_relationship.Visible = !modelId.Equals(StringTable.bpv(-2109368301));
            cb_relationship.SelectedIndex = modelId.Equals(StringTable.bpv(-2109368301)) ? 0 : -1;

            lbl_commType.Visible = true;
            cb_protocol.Visible = true;

            // Unchecking fires the read handler, which clears the marker. The fixed read community
            // is written after that, so the handler cannot wipe it.
            this.ck_ipReadIsDefault.Checked = !modelId.Equals(StringTable.bpv(-2109368301));
            if (modelId.Equals(StringTable.bpv(-2109368301)))
                this.tb_ipRead.Text = StringTable.bpv(-2109368314);

            this.lbl_comPort.Visible = true;
            this.tb_ipAddress.Visible = true;
        }

        PopulateParentDeviceList();

        // In edit mode this keeps the identity controls disabled after a model change, since the
        // branches above only touch ReadOnly.
        if (IsEditMode)
        {
            DisableForm();
        }
    }

    private void RadForm_Closed(object sender, EventArgs e)
    {
        // Bound to the Cancel button; closing does not raise the saved handlers.
        this.Close();
    }

    private void cb_connType_Items_PositionChanged(object sender, PositionChangedEventArgs args)
    {
        if (cb_connType_Items.SelectedIndex == -1)
            return;

        // Both lists are cleared first, so a previously chosen group or model never survives a
        // connection-type change.
        cb_modelGroup.Items.Clear();
        cb_deviceName_Items.Items.Clear();

        if (cb_connType_Items.SelectedItem.ToString() == "Serial")
        {
            this.snmpV3AuthPanel_SNMPv1andv2.Visible = this.gb_parentDev.Visible = false;
            // The final serial port is the one from DefaultSettings further down; this value is
            // overwritten.
            this.tb_ipPort.Value = 7;
            this.btn_findDev_Submit.Visible = true;
            this.lbl_rangeTO_secs.Visible = false;
            this.cb_relationship.Visible = false;
            this.cb_baudrate.Visible = true;
            this.lbl_comDataBits.Visible = true;
            this.lbl_comParity.Visible = true;
            this.cb_dataBits.Visible = true;
            this.lbl_stopBits.Visible = true;
            this.cb_parity.Visible = true;
            this.lbl_baudRate.Visible = true;
            this.cb_stopBits.Visible = true;
            this.btn_findDev_Submit.Visible = true;

            this.cb_modelGroup.Items.Add(StringTable.bpv(-2109368201));
            // Selecting the group fires the group handler, which returns early for Serial, so the
            // serial model list added next is not replaced.
            this.cb_modelGroup.SelectedIndex = 0;

            this.cb_deviceName_Items.Text = String.Empty;
            this.cb_deviceName_Items.Items.AddRange(serialDevices.ToArray());
            // Selecting the serial model fires the model handler's serial branch. The list is
            // enabled only when more than one serial model is offered.
            this.cb_deviceName_Items.SelectedIndex = 0;
            this.cb_deviceName_Items.Enabled = cb_deviceName_Items.Items.Count > 1;

            this.tb_ipPort.Value = (decimal)DefaultSettings.Serial.Port;
            this.cb_baudrate.Text = DefaultSettings.Serial.BaudRate.ToString();
            this.cb_dataBits.Text = DefaultSettings.Serial.DataBits.ToString();
            this.cb_parity.Text = SerialDeviceHelper.ParityToString(DefaultSettings.Serial.Parity);
            this.cb_stopBits.Text = SerialDeviceHelper.StopBitsToString(DefaultSettings.Serial.StopBits);
        }

        if (cb_connType_Items.SelectedItem.ToString() == "IP Network")
        {
            this.tb_ipPort.Value = 161;
            this.btn_findDev_Submit.Visible = false;
            this.lbl_rangeTO_secs.Visible = true;
            this.cb_relationship.Visible = true;
            this.cb_baudrate.Visible = false;
            this.lbl_comDataBits.Visible = false;
            this.lbl_comParity.Visible = false;
            this.cb_dataBits.Visible = false;
            this.lbl_stopBits.Visible = false;
            this.cb_parity.Visible = false;
            this.lbl_baudRate.Visible = false;
            this.cb_stopBits.Visible = false;
            this.btn_findDev_Submit.Visible = false;

            // Shows a prompt text with nothing selected, and lists the groups in alphabetical
            // order of their keys.
            this.cb_modelGroup.Text = StringTable.bpv(-2109368194);
            this.cb_modelGroup.Items.AddRange(this.SupportedModels.Keys.OrderBy(key => key));
            this.cb_deviceName_Items.Enabled = true;
            this.tb_name.Text = String.Empty;
        }

        PopulateParentDeviceList();
    }

    private void cb_modelGroup_PositionChanged(object sender, PositionChangedEventArgs args)
    {
        // Serial fills its model list itself in the connection handler.
        if (cb_connType_Items.Text == "Serial")
            return;

        cb_deviceName_Items.Items.Clear();
        cb_deviceName_Items.Text = StringTable.bpv(-2109368194);

        // Models are listed by display name, and each item carries its SupportedModel as Value;
        // BuildDeviceFromForm and SaveCommunication read it back.
        if (cb_modelGroup.SelectedIndex != -1)
            cb_deviceName_Items.Items.AddRange(SupportedModels[cb_modelGroup.SelectedItem.Text]
                .OrderBy(model => model.DisplayName)
                .Select(model => new RadListDataItem(model.DisplayName, model)));
    }

    private void cb_protocol_SelectedIndexChanged(object sender, PositionChangedEventArgs args)
    {
        // Does nothing until a model is chosen, so changing the protocol combo does not show a
        // panel on an empty form.
        if (cb_deviceName_Items.Text != String.Empty)
        {
            snmpV3AuthPanel_SNMPv1andv2.Visible = cb_protocol.SelectedIndex < 2;
            gb_parentDev.Visible = cb_protocol.SelectedIndex == 2;
        }
    }
    #endregion

    #region AddDevice_Functions

    /// <summary>
    /// Returns the first failing rule's message, or null when all pass. For Serial only the model
    /// selection is checked.
    /// </summary>
    private String DoInitialValidation()
    {
        if (String.IsNullOrWhiteSpace(this.cb_deviceName_Items.Text))
            return "Select the source or model device";
        if (cb_connType_Items.Text == "IP Network")
        {
            if (String.IsNullOrWhiteSpace(this.tb_name.Text))
                return "Enter the new device's name";
            if (String.IsNullOrWhiteSpace(this.tb_ipAddress.Text))
                return "Enter the new device's IP address";
            if (!JALVATRA.RadioTools.Utilities.DataValidation.IsValidIP(this.tb_ipAddress.Text))
                return "Enter a valid unicast IPv4 address";
            if (String.IsNullOrWhiteSpace(this.cb_relationship.Text))
                return "Select the new device's relationship";
            // With this relationship and no parent chosen, edit mode always fails. Add mode fails
            // only when the model text contains the fixed fragment checked below.
            if (this.cb_relationship.Text == "XBee_WiFi" && String.IsNullOrWhiteSpace(this.cb_parentDevice.Text))
            {
                if (IsEditMode || (!IsEditMode && this.cb_deviceName_Items.Text.IndexOf("eos-3JALVATRA", StringComparison.OrdinalIgnoreCase) != -1))
                    return "Enter the MTU unit ID";
            }
            // Models without that fragment must supply credentials for the selected version. The
            // marker counts as non-empty, so a checked default box passes.
            if (this.cb_deviceName_Items.Text.IndexOf("eos-3JALVATRA", StringComparison.OrdinalIgnoreCase) == -1)
            {
                if (cb_protocol.SelectedIndex < 2 && String.IsNullOrWhiteSpace(this.tb_ipRead.Text))
                    return "Enter the device's IP read community string";
                if (cb_protocol.SelectedIndex == 2 && String.IsNullOrWhiteSpace(this.snmpV3AuthPanel.GetUserName()))
                    return "Enter the device's SNMPv3 Username if available";
                if (cb_protocol.SelectedIndex == 2 && String.IsNullOrWhiteSpace(this.snmpV3AuthPanel.GetPassword()))
                    return "Enter the device's SNMPv3 Authentication Protocol if available";
            }
            // A config protocol is required only for models whose text contains this fixed
            // fragment, and only when its default box is unchecked.
            if (this.cb_deviceName_Items.Text.IndexOf(StringTable.bpv(-2109355384), StringComparison.OrdinalIgnoreCase) != -1 &&
                String.IsNullOrWhiteSpace(this.cb_configType.Text) && !this.ck_configTypeIsDefault.Checked)
                return "Select the device's Communication Type";
        }
        return null;
    }

    /// <summary>
    /// Always creates a fresh device from the selected model and replaces the field. A serial item
    /// carries no SupportedModel and stands for the serial model.
    /// </summary>
    private GenericDevice BuildDeviceFromForm()
    {
        var selectedSupportedModel = cb_deviceName_Items.SelectedItem.Value as SupportedModel;
        // A null SelectedItem makes the line above throw, so a model must be selected before
        // building.
        String modelId = selectedSupportedModel != null ? selectedSupportedModel.ModelId : StringTable.bpv(-2109364631);

        // In edit mode the new device takes the loaded one's id, so saving replaces it.
        String editedId = IsEditMode ? device.Id : null;
        device = (GenericDevice.Create(modelId, true));
        if (editedId != null) device.SetId(editedId);
        device.SetValue(GenericDevice.Metrics.Name, this.tb_name.Text);
        device.SetValue(GenericDevice.Metrics.ConnectionType, this.cb_connType_Items.Text);
        device.SetValue(GenericDevice.Metrics.Model, modelId);
        device.SetValue(GenericDevice.Metrics.ExplicitModel, selectedSupportedModel != null ? selectedSupportedModel.DisplayName : cb_deviceName_Items.Text);

        // Add mode gets a generated id here; edit mode already carries the loaded one.
        if (String.IsNullOrEmpty(device.Id)) device.SetId(GenericDevice.GenerateId(device));

        if (device is SerialDevice)
        {
            device.SetValue(SerialDevice.Metrics.BaudRate, this.cb_baudrate.Text);
            device.SetValue(SerialDevice.Metrics.PortNumber, this.tb_ipPort.Value.ToString(StringTable.bpv(-2109361336)));
            device.SetValue(SerialDevice.Metrics.DataBits, this.cb_dataBits.Text);
            device.SetValue(SerialDevice.Metrics.Parity, this.cb_parity.Text);
            device.SetValue(SerialDevice.Metrics.StopBits, this.cb_stopBits.Text);
        }
        else
        {
            var parentDevice = cb_parentDevice.SelectedValue as GenericDevice;
            if(parentDevice != null)
            {
                device.SetParentId(parentDevice.Id);
            }
            // The parent's name is stored as text, and its id only when the selected item's Value
            // is a GenericDevice.
            device.SetValue(GenericDevice.Metrics.ParentDevice, this.cb_parentDevice.Text);
            device.SetValue(GenericDevice.Metrics.Relationship, this.cb_relationship.Text);
            // Adds "0." before the kept serial numbers. In add mode the fields are null and the
            // stored value is "0.".
            device.SetValue(GenericDevice.Metrics.DeviceSerialNumber, "0." + this.serialNumber);
            device.SetValue(GenericDevice.Metrics.ParentDeviceSerialNumber, "0." + this.parentSerialNumber);
            device.SetValue(GenericDevice.Metrics.DeviceGroup, this.deviceGroup);

            if (device is NarrowbandDevice)
            {
                device.SetValue(NarrowbandDevice.Metrics.DeviceIpAddress, this.tb_ipAddress.Text);
                device.SetValue(NarrowbandDevice.Metrics.DeviceIpPort, this.tb_ipPort.Value.ToString(StringTable.bpv(-2109361336)));
                // Left-pads the unit id with zeros to four characters, so "42" becomes "0042";
                // longer ids are kept as they are.
                device.SetValue(NarrowbandDevice.Metrics.DeviceUnitID, this.tb_comPort.Text.PadLeft(4, '0'));
            }

            if (device is SnmpDevice)
            {
                // This is the combo index, 0 to 2, so values below 2 mean SNMP v1/v2; the stored
                // version is the index plus one.
                int snmpVersion = cb_protocol.SelectedIndex;

                String ipReadCommunityString = snmpVersion < 2 ? this.tb_ipRead.Text : this.snmpV3AuthPanel.GetUserName();
                // v1/v2 community strings are stored as typed. The v3 password is hashed unless it
                // is the marker, which is stored as is.
                String ipWriteCommunityString = snmpVersion < 2 ? this.tb_ipWrite.Text : this.snmpV3AuthPanel.GetPassword() == AppContext.crp ? AppContext.crp : Strings.Hash(this.snmpV3AuthPanel.GetPassword());
                // Enum names are stored so that applyDeviceFromSupportedModel can turn them back
                // with Enum.Parse.
                String ipProtoAuth = snmpVersion < 2 ? String.Empty : Enum.GetName(typeof(AuthenticationDigests), this.snmpV3AuthPanel.GetAuthenticationDigest());
                String ipProtoPriv = snmpVersion < 2 ? String.Empty : Enum.GetName(typeof(PrivacyProtocols), this.snmpV3AuthPanel.GetPrivacyProtocol());
                String ipPrivPass = snmpVersion < 2 ? String.Empty : this.snmpV3AuthPanel.GetPrivacyKey() == AppContext.crp ? AppContext.crp : Strings.Hash(this.snmpV3AuthPanel.GetPrivacyKey());

                device.SetValue(SnmpDevice.Metrics.IpAddress, this.tb_ipAddress.Text);
                device.SetValue(SnmpDevice.Metrics.IpPort, this.tb_ipPort.Value.ToString(StringTable.bpv(-2109361336)));
                device.SetValue(snmpVersion < 2 ? SnmpDevice.Metrics.SnmpReadCommunity : SnmpDevice.Metrics.SnmpUsername, ipReadCommunityString);
                device.SetValue(snmpVersion < 2 ? SnmpDevice.Metrics.SnmpWriteCommunity : SnmpDevice.Metrics.SnmpPassword, ipWriteCommunityString);
                device.SetValue(SnmpDevice.Metrics.SnmpVersion, (cb_protocol.SelectedIndex + 1).ToString());
                device.SetValue(SnmpDevice.Metrics.SnmpAuthentication, ipProtoAuth);
                device.SetValue(SnmpDevice.Metrics.SnmpEncryption, ipProtoPriv);
                device.SetValue(SnmpDevice.Metrics.SnmpEncryptionKey, ipPrivPass);
                device.SetValue(SnmpDevice.Metrics.SshUserID, this.tb_sshUsername.Text);
                // Hashed on save and unhashed on load; the marker passes through unchanged in both
                // directions.
                device.SetValue(SnmpDevice.Metrics.SshPassword, this.tb_sshPass.Text == AppContext.crp ? AppContext.crp : Strings.Hash(this.tb_sshPass.Text));
                device.SetValue(SnmpDevice.Metrics.ConfigProtocol, cb_configType.Text);
            }
        }

        return device;
    }

    private void SaveCommunication(object sender, EventArgs e)
    {
        // An invalid form shows the message and keeps the dialog open with nothing saved.
        String validationMessage = DoInitialValidation();
        if (!String.IsNullOrWhiteSpace(validationMessage))
        {
            MessageBox.Show(validationMessage);
            return;
        }

        var deviceModel = (cb_deviceName_Items.SelectedItem).Value as SupportedModel;
        String modelId = deviceModel != null ? deviceModel.ModelId : StringTable.bpv(-2109364631);

        var newDevice = BuildDeviceFromForm();
        // Saving a device whose id matches the loaded one replaces it in edit mode, because
        // BuildDeviceFromForm copied that id.
        DeviceStorageFactory.Default.Save(new DeviceSaveRequest { Device = newDevice });
        AppContext.jlg();

        MessageBox.Show(StringTable.bpv(-2109368444));

        // The form closes before the saved handlers run, so listeners are notified after the
        // dialog is gone.
        this.Close();

        // on save trigger return
        if (changed != null)
            changed(this, EventArgs.Empty);
    }

    private void cb_connType_Items_Click(object sender, EventArgs e)
    {
        // Lists the port names on separate lines under a header; with no ports found, only the
        // header is shown.
        string[] cboPortNames = SerialPort.GetPortNames();

        string sPortNames = String.Empty;

        foreach (string sPortName in cboPortNames)
        {
            sPortNames += "\n" + sPortName;
        }
        MessageBox.Show("The following COM ports have been detected:\nFrom highest-to-lowest priority:" + sPortNames);
    }

    /// <summary>
    /// Checked: the field holds the marker and is disabled. Unchecked: only the marker is cleared,
    /// so text the user typed is kept.
    /// </summary>
    private void ipReadIsDefault_CheckedChanged(object sender, EventArgs e)
    {
        RadCheckBox checkBox = sender as RadCheckBox;
        if (checkBox != null)
        {
            if (checkBox.Checked)
            {
                this.tb_ipRead.Text = AppContext.crp;
                this.tb_ipRead.Enabled = false;
            }
            else
            {
                if (this.tb_ipRead.Text == AppContext.crp)
                    this.tb_ipRead.Text = String.Empty;
                this.tb_ipRead.Enabled = true;
            }
        }
    }

    private void ipWriteIsDefault_CheckedChanged(object sender, EventArgs e)
    {
        RadCheckBox checkBox = sender as RadCheckBox;
        if (checkBox != null)
        {
            if (checkBox.Checked)
            {
                this.tb_ipWrite.Text = AppContext.crp;
                this.tb_ipWrite.Enabled = false;
            }
            else
            {
                if (this.tb_ipWrite.Text == AppContext.crp)
                    this.tb_ipWrite.Text = String.Empty;
                this.tb_ipWrite.Enabled = true;
            }
        }
    }

    private void PopulateParentDeviceList()
    {
        // Only the second and third relationship options use a parent; any other value hides the
        // parent row.
        if (new String[] {
                "xBeeRouter",
                "XBee_WiFi" }.Any(IsSelectedRelationship))
        {
            this.cb_parentDevice.Items.Clear();
            this.cb_parentDevice.Text = String.Empty;

            // Serial entries carry no SupportedModel, so the id is null and the list is not
            // filtered by model.
            var selectedModelID = (this.cb_deviceName_Items.SelectedItem?.Value as SupportedModel)?.ModelId;

            // Excludes every stored device whose trimmed name equals the name box, ignoring case,
            // so a device cannot be its own parent.
            var parentCandidates = GetParentDeviceList(selectedModelID, true).Where(IfNotEditedDevice);
            this.cb_parentDevice.Items.AddRange(parentCandidates.Select(i=>new RadListDataItem() { Text = i.GetName(), Value = i }).ToArray());

            this.lbl_relationship.Visible = true;
            this.cb_parentDevice.Visible = true;
        }
        else
        {
            this.lbl_relationship.Visible = false;
            this.cb_parentDevice.Visible = false;
        }
    }

    private List<GenericDevice> GetParentDeviceList(string modelName, bool isAddDevice)
    {
        // Returns an empty list when no storage exists yet, so the parent combo is left empty.
        if (!DeviceStorageFactory.Default.StorageExists(false)) return new List<GenericDevice>();

        var result = DeviceStorageFactory.Default.List().ToList();

        if (!String.IsNullOrWhiteSpace(modelName))
            result = result.Where(d => d.GetModel() == modelName).ToList();

        // With isAddDevice set, null entries from storage are dropped.
        if (isAddDevice)
            result = result.Where(d => d != null).ToList();

        return result.ToList();
    }

    private void snmpUserIsDefault_CheckedChanged(object sender, EventArgs e)
    {
        // Checked: the marker. Unchecked: the current name is kept unless it is the marker, in
        // which case the field becomes empty. The same pattern is used for the password and
        // privacy key.
        snmpV3AuthPanel.SetUserName(ck_snmpUserIsDefault.Checked ? AppContext.crp : snmpV3AuthPanel.GetUserName() != AppContext.crp ? snmpV3AuthPanel.GetUserName() : String.Empty);
        snmpV3AuthPanel.SetUserNameEnabled(!ck_snmpUserIsDefault.Checked);
    }

    private void ipAuthIsDefault_CheckedChanged(object sender, EventArgs e)
    {
        // Checking resets the digest to the default; unchecking only re-enables the current value.
        snmpV3AuthPanel.SetAuthenticationDigest(ck_ipAuthIsDefault.Checked ? DefaultSettings.SNMP.SNMPAuthenticationDigest : snmpV3AuthPanel.GetAuthenticationDigest());
        snmpV3AuthPanel.SetAuthenticationDigestEnabled(!ck_ipAuthIsDefault.Checked);
    }

    private void snmpPassIsDefault_CheckedChanged(object sender, EventArgs e)
    {
        snmpV3AuthPanel.SetPassword(ck_snmpPassIsDefault.Checked ? AppContext.crp : snmpV3AuthPanel.GetPassword() != AppContext.crp ? snmpV3AuthPanel.GetPassword() : String.Empty);
        snmpV3AuthPanel.SetPasswordEnabled(!ck_snmpPassIsDefault.Checked);
    }

    private void ipPrivIsDefault_CheckedChanged(object sender, EventArgs e)
    {
        // Checking resets the privacy protocol to the default; unchecking only re-enables the
        // current value.
        snmpV3AuthPanel.SetPrivacyProtocol(ck_ipPrivIsDefault.Checked ? DefaultSettings.SNMP.SNMPEncryption : snmpV3AuthPanel.GetPrivacyProtocol());
        snmpV3AuthPanel.SetPrivacyProtocolEnabled(!ck_ipPrivIsDefault.Checked);
    }

    private void snmpPrivKeyIsDefault_CheckedChanged(object sender, EventArgs e)
    {
        snmpV3AuthPanel.SetPrivacyKey(ck_snmpPrivKeyIsDefault.Checked ? AppContext.crp : snmpV3AuthPanel.GetPrivacyKey() != AppContext.crp ? snmpV3AuthPanel.GetPrivacyKey() : String.Empty);
        snmpV3AuthPanel.SetPrivacyKeyEnabled(!ck_snmpPrivKeyIsDefault.Checked);
    }

    private void sshUserIsDefault_CheckedChanged(object sender, EventArgs e)
    {
        RadCheckBox checkBox = sender as RadCheckBox;
        // Unlike the read and write handlers, this casts sender without a null check, so it
        // expects a RadCheckBox.
        if (checkBox.Checked)
            this.tb_sshUsername.Text = AppContext.crp;
        if (!checkBox.Checked && this.tb_sshUsername.Text == AppContext.crp)
            this.tb_sshUsername.Text = String.Empty;
        this.tb_sshUsername.Enabled = !checkBox.Checked;
    }

    private void sshPassIsDefault_CheckedChanged(object sender, EventArgs e)
    {
        RadCheckBox checkBox = sender as RadCheckBox;
        if (checkBox.Checked)
            this.tb_sshPass.Text = AppContext.crp;
        if (!checkBox.Checked && this.tb_sshPass.Text == AppContext.crp)
            this.tb_sshPass.Text = String.Empty;
        this.tb_sshPass.Enabled = !checkBox.Checked;
        // The marker is shown in plain text, while a typed password is masked.
        this.tb_sshPass.PasswordChar = ck_sshPassIsDefault.Checked ? '\0' : '*';
    }

    private void configTypeIsDefault_CheckedChanged(object sender, EventArgs e)
    {
        RadCheckBox checkBox = sender as RadCheckBox;
        // Unchecking keeps the selection empty until the user picks a protocol.
        if (checkBox.Checked)
            this.cb_configType.SelectedIndex = -1;
        this.cb_configType.Enabled = !checkBox.Checked;
    }

    /// <summary>
    /// Tests the connection to the device as the form describes it, through the library's
    /// controller for that device, and reports the result.
    /// </summary>
    private void tb_rangeTimeout_TestConnection(object sender, EventArgs e)
    {
        string message;
        bool connected;
        try
        {
            // Building here replaces the device field with the form's current values; exceptions
            // from building or from the controller are reported as a failed test.
            connected = DeviceController.Create(BuildDeviceFromForm()).TestConnection(out message);
        }
        catch (Exception exception)
        {
            connected = false;
            message = exception.Message;
        }
        MessageBox.Show(connected ? "Connection test succeeded." : "Connection test failed: " + message);
    }

    /// <summary>
    /// Opens an SSH session to the device as the form describes it: its IP address and the SSH
    /// user and password (the defaults where "use default" is checked).
    /// </summary>
    private void btn_sshPayWare_Click(object sender, EventArgs e)
    {
        var snmpDevice = BuildDeviceFromForm() as SnmpDevice;
        // Only SNMP devices carry the address and SSH values this needs, so any other model does
        // nothing.
        if (snmpDevice == null)
            return;
        try
        {
            // The client is disposed when the message box is dismissed, so the session lasts only
            // while the message is shown.
            using (var client = SshConnectionBuilder.CreateSshClient(SshConnectionBuilder.Build(snmpDevice)))
            {
                client.Connect();
                MessageBox.Show("SSH session opened to " + snmpDevice.GetIpAddress() + " (" + client.ConnectionInfo.ServerVersion + ").");
            }
        }
        catch (Exception exception)
        {
            MessageBox.Show("SSH session to " + snmpDevice.GetIpAddress() + " failed: " + exception.Message);
        }
    }

    #endregion
}
