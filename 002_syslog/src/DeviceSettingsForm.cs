using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Data.Models;
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Utilities.Connections;
using JALVATRA.RadioTools.Utilities.DeviceTypes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

/// <summary>
/// A form for selecting the connection of a device
/// </summary>
internal sealed partial class DeviceSettingsForm : Form
{
    #region Private Members

    /// <summary>
    /// The device entry that was accepted by the form
    /// </summary>
    private DeviceEntry _target;

    /// <summary>
    /// Occurs when a new connection is to be validated
    /// </summary>
    private EventHandler<ValidatingEventArgs> _validating;

    private System.ComponentModel.IContainer components;
    private RadPageView _docNumberTypePageView;
    private RadPageViewPage _snmpPage;
    private RadPageViewPage _narrowbandPage;
    private RadButton _okButton;
    private RadButton _cancelButton;
    private RadDropDownList _connectionMethodList;
    private RadLabel _connectionMethodLabel;
    private PictureBox _infoPictureBox;
    private Panel _configurationPanel;
    private RadGroupBox _connectionGroup;
    private RadioHierarchyControl _deviceTree;
    private RadPageViewPage _serialPage;
    private RadGroupBox _advancedGroupBox;
    private RadPanel _advancedGroup;
    private RadCheckBox _advancedCheckBox;
    private RadLabel _ipAddressLabel;
    private RadTextBox _ipAddress;
    private RadLabel _retryCountLabel;
    private RadSpinEditor _retryCount;
    private RadSpinEditor _timeoutCount;
    private RadLabel _timeoutLabel;
    private RadPageViewPage _customPage;
    private WlanScanPanel _scanPanel;

    #endregion Private Members

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceSettingsForm"/> class.
    /// </summary>
    public DeviceSettingsForm()
        : base()
    {
        // Designer setup must run before any control field below is touched; every field stays
        // null until then.
        this.InitializeComponent();
        //Select the first page and the serial connection method as the default
        _docNumberTypePageView.SelectedPage = _snmpPage;
        // Items.IndexOf gives -1 if the serial method is absent, which leaves the list without a
        // selection.
        _connectionMethodList.SelectedIndex = _connectionMethodList.Items.IndexOf(DataConstants.ConnectionMethodSerial);
        // Called by hand so the advanced group starts disabled or enabled to match the check box,
        // since no state change has fired yet.
        _advancedCheckBox_CheckStateChanged(this, EventArgs.Empty);
        // The status page starts hidden; a caller must show it for the scan to ever start.
        this.SetStatusPageVisible(false);
    }

    #endregion Constructor

    #region Properties

    public DeviceEntry GetTarget()
    {
        return _target;
    }

    private void SetTarget(DeviceEntry target)
    {
        _target = target;
    }

    public bool HasFirstPage()
    {
        return _docNumberTypePageView.Pages.Any(p => p == _snmpPage);
    }

    public void SetFirstPageVisible(bool value)
    {
        // XOR is true only when the wanted state differs from the current one, so repeated calls
        // are no-ops. This page goes back at index 0 so it stays first; the other pages are
        // appended.
        if (!(value ^ HasFirstPage()))return; if (value)_docNumberTypePageView.Pages.Insert(0, _snmpPage); else _docNumberTypePageView.Pages.Remove(_snmpPage);
    }

    public bool HasSecondPage()
    {
        return _docNumberTypePageView.Pages.Any(p => p == _narrowbandPage);
    }

    public void SetSecondPageVisible(bool value)
    {
        // Re-adding appends to the end, so the tab order after hiding and showing depends on call
        // order.
        if (!(value ^ HasSecondPage()))return; if (value)_docNumberTypePageView.Pages.Add(_narrowbandPage); else _docNumberTypePageView.Pages.Remove(_narrowbandPage);
    }

    public bool HasThirdPage()
    {
        return _docNumberTypePageView.Pages.Any(p => p == _serialPage);
    }

    public void SetThirdPageVisible(bool value)
    {
        if (!(value ^ HasThirdPage()))return; if (value)_docNumberTypePageView.Pages.Add(_serialPage); else _docNumberTypePageView.Pages.Remove(_serialPage);
    }

    public bool HasStatusPage()
    {
        return _docNumberTypePageView.Pages.Any(p => p == _customPage);
    }

    public void SetStatusPageVisible(bool value)
    {
        if (!(value ^ HasStatusPage()))return; if (value)_docNumberTypePageView.Pages.Add(_customPage); else _docNumberTypePageView.Pages.Remove(_customPage);
    }

    public RadioHierarchyControl GetDeviceTree() { return _deviceTree; }

    #endregion Properties

    #region Public Methods

    #region Event Methods

    /// <summary>
    /// Adds an event to be triggered when the connection is validated.
    /// </summary>
    /// <param name="validating">The event to fire.</param>
    public void AddValidating(EventHandler<ValidatingEventArgs> validating)
    {
        // Delegates combine, so adding the same handler twice makes it run twice per validation.
        this._validating += validating;
    }

    /// <summary>
    /// Removes an event that is to be triggered when the connection is validated.
    /// </summary>
    /// <param name="validating">The event to remove.</param>
    public void RemoveValidating(EventHandler<ValidatingEventArgs> validating)
    {
        this._validating -= validating;
    }

    #endregion Event Methods

    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Updates the advanced properties based on settings.
    /// </summary>
    /// <returns>The address settings for validation.</returns>
    /// <exception cref="Exception">Error will be thrown if something was entered inproperly.</exception>
    private AddressSettings UpdateAdvancedProperties()
    {
        // An invalid address only fails when advanced settings are on; when they are off it is
        // silently blanked below.
        if (this._advancedCheckBox.Checked && !DataValidation.IsValidIP(this._ipAddress.Text))
        {
            throw new Exception("If you wish to modify advanced settings, you must enter a valid IP Address.");
        }
        AddressSettings properties = new AddressSettings();
        properties.SetUsed(this._advancedCheckBox.Checked);
        // Stored only when valid, so an entry never carries a malformed address, even with the
        // custom setting off.
        properties.SetIpAddress(DataValidation.IsValidIP(this._ipAddress.Text) ? this._ipAddress.Text : string.Empty);
        // The spin editor value is a decimal; the cast truncates any fraction toward zero.
        properties.SetRetryCount((int)this._retryCount.Value);
        properties.SetTimeout((int)this._timeoutCount.Value);
        return properties;
    }

    /// <summary>
    /// Gets the connection properties for use with the configuration panel.
    /// </summary>
    /// <returns>Returns a device entry with data to be processed</returns>
    /// <exception cref="Exception">An exception message with data explaining what went wrong.</exception>
    private DeviceEntry CreateConnectionProperties()
    {
        //First try to load the user panel
        try
        {
            // Throws if the panel is empty or holds a control that is not a ConnectionEditor; the
            // catch below then falls back to the device tree.
            ConnectionProperties properties = (this._configurationPanel.Controls[0] as ConnectionEditor).GetConnectionProperties();
            // Stays empty for any other properties type, giving an entry with no display text.
            string display = string.Empty;
            if (properties is SnmpConnectionProperties)
            {
                SnmpConnectionProperties tmpProperties = properties as SnmpConnectionProperties;
                display = string.Format("SNMP: {0}:{1}", tmpProperties.IpAddress, tmpProperties.IpPort);
            }
            else if (properties is NarrowbandConnectionProperties)
            {
                NarrowbandConnectionProperties tmpProperties = properties as NarrowbandConnectionProperties;
                display = string.Format("Narrowband: {0}:{1}:{2}", tmpProperties.IpAddress, tmpProperties.IpPort, tmpProperties.UnitID);
            }
            else if (properties is SerialConnectionProperties)
            {
                SerialConnectionProperties tmpProperties = properties as SerialConnectionProperties;
                display = string.Format("Serial: {0}", tmpProperties.PortName);
            }

            DeviceEntry args = new DeviceEntry();
            args.SetDisplayName(display);
            args.SetConnection(properties);
            return args;
        }
        catch (Exception)
        {
            //Catch the exception just to try and load the node type.
        }

        //Next try to load the node type
        try
        {
            //Make sure there is a selected node
            if (this._deviceTree.SelectedItem == null)
            {
                // These messages are discarded by the catch below; the user only ever sees the
                // generic message at the end.
                throw new Exception("There is no device selected as the active node.");
            }
            //Make sure the selected node is not a group node
            if (this._deviceTree.SelectedItem.IsGroupNode)
            {
                throw new Exception("A device must be selected as the active node");
            }
            DeviceEntry args = new DeviceEntry();

            // The device name serves as both the display name and the device name.
            args.SetDisplayName(this._deviceTree.SelectedItem.DeviceName);
            args.SetDeviceId(this._deviceTree.SelectedItem.DeviceId);
            args.SetDeviceName(this._deviceTree.SelectedItem.DeviceName);
            args.SetDeviceModel(this._deviceTree.SelectedItem.DeviceModel);
            args.SetSerialNumber(this._deviceTree.SelectedItem.Serial);
            return args;
        }
        catch (Exception)
        {
            //Catch the exception just to throw the other one.
        }
        // Reached only when neither the editor panel nor the device tree gave an entry.
        throw new Exception(string.Format("An error occured while adding a new connection."));
    }

    /// <summary>
    /// Event is fired when the information picture is clicked.
    /// </summary>
    /// <param name="sender">The object sender.</param>
    /// <param name="e">The main event arguments.</param>
    private void _infoPictureBox_Click(object sender, EventArgs e)
    {
        MessageBox.Show("Choose how to connect to the device.", "Connection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Event is fired when the connection method is changed
    /// </summary>
    /// <param name="sender">The object sender.</param>
    /// <param name="e">The main event arguments.</param>
    private void _docNumberTypePageView_SelectedPageChanged(object sender, PositionChangedEventArgs e)
    {
        //Make sure to clear the panel
        this._configurationPanel.Controls.Clear();
        // Stays null for an unknown method text, which leaves the panel empty and forces the
        // device-tree path on OK.
        Control control = null;
        //Determine which connection method is selected
        string method = this._connectionMethodList.Text;

        if (method == DataConstants.ConnectionMethodSerial)
        {
            //Serial
            control = new SerialPortPanel();
            (control as SerialPortPanel).LoadPorts(SerialPort.GetPortNames());
        }
        else if (method == DataConstants.ConnectionMethodNarrowband)
        {
            //Narrowband
            control = new NarrowbandConnectionEditor();
        }
        else if (method == DataConstants.ConnectionMethodSnmp)
        {
            //SNMP
            SnmpConnectionControl snmpControl = new SnmpConnectionControl();
            // Only reading is offered here, so the write community field is hidden.
            snmpControl.SetWriteCommunityVisible(false);
            control = snmpControl;
        }
        //Add the configuration if it was not null
        if (control != null)
        {
            // Each editor sits at the panel origin; the panel is cleared first so index 0 is
            // always the current editor.
            control.Location = new Point(0, 0);
            this._configurationPanel.Controls.Add(control);
        }
    }

    /// <summary>
    /// Triggers an event on the parent stating that a connection is being added.
    /// </summary>
    /// <param name="entry">The entry to validate.</param>
    private void OnValidating(DeviceEntry entry)
    {
        //Make sure there are events to call
        if (this._validating == null)
        {
            // With no subscribers every entry is accepted unchecked.
            return;
        }
        ValidatingEventArgs args = new ValidatingEventArgs(entry);
        //Call the parent classes event.
        this._validating(this, args);
        //Check if anything errored
        if (args.HasError())
        {
            //Throw an exception
            throw new Exception(string.IsNullOrEmpty(args.GetErrorMessage()) ? "Unable to add a connection to the list of navigation entries." : args.GetErrorMessage());
        }
    }

    /// <summary>
    /// Event is fired when the ok button is clicked.
    /// </summary>
    /// <param name="sender">The object sender.</param>
    /// <param name="e">The main event arguments.</param>
    private void _okClick(object sender, System.EventArgs e)
    {
        //Try to update the advanced properties
        try
        {
            //Update the advanced properties
            AddressSettings advancedProperties = UpdateAdvancedProperties();
            //Create the connection properties based on the configuration
            DeviceEntry connectionProperties = CreateConnectionProperties();
            //Update the connection properties with the advanced properties
            connectionProperties.SetAddressSettings(advancedProperties);
            //Trigger the event providing the connection properies as an arg
            OnValidating(connectionProperties);
            //Keep the accepted entry
            SetTarget(connectionProperties);
            //Close the form
            this.DialogResult = DialogResult.OK;
        }
        catch (Exception ex)
        {
            // Any failure keeps the dialog open, and the target stays as it was, because
            // DialogResult is set only after validation passes.
            MessageBoxHelper.ShowMessage(ex.Message);
        }
    }

    /// <summary>
    /// Event is fired when the check box is checked or unchecked.
    /// </summary>
    /// <param name="sender">The object sender.</param>
    /// <param name="e">The main event arguments.</param>
    private void _advancedCheckBox_CheckStateChanged(object sender, EventArgs e)
    {
        //Just toggle the enabled property.
        this._advancedGroup.Enabled = this._advancedCheckBox.Checked;
    }

    /// <summary>
    /// Event is fired when the selected page is changed.
    /// </summary>
    /// <param name="sender">The object sender.</param>
    /// <param name="e">The main event arguments.</param>
    private void _docNumberTypePageView_SelectedPageChanged(object sender, EventArgs e)
    {
        //Check to see if we are on the status page
        if (_docNumberTypePageView.SelectedPage == _customPage)
        {
            //Start scanning
            _scanPanel.StartScanning();
        }
    }

    /// <summary>
    /// Releases the resources used by the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            // Releases designer-created components; the base call must still run to dispose the
            // form's controls.
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion Private Methods

    #region Public Classes

    /// <summary>
    /// The validating event arguments.
    /// Allows updates to the parent and notifies errors
    /// </summary>
    public sealed partial class ValidatingEventArgs : EventArgs
    {
        /// <summary>
        /// Contains the device entry.
        /// </summary>
        private DeviceEntry _entry;

        /// <summary>
        /// Whether or not an error occurred.
        /// </summary>
        private bool _error;

        /// <summary>
        /// A potential error message from an exception.
        /// </summary>
        private string _errorMessage;

        /// <summary>
        /// Create a new instance of the validating event arguments.
        /// Sets the device entry.
        /// </summary>
        /// <param name="entry">A device entry.</param>
        public ValidatingEventArgs(DeviceEntry entry)
            : base()
        {
            // The entry is fixed at construction; handlers report problems through the error
            // state, which OnValidating turns into an exception.
            this.SetEntry(entry);
        }

        private void SetEntry(DeviceEntry entry) { this._entry = entry; }

        /// <summary>The entry to validate.</summary>
        public DeviceEntry GetEntry() { return this._entry; }

        public bool HasError() { return this._error; }

        /// <summary>Marks the entry as refused.</summary>
        public void SetError(bool error) { this._error = error; }

        public string GetErrorMessage() { return this._errorMessage; }

        /// <summary>The reason the entry is refused.</summary>
        public void SetErrorMessage(string errorMessage) { this._errorMessage = errorMessage; }
    }
    #endregion Public Classes
}
