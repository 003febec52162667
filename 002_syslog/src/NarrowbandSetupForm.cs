/*
 * A borderless form that walks through numbered steps held in a map from step number to a step
 * function. NextStep runs the function for the next step and advances processStep only if that
 * function returns true without throwing. Step 1 picks a device from storage. Step 2 connects to
 * it and to each of its child units, collecting them in _deviceList, and then asks for
 * confirmation. A one-second timer copies the logger's lines and _deviceList into the view. Cancel
 * clears everything back to step 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Core.DLink;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Utilities;
using NLog;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

public sealed partial class NarrowbandSetupForm : RadForm
{
    #region constructor

    /// <summary>
    /// Uses the same name that ResetFlow and UpdateStatusDisplay pass to AppContext.GetTarget.
    /// </summary>
    private static Logger _log = LogManager.GetLogger(Constants.RMLOGGER);

    public NarrowbandSetupForm()
    {
        this.InitializeComponent();
        this._stateMap[0] = StepReset;
        this._stateMap[1] = this.StepDeviceListLoad;
        this._stateMap[2] = this.StepDeviceSetup;
        this._stateMap[3] = this.StepComplete;
        // ResetFlow runs last, so the view starts in its step-0 layout with only the start button
        // and the description showing.
        this.ResetFlow();
    }

    #endregion

    #region members

    private readonly List<NarrowbandDevice> _deviceList = new List<NarrowbandDevice>();

    /// <summary>
    /// Step functions return false to stay on the current step; a thrown exception is treated the
    /// same way by TryStep.
    /// </summary>
    private readonly Dictionary<int, Func<bool>> _stateMap = new Dictionary<int, Func<bool>>();

    int processStep = 0;

    #endregion

    #region methods

    /// <summary>
    /// For example, at step 1 the start button is hidden and the select button shows, but the info
    /// panel is hidden. At step 3 the info panel shows and only Cancel remains clickable.
    /// </summary>
    private void UpdateView()
    {
        this._buttonAssetsStart.Visible = this.processStep == 0;
        this._panelFirmwareSelect.Visible = this.processStep != 0;
        this._panelFormButtons.Visible = this.processStep != 0;
        this._panelInfo.Visible = this.processStep > 1;
        this._buttonFirmwareSelect.Visible = this.processStep == 1;
        this._buttonCancel.Visible = this.processStep != 0;
    }

    /// <summary>
    /// When step 2 succeeds, the method calls itself, so step 3 runs at once and the user never
    /// waits on step 2's layout.
    /// </summary>
    private void NextStep()
    {
        var next = this.processStep + 1;
        if (!this.TryStep(next)) return;

        this.processStep = next;
        this.UpdateView();

        if (this.processStep == 2)
        {
            this.NextStep();
        }
    }

    /// <summary>
    /// Catches every exception from a step, logs it and shows its message, so a bad port string or
    /// a failed connection leaves processStep unchanged.
    /// </summary>
    private bool TryStep(int step)
    {
        try
        {
            return this._stateMap[step]();
        }
        catch (Exception e)
        {
            _log.Debug(e.Message);
            MessageBoxHelper.ShowMessage(e.Message);
        }

        return false;
    }

    /// <summary>
    /// Empties the log target that UpdateStatusDisplay reads. The next timer tick then clears both
    /// the log box and the device list.
    /// </summary>
    private void ResetFlow()
    {
        this._deviceList.Clear();
        this.processStep = 0;
        AppContext.GetTarget(Constants.RMLOGGER).Clear();
        this.UpdateView();
    }

    private void ButtonCancelClick(object sender, EventArgs e)
    {
        this.ResetFlow();
    }

    private void ButtonAssetsStartClick(object sender, EventArgs e)
    {
        this.NextStep();
    }

    private void ButtonFirmwareSelectClick(object sender, EventArgs e)
    {
        this.NextStep();
    }

    /// <summary>
    /// IsNarrowband must run before the other filters, because ToNarrowbandDevice yields null for
    /// other device types and IsSupported or IsEnabled would then dereference null.
    /// </summary>
    private bool StepDeviceListLoad()
    {
        List<NarrowbandDevice> devices = DeviceStorageFactory.Default.List(DeviceListRequest.Default)
            .Select(ToNarrowbandDevice)
            .Where(IsNarrowband)
            .Where(IsSupported)
            .Where(IsEnabled)
            .OrderBy(GetDeviceName)
            .ToList();

        using (var dialog = new OptionSelectionDialog("", "", devices.Select(ToDeviceEntry)))
        {
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            this._textBoxDevice.Text = dialog.SelectionOptionText;
            // The Tag is the value StepDeviceSetup casts back and connects to.
            this._textBoxDevice.Tag = dialog.SelectedOptionValue;
        }

        return true;
    }

    private bool StepDeviceSetup()
    {
        NarrowbandDevice selected = (NarrowbandDevice)this._textBoxDevice.Tag;
        string ipAddress = selected.GetIpAddress();
        // Port and unit ID are stored as strings; a non-numeric one throws here, and TryStep
        // reports the error.
        int ipPort = int.Parse(selected.GetIpPort());
        int unitId = int.Parse(selected.GetDeviceUnitID());

        _log.Debug("Loading assets from {0}", selected.GetName());
        this.UpdateStatusDisplay();
        // Pumps pending window messages so the log box repaints before the connection calls hold
        // the UI thread.
        Application.DoEvents();

        using (DLinkDevice dLinkDevice = DLinkDevice.Connect(ipAddress, ipPort, unitId))
        {
            if (!dLinkDevice.Put(1279, ""))
            {
                throw new Exception("Loading address map failed");
            }

            this._deviceList.Clear();
            // The selected device goes first and its children follow in load order. If a child
            // throws, the list keeps the units handled so far, and the timer still shows them.
            this._deviceList.Add(selected);

            var loadRequest = new DeviceLoadRequest
            {
                DeviceId = selected.Id,
                Scope = LoadScope.DeviceChildren
            };
            List<GenericDevice> children =
                ((DeviceLoadResult<GenericDevice>)DeviceStorageFactory.Default.Load(loadRequest)).Children;

            // A hard cast, unlike ToNarrowbandDevice: a child of another type throws
            // InvalidCastException instead of being skipped.
            foreach (NarrowbandDevice child in children.Select(ChildToNarrowbandDevice).ToList())
            {
                int childUnitId = int.Parse(child.GetDeviceUnitID());
                // The connection is reused, and its unit ID is switched to each child before the
                // wake-up and the Put.
                dLinkDevice.SetUnitID(childUnitId);
                dLinkDevice.WakeupPrecise(44, 500, 655350, true, null);
                if (!dLinkDevice.Put(1279, ""))
                {
                    throw new Exception(string.Format("", childUnitId));
                }

                this._deviceList.Add(child);
            }
        }

        _log.Debug("");
        // Returning false here keeps the form on step 1 even though all units were reached, so the
        // user can select again.
        if (MessageBox.Show("", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
        {
            return false;
        }

        return true;
    }

    private static bool StepReset()
    {
        return true;
    }

    /// <summary>
    /// The last step: the units set up stay listed until Cancel starts over.
    /// </summary>
    private bool StepComplete()
    {
        return true;
    }

    /// <summary>
    /// Uses as, so other device types become null and IsNarrowband filters them out.
    /// </summary>
    private static NarrowbandDevice ToNarrowbandDevice(GenericDevice device)
    {
        return device as NarrowbandDevice;
    }

    private static NarrowbandDevice ChildToNarrowbandDevice(GenericDevice device)
    {
        return (NarrowbandDevice)device;
    }

    private static bool IsNarrowband(NarrowbandDevice device)
    {
        return device != null;
    }

    /// <summary>
    /// The setup reaches a unit only over TCP, with DLinkDevice.Connect.
    /// </summary>
    private static bool IsSupported(NarrowbandDevice device)
    {
        return device.GetConnectionType() == Constants.NarrowbandIPConnectionType;
    }

    /// <summary>
    /// A unit without an address or unit ID can't be reached, so it isn't offered.
    /// </summary>
    private static bool IsEnabled(NarrowbandDevice device)
    {
        return !string.IsNullOrWhiteSpace(device.GetIpAddress()) && !string.IsNullOrWhiteSpace(device.GetDeviceUnitID());
    }

    private static string GetDeviceName(NarrowbandDevice device)
    {
        return device.GetName();
    }

    private static string GetDeviceLabel(NarrowbandDevice device)
    {
        // For example, a device named Unit A with unit ID 7 is shown as "Unit A (7)".
        return string.Format("{0} ({1})", device.GetName(), device.GetDeviceUnitID());
    }

    private static KeyValuePair<string, object> ToDeviceEntry(NarrowbandDevice device)
    {
        return new KeyValuePair<string, object>(GetDeviceLabel(device), device);
    }

    /// <summary>
    /// Reads messages 1281 to 1288 (1280 plus channel 1 to 8). Each accepted reply must be exactly
    /// 24 hex characters, which are split into three 8-character slices and converted by
    /// Hex.ConvertToInt. Channels whose reply fails either check are only logged and have no key in
    /// the result.
    /// </summary>
    private Dictionary<int, Tuple<int, int, int>> ReadChannels(NarrowbandDevice device)
    {
        var channels = new Dictionary<int, Tuple<int, int, int>>();
        string ipAddress = device.GetIpAddress();
        int ipPort = int.Parse(device.GetIpPort());
        int unitId = int.Parse(device.GetDeviceUnitID());

        using (DLinkDevice dLinkDevice = DLinkDevice.Connect(ipAddress, ipPort, unitId))
        {
            dLinkDevice.WakeupPrecise(44, 500, 655350, true, null);
            if (!dLinkDevice.Put(1279, ""))
            {
                throw new Exception("");
            }

            for (int channel = 1; channel <= 8; channel++)
            {
                DLinkMessage message = dLinkDevice.Get(1280 + channel);
                if (message.MessageType != "")
                {
                    _log.Debug("", channel);
                }
                else if (message.HexData.Length != 24)
                {
                    _log.Debug("", channel);
                }
                else
                {
                    int first = Hex.ConvertToInt(message.HexData.Substring(0, 8));
                    int second = Hex.ConvertToInt(message.HexData.Substring(8, 8));
                    int third = Hex.ConvertToInt(message.HexData.Substring(16, 8));
                    channels[channel] = new Tuple<int, int, int>(first, second, third);
                }
            }
        }

        return channels;
    }

    private void UpdateStatusDisplay()
    {
        this._richTextBoxLog.Lines = AppContext.GetTarget(Constants.RMLOGGER).ToArray();
    }

    /// <summary>
    /// Rebuilds the list only when the counts differ. For example, after ResetFlow the list drops
    /// from 3 entries to 0 on the next tick.
    /// </summary>
    private void StatusUpdate(object sender, EventArgs e)
    {
        this.UpdateStatusDisplay();

        if (this._deviceList.Count != this._deviceGroupInformation.Items.Count)
        {
            this._deviceGroupInformation.Items.Clear();
            this._deviceGroupInformation.Items.AddRange(this._deviceList.Select(GetDeviceLabel));
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #region designer

    private IContainer components;
    private RadLabel _labelDescription;
    private RadButton _buttonAssetsStart;
    private RadButton _buttonCancel;
    private RadLabel _labelDevice;
    private RadPanel _panelFirmwareSelect;
    private RadTextBoxControl _textBoxDevice;
    private RadPanel _panelMain;
    private RadButton _buttonFirmwareSelect;
    private PictureBox _pictureBoxLogo;
    private RadLabel _labelTitle;
    private RadPanel _panelFormButtons;
    private RadTextBox _richTextBoxLog;
    /// <summary>
    /// Enabled in InitializeComponent with an interval of 1000 ms, so StatusUpdate runs about once
    /// per second from construction on.
    /// </summary>
    private System.Windows.Forms.Timer _statusTimer;
    private RadPanel _panelInfo;
    private RadLabel _labelDevices;
    private RadListControl _deviceGroupInformation;

    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(NarrowbandSetupForm));
        this._labelDescription = new RadLabel();
        this._buttonAssetsStart = new RadButton();
        this._buttonCancel = new RadButton();
        this._panelFirmwareSelect = new RadPanel();
        this._buttonFirmwareSelect = new RadButton();
        this._textBoxDevice = new RadTextBoxControl();
        this._labelDevice = new RadLabel();
        this._panelMain = new RadPanel();
        this._panelInfo = new RadPanel();
        this._labelDevices = new RadLabel();
        this._deviceGroupInformation = new RadListControl();
        this._panelFormButtons = new RadPanel();
        this._richTextBoxLog = new RadTextBox();
        this._pictureBoxLogo = new PictureBox();
        this._labelTitle = new RadLabel();
        this._statusTimer = new System.Windows.Forms.Timer(this.components);
        ((ISupportInitialize)this._labelDescription).BeginInit();
        ((ISupportInitialize)this._buttonAssetsStart).BeginInit();
        ((ISupportInitialize)this._buttonCancel).BeginInit();
        ((ISupportInitialize)this._panelFirmwareSelect).BeginInit();
        this._panelFirmwareSelect.SuspendLayout();
        ((ISupportInitialize)this._buttonFirmwareSelect).BeginInit();
        ((ISupportInitialize)this._textBoxDevice).BeginInit();
        ((ISupportInitialize)this._labelDevice).BeginInit();
        ((ISupportInitialize)this._panelMain).BeginInit();
        this._panelMain.SuspendLayout();
        ((ISupportInitialize)this._panelInfo).BeginInit();
        this._panelInfo.SuspendLayout();
        ((ISupportInitialize)this._labelDevices).BeginInit();
        ((ISupportInitialize)this._deviceGroupInformation).BeginInit();
        ((ISupportInitialize)this._panelFormButtons).BeginInit();
        this._panelFormButtons.SuspendLayout();
        ((ISupportInitialize)this._richTextBoxLog).BeginInit();
        ((ISupportInitialize)this._pictureBoxLogo).BeginInit();
        ((ISupportInitialize)this._labelTitle).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        this.SuspendLayout();
        //
        // _labelDescription
        //
        this._labelDescription.AutoSize = false;
        this._labelDescription.Location = new Point(91, 52);
        this._labelDescription.Name = "_labelDescription";
        this._labelDescription.Size = new Size(637, 71);
        this._labelDescription.TabIndex = 0;
        this._labelDescription.Text = resources.GetString("_labelDescription.Text");
        //
        // _buttonAssetsStart
        //
        this._buttonAssetsStart.Location = new Point(16, 10);
        this._buttonAssetsStart.Name = "_buttonAssetsStart";
        this._buttonAssetsStart.Size = new Size(110, 24);
        this._buttonAssetsStart.TabIndex = 1;
        this._buttonAssetsStart.Text = "";
        this._buttonAssetsStart.Click += new EventHandler(this.ButtonAssetsStartClick);
        //
        // _buttonCancel
        //
        this._buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._buttonCancel.Location = new Point(221, 327);
        this._buttonCancel.Name = "_buttonCancel";
        this._buttonCancel.Size = new Size(110, 24);
        this._buttonCancel.TabIndex = 2;
        this._buttonCancel.Text = "";
        this._buttonCancel.Click += new EventHandler(this.ButtonCancelClick);
        //
        // _panelFirmwareSelect
        //
        this._panelFirmwareSelect.Controls.Add(this._buttonFirmwareSelect);
        this._panelFirmwareSelect.Controls.Add(this._textBoxDevice);
        this._panelFirmwareSelect.Controls.Add(this._labelDevice);
        this._panelFirmwareSelect.Location = new Point(12, 11);
        this._panelFirmwareSelect.Name = "_panelFirmwareSelect";
        this._panelFirmwareSelect.Size = new Size(331, 58);
        this._panelFirmwareSelect.TabIndex = 3;
        ((BorderPrimitive)this._panelFirmwareSelect.GetChildAt(0).GetChildAt(1)).ForeColor = Color.Transparent;
        //
        // _buttonFirmwareSelect
        //
        this._buttonFirmwareSelect.Location = new Point(209, 28);
        this._buttonFirmwareSelect.Name = "_buttonFirmwareSelect";
        this._buttonFirmwareSelect.Size = new Size(110, 24);
        this._buttonFirmwareSelect.TabIndex = 4;
        this._buttonFirmwareSelect.Text = "";
        this._buttonFirmwareSelect.Click += new EventHandler(this.ButtonFirmwareSelectClick);
        //
        // _textBoxDevice
        //
        this._textBoxDevice.IsReadOnly = true;
        this._textBoxDevice.Location = new Point(84, 2);
        this._textBoxDevice.Name = "_textBoxDevice";
        this._textBoxDevice.Size = new Size(235, 20);
        this._textBoxDevice.TabIndex = 1;
        //
        // _labelDevice
        //
        this._labelDevice.Location = new Point(6, 2);
        this._labelDevice.Name = "_labelDevice";
        this._labelDevice.Size = new Size(72, 18);
        this._labelDevice.TabIndex = 0;
        this._labelDevice.Text = "";
        //
        // _panelMain
        //
        this._panelMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this._panelMain.Controls.Add(this._panelInfo);
        this._panelMain.Controls.Add(this._buttonCancel);
        this._panelMain.Controls.Add(this._panelFormButtons);
        this._panelMain.Controls.Add(this._buttonAssetsStart);
        this._panelMain.Controls.Add(this._panelFirmwareSelect);
        this._panelMain.Location = new Point(12, 129);
        this._panelMain.Name = "_panelMain";
        this._panelMain.Size = new Size(768, 361);
        this._panelMain.TabIndex = 4;
        //
        // _panelInfo
        //
        this._panelInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._panelInfo.Controls.Add(this._labelDevices);
        this._panelInfo.Controls.Add(this._deviceGroupInformation);
        this._panelInfo.Location = new Point(16, 75);
        this._panelInfo.Name = "_panelInfo";
        this._panelInfo.Size = new Size(315, 246);
        this._panelInfo.TabIndex = 20;
        ((BorderPrimitive)this._panelInfo.GetChildAt(0).GetChildAt(1)).ForeColor = Color.Transparent;
        //
        // _labelDevices
        //
        this._labelDevices.Location = new Point(3, 12);
        this._labelDevices.Name = "_labelDevices";
        this._labelDevices.Size = new Size(83, 18);
        this._labelDevices.TabIndex = 6;
        this._labelDevices.Text = "";
        //
        // _deviceGroupInformation
        //
        this._deviceGroupInformation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this._deviceGroupInformation.Location = new Point(0, 35);
        this._deviceGroupInformation.Name = "_deviceGroupInformation";
        this._deviceGroupInformation.SelectionMode = SelectionMode.None;
        this._deviceGroupInformation.Size = new Size(315, 206);
        this._deviceGroupInformation.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
        this._deviceGroupInformation.TabIndex = 5;
        //
        // _panelFormButtons
        //
        this._panelFormButtons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this._panelFormButtons.Controls.Add(this._richTextBoxLog);
        this._panelFormButtons.Location = new Point(349, 13);
        this._panelFormButtons.Name = "_panelFormButtons";
        this._panelFormButtons.Size = new Size(416, 340);
        this._panelFormButtons.TabIndex = 4;
        ((BorderPrimitive)this._panelFormButtons.GetChildAt(0).GetChildAt(1)).ForeColor = Color.Transparent;
        //
        // _richTextBoxLog
        //
        this._richTextBoxLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this._richTextBoxLog.AutoSize = false;
        this._richTextBoxLog.Location = new Point(3, 0);
        this._richTextBoxLog.Multiline = true;
        this._richTextBoxLog.Name = "_richTextBoxLog";
        this._richTextBoxLog.ReadOnly = true;
        this._richTextBoxLog.ScrollBars = ScrollBars.Vertical;
        this._richTextBoxLog.Size = new Size(410, 337);
        this._richTextBoxLog.TabIndex = 0;
        //
        // _pictureBoxLogo
        //
        this._pictureBoxLogo.Image = ImageResources.GetLogo();
        this._pictureBoxLogo.InitialImage = null;
        this._pictureBoxLogo.Location = new Point(12, 21);
        this._pictureBoxLogo.Name = "_pictureBoxLogo";
        this._pictureBoxLogo.Size = new Size(73, 99);
        this._pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
        this._pictureBoxLogo.TabIndex = 18;
        this._pictureBoxLogo.TabStop = false;
        //
        // _labelTitle
        //
        this._labelTitle.Font = new Font("", 15.25F, FontStyle.Bold);
        this._labelTitle.Location = new Point(88, 21);
        this._labelTitle.Name = "_labelTitle";
        this._labelTitle.Size = new Size(124, 31);
        this._labelTitle.TabIndex = 19;
        this._labelTitle.Text = "";
        ((RadLabelElement)this._labelTitle.GetChildAt(0)).Text = "";
        ((TextPrimitive)this._labelTitle.GetChildAt(0).GetChildAt(2).GetChildAt(1)).TextAlignment = ContentAlignment.TopLeft;
        ((TextPrimitive)this._labelTitle.GetChildAt(0).GetChildAt(2).GetChildAt(1)).Font = new Font("", 15F, FontStyle.Bold);
        //
        // _statusTimer
        //
        this._statusTimer.Enabled = true;
        this._statusTimer.Interval = 1000;
        this._statusTimer.Tick += new EventHandler(this.StatusUpdate);
        //
        // NarrowbandSetupForm
        //
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(792, 502);
        this.Controls.Add(this._labelTitle);
        this.Controls.Add(this._pictureBoxLogo);
        this.Controls.Add(this._panelMain);
        this.Controls.Add(this._labelDescription);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "NarrowbandSetupForm";
        this.RootElement.ApplyShapeToControl = true;
        this.Text = "NarrowbandSetupForm";
        ((ISupportInitialize)this._labelDescription).EndInit();
        ((ISupportInitialize)this._buttonAssetsStart).EndInit();
        ((ISupportInitialize)this._buttonCancel).EndInit();
        ((ISupportInitialize)this._panelFirmwareSelect).EndInit();
        this._panelFirmwareSelect.ResumeLayout(false);
        this._panelFirmwareSelect.PerformLayout();
        ((ISupportInitialize)this._buttonFirmwareSelect).EndInit();
        ((ISupportInitialize)this._textBoxDevice).EndInit();
        ((ISupportInitialize)this._labelDevice).EndInit();
        ((ISupportInitialize)this._panelMain).EndInit();
        this._panelMain.ResumeLayout(false);
        ((ISupportInitialize)this._panelInfo).EndInit();
        this._panelInfo.ResumeLayout(false);
        this._panelInfo.PerformLayout();
        ((ISupportInitialize)this._labelDevices).EndInit();
        ((ISupportInitialize)this._deviceGroupInformation).EndInit();
        ((ISupportInitialize)this._panelFormButtons).EndInit();
        this._panelFormButtons.ResumeLayout(false);
        ((ISupportInitialize)this._richTextBoxLog).EndInit();
        ((ISupportInitialize)this._pictureBoxLogo).EndInit();
        ((ISupportInitialize)this._labelTitle).EndInit();
        ((ISupportInitialize)this).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
