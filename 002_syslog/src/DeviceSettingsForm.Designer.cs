using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal sealed partial class DeviceSettingsForm
{
    /// <summary>
    /// The pages: the connection of a radio to detect (method and its editor), a stored radio
    /// from the device tree, the advanced address settings, and the WLAN scan (hidden until
    /// shown); OK and Cancel below.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this._docNumberTypePageView = new RadPageView();
        this._snmpPage = new RadPageViewPage("Connection");
        this._narrowbandPage = new RadPageViewPage("Stored radio");
        this._serialPage = new RadPageViewPage("Advanced");
        this._customPage = new RadPageViewPage("WLAN scan");
        this._connectionGroup = new RadGroupBox();
        this._connectionMethodLabel = new RadLabel();
        this._connectionMethodList = new RadDropDownList();
        this._infoPictureBox = new PictureBox();
        this._configurationPanel = new Panel();
        this._deviceTree = new RadioHierarchyControl();
        this._advancedGroupBox = new RadGroupBox();
        this._advancedCheckBox = new RadCheckBox();
        this._advancedGroup = new RadPanel();
        this._ipAddressLabel = new RadLabel();
        this._ipAddress = new RadTextBox();
        this._retryCountLabel = new RadLabel();
        this._retryCount = new RadSpinEditor();
        this._timeoutLabel = new RadLabel();
        this._timeoutCount = new RadSpinEditor();
        this._scanPanel = new WlanScanPanel();
        this._okButton = new RadButton();
        this._cancelButton = new RadButton();
        this.SuspendLayout();

        this._connectionMethodLabel.Text = "Connection method";
        this._connectionMethodLabel.SetBounds(10, 25, 120, 20);
        this._connectionMethodList.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this._connectionMethodList.Items.AddRange(new[] { DataConstants.ConnectionMethodSerial, DataConstants.ConnectionMethodNarrowband, DataConstants.ConnectionMethodSnmp });
        this._connectionMethodList.SetBounds(135, 23, 180, 20);
        this._connectionMethodList.SelectedIndexChanged += this._docNumberTypePageView_SelectedPageChanged;
        this._infoPictureBox.SetBounds(322, 23, 20, 20);
        this._infoPictureBox.BorderStyle = BorderStyle.FixedSingle;
        this._infoPictureBox.Click += this._infoPictureBox_Click;
        this._configurationPanel.SetBounds(10, 55, 390, 230);
        this._connectionGroup.HeaderText = "Connection";
        this._connectionGroup.Dock = DockStyle.Fill;
        this._connectionGroup.Controls.AddRange(new Control[] { this._connectionMethodLabel, this._connectionMethodList, this._infoPictureBox, this._configurationPanel });
        this._snmpPage.Controls.Add(this._connectionGroup);

        this._deviceTree.Dock = DockStyle.Fill;
        this._narrowbandPage.Controls.Add(this._deviceTree);

        this._advancedCheckBox.Text = "Use the address settings";
        this._advancedCheckBox.SetBounds(10, 22, 250, 20);
        this._advancedCheckBox.CheckStateChanged += this._advancedCheckBox_CheckStateChanged;
        this._ipAddressLabel.Text = "IP address";
        this._ipAddressLabel.SetBounds(5, 8, 100, 20);
        this._ipAddress.SetBounds(110, 6, 150, 20);
        this._retryCountLabel.Text = "Tries";
        this._retryCountLabel.SetBounds(5, 36, 100, 20);
        this._retryCount.Minimum = 1;
        this._retryCount.Maximum = 10;
        this._retryCount.Value = 1;
        this._retryCount.SetBounds(110, 34, 80, 20);
        this._timeoutLabel.Text = "Timeout (ms)";
        this._timeoutLabel.SetBounds(5, 64, 100, 20);
        this._timeoutCount.Minimum = 100;
        this._timeoutCount.Maximum = 60000;
        this._timeoutCount.Increment = 100;
        this._timeoutCount.Value = 1000;
        this._timeoutCount.SetBounds(110, 62, 80, 20);
        this._advancedGroup.SetBounds(10, 48, 380, 95);
        this._advancedGroup.Controls.AddRange(new Control[] { this._ipAddressLabel, this._ipAddress, this._retryCountLabel, this._retryCount, this._timeoutLabel, this._timeoutCount });
        this._advancedGroupBox.HeaderText = "Address settings";
        this._advancedGroupBox.Dock = DockStyle.Fill;
        this._advancedGroupBox.Controls.AddRange(new Control[] { this._advancedCheckBox, this._advancedGroup });
        this._serialPage.Controls.Add(this._advancedGroupBox);

        this._scanPanel.Dock = DockStyle.Fill;
        this._customPage.Controls.Add(this._scanPanel);

        this._docNumberTypePageView.Pages.Add(this._snmpPage);
        this._docNumberTypePageView.Pages.Add(this._narrowbandPage);
        this._docNumberTypePageView.Pages.Add(this._serialPage);
        this._docNumberTypePageView.Pages.Add(this._customPage);
        this._docNumberTypePageView.SetBounds(8, 8, 424, 340);
        this._docNumberTypePageView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this._docNumberTypePageView.SelectedPageChanged += this._docNumberTypePageView_SelectedPageChanged;

        this._okButton.Text = "OK";
        this._okButton.SetBounds(252, 356, 85, 26);
        this._okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this._okButton.Click += this._okClick;
        this._cancelButton.Text = "Cancel";
        this._cancelButton.DialogResult = DialogResult.Cancel;
        this._cancelButton.SetBounds(347, 356, 85, 26);
        this._cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

        this.AcceptButton = this._okButton;
        this.CancelButton = this._cancelButton;
        this.ClientSize = new Size(440, 390);
        this.Controls.AddRange(new Control[] { this._docNumberTypePageView, this._okButton, this._cancelButton });
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Radio";
        this.ResumeLayout(false);
    }
}
