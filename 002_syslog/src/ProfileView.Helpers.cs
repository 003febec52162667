/*
 * Copies a stored device's values into the form's controls, then locks the identity controls when
 * a device is being edited. applyDeviceFromSupportedModel reads the device field, which LoadDevice
 * sets first, and branches on the device's runtime type. Serial devices fill the serial combos
 * directly. Network devices are first matched to a model group and a display entry in
 * SupportedModels, then have their address, relationship, unit id and SNMP/SSH values filled in.
 * The serial number, parent serial number and group go into fields that BuildDeviceFromForm writes
 * back on save. DisableForm runs after it, so the selections it made cannot be changed.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Utilities;
using System;
using System.Linq;
using Telerik.WinControls.UI;

public sealed partial class ProfileView
{
    /// <summary>
    /// Needs the device field set. Selections are made in a fixed order because each SelectedIndex
    /// assignment fires a handler that rebuilds the next list. The connection type fills the
    /// groups, the group fills the models, and the model handler resets the name and address boxes.
    /// </summary>
    private void applyDeviceFromSupportedModel()
    {
        // The form has no control for these three values, so they are kept in fields and written
        // back by BuildDeviceFromForm with a "0." prefix on the serial numbers.
        this.serialNumber = Strings.CleanupSNString(device.GetSerialNumber());
        this.parentSerialNumber = Strings.CleanupSNString(device.GetParentSerialNumber());
        this.deviceGroup = device.GetDeviceGroup();

        String connectionType = device.GetConnectionType();

        if (device is SerialDevice)
        {
            // If the stored connection type is not among the items, IndexOf gives -1 and nothing
            // is selected.
            cb_connType_Items.SelectedIndex = cb_connType_Items.Items.IndexOf(connectionType);
            this.tb_name.Text = device.GetName();
            this.cb_baudrate.Text = ((SerialDevice)device).GetBaudRate();
            this.cb_dataBits.Text = ((SerialDevice)device).GetDataBits();
            this.cb_parity.Text = ((SerialDevice)device).GetParity();
            this.cb_stopBits.Text = ((SerialDevice)device).GetStopBits();
            // The serial port number shares tb_ipPort with the network path. int.Parse throws if
            // the stored value is not numeric.
            this.tb_ipPort.Value = int.Parse(((SerialDevice)device).GetPortNumber());
        }
        else
        {
            // model name
            String modelName = device.GetModel();
            String explicitModel = device.GetExplicitModel();

            // find the combo items matching the model name
            string foundKey = null;
            // Takes the first group, in dictionary order, whose list holds an entry with this
            // model id.
            foreach (var kvp in this.SupportedModels)
            {
                if (kvp.Value.Any(x => x.ModelId == modelName))
                {
                    foundKey = kvp.Key;
                    break;
                }
            }

            // A model id found in no group leaves the form unfilled, but the device field stays
            // set.
            if (foundKey == null ) return;

            SupportedModel foundSupportedModel = null;

            // try to locate the model in the list
            var modelsToSelect = this.SupportedModels[foundKey].Where(x => x.ModelId == modelName).ToList();
            if( modelsToSelect.Count == 0)
            {
                return;
            }

            // if more than 1 - use the explicit model value to pick between the options
            if (modelsToSelect.Count > 1 && !string.IsNullOrWhiteSpace(explicitModel))
            {
                foundSupportedModel = modelsToSelect.FirstOrDefault(x => x.DisplayName == explicitModel);
            }
            // Falls back to the first match. For example, if two entries share the id and the
            // explicit model is blank or matches neither display name, the first entry is used.
            if(foundSupportedModel == null) { foundSupportedModel = modelsToSelect[0] ;}

            cb_connType_Items.SelectedIndex = cb_connType_Items.Items.IndexOf(connectionType);
            cb_modelGroup.SelectedIndex = cb_modelGroup.Items.IndexOf(foundKey);
            cb_deviceName_Items.SelectedIndex = cb_deviceName_Items.Items.IndexOf(foundSupportedModel.DisplayName);
            // Set after the model is selected because the model-change handler clears tb_name for
            // network models.
            this.tb_name.Text = device.GetName();
            String ipAddress = null;
            // If the device is neither an SnmpDevice nor a NarrowbandDevice, the address stays
            // null and the port keeps this default string.
            String ipPort = StringTable.bpv(-2109361336);
            {
                var netDevice = device as SnmpDevice;
                if (netDevice != null)
                {
                    ipAddress = netDevice.GetIpAddress();
                    ipPort = netDevice.GetIpPort();
                }
            }
            {
                var netDevice = device as NarrowbandDevice;
                if (netDevice != null)
                {
                    ipAddress = netDevice.GetIpAddress();
                    ipPort = netDevice.GetIpPort();
                }
            }

            this.tb_ipAddress.Text = ipAddress;
            // An unparsable port, including the default string if it is not numeric, falls back to
            // 161.
            if (!int.TryParse(ipPort,out var res))
            {
                res = 161;
            }

            this.tb_ipPort.Value = res;
            // A stored "Primary" relationship, compared without case, is shown as the first
            // relationship option; any other value is shown as stored.
            this.cb_relationship.Text = device.GetRelationship().Equals("Primary", StringComparison.OrdinalIgnoreCase) ? "XBee_DeviceSystem" : device.GetRelationship();
            this.cb_parentDevice.Text = device.GetParentDevice();

            {
                var netDevice = device as NarrowbandDevice;
                if (netDevice != null)
                {
                    // The unit id goes into tb_comPort, and its label and the test button are made
                    // visible, because the model handler hid them.
                    this.tb_comPort.Text = netDevice.GetDeviceUnitID();
                    this.lbl_rangeTimeout.Visible = true;
                    this.tb_comPort.Visible = true;
                    this.btn_testConnection.Visible = true;
                }
            }

            {
                var netDevice = device as SnmpDevice;
                if (netDevice != null)
                {
                    // A missing or unparsable version counts as 1. The combo index is version
                    // minus one, floored at 0, so "2" gives index 1 and "0" gives index 0.
                    if (!int.TryParse(netDevice.GetSnmpVersion(), out var snmpVersion)) snmpVersion = 1;
                    this.cb_protocol.SelectedIndex = Math.Max(0,snmpVersion - 1);

                    // Versions 1 and 2 use community strings; version 3 and above fill the
                    // user-based panel.
                    if (snmpVersion < 3)
                    {
                        this.tb_ipRead.Text = netDevice.GetSnmpReadCommunity();
                        this.tb_ipWrite.Text = netDevice.GetSnmpWriteCommunity();
                    }
                    else
                    {
                        var snmpUsername = netDevice.GetSnmpUsername() ?? String.Empty;
                        var snmpPassword = netDevice.GetSnmpPassword() ?? String.Empty;
                        var snmpAuthentication = netDevice.GetSnmpAuthentication() ?? String.Empty;
                        var snmpEncryption = netDevice.GetSnmpEncryption() ?? String.Empty;
                        var snmpEncryptionKey = netDevice.GetSnmpEncryptionKey() ?? String.Empty;
                        this.snmpV3AuthPanel.SetUserName(snmpUsername);
                        // Stored secrets are either the AppContext.crp marker, which is shown as
                        // is, or a hashed value, which is unhashed for display.
                        this.snmpV3AuthPanel.SetPassword(snmpPassword == AppContext.crp ? AppContext.crp : Strings.Unhash(snmpPassword));
                        // An empty value parses as the "None" member. An unknown name makes
                        // Enum.Parse throw.
                        this.snmpV3AuthPanel.SetAuthenticationDigest((AuthenticationDigests)Enum.Parse(typeof(AuthenticationDigests), String.IsNullOrWhiteSpace(snmpAuthentication) ? "None" : snmpAuthentication));
                        this.snmpV3AuthPanel.SetPrivacyProtocol((PrivacyProtocols)Enum.Parse(typeof(PrivacyProtocols), String.IsNullOrWhiteSpace(snmpEncryption) ? "None" : snmpEncryption));
                        this.snmpV3AuthPanel.SetPrivacyKey(snmpEncryptionKey == AppContext.crp ? AppContext.crp : Strings.Unhash(snmpEncryptionKey));
                    }

                    // Exactly one SNMP panel ends up visible for versions 1 to 3; a version above
                    // 3 hides both.
                    this.snmpV3AuthPanel_SNMPv1andv2.Visible = snmpVersion < 3;
                    this.gb_parentDev.Visible = snmpVersion == 3;

                    var sshUserId = netDevice.GetSshUserID() ?? String.Empty;
                    var sshPassword = netDevice.GetSshPassword() ?? String.Empty;
                    var configProtocol = netDevice.GetConfigProtocol() ?? String.Empty;

                    this.tb_sshUsername.Text = sshUserId;
                    // The SSH password follows the same marker-or-unhash rule as the SNMP secrets.
                    this.tb_sshPass.Text = sshPassword == AppContext.crp ? AppContext.crp : Strings.Unhash(sshPassword);
                    this.cb_configType.Text = configProtocol;
                }
            }
        }
    }


    /// <summary>
    /// enableReq is always false, so this only ever disables the connection type, group, model,
    /// name and relationship controls.
    /// </summary>
    private void DisableForm()
    {
        var enableReq = false;

        cb_connType_Items.Enabled = cb_modelGroup.Enabled = cb_deviceName_Items.Enabled = tb_name.Enabled = cb_relationship.Enabled = enableReq;
    }
}
