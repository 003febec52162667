using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public sealed partial class ProvisionForm
{
    /// <summary>Sets the control's caption, place and width and adds it to the parent.</summary>
    private static T Place<T>(T control, Control parent, string text, int x, int y, int width) where T : Control
    {
        control.Text = text;
        control.Location = new Point(x, y);
        control.Width = width;
        parent.Controls.Add(control);
        return control;
    }

    private static RadCollapsiblePanel Section(FlowLayoutPanel parent, string header, int height)
    {
        var panel = new RadCollapsiblePanel { HeaderText = header, Size = new Size(620, height) };
        parent.Controls.Add(panel);
        return panel;
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.headerLabel = new RadLabel { Dock = DockStyle.Top, AutoSize = false, Height = 24 };
        this.footerLabel = new RadLabel { Dock = DockStyle.Bottom, AutoSize = false, Height = 20 };
        this.contentPanel = new Panel { Dock = DockStyle.Fill };
        this.pageView = new RadPageView { Dock = DockStyle.Fill };
        this.settingsPage = new RadPageViewPage { Text = "Settings" };
        this.provisionPage = new RadPageViewPage { Text = "Provision" };
        this.diagnosticsPage = new RadPageViewPage { Text = "Diagnostics" };
        this.pageView.Pages.Add(this.settingsPage);
        this.pageView.Pages.Add(this.provisionPage);
        this.pageView.Pages.Add(this.diagnosticsPage);
        this.contentPanel.Controls.Add(this.pageView);

        // Settings page: one section for the server, the serial ports, the timeouts, the device
        // credentials and the network management system.
        this.settingsFlowPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        this.settingsPage.Controls.Add(this.settingsFlowPanel);

        this.serverPanel = Section(this.settingsFlowPanel, "Provisioning server", 250);
        Control server = this.serverPanel.ControlsContainer;
        this.serverAddressLabel = Place(new RadLabel(), server, "Server address", 10, 8, 140);
        this.serverAddressTextBox = Place(new RadTextBox(), server, string.Empty, 160, 6, 300);
        this.useHttpsCheckBox = Place(new RadCheckBox(), server, "HTTPS", 470, 6, 120);
        this.authSchemeLabel = Place(new RadLabel(), server, "Sign in with", 10, 36, 140);
        this.authSchemePanel = Place(new RadPanel(), server, string.Empty, 160, 32, 300);
        this.authSchemePanel.Height = 26;
        this.apiTokenRadioButton = Place(new RadRadioButton(), this.authSchemePanel, "API key", 0, 2, 120);
        this.basicAuthRadioButton = Place(new RadRadioButton(), this.authSchemePanel, "User name and password", 130, 2, 170);
        this.apiKeyLabel = Place(new RadLabel(), server, "API key", 10, 66, 140);
        this.apiKeyTextBox = Place(new RadTextBox(), server, string.Empty, 160, 64, 300);
        this.userNameLabel = Place(new RadLabel(), server, "User name", 10, 66, 140);
        this.userNameTextBox = Place(new RadTextBox(), server, string.Empty, 160, 64, 300);
        this.passwordLabel = Place(new RadLabel(), server, "Password", 10, 94, 140);
        this.passwordTextBox = Place(new RadTextBox { UseSystemPasswordChar = true }, server, string.Empty, 160, 92, 300);
        this.provisionToServerCheckBox = Place(new RadCheckBox(), server, "Report provisioned devices to the server", 10, 122, 300);
        this.matchSerialNumbersCheckBox = Place(new RadCheckBox(), server, "Match serial numbers", 320, 122, 280);
        this.verifyProvisionCheckBox = Place(new RadCheckBox(), server, "Verify each value written", 10, 148, 300);
        this.useSerialForTemplateCheckBox = Place(new RadCheckBox(), server, "Find the template by the device's serial number", 320, 148, 290);
        this.apnLabel = Place(new RadLabel(), server, "APN address", 10, 178, 140);
        this.apnEnabledCheckBox = Place(new RadCheckBox(), server, "Use", 160, 176, 60);
        this.apnAddressTextBox = Place(new RadTextBox(), server, string.Empty, 230, 176, 230);

        this.serialPanel = Section(this.settingsFlowPanel, "Serial ports", 150);
        Control serial = this.serialPanel.ControlsContainer;
        this.settingsLabel1 = Place(new RadLabel(), serial, "Device port", 10, 8, 100);
        this.serialPortDropDown = Place(new RadDropDownList(), serial, string.Empty, 110, 6, 150);
        this.settingsLabel2 = Place(new RadLabel(), serial, "Baud rate", 280, 8, 100);
        this.baudRateDropDown = Place(new RadDropDownList(), serial, string.Empty, 380, 6, 120);
        this.baudRateDropDown.Items.AddRange(new[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
        this.settingsLabel3 = Place(new RadLabel(), serial, "Data bits", 10, 36, 100);
        this.dataBitsDropDown = Place(new RadDropDownList(), serial, string.Empty, 110, 34, 150);
        this.dataBitsDropDown.Items.AddRange(new[] { "7", "8" });
        // Parity and stop bits are listed in the order of their enums: the form stores the index.
        this.settingsLabel4 = Place(new RadLabel(), serial, "Parity", 280, 36, 100);
        this.parityDropDown = Place(new RadDropDownList { DropDownStyle = RadDropDownStyle.DropDownList }, serial, string.Empty, 380, 34, 120);
        this.parityDropDown.Items.AddRange(System.Enum.GetNames(typeof(Parity)));
        this.settingsLabel5 = Place(new RadLabel(), serial, "Stop bits", 10, 64, 100);
        this.stopBitsDropDown = Place(new RadDropDownList { DropDownStyle = RadDropDownStyle.DropDownList }, serial, string.Empty, 110, 62, 150);
        this.stopBitsDropDown.Items.AddRange(System.Enum.GetNames(typeof(StopBits)));
        this.sendGpsCheckBox = Place(new RadCheckBox(), serial, "Send GPS coordinates", 10, 92, 170);
        this.settingsLabel6 = Place(new RadLabel(), serial, "GPS port", 280, 94, 100);
        this.gpsPortDropDown = Place(new RadDropDownList(), serial, string.Empty, 380, 92, 120);
        this.updateGpsCheckBox = Place(new RadCheckBox(), serial, "Update the device's coordinates", 10, 116, 250);

        this.timeoutsPanel = Section(this.settingsFlowPanel, "Timeouts", 150);
        Control timeouts = this.timeoutsPanel.ControlsContainer;
        this.settingsLabel7 = Place(new RadLabel(), timeouts, "Connection (s)", 10, 8, 120);
        this.connectionTimeoutSpinEditor = Place(new RadSpinEditor { Maximum = 3600 }, timeouts, string.Empty, 140, 6, 80);
        this.settingsLabel8 = Place(new RadLabel(), timeouts, "Retry for (min)", 240, 8, 120);
        this.retryDurationSpinEditor = Place(new RadSpinEditor { Maximum = 600 }, timeouts, string.Empty, 370, 6, 80);
        this.settingsLabel9 = Place(new RadLabel(), timeouts, "Operation (s)", 10, 36, 120);
        this.operationTimeoutSpinEditor = Place(new RadSpinEditor { Maximum = 3600 }, timeouts, string.Empty, 140, 34, 80);
        this.commitTimeoutLabel = Place(new RadLabel(), timeouts, "Commit (s)", 240, 36, 120);
        this.commitTimeoutSpinEditor = Place(new RadSpinEditor { Maximum = 3600 }, timeouts, string.Empty, 370, 34, 80);
        this.pkiTimeoutLabel = Place(new RadLabel(), timeouts, "Certificates (s)", 10, 64, 120);
        this.pkiTimeoutSpinEditor = Place(new RadSpinEditor { Maximum = 3600 }, timeouts, string.Empty, 140, 62, 80);
        this.ipReleaseCheckBox = Place(new RadCheckBox(), timeouts, "Release the IP address after provisioning", 10, 92, 300);

        this.deviceCredentialsPanel = Section(this.settingsFlowPanel, "Device credentials", 110);
        Control credentials = this.deviceCredentialsPanel.ControlsContainer;
        this.overrideCredentialsCheckBox = Place(new RadCheckBox(), credentials, "Use these instead of the device type's", 10, 6, 300);
        this.settingsLabel10 = Place(new RadLabel(), credentials, "User name", 10, 36, 100);
        this.deviceUserNameTextBox = Place(new RadTextBox(), credentials, string.Empty, 120, 34, 200);
        this.settingsLabel11 = Place(new RadLabel(), credentials, "Password", 330, 36, 80);
        this.devicePasswordTextBox = Place(new RadTextBox { UseSystemPasswordChar = true }, credentials, string.Empty, 410, 34, 200);

        this.nmsPanel = Section(this.settingsFlowPanel, "Network management system", 200);
        Control nms = this.nmsPanel.ControlsContainer;
        this.nmsHostLabel = Place(new RadLabel(), nms, "Host", 10, 8, 100);
        this.nmsHostTextBox = Place(new RadTextBox(), nms, string.Empty, 120, 6, 300);
        this.nmsHttpsCheckBox = Place(new RadCheckBox(), nms, "HTTPS", 440, 6, 100);
        this.nmsTokenLabel = Place(new RadLabel(), nms, "API token", 10, 36, 100);
        this.nmsTokenTextBox = Place(new RadTextBox(), nms, string.Empty, 120, 34, 300);
        this.decommissionLabel = Place(new RadLabel(), nms, "Decommission by", 10, 66, 110);
        this.decommissionSerialCheckBox = Place(new RadCheckBox(), nms, "Serial number", 120, 64, 130);
        this.decommissionIpCheckBox = Place(new RadCheckBox(), nms, "IP address", 260, 64, 130);
        this.decommissionModeLabel = Place(new RadLabel(), nms, "Address", 10, 94, 110);
        this.plannedIpRadioButton = Place(new RadRadioButton(), nms, "Planned", 120, 92, 100);
        this.currentIpRadioButton = Place(new RadRadioButton { Checked = true }, nms, "Current", 230, 92, 100);
        this.networkInterfaceLabel = Place(new RadLabel(), nms, "Interface", 10, 122, 110);
        this.networkInterfaceDropDown = Place(new RadDropDownList(), nms, string.Empty, 120, 120, 200);
        this.settingsLabel12 = new RadLabel();
        this.settingsLabel13 = new RadLabel();
        this.settingsLabel14 = new RadLabel();
        this.settingsLabel15 = new RadLabel();
        this.saveButton = Place(new RadButton(), this.settingsFlowPanel, "Save", 0, 0, 120);

        // Provision page: the device type and its template, the device's details, the run and its log.
        Control provision = this.provisionPage;
        this.deviceTypeGroupBox = Place(new RadGroupBox { Height = 60 }, provision, "Device type", 10, 6, 620);
        this.deviceTypeDropDown = Place(new RadDropDownList(), this.deviceTypeGroupBox, string.Empty, 10, 24, 380);
        this.templateStatusLabel = Place(new RadLabel(), this.deviceTypeGroupBox, string.Empty, 10, 26, 380);
        this.refreshDeviceTypesButton = Place(new RadButton(), this.deviceTypeGroupBox, StringTable.bpv(-2109395024), 400, 22, 100);
        this.loadTemplateButton = Place(new RadButton(), this.deviceTypeGroupBox, StringTable.bpv(-2109469664), 510, 22, 100);
        this.deviceInfoPanel = Place(new RadPanel { Height = 76 }, provision, string.Empty, 10, 70, 620);
        this.titleLabel = Place(new RadLabel(), this.deviceInfoPanel, "Title", 6, 4, 70);
        this.titleValueLabel = Place(new RadLabel(), this.deviceInfoPanel, string.Empty, 80, 4, 530);
        this.vendorLabel = Place(new RadLabel(), this.deviceInfoPanel, "Vendor", 6, 28, 70);
        this.vendorValueLabel = Place(new RadLabel(), this.deviceInfoPanel, string.Empty, 80, 28, 200);
        this.modelLabel = Place(new RadLabel(), this.deviceInfoPanel, "Model", 300, 28, 70);
        this.modelValueLabel = Place(new RadLabel(), this.deviceInfoPanel, string.Empty, 380, 28, 230);
        this.firmwareLabel = Place(new RadLabel(), this.deviceInfoPanel, "Firmware", 6, 52, 70);
        this.firmwareValueLabel = Place(new RadLabel(), this.deviceInfoPanel, string.Empty, 80, 52, 200);
        this.revisionLabel = Place(new RadLabel(), this.deviceInfoPanel, "Revision", 300, 52, 70);
        this.revisionValueLabel = Place(new RadLabel(), this.deviceInfoPanel, string.Empty, 380, 52, 230);
        this.templateGroupBox = Place(new RadGroupBox { Height = 130 }, provision, "Template", 10, 150, 620);
        this.templateTextBox = Place(new RadTextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Height = 100 }, this.templateGroupBox, string.Empty, 10, 22, 600);
        this.provisionButton = Place(new RadButton(), provision, StringTable.bpv(-2109469229), 10, 286, 110);
        this.cancelButton = Place(new RadButton(), provision, "Cancel", 130, 286, 90);
        this.exportButton = Place(new RadButton(), provision, "Export", 230, 286, 90);
        this.debugButton = Place(new RadButton(), provision, "Open template", 330, 286, 110);
        this.useMockupCheckBox = Place(new RadCheckBox(), provision, "Mock-up", 450, 288, 90);
        this.progressBar = Place(new RadProgressBar { Height = 16 }, provision, string.Empty, 10, 316, 620);
        this.infoLabel1 = Place(new RadLabel(), provision, string.Empty, 10, 336, 200);
        this.infoLabel2 = Place(new RadLabel(), provision, string.Empty, 220, 336, 200);
        this.infoLabel3 = Place(new RadLabel(), provision, string.Empty, 430, 336, 200);
        this.logGroupBox = Place(new RadGroupBox { Height = 170 }, provision, "Log", 10, 356, 620);
        this.logTextBox = Place(new RadTextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Height = 140 }, this.logGroupBox, string.Empty, 10, 22, 600);

        // Diagnostics page: a provider by vendor and model, its diagnostic, a configuration import.
        Control diagnostics = this.diagnosticsPage;
        this.diagnosticsGroupBox = Place(new RadGroupBox { Height = 90 }, diagnostics, "Device", 10, 6, 620);
        this.diagnosticsVendorLabel = Place(new RadLabel(), this.diagnosticsGroupBox, "Vendor", 10, 26, 70);
        this.vendorDropDown = Place(new RadDropDownList { DropDownStyle = RadDropDownStyle.DropDownList }, this.diagnosticsGroupBox, string.Empty, 80, 24, 200);
        this.diagnosticsModelLabel = Place(new RadLabel(), this.diagnosticsGroupBox, "Model", 300, 26, 70);
        this.modelDropDown = Place(new RadDropDownList { DropDownStyle = RadDropDownStyle.DropDownList, Enabled = false }, this.diagnosticsGroupBox, string.Empty, 370, 24, 240);
        this.runDiagnosticButton = Place(new RadButton { Enabled = false }, this.diagnosticsGroupBox, StringTable.bpv(-2109470732), 80, 56, 200);
        this.importButton = Place(new RadButton { Enabled = false }, this.diagnosticsGroupBox, "Import", 300, 56, 120);
        this.diagnosticsLogGroupBox = Place(new RadGroupBox { Height = 300, Visible = false }, diagnostics, "Log", 10, 100, 620);
        this.diagnosticsLogTextBox = Place(new RadTextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Height = 270 }, this.diagnosticsLogGroupBox, string.Empty, 10, 22, 600);

        this.logRefreshTimer = new Timer(this.components) { Interval = 500, Enabled = true };

        this.pageView.SelectedPageChanged += this.pageView_SelectedPageChanged;
        this.saveButton.Click += this.saveButton_Click;
        this.refreshDeviceTypesButton.Click += this.refreshDeviceTypesButton_Click;
        this.loadTemplateButton.Click += this.loadTemplateButton_Click;
        this.deviceTypeDropDown.SelectedIndexChanged += this.deviceTypeDropDown_SelectedIndexChanged;
        this.deviceTypeDropDown.VisualListItemFormatting += this.deviceTypeDropDown_VisualListItemFormatting;
        this.provisionButton.Click += this.provisionButton_Click;
        this.cancelButton.Click += this.cancelButton_Click;
        this.exportButton.Click += this.exportButton_Click;
        this.debugButton.Click += this.openTemplateButton_Click;
        this.importButton.Click += this.importButton_Click;
        this.vendorDropDown.SelectedIndexChanged += this.vendorDropDown_SelectedIndexChanged;
        this.modelDropDown.SelectedIndexChanged += this.modelDropDown_SelectedIndexChanged;
        this.runDiagnosticButton.Click += this.runDiagnosticButton_Click;
        this.logRefreshTimer.Tick += this.logRefreshTimer_Tick;
        this.sendGpsCheckBox.ToggleStateChanged += this.sendGpsCheckBox_ToggleStateChanged;
        this.updateGpsCheckBox.ToggleStateChanged += this.updateGpsCheckBox_ToggleStateChanged;
        this.overrideCredentialsCheckBox.ToggleStateChanged += this.overrideCredentialsCheckBox_ToggleStateChanged;
        this.apnEnabledCheckBox.ToggleStateChanged += this.apnEnabledCheckBox_ToggleStateChanged;
        this.decommissionIpCheckBox.ToggleStateChanged += this.decommissionIpCheckBox_ToggleStateChanged;
        this.apiTokenRadioButton.ToggleStateChanged += this.authScheme_ToggleStateChanged;
        this.basicAuthRadioButton.ToggleStateChanged += this.authScheme_ToggleStateChanged;

        this.ClientSize = new Size(660, 600);
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.headerLabel);
        this.Controls.Add(this.footerLabel);
        this.Name = "ProvisionForm";
    }
}
