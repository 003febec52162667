/*
 * Lets an operator edit provisioning settings, pick or query a device type from a server, load its
 * JSON template and push it to a device, and run diagnostics, import and export on a device chosen
 * by vendor and model. Settings go from DefaultSettings.ReadFromIni into the controls through
 * LoadSettings, then back through ValidateSettings and StoreSettings and out through WriteToIni.
 * Selecting the provision page rebuilds the ApiClient from the saved values and clears the
 * template and provider. ApplyTemplate and CreateProvider turn a template into a DataProviderBase,
 * and ConfigureConnection must succeed on that provider before any run. Provisioning runs on a
 * BackgroundWorker that forwards progress to the progress bar, while requests raised by the device
 * come in through OnActionRequested, are marshalled onto the UI thread and are dispatched by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Microsoft.CSharp.RuntimeBinder;
using NLog;
using Newtonsoft.Json.Linq;
using JALVATRA.RadioTools;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Navigation;
using JALVATRA.RadioTools.Navigation.NMEA;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public sealed partial class ProvisionForm : Form
{
    #region Declarations

    /// <summary>
    /// The same StringTable key names this logger and the line buffer returned by AppContext.csg.
    /// RefreshLog copies that buffer into both log boxes, and most operations clear it first so
    /// each run starts with an empty log.
    /// </summary>
    private static readonly Logger logger = LogManager.GetLogger(StringTable.bpv(-2109360800));
    /// <summary>
    /// Ini-backed settings, of which only the Provision section is edited here. LoadSettings copies
    /// it into the controls and StoreSettings copies the controls back. CreateApiClient,
    /// ConfigureConnection and the GPS checks read this object, so control values that have not
    /// been saved do not reach them.
    /// </summary>
    private DefaultSettings settings;
    /// <summary>
    /// Raw JSON of the template last fetched or opened. A non-null value makes UpdateControls show
    /// the template group box. It is reset to null when the device type changes or the provision
    /// page is entered, and AssignNetworkAddress parses it.
    /// </summary>
    private string templateJson;
    /// <summary>
    /// Drives the visibility of logGroupBox in UpdateControls. It is set when an operation starts
    /// and cleared when the device type selection changes.
    /// </summary>
    private bool showLog;
    private ApiClient apiClient;
    /// <summary>
    /// Provider that ApplyTemplate builds from the loaded template; it stays null until a template
    /// yields one. While it is set the provision button is visible, and provisioning, export, the
    /// template diagnostic and cancel all act on it.
    /// </summary>
    private DataProviderBase currentProvider;
    /// <summary>
    /// Maps a vendor name to model names and their types. FillVendors and FillModels read only the
    /// keys, and the constructor fills a single vendor with three models.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, Type>> deviceModels;
    /// <summary>
    /// Device types fetched from the server and sorted by LoadDeviceTypes. FilterDeviceTypes
    /// rebuilds the dropdown from this list without another request.
    /// </summary>
    private List<JObject> deviceTypes = new List<JObject>();
    /// <summary>
    /// Created afresh on each provision click. provider_ProgressChanged reports through it, so it
    /// must be the worker of the run in progress.
    /// </summary>
    private BackgroundWorker worker;
    /// <summary>
    /// Maps a diagnostic name to its test and is filled by RegisterDiagnostics during construction.
    /// Dictionary.Add rejects a second entry with the same name.
    /// </summary>
    private readonly Dictionary<string, Func<bool>> diagnostics = new Dictionary<string, Func<bool>>();

    // Profile transfer
    private bool profileTransferStarted = false;
    /// <summary>
    /// Set only after SendProvisionMessage succeeds, so OnProfileTransfer sends at most once. A
    /// failed send leaves it false, and a later transfer request tries again.
    /// </summary>
    private bool profileTransferDone = false;
    /// <summary>
    /// OnProfileTransfer passes this, together with sessionFilename and sessionContent, to
    /// SendProvisionMessage.
    /// </summary>
    private string sessionHeader;
    private string sessionContent;
    private string sessionFilename;
    /// <summary>
    /// When this is null, SendProvisionMessage uses the overload without coordinates and
    /// OnGpsRequested leaves the device's state untouched.
    /// </summary>
    private GPSSerialClient gpsClient;

    // Action handlers
    private readonly Dictionary<string, EventHandler<ActionRequestEventArgs>> actionHandlers = new Dictionary<string, EventHandler<ActionRequestEventArgs>>();

    #endregion

    #region Controls

    private IContainer components;
    private RadPageView pageView;
    private RadPageViewPage settingsPage;
    private RadPageViewPage provisionPage;
    private RadDropDownList deviceTypeDropDown;
    private RadButton refreshDeviceTypesButton;
    private RadDropDownList serialPortDropDown;
    private RadDropDownList baudRateDropDown;
    private RadDropDownList dataBitsDropDown;
    private RadDropDownList parityDropDown;
    private RadDropDownList stopBitsDropDown;
    private RadCheckBox provisionToServerCheckBox;
    private RadCheckBox matchSerialNumbersCheckBox;
    private RadButton saveButton;
    private RadButton loadTemplateButton;
    private RadGroupBox templateGroupBox;
    private RadGroupBox deviceTypeGroupBox;
    private RadButton provisionButton;
    private RadGroupBox logGroupBox;
    private RadTextBox logTextBox;
    private RadPanel deviceInfoPanel;
    private RadLabel revisionValueLabel;
    private RadLabel revisionLabel;
    private RadLabel firmwareValueLabel;
    private RadLabel firmwareLabel;
    private RadLabel modelValueLabel;
    private RadLabel modelLabel;
    private RadLabel vendorValueLabel;
    private RadLabel vendorLabel;
    private RadLabel titleValueLabel;
    private RadLabel titleLabel;
    private RadTextBox templateTextBox;
    private System.Windows.Forms.Timer logRefreshTimer;
    private RadCheckBox verifyProvisionCheckBox;
    private RadButton exportButton;
    private RadPageViewPage diagnosticsPage;
    private RadGroupBox diagnosticsGroupBox;
    private RadDropDownList modelDropDown;
    private RadLabel diagnosticsModelLabel;
    private RadDropDownList vendorDropDown;
    private RadLabel diagnosticsVendorLabel;
    private RadButton runDiagnosticButton;
    private RadGroupBox diagnosticsLogGroupBox;
    private RadTextBox diagnosticsLogTextBox;
    private RadProgressBar progressBar;
    private RadLabel infoLabel1;
    private RadLabel infoLabel2;
    private RadLabel infoLabel3;
    private RadCheckBox useSerialForTemplateCheckBox;
    private RadLabel templateStatusLabel;
    private RadButton importButton;
    internal Panel contentPanel;
    internal RadLabel footerLabel;
    private RadLabel headerLabel;
    private RadButton cancelButton;
    private RadSpinEditor connectionTimeoutSpinEditor;
    private RadSpinEditor retryDurationSpinEditor;
    private RadSpinEditor operationTimeoutSpinEditor;
    private RadCheckBox ipReleaseCheckBox;
    private RadDropDownList gpsPortDropDown;
    private RadCheckBox sendGpsCheckBox;
    private RadButton debugButton;
    private RadSpinEditor pkiTimeoutSpinEditor;
    private RadCheckBox updateGpsCheckBox;
    private RadLabel settingsLabel1;
    private RadLabel settingsLabel2;
    private RadLabel settingsLabel3;
    private RadLabel settingsLabel4;
    private RadLabel settingsLabel5;
    private RadLabel settingsLabel6;
    private RadLabel settingsLabel7;
    private RadLabel settingsLabel8;
    private RadLabel settingsLabel9;
    private RadLabel settingsLabel10;
    private RadLabel settingsLabel11;
    private RadLabel settingsLabel12;
    private RadLabel settingsLabel13;
    private RadLabel settingsLabel14;
    private RadLabel settingsLabel15;
    private RadCollapsiblePanel serverPanel;
    private RadCollapsiblePanel serialPanel;
    private RadTextBox apiKeyTextBox;
    private RadLabel serverAddressLabel;
    private RadLabel userNameLabel;
    private RadLabel passwordLabel;
    private RadCheckBox useHttpsCheckBox;
    private RadLabel apiKeyLabel;
    private RadLabel authSchemeLabel;
    private RadTextBox userNameTextBox;
    private RadTextBox serverAddressTextBox;
    private RadTextBox passwordTextBox;
    private RadCollapsiblePanel timeoutsPanel;
    private FlowLayoutPanel settingsFlowPanel;
    private RadCollapsiblePanel deviceCredentialsPanel;
    private RadCheckBox overrideCredentialsCheckBox;
    private RadTextBox devicePasswordTextBox;
    private RadTextBox deviceUserNameTextBox;
    private RadCollapsiblePanel nmsPanel;
    private RadLabel nmsHostLabel;
    private RadPanel authSchemePanel;
    private RadTextBox nmsTokenTextBox;
    private RadLabel nmsTokenLabel;
    private RadCheckBox nmsHttpsCheckBox;
    private RadTextBox nmsHostTextBox;
    private RadLabel decommissionLabel;
    private RadCheckBox decommissionIpCheckBox;
    private RadCheckBox decommissionSerialCheckBox;
    private RadLabel apnLabel;
    private RadTextBox apnAddressTextBox;
    private RadCheckBox apnEnabledCheckBox;
    private RadRadioButton plannedIpRadioButton;
    private RadRadioButton currentIpRadioButton;
    private RadDropDownList networkInterfaceDropDown;
    private RadLabel networkInterfaceLabel;
    private RadLabel decommissionModeLabel;
    private RadRadioButton apiTokenRadioButton;
    private RadRadioButton basicAuthRadioButton;
    private RadLabel commitTimeoutLabel;
    private RadLabel pkiTimeoutLabel;
    private RadSpinEditor commitTimeoutSpinEditor;
    private RadCheckBox useMockupCheckBox;

    #endregion

    #region Construction

    public ProvisionForm()
    {
        // Settings are read first, and the model table is built before FillVendors reads its keys
        // further down.
        this.settings = DefaultSettings.ReadFromIni();
        this.deviceModels = new Dictionary<string, Dictionary<string, Type>>();
        this.deviceModels.Add(StringTable.bpv(-2109368201), new Dictionary<string, Type>()
        {
            { StringTable.bpv(-2109446954), typeof(DefaultEditor) },
            { StringTable.bpv(-2109459760), typeof(NetworkSetupCommands) },
            { StringTable.bpv(-2109459746), typeof(RadioConfigurator) },
        });

        // The controls exist only after this call, so every step below that touches a control must
        // come after it.
        this.InitializeComponent();

        // Register diagnostics
        this.RegisterDiagnostics();

        // Refresh serial ports
        this.RefreshSerialPorts();

        // Lets pending window messages run so the refreshed port lists are painted before the rest
        // of the setup.
        Application.DoEvents();

        // Initialize timeout and server settings
        this.LoadSettings(this.settings.Provision);

        // Update control visibility
        this.UpdateControls();

        // Initialize vendor menu
        this.FillVendors(this.vendorDropDown);

        // Enable controls
        this.SetControlsEnabled(true);

        // Hide borders
        this.serverPanel.ControlsContainer.PanelElement.Border.Visibility = ElementVisibility.Hidden;
        this.serialPanel.ControlsContainer.PanelElement.Border.Visibility = ElementVisibility.Hidden;
        this.timeoutsPanel.ControlsContainer.PanelElement.Border.Visibility = ElementVisibility.Hidden;
        this.deviceCredentialsPanel.ControlsContainer.PanelElement.Border.Visibility = ElementVisibility.Hidden;
        this.nmsPanel.ControlsContainer.PanelElement.Border.Visibility = ElementVisibility.Hidden;

        // Fill network interfaces
        this.networkInterfaceDropDown.Items.AddRange(new RadioConfigurator().GetNetworkInterfaces());

        // The assignment chain copies Debugger.IsAttached into Checked and into both Visible
        // flags. Under a debugger the mockup box is shown and ticked, so CreateProvider asks
        // ControlFactory for a mockup. Otherwise both controls are hidden and the box is unticked.
        this.useMockupCheckBox.Visible = this.debugButton.Visible = this.useMockupCheckBox.Checked = Debugger.IsAttached;
    }

    protected override void OnCreateControl()
    {
        // Base handling runs first. LicenseGuard.cdv is called with the form only when the
        // parameterless LicenseGuard.cdv returns true.
        base.OnCreateControl();

        if (LicenseGuard.cdv())
        {
            LicenseGuard.cdv(this);
        }
    }

    #endregion

    #region Helpers

    private void FillVendors(RadDropDownList dm)
    {
        // Clearing first means repeated calls replace the list instead of appending to it.
        dm.Items.Clear();
        dm.Items.AddRange(this.deviceModels.Keys.Cast<string>());
    }

    private void FillModels(RadDropDownList dm, string modelName)
    {
        dm.Items.Clear();
        // The indexer throws KeyNotFoundException for a vendor that is not a key.
        // vendorDropDown_SelectedIndexChanged calls this only while an item is selected, and that
        // item's text comes from the same keys.
        dm.Items.AddRange(this.deviceModels[modelName].Keys.Cast<string>());
    }

    /// <summary>
    /// Copies every Provision value into its control. Secrets are stored hashed and go through
    /// Strings.Unhash for display. An empty server address is replaced by a StringTable default
    /// only when LicenseGuard.cdv() returns false. Setting the GPS and credential checkboxes raises
    /// their ToggleStateChanged handlers when the state changes, and those handlers update the
    /// dependent controls.
    /// </summary>
    private void LoadSettings(DefaultSettings.ProvisionSettings settings)
    {
        // Server
        this.serverAddressTextBox.Text = (string.IsNullOrEmpty(settings.ServerAddress) && !LicenseGuard.cdv() ? StringTable.bpv(-2109460190) : settings.ServerAddress);
        this.useHttpsCheckBox.Checked = settings.ServerUseHTTPS;

        // API
        this.apiKeyTextBox.Text = Strings.Unhash(settings.ApiKey);

        // Basic
        this.userNameTextBox.Text = settings.UserName;
        this.passwordTextBox.Text = Strings.Unhash(settings.Password);

        // Auth Scheme
        if (settings.AuthScheme == 0)
        {
            // AuthScheme 0 selects the API token radio and any other stored number selects basic
            // auth. This matches GetAuthScheme, which yields ApiToken unless the basic radio is
            // checked.
            this.apiTokenRadioButton.CheckState = CheckState.Checked;
            this.basicAuthRadioButton.CheckState = CheckState.Unchecked;
        }
        else
        {
            this.apiTokenRadioButton.CheckState = CheckState.Unchecked;
            this.basicAuthRadioButton.CheckState = CheckState.Checked;
        }

        // The text is set directly, so a saved port shows even when it is not among the ports just
        // listed.
        this.serialPortDropDown.Text = settings.SerialPort;
        this.gpsPortDropDown.Text = settings.GpsSerialPort;
        this.baudRateDropDown.Text = settings.BaudRate.ToString();
        this.dataBitsDropDown.Text = settings.DataBits.ToString();
        // Enum values are used as item indexes. The parity items must therefore follow Parity
        // order (None 0, Odd 1, Even 2, Mark 3, Space 4), and the stop-bit items StopBits order
        // (None 0, One 1, Two 2, OnePointFive 3).
        this.parityDropDown.SelectedIndex = (int)settings.Parity;
        this.stopBitsDropDown.SelectedIndex = (int)settings.StopBits;

        this.matchSerialNumbersCheckBox.Checked = settings.MatchSerialNumbers;
        this.provisionToServerCheckBox.Checked = settings.ProvisionToPulseNET;
        this.verifyProvisionCheckBox.Checked = settings.VerifyProvision;
        this.useSerialForTemplateCheckBox.Checked = settings.UseOrbitSerialForTemplateQuery;
        this.connectionTimeoutSpinEditor.Value = settings.ConnectionTimeout;
        this.operationTimeoutSpinEditor.Value = settings.OperationTimeout;
        this.commitTimeoutSpinEditor.Value = settings.CommitTimeout;
        // The value is stored in seconds and shown in minutes with integer division. 300 becomes
        // 5, but 90 becomes 1, so seconds that are not whole minutes are lost on the next save.
        this.retryDurationSpinEditor.Value = settings.ConnectionRetryDuration / 60;
        this.pkiTimeoutSpinEditor.Value = settings.PKIOperationTimeout;
        this.ipReleaseCheckBox.Checked = settings.DoIpReleaseAfterProvision;
        this.sendGpsCheckBox.Checked = settings.SendGpsCoordinates;
        // Update shows as ticked only when sending is ticked too, which is the same rule the two
        // GPS toggle handlers enforce.
        this.updateGpsCheckBox.Checked = settings.UpdateDeviceWithGpsCoordinates && this.sendGpsCheckBox.Checked;

        this.overrideCredentialsCheckBox.Checked = settings.DeviceCredsOverride;
        this.deviceUserNameTextBox.Text = settings.DeviceUsername;
        this.devicePasswordTextBox.Text = Strings.Unhash(settings.DevicePassword);

        this.nmsHostTextBox.Text = settings.NMS_Host;
        this.nmsTokenTextBox.Text = Strings.Unhash(settings.NMS_APIToken);
        this.nmsHttpsCheckBox.Checked = settings.NMS_UseHTTPS;
        this.decommissionSerialCheckBox.Checked = settings.NMS_DecomissionSN;
        this.decommissionIpCheckBox.Checked = settings.NMS_DecomissionIP;
        this.plannedIpRadioButton.IsChecked = settings.NMS_DecomissionPlannedIP;
        this.networkInterfaceDropDown.Text = settings.NMS_DecomissionNetworkInterface;

        this.apnEnabledCheckBox.Checked = settings.APN_Enabled;
        this.apnAddressTextBox.Text = settings.APN_IPAddress;
    }

    /// <summary>
    /// Reverses LoadSettings into the given object without writing to disk. saveButton_Click calls
    /// it after ValidateSettings and before WriteToIni. Secrets are stored through Strings.Hash.
    /// </summary>
    private void StoreSettings(DefaultSettings.ProvisionSettings settings)
    {
        // Server
        settings.ServerAddress = this.serverAddressTextBox.Text;
        settings.ServerUseHTTPS = this.useHttpsCheckBox.Checked;

        // Auth Scheme
        settings.AuthScheme = (int)this.GetAuthScheme();

        // API
        settings.ApiKey = Strings.Hash(this.apiKeyTextBox.Text);

        // Basic
        settings.UserName = this.userNameTextBox.Text;
        settings.Password = Strings.Hash(this.passwordTextBox.Text);

        settings.SerialPort = this.serialPortDropDown.Text;
        settings.GpsSerialPort = this.gpsPortDropDown.Text;
        // int.Parse throws FormatException when the baud rate or data bits text is empty or not
        // numeric.
        settings.BaudRate = int.Parse(this.baudRateDropDown.Text);
        settings.DataBits = int.Parse(this.dataBitsDropDown.Text);
        settings.Parity = (Parity)this.parityDropDown.SelectedIndex;
        settings.StopBits = (StopBits)this.stopBitsDropDown.SelectedIndex;
        settings.MatchSerialNumbers = this.matchSerialNumbersCheckBox.Checked;
        settings.ProvisionToPulseNET = this.provisionToServerCheckBox.Checked;
        settings.VerifyProvision = this.verifyProvisionCheckBox.Checked;
        settings.UseOrbitSerialForTemplateQuery = this.useSerialForTemplateCheckBox.Checked;
        settings.ConnectionTimeout = (int)this.connectionTimeoutSpinEditor.Value;
        settings.OperationTimeout = (int)this.operationTimeoutSpinEditor.Value;
        settings.CommitTimeout = (int)this.commitTimeoutSpinEditor.Value;
        // Converts minutes back to seconds. An editor value of 5 stores 300, and a fractional 1.5
        // stores 90 because the product is cast to int.
        settings.ConnectionRetryDuration = (int)(this.retryDurationSpinEditor.Value * 60);
        settings.PKIOperationTimeout = (int)this.pkiTimeoutSpinEditor.Value;
        settings.DoIpReleaseAfterProvision = this.ipReleaseCheckBox.Checked;
        settings.SendGpsCoordinates = this.sendGpsCheckBox.Checked;
        settings.UpdateDeviceWithGpsCoordinates = this.updateGpsCheckBox.Checked;

        settings.DeviceCredsOverride = this.overrideCredentialsCheckBox.Checked;
        settings.DeviceUsername = this.deviceUserNameTextBox.Text;
        settings.DevicePassword = Strings.Hash(this.devicePasswordTextBox.Text);

        settings.NMS_Host = this.nmsHostTextBox.Text;
        settings.NMS_APIToken = Strings.Hash(this.nmsTokenTextBox.Text);
        settings.NMS_UseHTTPS = this.nmsHttpsCheckBox.Checked;
        settings.NMS_DecomissionSN = this.decommissionSerialCheckBox.Checked;
        settings.NMS_DecomissionIP = this.decommissionIpCheckBox.Checked;
        settings.NMS_DecomissionPlannedIP = this.plannedIpRadioButton.IsChecked;
        settings.NMS_DecomissionNetworkInterface = this.networkInterfaceDropDown.Text;

        settings.APN_Enabled = this.apnEnabledCheckBox.Checked;
        settings.APN_IPAddress = this.apnAddressTextBox.Text;
    }

    /// <summary>
    /// Checks the controls, not the settings object, and returns the StringTable message of the
    /// first rule that fails, or null when all pass. The order of the checks decides which message
    /// the user sees when several fields are missing.
    /// </summary>
    private string ValidateSettings(DefaultSettings.ProvisionSettings settings)
    {
        if (string.IsNullOrEmpty(this.serverAddressTextBox.Text))
        {
            return StringTable.bpv(-2109460208);
        }

        // Only the fields of the selected scheme are required: the API key for token auth, or the
        // user name and then the password for basic auth.
        switch (this.GetAuthScheme())
        {
            case AuthScheme.ApiToken:
                if (string.IsNullOrEmpty(this.apiKeyTextBox.Text))
                {
                    return StringTable.bpv(-2109460103);
                }
                break;
            case AuthScheme.Basic:
                if (string.IsNullOrEmpty(this.userNameTextBox.Text))
                {
                    return StringTable.bpv(-2109460140);
                }

                if (string.IsNullOrEmpty(this.passwordTextBox.Text))
                {
                    return StringTable.bpv(-2109460042);
                }
                break;
        }

        // A GPS port is required only while sending coordinates is ticked.
        if (sendGpsCheckBox.Checked && string.IsNullOrEmpty(gpsPortDropDown.Text))
        {
            return StringTable.bpv(-2109460080);
        }

        // Device credentials are checked with IsNullOrWhiteSpace, so a value made only of spaces
        // fails. The server fields above use IsNullOrEmpty instead.
        if (this.overrideCredentialsCheckBox.Checked)
        {
            if (string.IsNullOrWhiteSpace(this.deviceUserNameTextBox.Text))
            {
                return StringTable.bpv(-2109459993);
            }
            if (string.IsNullOrWhiteSpace(this.devicePasswordTextBox.Text))
            {
                return StringTable.bpv(-2109460020);
            }
        }

        // Either decommission option needs both the NMS host and the NMS token.
        if (this.decommissionIpCheckBox.Checked || this.decommissionSerialCheckBox.Checked)
        {
            if (string.IsNullOrWhiteSpace(this.nmsHostTextBox.Text))
            {
                return StringTable.bpv(-2109415488);
            }
            if (string.IsNullOrWhiteSpace(this.nmsTokenTextBox.Text))
            {
                return StringTable.bpv(-2109415897);
            }
        }

        // An APN address is required only while APN is ticked.
        if (this.apnEnabledCheckBox.Checked && string.IsNullOrWhiteSpace(this.apnAddressTextBox.Text))
        {
            return StringTable.bpv(-2109460455);
        }

        return null;
    }

    /// <summary>
    /// The port passes when either the control or the saved setting has a value. The other four
    /// checks look only at the control text.
    /// </summary>
    private string ValidateSerialSettings(DefaultSettings.ProvisionSettings settings)
    {
        if (string.IsNullOrEmpty(this.serialPortDropDown.Text) && string.IsNullOrEmpty(settings.SerialPort))
        {
            return StringTable.bpv(-2109460355);
        }
        if (string.IsNullOrEmpty(this.baudRateDropDown.Text))
        {
            return StringTable.bpv(-2109460413);
        }
        if (string.IsNullOrEmpty(this.dataBitsDropDown.Text))
        {
            return StringTable.bpv(-2109460305);
        }
        if (string.IsNullOrEmpty(this.parityDropDown.Text))
        {
            return StringTable.bpv(-2109460249);
        }
        if (string.IsNullOrEmpty(this.stopBitsDropDown.Text))
        {
            return StringTable.bpv(-2109468880);
        }
        return null;
    }

    /// <summary>
    /// Derives visibility from the form state, so call it after changing templateJson, showLog,
    /// currentProvider or the device type selection. The device info panel shows when a type is
    /// selected, or in serial-query mode once a provider exists.
    /// </summary>
    private void UpdateControls()
    {
        this.loadTemplateButton.Visible = (deviceTypeDropDown.SelectedIndex == -1) ? false : true;
        this.templateGroupBox.Visible = string.IsNullOrEmpty(templateJson) ? false : true;
        this.logGroupBox.Visible = showLog;
        this.deviceInfoPanel.Visible = (deviceTypeDropDown.SelectedIndex != -1 || (this.settings.Provision.UseOrbitSerialForTemplateQuery && this.currentProvider != null)) ? true : false;
        this.provisionButton.Visible = (this.currentProvider != null);
    }

    private void RefreshSerialPorts()
    {
        // The text is captured before Items.Clear and written back after AddRange. The chosen port
        // therefore survives a refresh even when it is not currently present.
        var selectedPort = this.serialPortDropDown.Text;
        this.serialPortDropDown.Items.Clear();
        this.serialPortDropDown.Items.AddRange(SerialPort.GetPortNames());
        this.serialPortDropDown.Text = selectedPort;

        selectedPort = this.gpsPortDropDown.Text;
        this.gpsPortDropDown.Items.Clear();
        this.gpsPortDropDown.Items.AddRange(SerialPort.GetPortNames());
        this.gpsPortDropDown.Text = selectedPort;
    }

    /// <summary>
    /// A null argument falls back to the selected item's JObject, and if that is also null the
    /// labels stay unchanged. Title, vendor and model must exist, because ToString on a missing
    /// token throws NullReferenceException. Firmware and revision use ?., so a missing value sets
    /// the label to null.
    /// </summary>
    private void ShowDeviceInfo(JObject value)
    {
        if (value == null)
        {
            value = this.deviceTypeDropDown.SelectedValue as JObject;
        }

        if (value == null)
        {
            return;
        }

        this.titleValueLabel.Text = ((JToken)value[StringTable.bpv(-2109459961)]).ToString();
        this.vendorValueLabel.Text = ((JToken)value[StringTable.bpv(-2109468920)]).ToString();
        this.modelValueLabel.Text = ((JToken)value[StringTable.bpv(-2109468802)]).ToString();
        this.firmwareValueLabel.Text = ((JToken)value[StringTable.bpv(-2109468842)])?.ToString();
        this.revisionValueLabel.Text = ((JToken)value[StringTable.bpv(-2109468853)])?.ToString();
    }

    /// <param name="vendor">Vendor name to filter on.</param>
    /// <param name="model">Modelname to filter on.</param>
    private void FilterDeviceTypes(string vendor, string model)
    {
        // When either filter is empty every type is listed. Otherwise vendor and model must both
        // match exactly, so vendor "A" with an empty model still lists everything.
        this.deviceTypeDropDown.Items.Clear();

        foreach (var deviceType in this.deviceTypes)
        {
            if (string.IsNullOrEmpty(vendor) || string.IsNullOrEmpty(model)
                || ((((JToken)deviceType[StringTable.bpv(-2109468920)]).ToString() == vendor)
                && (((JToken)deviceType[StringTable.bpv(-2109468802)]).ToString() == model)))
            {
                this.AddDeviceTypeItem(deviceType);
            }
        }
    }

    private void AddDeviceTypeItem(JObject deviceType)
    {
        // The second line holds vendor (up to 7 characters) and model (15). Firmware (10) and
        // revision (15) are added only when firmware is non-empty. The parts are joined by a
        // StringTable separator, and a missing revision adds a null, which string.Join writes as
        // empty.
        var strings = new List<string>();
        strings.Add(Strings.Truncate((((JToken)deviceType[StringTable.bpv(-2109468920)]).ToString()), 7));
        strings.Add(Strings.Truncate((((JToken)deviceType[StringTable.bpv(-2109468802)]).ToString()), 15));
        if (!string.IsNullOrEmpty(((JToken)deviceType[StringTable.bpv(-2109468842)])?.ToString()))
        {
            var firmware = (JToken)deviceType[StringTable.bpv(-2109468842)];
            strings.Add(firmware == null ? null : Strings.Truncate(firmware.ToString(), 10));
            var revision = (JToken)deviceType[StringTable.bpv(-2109468853)];
            strings.Add(revision == null ? null : Strings.Truncate(revision.ToString(), 15));
        }

        var secondText = string.Join(StringTable.bpv(-2109396203), strings);

        // The title is cut to 65 characters. The JObject is stored as the item's value, so
        // SelectedValue hands it back to ShowDeviceInfo and loadTemplateButton_Click.
        this.deviceTypeDropDown.Items.Add(new Telerik.WinControls.UI.DescriptionTextListDataItem(Strings.Truncate((((JToken)deviceType[StringTable.bpv(-2109459961)]).ToString()), 65), secondText, deviceType));
    }

    /// <summary>
    /// Fetches and sorts the device type list; each caller then refills the dropdown through
    /// ShowAllDeviceTypes. When GetItems throws, the old list stays, the earlier item texts are
    /// added back, and the error is logged and shown. The finally block always leaves the dropdown
    /// and the refresh button enabled with empty text.
    /// </summary>
    private void LoadDeviceTypes()
    {
        // Capture existing list items to restore if there is an error communicating with the server
        var items = this.deviceTypeDropDown.Items.Select(i => i.Text).ToList();

        // Disabled so the fetch cannot be started again while DoEvents below lets input through.
        this.refreshDeviceTypesButton.Enabled = false;
        try
        {
            // Fetch device type for connection
            this.refreshDeviceTypesButton.Text = (StringTable.bpv(-2109468766));
            // Pumps messages so the busy caption is painted before the blocking GetItems call.
            Application.DoEvents();

            // GetItems replaces the list before sorting. A type lacking the sort field makes the
            // sort throw inside the try, which leaves the unsorted list in place and takes the
            // error path.
            this.deviceTypes = this.apiClient.GetItems();

            // Order by title
            this.deviceTypes = this.deviceTypes.OrderBy(dt => ((JToken)dt[StringTable.bpv(-2109345497)]).ToString()).ToList();
        }
        catch (Exception ex)
        {
            logger.Error(ex, StringTable.bpv(-2109468783));
            this.deviceTypeDropDown.Items.AddRange(items.ToArray());
            MessageBoxHelper.ShowMessage(ex.Message);
        }
        finally
        {
            this.deviceTypeDropDown.Text = string.Empty;
            this.deviceTypeDropDown.DropDownStyle = RadDropDownStyle.DropDownList;
            this.deviceTypeDropDown.Enabled = true;
            this.refreshDeviceTypesButton.Enabled = true;
            this.refreshDeviceTypesButton.Text = (StringTable.bpv(-2109395024));
            this.UpdateControls();
        }
    }

    /// <summary>
    /// Builds the client from the saved settings, not from the controls. The URL is a StringTable
    /// prefix, then an extra StringTable piece when HTTPS is on, then a StringTable separator and
    /// the server address. Key and password are unhashed here, and the stored number is cast to
    /// AuthScheme.
    /// </summary>
    private ApiClient CreateApiClient()
    {
        return new ApiClient(StringTable.bpv(-2109396164)
            + (this.settings.Provision.ServerUseHTTPS ? StringTable.bpv(-2109461518) : string.Empty)
            + StringTable.bpv(-2109375712)
            + this.settings.Provision.ServerAddress,
            Strings.Unhash(this.settings.Provision.ApiKey),
            this.settings.Provision.UserName,
            Strings.Unhash(this.settings.Provision.Password),
            (AuthScheme)this.settings.Provision.AuthScheme);
    }

    /// <summary>
    /// Parses the JSON and throws unless a device array sits two levels down. When matchSerials is
    /// on, the model is not flagged for direct provisioning and either of the other two flags is
    /// set, apiClient.Verify must return true, or the method throws with firmware and model in the
    /// message. A device is then chosen and its serial field returned, and any path that ends
    /// without a serial throws.
    /// </summary>
    private string GetSerialNumber(string json, string model, string firmware, bool matchSerials)
    {
        JObject obj = JObject.Parse(json);
        var deviceList = obj[StringTable.bpv(-2109461593)][StringTable.bpv(-2109461615)] as JArray;
        if (deviceList == null)
        {
            throw new Exception(StringTable.bpv(-2109468682));
        }

        string serialNumber = null;

        // Each flag is a case-insensitive comparison of one field with the same StringTable text.
        // A missing field throws NullReferenceException through ToString.
        var hasArduwhitePorts = StringTable.bpv(-2109367282).Equals(((JToken)obj[StringTable.bpv(-2109461593)][StringTable.bpv(-2109468712)]).ToString(), StringComparison.OrdinalIgnoreCase);
        var isUdpProvision = StringTable.bpv(-2109367282).Equals(((JToken)obj[StringTable.bpv(-2109461593)][StringTable.bpv(-2109469135)]).ToString(), StringComparison.OrdinalIgnoreCase);
        var isDirectModelProvision = StringTable.bpv(-2109367282).Equals(((JToken)obj[StringTable.bpv(-2109461593)][StringTable.bpv(-2109469144)]).ToString(), StringComparison.OrdinalIgnoreCase);

        if (matchSerials && !isDirectModelProvision && (hasArduwhitePorts || isUdpProvision))
        {
            // Each argument gets a value only when its own flag is set; otherwise null is passed.
            string queryModel = isUdpProvision ? firmware : null;
            string queryFirmware = hasArduwhitePorts ? model : null;

            if (!this.apiClient.Verify(queryModel, queryFirmware))
            {
                throw new Exception(string.Format(StringTable.bpv(-2109469156), firmware, model));
            }
        }

        // Get preferred device first
        var device = deviceList.Where(d => ((JToken)d[StringTable.bpv(-2109469184)]).ToString() == StringTable.bpv(-2109367282)).FirstOrDefault() ?? deviceList.Where(d => ((JToken)d[StringTable.bpv(-2109469184)]).ToString() == StringTable.bpv(-2109444216)).FirstOrDefault();

        // If none found, use the first item in the list
        if (device == null && deviceList.Count > 0)
        {
            // Preference order: the first device whose field equals the first marker, then the
            // first matching the second marker, then the first entry. An empty array leaves device
            // null and ends in the throw below.
            device = deviceList[0];
        }

        if (device != null)
        {
            // A device without the serial field throws NullReferenceException here instead of
            // reaching the null check.
            serialNumber = (((JToken)device[StringTable.bpv(-2109448037)]).ToString());
        }

        if (serialNumber == null)
        {
            throw new Exception(StringTable.bpv(-2109469014));
        }

        return serialNumber;
    }

    /// <summary>
    /// The first argument goes to SetJson, and StartProvision passes template JSON text through it.
    /// Flags start at None, and Synchronous is added only when VerifyProvision is saved as on. The
    /// serial number may be null, and the command-starting handler does nothing.
    /// </summary>
    private ConfigSource CreateConfigSource(string ipAddress, string sn)
    {
        var provisionOptions = new ConfigSource();
        provisionOptions.SetJson(ipAddress);
        provisionOptions.SetFlags(FieldFlags.None);

        if (this.settings.Provision.VerifyProvision)
        {
            provisionOptions.SetFlags(provisionOptions.GetFlags() | FieldFlags.Synchronous);
        }
        provisionOptions.SetSerialNumber(sn);
        provisionOptions.SetCommandStarting(new EventHandler((sender, e) => { }));

        return provisionOptions;
    }

    /// <summary>Process Orbit provisioning request.</summary>
    /// <param name="ipAddress">Orbit IP address.</param>
    /// <param name="orbit">Orbit instance to manipulate.</param>
    /// <returns>TRUE = continue; FALSE = halt execution;</returns>
    private bool StartProvision(string ipAddress, DataProviderBase orbit)
    {
        // This overload discards the ConfigSource and returns only what Execute reports.
        ConfigSource options = null; // Unused;
        return this.StartProvision(ipAddress, out options, orbit);
    }

    /// <summary>Process Orbit provisioning request.</summary>
    /// <param name="ipAddress">Orbit IP address.</param>
    /// <param name="options">Orbit provisioning options.</param>
    /// <param name="orbit">Orbit instance to manipulate.</param>
    /// <returns>TRUE = continue; FALSE = halt execution;</returns>
    private bool StartProvision(string ipAddress, out ConfigSource options, DataProviderBase orbit)
    {
        // The serial number passed here is null, so on this path the provider gets none from
        // CreateConfigSource.
        options = this.CreateConfigSource(ipAddress, null);
        return orbit.Execute(options);
    }

    /// <summary>The provision button's work, on the background worker: the current template goes to the current provider.</summary>
    private void RunProvisioning(string actionText, DoWorkEventArgs e)
    {
        // Runs on the worker thread. The progress handler is attached only for this call and
        // detached in finally, so a provider used later does not report into a finished worker.
        // Errors are shown through Invoke so the message box opens on the UI thread, and after an
        // error e.Result stays null.
        logger.Info(actionText);
        this.currentProvider.AddProgressChangedHandler(this.provider_ProgressChanged);
        try
        {
            e.Result = this.StartProvision(this.templateJson, this.currentProvider);
        }
        catch (Exception ex)
        {
            logger.Error(ex, StringTable.bpv(-2109470600));
            this.Invoke(new MethodInvoker(() => MessageBoxHelper.ShowMessage(string.Format(StringTable.bpv(-2109470613), ex.Message))));
        }
        finally
        {
            this.currentProvider.RemoveProgressChangedHandler(this.provider_ProgressChanged);
        }
    }

    /// <summary>The diagnostic of the provider the loaded template chose.</summary>
    private bool RunTemplateDiagnostic()
    {
        // Runs the template's provider. With no template loaded, currentProvider is null, and the
        // catch in RunDiagnostic turns the resulting exception into a message and a false result.
        return this.RunDiagnostic(this.currentProvider);
    }

    /// <summary>
    /// Runs on every page change and clears the shared buffer and both log boxes. The settings page
    /// reloads its controls from the saved settings, which discards unsaved edits. The provision
    /// page drops the template and provider, builds a new ApiClient, and then either asks the
    /// connected device for its template or, when no debugger is attached, fetches and lists every
    /// device type.
    /// </summary>
    private void pageView_SelectedPageChanged(object sender, EventArgs e)
    {
        AppContext.csg(StringTable.bpv(-2109360800)).Clear();
        this.logTextBox.Clear();
        this.diagnosticsLogTextBox.Clear();

        if (this.pageView.SelectedPage == this.settingsPage)
        {
            // DUT Settings
            this.RefreshSerialPorts();
            Application.DoEvents();

            // Enter values from config file
            this.LoadSettings(this.settings.Provision);
        }

        if (this.pageView.SelectedPage == this.provisionPage)
        {
            // Load values from config file
            this.templateJson = null;
            this.currentProvider = null;
            this.deviceTypeDropDown.SelectedIndex = -1;
            this.UpdateControls();
            Application.DoEvents();

            this.apiClient = this.CreateApiClient();

            // Adjust UI based on UseOrbitSerialForTemplateQuery setting
            this.refreshDeviceTypesButton.Visible = !this.settings.Provision.UseOrbitSerialForTemplateQuery;
            this.deviceTypeDropDown.Visible = !this.settings.Provision.UseOrbitSerialForTemplateQuery;
            this.templateStatusLabel.Visible = this.settings.Provision.UseOrbitSerialForTemplateQuery;

            // In serial-query mode the device decides the template. The picker controls are
            // hidden, and the status label shows either the template title or a not-found text.
            if (this.settings.Provision.UseOrbitSerialForTemplateQuery)
            {
                this.templateStatusLabel.Text = StringTable.bpv(-2109468766);
                Application.DoEvents();

                this.LoadTemplateFromDevice();
                Application.DoEvents();

                if (this.templateJson != null)
                {
                    // LoadTemplate assigns templateJson before ApplyTemplate runs, so the title
                    // can be shown even when the provider step failed.
                    JObject jsonObj = (JObject)JObject.Parse(this.templateJson)[StringTable.bpv(-2109461593)];
                    this.templateStatusLabel.Text = ((JToken)jsonObj[StringTable.bpv(-2109459961)]).ToString();
                }
                else
                {
                    this.templateStatusLabel.Text = StringTable.bpv(-2109469404);
                }

                // Returning here keeps the server device type fetch below from running in this
                // mode.
                return;
            }

            // Standard operation; skip when debugging
            if (Debugger.IsAttached)
            {
                // With a debugger attached the list is not fetched, but the refresh button still
                // loads it on demand.
                return;
            }

            this.LoadDeviceTypes();
            this.ShowAllDeviceTypes();
        }
    }

    /// <summary>
    /// If validation fails, the message is shown and nothing is saved. Otherwise the controls are
    /// copied into the settings object and written. Only after the loop ends is the ApiClient
    /// rebuilt and the provision page selected.
    /// </summary>
    private void saveButton_Click(object sender, EventArgs e)
    {
        var settingsStatus = this.ValidateSettings(this.settings.Provision);
        if (!string.IsNullOrEmpty(settingsStatus))
        {
            MessageBox.Show(settingsStatus, StringTable.bpv(-2109387693), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        this.StoreSettings(this.settings.Provision);

        // The loop ends when a write succeeds or the user picks Cancel; Retry writes the same
        // object again. Cancel rereads the ini and reloads the controls, so the edits made on the
        // page are lost.
        var saveSettingsDone = false;
        do
        {
            try
            {
                // Save Settings
                DefaultSettings.WriteToIni(this.settings);
                // Reached only after WriteToIni returned without throwing.
                AppContext.csh();
                saveSettingsDone = true;
            }
            catch (Exception ex)
            {
                // Retry
                if (MessageBox.Show(string.Format(StringTable.bpv(-2109469413), ex.Message), StringTable.bpv(-2109469290), MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
                {
                    // Reload values from config file
                    this.settings = DefaultSettings.ReadFromIni();
                    this.LoadSettings(this.settings.Provision);
                    saveSettingsDone = true;
                }
            }

        } while (!saveSettingsDone);

        // Built from this.settings, which after a Cancel holds the values reread from the ini.
        this.apiClient = this.CreateApiClient();
        this.pageView.SelectedPage = this.provisionPage;
    }

    private void refreshDeviceTypesButton_Click(object sender, EventArgs e)
    {
        // Fetches again from the server, then lists every type with no filter.
        this.LoadDeviceTypes();
        this.ShowAllDeviceTypes();
    }

    /// <summary>
    /// Fetches the template with SendCommand and stores its text in templateJson before
    /// ApplyTemplate runs, so the raw JSON is kept even if building the provider throws.
    /// loadTemplateButton passes one field of the selected type and null; LoadTemplateFromDevice
    /// passes both values it got from RequestCredentials.
    /// </summary>
    private void LoadTemplate(string model, string vendor)
    {
        this.templateJson = this.apiClient.SendCommand(model, vendor).ToString();
        // At trace level the full template text is logged.
        logger.Trace(StringTable.bpv(-2109469300) + this.templateJson);

        this.ApplyTemplate(this.templateJson);
    }

    /// <summary>
    /// Reads vendor and model from the root sub-object and asks CreateProvider for a matching
    /// provider. With a provider, the full JSON is imported into it, its text is shown, and the
    /// provision button takes the action name, or a default caption when that name is empty.
    /// Without one, a StringTable message replaces the template text and UpdateControls hides the
    /// provision button.
    /// </summary>
    private void ApplyTemplate(string value)
    {
        var jsonObj = (JObject)JObject.Parse(value)[StringTable.bpv(-2109461593)];
        this.currentProvider = this.CreateProvider(((JToken)jsonObj[StringTable.bpv(-2109468920)]).ToString(), ((JToken)jsonObj[StringTable.bpv(-2109468802)]).ToString());

        if (this.currentProvider != null)
        {
            var obj = this.currentProvider.ImportJson(value);
            this.templateTextBox.Text = obj.GetText();
            this.provisionButton.Text = string.IsNullOrEmpty(obj.GetActionName()) ? StringTable.bpv(-2109469229) : obj.GetActionName();
        }
        else
        {
            this.templateTextBox.Text = StringTable.bpv(-2109469243);
        }

        this.UpdateControls();
    }

    private void loadTemplateButton_Click(object sender, EventArgs e)
    {
        // Clearing the shared buffer and the box together lets RefreshLog's line-count comparison
        // start again from zero.
        AppContext.csg(StringTable.bpv(-2109360800)).Clear();
        this.logTextBox.Clear();
        this.loadTemplateButton.Text = (StringTable.bpv(-2109468766));
        this.loadTemplateButton.Enabled = false;
        Application.DoEvents();

        try
        {
            // SelectedValue is the JObject stored by AddDeviceTypeItem. With nothing selected the
            // indexer call fails, and the catch reports the error.
            var value = ((JToken)((JObject)this.deviceTypeDropDown.SelectedValue)[StringTable.bpv(-2109456870)]).ToString();
            this.LoadTemplate(value, null);
        }
        catch (Exception ex)
        {
            logger.Error(ex, ex.Message);
            MessageBoxHelper.ShowMessage(ex.Message);
        }
        finally
        {
            // The finally block restores the caption and the button whether or not the fetch
            // worked.
            this.loadTemplateButton.Text = (StringTable.bpv(-2109469664));
            this.loadTemplateButton.Enabled = true;
        }
    }

    /// <summary>
    /// Loads a template from a local file through the same ApplyTemplate path as server templates.
    /// A cancelled dialog leaves the state unchanged.
    /// </summary>
    private void openTemplateButton_Click(object sender, EventArgs e)
    {
        AppContext.csg(StringTable.bpv(-2109360800)).Clear();
        this.logTextBox.Clear();

        var openFileDialog = new OpenFileDialog();
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        try
        {
            this.templateJson = File.ReadAllText(openFileDialog.FileName);
            this.ApplyTemplate(this.templateJson);
        }
        catch (Exception ex)
        {
            logger.Error(ex, ex.Message);
            MessageBoxHelper.ShowMessage(ex.Message);
        }
    }

    private void deviceTypeDropDown_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
    {
        // Changing serial number invalidates any state
        this.templateJson = null;
        // With the template dropped and the log hidden, ShowDeviceInfo(null) reads the new
        // selection and UpdateControls hides the template and log boxes.
        this.showLog = false;

        this.ShowDeviceInfo(null);
        this.UpdateControls();
    }

    private DataProviderBase CreateProvider(string vendor, string model)
    {
        // Only the part before the first space is passed on, so model "M100 rev B" becomes "M100".
        model = model.Split(' ')[0];
        bool useMockup = useMockupCheckBox.Checked;

        var orbit = ControlFactory.Create(vendor, model, useMockup);
        if (orbit != null)
        {
            // Routes the provider's action requests to OnActionRequested. A null result from
            // ControlFactory gets no hook and is returned as it is.
            orbit.AddActionRequested(this.OnActionRequested);
        }

        return orbit;
    }

    /// <summary>Use this method when communication through Orbit Protocol is required. It's responsible for setting up the device/orbit communication parameters.</summary>
    /// <param name="orbit">The Orbit implementation to use for the request.</param>
    /// <param name="availableFilesQuery">Set to TRUE to also apply the serial settings to serial devices, without comparing them to the device defaults.</param>
    /// <returns>FALSE in case a request can not be processed and settings are invalid. TRUE otherwise.</returns>
    private bool ConfigureConnection(DataProviderBase orbit, bool availableFilesQuery)
    {
        // Timeouts come from AppContext.jlf().Provision and are passed on as stored, without
        // conversion, so a retry duration entered as 5 minutes arrives as 300. The serial values
        // further down come from this.settings instead.
        var requestOptions = new ConnectionSettings();
        requestOptions.SetTimeout(AppContext.jlf().Provision.ConnectionTimeout);
        requestOptions.SetRetryCount(AppContext.jlf().Provision.ConnectionRetryDuration);
        requestOptions.SetWriteTimeout(AppContext.jlf().Provision.CommitTimeout);
        requestOptions.SetReadTimeout(AppContext.jlf().Provision.OperationTimeout);
        requestOptions.SetMaxRepetitions(AppContext.jlf().Provision.PKIOperationTimeout);

        // The provider defaults supply the TCP values and the credentials, and are what the saved
        // serial values are compared against.
        var orbitOptions = orbit.DefaultSettings();

        // Serial settings apply when the provider includes Serial_Read, or, for the
        // available-files case, when it includes Serial. The == test requires every bit of the
        // flag.
        if (((orbit.Kind() & ConnectionMode.Serial_Read) == ConnectionMode.Serial_Read) ||
            (availableFilesQuery && ((orbit.Kind() & ConnectionMode.Serial) == ConnectionMode.Serial)))
        {
            // A failing serial check sends the user to the settings page and aborts before
            // anything is applied.
            if (this.ValidateSerialSettings(this.settings.Provision) != null)
            {
                MessageBox.Show(StringTable.bpv(-2109469690), StringTable.bpv(-2109469446), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.pageView.SelectedPage = this.settingsPage;
                return false;
            }

            // Hard set serial options
            requestOptions.SetContextName(this.settings.Provision.SerialPort);
            requestOptions.SetBaudRate(this.settings.Provision.BaudRate);
            requestOptions.SetParity(this.settings.Provision.Parity);
            requestOptions.SetDataBits(this.settings.Provision.DataBits);
            requestOptions.SetStopBits(this.settings.Provision.StopBits);

            if (!availableFilesQuery)
            {
                // For example, 115200 baud saved against a default of 9600 triggers the prompt.
                // Yes keeps the saved values already set, No replaces all four with the defaults,
                // and Cancel aborts.
                if (this.settings.Provision.BaudRate != orbitOptions.GetBaudRate() ||
                    this.settings.Provision.Parity != orbitOptions.GetParity() ||
                    this.settings.Provision.DataBits != orbitOptions.GetDataBits() ||
                    this.settings.Provision.StopBits != orbitOptions.GetStopBits())
                {
                    var result = MessageBox.Show(StringTable.bpv(-2109469486), StringTable.bpv(-2109469884), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                    if (result == DialogResult.No)
                    {
                        requestOptions.SetBaudRate(orbitOptions.GetBaudRate());
                        requestOptions.SetParity(orbitOptions.GetParity());
                        requestOptions.SetDataBits(orbitOptions.GetDataBits());
                        requestOptions.SetStopBits(orbitOptions.GetStopBits());
                    }
                }
            }
        }

        // Every TCP value comes from the provider defaults, because the settings page has no
        // fields for them.
        if ((orbit.Kind() & ConnectionMode.TCP) == ConnectionMode.TCP)
        {
            // Soft set TCP options
            requestOptions.SetHost(orbitOptions.GetHost());
            requestOptions.SetPort(orbitOptions.GetPort());
            requestOptions.SetCommunity(orbitOptions.GetCommunity());
            requestOptions.SetUserName(orbitOptions.GetUserName());
            requestOptions.SetVersion(orbitOptions.GetVersion());
            requestOptions.SetAuthPassword(orbitOptions.GetAuthPassword());
            requestOptions.SetPrivacyPassword(orbitOptions.GetPrivacyPassword());
        }

        // Overwrite device type defined device credentials if override was enabled.
        if (this.settings.Provision.DeviceCredsOverride)
        {
            // With the override on, both fields are filled from the saved device credentials, with
            // the password unhashed; otherwise both go back to the defaults. Either way this
            // replaces the values the TCP block set.
            requestOptions.SetCommunity(this.settings.Provision.DeviceUsername);
            requestOptions.SetUserName(Strings.Unhash(this.settings.Provision.DevicePassword));
        }
        else
        {
            requestOptions.SetCommunity(orbitOptions.GetCommunity());
            requestOptions.SetUserName(orbitOptions.GetUserName());
        }

        // Applied once, after every field is decided, so the provider receives one complete set.
        orbit.ApplySettings(requestOptions);

        // Guarded so the many format calls run only when trace logging is on.
        if (logger.IsTraceEnabled)
        {
            logger.Trace(StringTable.bpv(-2109469764));
            logger.Trace(StringTable.bpv(-2109469824) + this.settings.Provision.ServerAddress);
            logger.Trace(string.Format(StringTable.bpv(-2109469716), this.settings.Provision.ServerUseHTTPS));
            logger.Trace(StringTable.bpv(-2109470147) + this.settings.Provision.UserName);
            logger.Trace(string.Format(StringTable.bpv(-2109470199), this.settings.Provision.AuthScheme));
            logger.Trace(string.Format(StringTable.bpv(-2109470118), requestOptions.GetTimeout()));
            logger.Trace(string.Format(StringTable.bpv(-2109470040), requestOptions.GetReadTimeout()));
            logger.Trace(string.Format(StringTable.bpv(-2109469954), requestOptions.GetWriteTimeout()));
            logger.Trace(string.Format(StringTable.bpv(-2109470004), requestOptions.GetRetryCount()));
            logger.Trace(string.Format(StringTable.bpv(-2109470462), requestOptions.GetMaxRepetitions()));
            logger.Trace(string.Format(StringTable.bpv(-2109470384), this.settings.Provision.UseOrbitSerialForTemplateQuery));
            logger.Trace(string.Format(StringTable.bpv(-2109470303), this.settings.Provision.DoIpReleaseAfterProvision));
            logger.Trace(string.Format(StringTable.bpv(-2109470222), this.settings.Provision.UpdateDeviceWithGpsCoordinates));
            logger.Trace(string.Format(StringTable.bpv(-2109470269), this.settings.Provision.SendGpsCoordinates));
            logger.Trace(StringTable.bpv(-2109470676) + this.settings.Provision.GpsSerialPort);
        }
        return true;
    }

    /// <summary>
    /// Locks the pages and provisioning buttons for a run and unlocks them afterwards. Cancel is
    /// enabled exactly when the rest is disabled, and the progress bar resets to zero only when
    /// unlocking.
    /// </summary>
    private void SetControlsEnabled(bool enabled)
    {
        this.settingsPage.Enabled = enabled;
        this.diagnosticsPage.Enabled = enabled;
        this.deviceTypeDropDown.Enabled = enabled;
        this.refreshDeviceTypesButton.Enabled = enabled;
        this.loadTemplateButton.Enabled = enabled;
        this.provisionButton.Enabled = enabled;

        if (enabled)
        {
            this.progressBar.Value1 = 0;
        }
        this.cancelButton.Enabled = !enabled;
    }

    private void provisionButton_Click(object sender, EventArgs e)
    {
        AppContext.csg(StringTable.bpv(-2109360800)).Clear();
        this.logTextBox.Clear();

        // Aborts before any state change when the user cancels a prompt or the serial settings are
        // invalid.
        if (!this.ConfigureConnection(this.currentProvider, false))
        {
            return;
        }

        // Reset the window state
        this.showLog = true;
        this.UpdateControls();

        // Disable buttons before background operation starts
        this.SetControlsEnabled(false);
        // Pumps messages so the disabled controls and the log box are painted before the worker
        // starts.
        Application.DoEvents();

        try
        {
            // The caption is read here on the UI thread and captured by the lambda, so the worker
            // does not touch a control to get it.
            var actionText = this.provisionButton.Text;

            // Setup background worker
            this.worker = new BackgroundWorker();
            this.worker.WorkerReportsProgress = true;
            // Cancellation goes through currentProvider.Cancel in cancelButton_Click, not through
            // the worker.
            this.worker.WorkerSupportsCancellation = false;
            this.worker.DoWork += (workerSender, workerArgs) => this.RunProvisioning(actionText, workerArgs);
            this.worker.ProgressChanged += this.worker_ProgressChanged;
            // RunWorkerCompleted re-enables the controls however RunProvisioning ended.
            this.worker.RunWorkerCompleted += this.worker_RunWorkerCompleted;

            // Start the async operation.
            this.worker.RunWorkerAsync();
        }
        catch (Exception ex)
        {
            // Reached only when setting up or starting the worker fails; errors during the run are
            // handled inside RunProvisioning.
            logger.Error(ex, StringTable.bpv(-2109470600));
            MessageBoxHelper.ShowMessage(string.Format(StringTable.bpv(-2109470613), ex.Message));

            // Restore the window state
            this.SetControlsEnabled(true);
        }
    }

    /// <summary>
    /// Applies a local configuration file to the provider chosen by the vendor and model lists,
    /// synchronously on the UI thread, and reports success or failure in a message box. The
    /// diagnostics controls and the other pages stay disabled until the finally block, which also
    /// runs on the early return when ConfigureConnection refuses.
    /// </summary>
    private void importButton_Click(object sender, EventArgs e)
    {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.Filter = StringTable.bpv(-2109470643);
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        File.ReadAllText(openFileDialog.FileName);

        AppContext.csg(StringTable.bpv(-2109360800)).Clear();
        this.diagnosticsLogTextBox.Clear();

        this.diagnosticsLogGroupBox.Visible = true;

        this.showLog = true;
        this.UpdateControls();

        // The assignment chain sets all six controls to false in one statement, and the finally
        // block mirrors it with true.
        this.settingsPage.Enabled = this.provisionPage.Enabled = this.vendorDropDown.Enabled = this.modelDropDown.Enabled = this.runDiagnosticButton.Enabled = this.importButton.Enabled = false;
        Application.DoEvents();

        try
        {
            // Create orbit with mockup enabled if needed
            var orbit = this.CreateProvider(this.vendorDropDown.Text, this.modelDropDown.Text);

            if (!this.ConfigureConnection(orbit, false))
            {
                return;
            }

            // ImportConfiguration reads the file and provisions its text the same way a template
            // is provisioned.
            bool success = this.ImportConfiguration(openFileDialog.FileName, orbit);

            MessageBox.Show(string.Format(StringTable.bpv(-2109470587), success ? StringTable.bpv(-2109470470) : StringTable.bpv(-2109438824)), StringTable.bpv(-2109470485), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            logger.Error(ex, StringTable.bpv(-2109470501));
            MessageBoxHelper.ShowMessage(string.Format(StringTable.bpv(-2109470514), ex.Message));
        }
        finally
        {
            this.settingsPage.Enabled = this.provisionPage.Enabled = this.vendorDropDown.Enabled = this.modelDropDown.Enabled = this.runDiagnosticButton.Enabled = this.importButton.Enabled = true;
        }
    }

    private void exportButton_Click(object sender, EventArgs e)
    {
        // Disabled during the export and re-enabled in finally, even if the save dialog throws.
        this.exportButton.Enabled = false;
        try
        {
            this.ExportConfiguration(this.currentProvider);
        }
        finally
        {
            this.exportButton.Enabled = true;
        }
    }

    /// <summary>
    /// Returns false when the dialog is cancelled, leaving the logs untouched. It also returns
    /// false when writing fails, after the error is logged and shown. Only a written file returns
    /// true, and runDiagnosticButton_Click relies on this to stop when the backup did not happen.
    /// </summary>
    private bool ExportConfiguration(DataProviderBase orbit)
    {
        string filePath = string.Empty;
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.Filter = (StringTable.bpv(-2109470643));

        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            filePath = saveFileDialog.FileName;
            // When the chosen name lacks one StringTable text, another StringTable text is
            // appended to it.
            if (filePath.IndexOf(StringTable.bpv(-2109354784)) == -1)
            {
                filePath += (StringTable.bpv(-2109470954));
            }
        }

        if (string.IsNullOrEmpty(filePath))
        {
            return false;
        }

        AppContext.csg(StringTable.bpv(-2109360800)).Clear();
        this.logTextBox.Clear();
        this.diagnosticsLogTextBox.Clear();

        this.showLog = true;
        this.UpdateControls();
        Application.DoEvents();

        try
        {
            this.WriteConfiguration(orbit, filePath);
            MessageBox.Show(StringTable.bpv(-2109470973), StringTable.bpv(-2109396611), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            logger.Error(ex, StringTable.bpv(-2109470860));
            MessageBoxHelper.ShowMessage(string.Format(StringTable.bpv(-2109470872), ex.Message));
            return false;
        }

        return true;
    }

    private void WriteConfiguration(DataProviderBase orbit, string filePath)
    {
        logger.Info(StringTable.bpv(-2109470799));
        Application.DoEvents();

        // The provider produces the whole configuration as text, and File.WriteAllText creates or
        // overwrites the target.
        var fileContents = orbit.RunToString();
        File.WriteAllText(filePath, fileContents);

        logger.Info(StringTable.bpv(-2109470973));
    }

    /// <summary>
    /// Treats the file text as a template and runs it through StartProvision on the calling thread,
    /// with no progress handler attached. The result is whatever the provider's Execute reports.
    /// </summary>
    private bool ImportConfiguration(string filePath, DataProviderBase orbit)
    {
        logger.Info(StringTable.bpv(-2109470805));
        Application.DoEvents();

        string templateFields = File.ReadAllText(filePath);

        bool value = StartProvision(templateFields, orbit);

        logger.Info(StringTable.bpv(-2109470820));

        return value;
    }

    /// <summary>
    /// Copies the shared log buffer into both log boxes and scrolls each one to the end. A box is
    /// replaced only when its line count differs from the buffer's, so a line changed in place
    /// without a count change is not redrawn. Clearing buffer and box together, as the handlers do,
    /// keeps the counts in step.
    /// </summary>
    private void RefreshLog()
    {
        var lines = AppContext.csg(StringTable.bpv(-2109360800)).ToArray();
        if (lines.Length != this.logTextBox.Lines.Length)
        {
            this.logTextBox.Lines = lines;

            if (this.logTextBox.Text.Length > 0)
            {
                // Puts the caret on the last character so ScrollToCaret brings the newest line
                // into view. The length check avoids a negative position on an empty box.
                this.logTextBox.SelectionStart = this.logTextBox.Text.Length - 1;
                this.logTextBox.ScrollToCaret();
            }
        }

        if (lines.Length != this.diagnosticsLogTextBox.Lines.Length)
        {
            this.diagnosticsLogTextBox.Lines = lines;

            if (this.diagnosticsLogTextBox.Text.Length > 0)
            {
                this.diagnosticsLogTextBox.SelectionStart = this.diagnosticsLogTextBox.Text.Length - 1;
                this.diagnosticsLogTextBox.ScrollToCaret();
            }
        }
    }

    private void logRefreshTimer_Tick(object sender, EventArgs e)
    {
        // Polls the buffer on the UI thread, which is the only way the log boxes are refreshed
        // during a background run.
        this.RefreshLog();
    }

    private void deviceTypeDropDown_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs e)
    {
        var item = e.VisualItem as Telerik.WinControls.UI.DescriptionTextListVisualItem;
        if (item != null)
        {
            // Hides the separator drawn inside each two-line item.
            item.Separator.Visibility = ElementVisibility.Collapsed;
        }
    }

    #endregion

    #region Form Controls

    private void vendorDropDown_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
    {
        // The model list is enabled only while a vendor is chosen; clearing the vendor empties and
        // disables it.
        if (this.vendorDropDown.SelectedIndex != -1)
        {
            this.FillModels(this.modelDropDown, this.vendorDropDown.Text);
            this.modelDropDown.Enabled = true;
        }
        else
        {
            this.modelDropDown.Items.Clear();
            this.modelDropDown.Enabled = false;
        }
    }

    private void modelDropDown_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
    {
        // Both actions need a model. The diagnostic button's caption switches to a second
        // StringTable text when the model name contains a given StringTable substring.
        this.runDiagnosticButton.Enabled = this.importButton.Enabled = (this.modelDropDown.SelectedIndex != -1);
        this.runDiagnosticButton.Text = (this.modelDropDown.SelectedIndex != -1 && this.modelDropDown.Text.Contains(StringTable.bpv(-2109355384)) ? StringTable.bpv(-2109470764) : StringTable.bpv(-2109470732));
    }

    /// <summary>
    /// Builds a provider for the chosen vendor and model and takes the user through up to three
    /// prompts before RunDiagnostic runs on the UI thread. ConfigureConnection is called with true,
    /// so serial settings are applied without being compared to the device defaults.
    /// </summary>
    private void runDiagnosticButton_Click(object sender, EventArgs e)
    {
        // Which of two notices appears depends on whether the vendor is the one registered in the
        // constructor.
        if (this.vendorDropDown.Text == StringTable.bpv(-2109368201))
        {
            MessageBox.Show(StringTable.bpv(-2109471178));
        }
        else
        {
            MessageBox.Show(StringTable.bpv(-2109471094));
        }

        // Create orbit with mockup enabled if needed
        var orbit = this.CreateProvider(this.vendorDropDown.Text, this.modelDropDown.Text);

        if (!this.ConfigureConnection(orbit, true))
        {
            return;
        }

        // Get confirmation on formatting filesystem
        var result = DialogResult.No;
        // result starts as No, so providers without Format_Optional skip the backup step.
        if ((orbit.Kind() & ConnectionMode.Format_Optional) == ConnectionMode.Format_Optional)
        {
            result = MessageBox.Show(StringTable.bpv(-2109471007), StringTable.bpv(-2109471429), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
                return;
            }
        }

        // Yes means export first. A cancelled or failed export stops the run here.
        if (result == DialogResult.Yes)
        {
            if (!this.ExportConfiguration(orbit))
            {
                return;
            }
        }

        string message = StringTable.bpv(-2109471441);
        string title = StringTable.bpv(-2109471429);

        // Models containing the same substring as in modelDropDown_SelectedIndexChanged get a
        // different final prompt.
        if (this.modelDropDown.Text.Contains(StringTable.bpv(-2109355384)))
        {
            message = StringTable.bpv(-2109471377);
            title = StringTable.bpv(-2109471314);
        }

        if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }

        this.RunDiagnostic(orbit);
    }

    /// <summary>
    /// Clears the shared log and the diagnostics box, then runs the provider synchronously.
    /// Exceptions are logged, shown and reported as false, so callers get one boolean whether the
    /// provider failed or threw.
    /// </summary>
    private bool RunDiagnostic(DataProviderBase orbit)
    {
        AppContext.csg(StringTable.bpv(-2109360800)).Clear();
        this.diagnosticsLogTextBox.Clear();

        this.diagnosticsLogGroupBox.Visible = true;
        try
        {
            logger.Info(StringTable.bpv(-2109471353));

            bool result = orbit.Run();

            logger.Info(result ? StringTable.bpv(-2109471284) : StringTable.bpv(-2109471262));
            return result;
        }
        catch (Exception ex)
        {
            logger.Error(ex, StringTable.bpv(-2109471698));
            MessageBoxHelper.ShowMessage(string.Format(StringTable.bpv(-2109471733), ex.Message));
            return false;
        }
    }

    #region Orbit Serial Communications

    /// <summary>
    /// Sends the provisioning message through apiClient and adds coordinates only when sending is
    /// on in the saved settings and a GPS client exists. A hemisphere that matches its StringTable
    /// text keeps the value positive, and any other negates it: a latitude of 45.2 in the other
    /// hemisphere is sent as -45.2. Altitude is sent as read.
    /// </summary>
    private void SendProvisionMessage(string xhFields, string fwFilename, string fwContent, Dictionary<string, string> fwFields)
    {
        logger.Info(StringTable.bpv(-2109471659));

        // Send GPS co-ordinates if config has been set and a GPS port is set and open.
        if (this.settings.Provision.SendGpsCoordinates && this.gpsClient != null)
        {
            // GPS settings enabled.
            double latitude, longitude, altitude;

            latitude = this.gpsClient.GPGGAData.LatitudeHemisphere.ToString() == StringTable.bpv(-2109471584) ? this.gpsClient.GPGGAData.Latitude : 0.0 - this.gpsClient.GPGGAData.Latitude;
            longitude = this.gpsClient.GPGGAData.LongitudeHemisphere.ToString() == StringTable.bpv(-2109471572) ? this.gpsClient.GPGGAData.Longitude : 0.0 - this.gpsClient.GPGGAData.Longitude;
            altitude = this.gpsClient.GPGGAData.Altitude;

            this.apiClient.SendMessage(xhFields, fwFilename, fwContent, fwFields, latitude, longitude, altitude);
        }
        else
        {
            // GPS settings disabled.
            this.apiClient.SendMessage(xhFields, fwFilename, fwContent, fwFields);
        }

        logger.Info(StringTable.bpv(-2109471591));
    }

    /// <summary>
    /// Empty strings switch off both filters in FilterDeviceTypes, so every fetched type is listed.
    /// </summary>
    private void ShowAllDeviceTypes()
    {
        var vendor = string.Empty;
        var model = string.Empty;

        this.FilterDeviceTypes(vendor, model);
    }

    /// <summary>
    /// Works in three stages, each with its own catch that logs, shows a message and returns. First
    /// it reads the display name from a freshly built RadioConfigurator using its default settings,
    /// then it asks the server for two values for that name, then it loads the template and shows
    /// its info. If either of the first two stages fails, templateJson keeps the value the caller
    /// set, which on the provision page is null.
    /// </summary>
    private void LoadTemplateFromDevice()
    {
        string model, version, valueType;

        // Determine the device model
        {
            try
            {
                FieldExtractorBase provider = new RadioConfigurator();
                provider.ApplySettings(provider.DefaultSettings());
                model = provider.GetDisplayName();
            }
            catch (Exception ex)
            {
                logger.Error(ex, StringTable.bpv(-2109471552));
                MessageBoxHelper.ShowMessage(StringTable.bpv(-2109471962));
                return;
            }
        }

        {
            try
            {
                // Item1 and Item2 become LoadTemplate's two arguments, in that order.
                var files = this.apiClient.RequestCredentials(model);
                version = files.Item1;
                valueType = files.Item2;
            }
            catch (Exception ex)
            {
                logger.Error(ex, StringTable.bpv(-2109471917));
                MessageBoxHelper.ShowMessage(string.Format(StringTable.bpv(-2109471922), ex.Message));
                return;
            }
        }

        // Load the template for the device
        try
        {
            this.LoadTemplate(version, valueType);


            JObject obj = JObject.Parse(this.templateJson);

            // The device info comes from the template's root sub-object, not from the dropdown,
            // which is hidden in this mode.
            this.ShowDeviceInfo((JObject)obj[StringTable.bpv(-2109461593)]);
        }
        catch (Exception ex)
        {
            logger.Error(ex, StringTable.bpv(-2109471828));
            MessageBoxHelper.ShowMessage(string.Format(StringTable.bpv(-2109471753), ex.Message));
        }
    }

    #endregion

    #region Tests/Diagnostics

    /// <summary>Register a test for the diagnostics screen.</summary>
    /// <param name="testName">Text to display for the diagnostic test.</param>
    /// <param name="func">Function to invoke when selected.</param>
    private void RegisterDiagnostic(string testName, Func<bool> func)
    {
        // Dictionary.Add throws ArgumentException when the name is already registered.
        this.diagnostics.Add(testName, func);
    }

    /// <summary>Invoke the specified diagnostic in a try-catch to report exceptions</summary>
    /// <param name="testName">The diagnostic's Name to locate.</param>
    /// <returns>FALSE if an error was encountered. TRUE otherwise.</returns>
    private bool InvokeDiagnostic(string testName)
    {
        // An unknown name and a test that throws both end in the catch, where they are logged and
        // shown and false is returned. False is also returned when the test itself returns false.
        try
        {
            if (!this.diagnostics.ContainsKey(testName))
            {
                throw new Exception(string.Format(StringTable.bpv(-2109471779), testName));
            }

            return this.diagnostics[testName]();
        }
        catch (Exception ex)
        {
            logger.Error(ex, StringTable.bpv(-2109472212), testName, ex.Message);
            MessageBoxHelper.ShowMessage(string.Format(StringTable.bpv(-2109472134), testName, ex.Message));
        }

        return false;
    }

    /// <summary>Register tests to display and invoke in the diagnostic page.</summary>
    private void RegisterDiagnostics()
    {
        // The first entry uses the same StringTable text as the provision button's default
        // caption.
        this.RegisterDiagnostic(StringTable.bpv(-2109469229), this.RunTemplateDiagnostic);

        this.RegisterDiagnostic(StringTable.bpv(-2109440644), this.AssignNetworkAddress);
    }

    /// <summary>Assigns the network address from the template to the device and sends the response to the server.</summary>
    private bool AssignNetworkAddress()
    {
        // Needs a loaded template, because JObject.Parse throws for a null templateJson. Each
        // value is read by a JSON path with SelectToken, and a missing path throws through
        // ToString.
        JToken jsonObj;
        {
            jsonObj = JObject.Parse(this.templateJson);
        }

        // Read the address range from the template.
        var address = ((JToken)jsonObj.SelectToken(StringTable.bpv(-2109440490))).ToString();
        // The mask must be integer text; anything else makes int.Parse throw FormatException.
        var mask = int.Parse(((JToken)jsonObj.SelectToken(StringTable.bpv(-2109440414))).ToString());
        var network = ((JToken)jsonObj.SelectToken(StringTable.bpv(-2109440440))).ToString();
        var gateway = ((JToken)jsonObj.SelectToken(StringTable.bpv(-2109440361))).ToString();

        // The template's provider must be a RadioConfigurator; any other provider type makes this
        // cast throw InvalidCastException.
        var x = (RadioConfigurator)this.currentProvider;

        // Issue address command
        logger.Info(StringTable.bpv(-2109465284));
        // Pumps messages so the log line appears before the blocking command.
        Application.DoEvents();

        var response = x.FetchRunningConfig(address, mask, network, gateway);

        logger.Info(StringTable.bpv(-2109465342));

        logger.Info(StringTable.bpv(-2109465234));
        Application.DoEvents();

        // Send the response to the server
        var ipAddress = ((JToken)jsonObj.SelectToken(StringTable.bpv(-2109465153))).ToString();
        // The device's response is sent together with another address read from the template.
        this.apiClient.SendAction(ipAddress, response);

        logger.Info(StringTable.bpv(-2109465190));
        Application.DoEvents();

        MessageBox.Show(StringTable.bpv(-2109465113), StringTable.bpv(-2109465548), MessageBoxButtons.OK, MessageBoxIcon.Information);

        // Reloading reruns pageView_SelectedPageChanged, which clears the template and provider
        // and fetches again. Invoke is used when this runs off the UI thread.
        if (this.InvokeRequired)
        {
            this.Invoke(new MethodInvoker(this.ReloadSelectedPage));
        }
        else
        {
            this.pageView_SelectedPageChanged(this, EventArgs.Empty);
        }

        return true;
    }

    #endregion

    #region ActionRequest Capabilities

    /// <summary>Event handler for actions requested by the device.</summary>
    /// <param name="sender">Object which fired the event.</param>
    /// <param name="e">Event arguments.</param>
    private void OnActionRequested(object sender, ActionRequestEventArgs e)
    {
        // Register handlers if not already done
        if (this.actionHandlers.Count == 0)
        {
            // Handlers are registered on the first request. Count == 0 works as the marker because
            // RegisterActionHandlers adds all its entries in one call.
            this.RegisterActionHandlers();
        }

        // Dispatch on the UI thread.
        if (this.InvokeRequired)
        {
            // Invoke blocks until the handler finishes, so values a handler writes into e.State
            // are in place before the provider's event call returns. Exceptions thrown by the
            // handler are rethrown on the provider's thread.
            this.Invoke(new MethodInvoker(() =>
            {
                this.DispatchAction(sender, e);
            }));
        }
        else
        {
            this.DispatchAction(sender, e);
        }
    }

    /// <summary>Determine what action was requested by the DUT and call the appropriate handler.</summary>
    /// <param name="sender">Object which invoked the event in the EventManager class.</param>
    /// <param name="e">Event parameters / arguments.</param>
    private void DispatchAction(object sender, ActionRequestEventArgs e)
    {
        // Dispatch uses the exact action name. An unknown name shows an error owned by the first
        // open form and leaves the state untouched.
        if (this.actionHandlers.ContainsKey(e.ActionName))
        {
            this.actionHandlers[e.ActionName](sender, e);
            return;
        }

        MessageBox.Show(Application.OpenForms[0], string.Format(StringTable.bpv(-2109465583), e.ActionName), StringTable.bpv(-2109465477), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    #region Action Handlers

    /// <summary>Register action handlers to be recognized by the DUT component.</summary>
    private void RegisterActionHandlers()
    {
        // The indexer replaces existing entries, so registering again does not throw.
        this.actionHandlers[StringTable.bpv(-2109438651)] = this.OnParametersRequested;
        this.actionHandlers[StringTable.bpv(-2109446723)] = this.OnProfileTransfer;
        this.actionHandlers[StringTable.bpv(-2109459612)] = this.OnConfirmRequested;
        this.actionHandlers[StringTable.bpv(-2109464205)] = this.OnGpsRequested;
        this.actionHandlers[StringTable.bpv(-2109464227)] = this.OnCredentialsRequested;
    }

    /// <summary>
    /// Reads a named member of an object whose type is known only at run time, with ProvisionForm
    /// as the accessibility context. The result is dynamic, so assigning it to a string or bool
    /// converts at run time and throws if the member is missing or has another type.
    /// </summary>
    private static dynamic GetStateMember(object state, string name)
    {
        var site = CallSite<Func<CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.GetMember(CSharpBinderFlags.None, name, typeof(ProvisionForm), new[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));
        return site.Target(site, state);
    }

    /// <summary>
    /// Writes a named member the same way as GetStateMember; the value's runtime type must fit the
    /// member.
    /// </summary>
    private static void SetStateMember(object state, string name, object value)
    {
        var site = CallSite<Func<CallSite, object, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.SetMember(CSharpBinderFlags.None, name, typeof(ProvisionForm), new[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null), CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));
        site.Target(site, state, value);
    }

    private void OnCredentialsRequested(object sender, ActionRequestEventArgs e)
    {
        object state = e.State;
        // The user name starts from the state and can be changed by the dialog through ref. The
        // password starts empty.
        string userName = GetStateMember(state, StringTable.bpv(-2109444075));
        var password = string.Empty;

        bool saveCredentials = GetStateMember(state, StringTable.bpv(-2109464213));
        // The dialog's result is stored in the state, and that member is read back to decide
        // whether the entered password is passed on.
        SetStateMember(state, StringTable.bpv(-2109464319), CredentialsDialog.ShowCredentialsDialog(ref userName, ref password, saveCredentials, StringTable.bpv(-2109390271)));

        if (GetStateMember(state, StringTable.bpv(-2109464319)))
        {
            SetStateMember(state, StringTable.bpv(-2109444090), password);
        }
    }

    private void OnGpsRequested(object sender, ActionRequestEventArgs e)
    {
        object state = e.State;

        // Both a GPS client and the saved update option are needed. Otherwise the state is left
        // untouched, and its result member keeps whatever the device set.
        if (this.gpsClient != null && this.settings.Provision.UpdateDeviceWithGpsCoordinates)
        {
            // Uses the same sign rule as SendProvisionMessage: the matching hemisphere keeps the
            // value positive and any other negates it.
            SetStateMember(state, StringTable.bpv(-2109449992), this.gpsClient.GPGGAData.LatitudeHemisphere.ToString() == StringTable.bpv(-2109471584) ? this.gpsClient.GPGGAData.Latitude : 0.0 - this.gpsClient.GPGGAData.Latitude);
            SetStateMember(state, StringTable.bpv(-2109450433), this.gpsClient.GPGGAData.LongitudeHemisphere.ToString() == StringTable.bpv(-2109471572) ? this.gpsClient.GPGGAData.Longitude : 0.0 - this.gpsClient.GPGGAData.Longitude);
            SetStateMember(state, StringTable.bpv(-2109464319), true);
        }
    }

    private void OnProfileTransfer(object sender, ActionRequestEventArgs e)
    {
        // One pass through per profile transfer
        this.profileTransferStarted = true;

        // Send only once
        if (this.profileTransferDone)
        {
            // Once a send has succeeded, later transfer requests return here without sending.
            return;
        }

        // Obtain the cached request state
        var requestState = (ConfigSource)e.State;

        try
        {
            // requestState comes from a cast made before the try, so a state of another type
            // throws to the caller instead of reaching this catch. The session fields and
            // requestState.jqy() make up the message.
            this.SendProvisionMessage(this.sessionHeader, this.sessionFilename, this.sessionContent, requestState.jqy());
            this.profileTransferDone = true;
        }
        catch (Exception ex)
        {
            logger.Error(ex, StringTable.bpv(-2109465496));
            MessageBoxHelper.ShowMessage(StringTable.bpv(-2109465525) + ex.Message);
        }
    }

    private void OnConfirmRequested(object sender, ActionRequestEventArgs e)
    {
        object state = e.State;
        string msg = GetStateMember(state, StringTable.bpv(-2109459226));

        // The user's Yes or No is written back into the state for the device to read.
        bool confirmed = MessageBox.Show(msg, StringTable.bpv(-2109470485), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

        // Pass back value to device
        SetStateMember(state, StringTable.bpv(-2109459589), confirmed);
    }

    private void OnParametersRequested(object sender, ActionRequestEventArgs e)
    {
        var ui = new ParameterForm();

        // The state maps each requested field name to its value and receives the answers in place.
        var state = (Dictionary<string, string>)e.State;
        // The keys are copied to an array first, so the second loop can write into the dictionary
        // without invalidating an enumerator over it.
        var requestedFields = state.Keys.ToArray();

        foreach (var requestedField in requestedFields)
        {
            // We need to show the formatted fields.
            string key = Regex.Match(requestedField, StringTable.bpv(-2109465436)).Groups[StringTable.bpv(-2109391390)].Value.Replace('_', ' ').Trim();

            // The display label is a regex group of the field name, with underscores turned into
            // spaces and then trimmed; a name that does not match gives an empty label. The group
            // is keyed by the field name itself.
            ui.AddGroup(requestedField, key);
        }

        if (ui.ShowDialog() != DialogResult.OK)
        {
            // Throwing is the only signal of a cancelled dialog, and through Invoke it reaches the
            // code that raised the action.
            throw new Exception(StringTable.bpv(-2109465469));
        }

        // Update field values
        foreach (var requestedField in requestedFields)
        {
            var unLocalizedValue = ui.ReadGroupText(requestedField);
            state[requestedField] = unLocalizedValue;
        }
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        if (this.currentProvider != null)
        {
            // The cancel request goes to the provider. The worker keeps running until the provider
            // returns, and RunWorkerCompleted then re-enables the controls.
            currentProvider.Cancel();
            logger.Info(StringTable.bpv(-2109416597));
        }

        this.cancelButton.Enabled = false;
    }

    #endregion

    #endregion

    #region Settings Events

    private void sendGpsCheckBox_ToggleStateChanged(object sender, EventArgs e)
    {
        // The two GPS handlers keep the rule that updating needs sending. Clearing send clears
        // update here, and ticking update ticks send below. Neither sets the other in the
        // direction that would trigger it again, so they do not loop.
        this.gpsPortDropDown.Enabled = this.sendGpsCheckBox.Checked;

        // Automatically disable 'Update GPS Coordinates'
        if (!this.sendGpsCheckBox.Checked)
        {
            this.updateGpsCheckBox.Checked = false;
        }
    }

    private void updateGpsCheckBox_ToggleStateChanged(object sender, EventArgs e)
    {
        // Updating GPS coordinates requires 'Send GPS Coordinates'.
        if (this.updateGpsCheckBox.Checked)
        {
            this.sendGpsCheckBox.Checked = true;
        }
    }

    private void overrideCredentialsCheckBox_ToggleStateChanged(object sender, EventArgs e)
    {
        // The device credential fields can be edited only while the override is ticked.
        this.deviceUserNameTextBox.Enabled = this.devicePasswordTextBox.Enabled = this.overrideCredentialsCheckBox.Checked;
    }

    private void apnEnabledCheckBox_ToggleStateChanged(object sender, EventArgs e)
    {
        this.apnAddressTextBox.Enabled = this.apnEnabledCheckBox.Checked;
    }

    private void decommissionIpCheckBox_ToggleStateChanged(object sender, EventArgs e)
    {
        // The interface choice and both IP radios follow the IP decommission box.
        this.networkInterfaceDropDown.Enabled = this.networkInterfaceLabel.Enabled = this.plannedIpRadioButton.Enabled = this.currentIpRadioButton.Enabled = this.decommissionIpCheckBox.Checked;
    }

    #endregion

    #region RadToggleButton Menus

    private AuthScheme GetAuthScheme()
    {
        // Any state other than Checked on the basic radio counts as ApiToken. StoreSettings stores
        // the enum as an int and LoadSettings treats 0 as token, so the round trip relies on
        // AuthScheme.ApiToken being 0.
        if (this.basicAuthRadioButton.CheckState == CheckState.Checked)
        {
            return AuthScheme.Basic;
        }
        else
        {
            return AuthScheme.ApiToken;
        }
    }

    /// <summary>Determine which menu items should be available.</summary>
    private void authScheme_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
    {
        // The scheme is recomputed from the radios rather than from the event arguments, so a
        // change on either radio gives the same result.
        var scheme = this.GetAuthScheme();
        this.ShowAuthFields(scheme);
    }

    /// <summary>Determine which menu items should be available.</summary>
    private void ShowAuthFields(AuthScheme scheme)
    {
        // Exactly one group is visible: the API key for token auth, or the user name and password
        // for basic auth.
        if (scheme == AuthScheme.Basic)
        {
            this.apiKeyLabel.Visible = this.apiKeyTextBox.Visible = false;
            this.userNameLabel.Visible = this.userNameTextBox.Visible = this.passwordLabel.Visible = this.passwordTextBox.Visible = true;
        }
        else
        {
            this.apiKeyLabel.Visible = this.apiKeyTextBox.Visible = true;
            this.userNameLabel.Visible = this.userNameTextBox.Visible = this.passwordLabel.Visible = this.passwordTextBox.Visible = false;
        }
    }

    #endregion

    #endregion

    #region Overrides

    protected override void Dispose(bool disposing)
    {
        // Disposes the designer's component container before the base form's own disposal.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region BackgroundWorker Events

    private void provider_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // Forwards the provider's progress to the current worker. BackgroundWorker raises
        // ProgressChanged on the thread that started it, so the handler below can set the progress
        // bar directly. This handler is attached only while RunProvisioning runs, so this.worker
        // is the running worker.
        this.worker.ReportProgress(e.ProgressPercentage, e.UserState);
    }

    private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // The reported percentage becomes the bar's value.
        this.progressBar.Value1 = e.ProgressPercentage;
    }

    /// <summary>
    /// Runs on the UI thread after RunProvisioning ends, whether the run succeeded or showed an
    /// error.
    /// </summary>
    private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Reset the window state
        this.SetControlsEnabled(true);
    }

    #endregion

    #region Methods Invoked from Within Anonymous Delegates

    private void ReloadSelectedPage()
    {
        // A named method so it can be wrapped in a MethodInvoker. It replays the page-change logic
        // as if the current page had just been selected.
        this.pageView_SelectedPageChanged(this, EventArgs.Empty);
    }

    #endregion
}
