/*
 * Main window of a tool that pairs a GPS feed with readings polled from up to eight radio devices,
 * showing GPS status, per-device summaries, satellites, an NMEA log and a heat map of signal
 * values along the travelled track. Users build a device list on the setup page, or load and save
 * it as JSON, and Start then creates an NMEA client, resolves each entry to a device and
 * controller, and hands them to a DeviceMonitor that polls and raises reading events. Each reading
 * updates a summary view and, when the GPS time has advanced, appends a TrackPoint to that entry's
 * list in the shared tracks dictionary, which map painting draws through the heat-map renderer. A
 * 500 ms status timer reads the monitor's NMEA data for labels, the log and the first map
 * centering. The replay page either plays an NMEA file through the same monitoring path or loads a
 * whole file as one track for display only.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Navigation;
using JALVATRA.RadioTools.Navigation.NMEA;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

public sealed class MainForm5 : Form
{
    /// <summary>
    /// Drawing resources for the sky view; OnSkyViewPaint passes them to the satellite drawing
    /// helper on every repaint, so they are created once here.
    /// </summary>
    private readonly Pen gridPen = new Pen(Color.Gray);
    private readonly Pen satellitePen = new Pen(Color.Black, 4);
    private readonly Brush satelliteBrush = new SolidBrush(Color.Black);
    private readonly Font satelliteFont = new Font("Tahoma", 8, FontStyle.Regular);
    /// <summary>
    /// Current monitoring session, or null when stopped. The status timer, the sky-view paint and
    /// reading callbacks all test it, so clearing it is what stops the screen from updating.
    /// </summary>
    private DeviceMonitor deviceMonitor;
    /// <summary>
    /// Placeholder tile built once at construction and layered under the map source by
    /// CreateImageProvider.
    /// </summary>
    private readonly Image loadingImage = CreateLoadingImage();
    /// <summary>
    /// GPS time of the last NMEA data the status timer handled; used so the log line and first
    /// centering happen once per new fix, not on every 500 ms tick.
    /// </summary>
    private DateTime lastDataTime = DateTime.MinValue;
    /// <summary>
    /// One list of track points per device entry. Start and OnLoadTrackClick replace the whole
    /// dictionary; UpdateDeviceReading appends to it, and DrawHeatMap and OnCenterMapClick read the
    /// list of the entry chosen in the track drop-down.
    /// </summary>
    private Dictionary<DeviceEntry, List<TrackPoint>> tracks;
    /// <summary>
    /// Recreated by ResetMap at each start or track load; null until the first of those, which is
    /// why map paint and tile requests test it.
    /// </summary>
    private HeatMapRenderer heatMapRenderer;
    /// <summary>
    /// Position from the latest new fix seen by the status timer; OnCenterMapClick falls back to it
    /// when no track device is selected.
    /// </summary>
    private double lastLatitude;
    private double lastLongitude;
    /// <summary>
    /// Written only by OnCenterMapClick, which then moves the map to this point.
    /// </summary>
    private double centerLatitude;
    private double centerLongitude;

    public MainForm5()
    {
        // The designer sets the controls up first; everything below adjusts them and relies on
        // their existing.
        InitializeComponent();
        // Fills the GPS port list at once instead of waiting for the first 5-second tick of the
        // port refresh timer.
        OnPortRefreshTimerTick(this, EventArgs.Empty);
        // Puts buttons and pages into the stopped state: Start and settings enabled, Stop
        // disabled.
        SetRunningState(false);

        // Default layout
        this.pageView.SelectedPage = this.setupPage;

        // The simulation controls, which make CreateDataClient read a file instead of the serial
        // port, are shown only when a debugger is attached.
        this.simulationPanel.Visible = Debugger.IsAttached;

        // Map layers
        mapTypeDropDown.Items.Add(new RadListDataItem("Submarine", ClientConnection.Map));
        // Each item carries its layer as the value; GetSelectedLayer casts SelectedValue back to
        // that type.
        mapTypeDropDown.Items.Add(new RadListDataItem("Satellite", ClientConnection.Satellite));
        mapTypeDropDown.Items.Add(new RadListDataItem("Hybrid", ClientConnection.Hybrid));
        // Selects the third item, the hybrid layer, as the default.
        mapTypeDropDown.SelectedIndex = 2;
        // Called by hand so the options panel and map start enabled or disabled to match the check
        // box, which the designer leaves unchecked.
        OnMapEnabledCheckStateChanged(this.mapEnabledCheckBox, EventArgs.Empty);

        // Sets Play and Load Track buttons from the file box, which starts empty, so both begin
        // disabled.
        OnNmeaFileTextChanged(this.nmeaFileTextBox, EventArgs.Empty);

        // Opacity
        this.opacityTrackBar.TickStyle = TickStyles.TopLeft;
        this.opacityTrackBar.LabelStyle = TrackBarLabelStyle.BottomRight;
        this.opacityTrackBar.SnapMode = TrackBarSnapModes.SnapToTicks;
        // With both tick frequencies at 50 and snap to ticks, the 0 to 100 bar lands on 0, 50 or
        // 100; DrawHeatMap divides it by 100, so 50 gives 0.5 opacity.
        this.opacityTrackBar.LargeTickFrequency = 50;
        this.opacityTrackBar.SmallTickFrequency = 50;
        this.opacityTrackBar.LargeChange = 20;
        this.opacityTrackBar.Value = 50;

        // Zoom
        this.zoomTrackBar.TickStyle = TickStyles.TopLeft;
        this.zoomTrackBar.LabelStyle = TrackBarLabelStyle.TopLeft;
        this.zoomTrackBar.SnapMode = TrackBarSnapModes.SnapToTicks;
        this.zoomTrackBar.LargeTickFrequency = 400;
        this.zoomTrackBar.SmallTickFrequency = 100;
        this.zoomTrackBar.LargeChange = 100;
        this.zoomTrackBar.SmallChange = 25;

        // The bar holds zoom times 100: 300 to 2100 maps to zoom 3.0 to 21.0, the same limits the
        // mouse wheel clamps to, and the start value 1900 gives zoom 19.0. These replace the
        // designer's maximum of 19.
        this.zoomTrackBar.Maximum = 2100;
        this.zoomTrackBar.Minimum = 300;
        // Maximum is set before Minimum and Value so that 1900 is inside the range when it is
        // assigned.
        this.zoomTrackBar.Value = 1900;

        // Map events
        this.tileMap.AddTileRequestedHandler(new EventHandler(OnTileRequested));
        this.tileMap.Paint += OnMapPaint;
        this.tileMap.MouseWheel += OnMapMouseWheel;

        // Started last, after all controls are configured, because its tick reads several of them.
        this.statusTimer.Enabled = true;
    }

    /// <summary>
    /// Toggles the UI between idle and running. When starting from the setup or replay page it
    /// jumps to the status page; it never changes pages when stopping.
    /// </summary>
    private void SetRunningState(bool running)
    {
        if (running)
        {
            if (this.pageView.SelectedPage == this.setupPage || this.pageView.SelectedPage == this.replayPage)
            {
                this.pageView.SelectedPage = this.statusPage;
            }
        }

        // While running, settings cannot be loaded or saved and Start cannot be pressed again;
        // only Stop is available.
        this.loadSettingsButton.Enabled = this.saveSettingsButton.Enabled = this.startButton.Enabled = !running;
        this.stopButton.Enabled = running;
        // Disabling these pages keeps the device list and replay file from changing under an
        // active session.
        this.replayPage.Enabled = this.setupPage.Enabled = !running;
    }

    /// <summary>
    /// Resolves each entry to a device and controller, tests it, picks its IP address and
    /// interface, and adds it to the monitor. Entries are numbered from 1 for messages. The first
    /// failure ends the loop and is rethrown with the number, display name and inner message, so
    /// later entries are not registered.
    /// </summary>
    private void RegisterDevices(IEnumerable<DeviceEntry> entries, DeviceMonitor monitor)
    {
        int number = 0;
        foreach (DeviceEntry entry in entries)
        {
            number++;
            try
            {
                // Entries built for file replay already carry a device and controller, so the
                // detection and storage paths below are skipped for them.
                var device = entry.GetDevice();
                var controller = entry.GetController();

                if (device == null)
                {
                    // No stored device id means the entry only has connection properties, so the
                    // device type must be detected from the connection.
                    if (string.IsNullOrEmpty(entry.GetDeviceId()))
                    {
                        // Create (Detect)
                        device = DetectDevice(entry);

                        // DetectDevice returns null for connection types it does not know; such
                        // entries are skipped without error and never reach the monitor.
                        if (device == null)
                        {
                            // Not detected
                            continue;
                        }
                    }
                    else
                    {
                        // From storage
                        device = DeviceStorageFactory.Default.LoadSafe(new DeviceLoadRequest()
                        {
                            DeviceId = entry.GetDeviceId()
                        }).Device;
                    }
                }

                if (controller == null)
                {
                    // A controller is created only when the entry did not bring one.
                    controller = DeviceController.Create(device);
                }

                string ipAddress = null;
                int interfaceIndex = -1;

                string message;
                // Every device must pass a connection test before registration; the failure
                // message becomes the exception text, which the catch below wraps with the entry
                // number.
                if (!controller.TestConnection(out message))
                {
                    throw new Exception(message);
                }

                // IP
                var ipAssigner = device as GEOrbitDynamicDevice;
                if (ipAssigner != null)
                {
                    ipAddress = SelectWanIpAddress(ipAssigner, controller);
                }
                else
                {
                    // Other devices expose IP address metrics. Only when there are two or more and
                    // all of their names are the same does the code ask for an interface; with
                    // zero or one such metric, or differing names, the address stays null and the
                    // index stays -1.
                    var ipDeviceMetrics = device.GetSpecialMetric(MetricValueMeaning.IpAddress).ToList();
                    if (ipDeviceMetrics.Count > 1)
                    {
                        var strIpAddresses = ipDeviceMetrics.Select(m_ => m_.Name).ToList();
                        // True only when every name equals the first, e.g. two metrics both named
                        // with one address give one distinct value.
                        bool isDistinct = strIpAddresses.Distinct().Count() == 1;

                        if (isDistinct)
                        {
                            var strIpAddress = strIpAddresses.First();
                            var lNetworkInterfaceIndex = ipDeviceMetrics.Select(m_ => m_.DeviceInterfaceIndex).ToList();
                            // The dialog lists the metrics' interface indices; the chosen index is
                            // returned, and Cancel throws, which aborts registration of all
                            // remaining entries.
                            var networkInterfaceDesignatedIndex = SelectNetworkInterface(number, device[(DeviceMetric)SnmpDevice.Metrics.IpAddress], strIpAddress, lNetworkInterfaceIndex);
                            ipAddress = strIpAddress;
                            interfaceIndex = networkInterfaceDesignatedIndex;
                        }
                    }
                }

                // Null address and index -1 are passed on as they are when no IP choice was made.
                monitor.AddDevice(entry, device, controller, ipAddress, interfaceIndex);
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception; OnStartClick shows only
                // this outer message.
                throw new Exception(string.Format(StringTable.bpv(-2109212596), number, entry.GetDisplayName(), ex.Message), ex);
            }
        }
    }

    /// <summary>
    /// Picks a device factory by the runtime type of the entry's connection, testing types in a
    /// fixed order and returning on the first match; an unknown type yields null.
    /// </summary>
    private GenericDevice DetectDevice(DeviceEntry entry)
    {
        // Serial
        var serial = entry.GetConnection() as SerialConnectionProperties;
        if (serial != null)
        {
            return CreateSerialDevice(serial);
        }

        // Narrowband
        var narrowband = entry.GetConnection() as NarrowbandConnectionProperties;
        if (narrowband != null)
        {
            return CreateNarrowbandDevice(narrowband);
        }

        // SNMP
        var snmp = entry.GetConnection() as SnmpConnectionProperties;
        if (snmp != null)
        {
            return DetectSnmpDevice(snmp);
        }

        // Wlan
        var wlan = entry.GetConnection() as WlanConnectionProperties;
        if (wlan != null)
        {
            return CreateWlanDevice(wlan);
        }

        // File
        var file = entry.GetConnection() as PortConnectionProperties;
        if (file != null)
        {
            return CreateSetupDevice(file);
        }

        return null;
    }

    /// <summary>
    /// Builds the device object and copies address, port and unit id into it; nothing is contacted
    /// here, that happens in TestConnection later.
    /// </summary>
    private JALVATRA.RadioTools.Devices.v2.Impl.NarrowbandDevice CreateNarrowbandDevice(NarrowbandConnectionProperties narrowband)
    {
        var narrowbandDevice = new JALVATRA.RadioTools.Devices.v2.Impl.NarrowbandDevice();
        narrowbandDevice.SetConnectionProperties(narrowband.IpAddress, narrowband.IpPort, narrowband.UnitID);
        return narrowbandDevice;
    }

    private JALVATRA.RadioTools.Devices.v2.Impl.DLinkSerialDevice CreateSerialDevice(SerialConnectionProperties serial)
    {
        var dlinkDevice = new JALVATRA.RadioTools.Devices.v2.Impl.DLinkSerialDevice();
        dlinkDevice.SetConnectionProperties(serial.PortName, serial.BaudRate, serial.DataBits, serial.Parity, serial.StopBits);
        return dlinkDevice;
    }

    private JALVATRA.RadioTools.Devices.v2.Impl.WlanDevice CreateWlanDevice(WlanConnectionProperties wlan)
    {
        var wlanDevice = new JALVATRA.RadioTools.Devices.v2.Impl.WlanDevice();
        wlanDevice.SetConnectionProperties(wlan.SSID);
        return wlanDevice;
    }

    /// <summary>
    /// Confirms the host answers ping, detects its model over SNMP, creates the matching device
    /// type and then checks the name it reports. Each failure throws with its own message, which
    /// RegisterDevices wraps.
    /// </summary>
    private GenericDevice DetectSnmpDevice(SnmpConnectionProperties snmp)
    {
        string deviceType = null;

        // Timeout and retry count come from application settings; a host that does not answer ping
        // fails before any SNMP traffic.
        if (!JALVATRA.RadioTools.Utilities.Network.Ping(snmp.IpAddress, AppContext.jlf().ICMP.Timeout, AppContext.jlf().ICMP.RetryCount))
        {
            throw new Exception(StringTable.bpv(-2109212541));
        }

        var baseSnmpDevice = new BaseSnmp(snmp);
        baseSnmpDevice.Timeout = AppContext.jlf().SNMP.Timeout;
        // A short-lived base SNMP object is used only for model detection, with the configured
        // SNMP timeout.
        deviceType = SnmpDevice.DetectDeviceModel(baseSnmpDevice);

        if (string.IsNullOrEmpty(deviceType))
        {
            // Cannot detect
            throw new Exception(StringTable.bpv(-2109212434));
        }

        // The detected model string selects the concrete type; the cast assumes it is an SNMP
        // device.
        var device = (SnmpDevice)GenericDevice.Create(deviceType, true);
        device.SetConnectionProperties(snmp);

        var controller = DeviceController.Create(device);
        // Starts out as one of the two accepted names, so a device without a name metric passes
        // the check below.
        var str_device = StringTable.bpv(-2109212877);

        var sys_name = device.GetSpecialMetric(MetricValueMeaning.Name).FirstOrDefault();
        if (sys_name != null)
        {
            // A name metric exists but cannot be read: that is treated as a failure, not as a
            // missing name.
            var result = controller.ReadMetricSingleValue(sys_name);
            if (!result.Success)
            {
                throw new Exception(StringTable.bpv(-2109212868));
            }

            str_device = result.Value;
        }

        // The reported name must equal one of the two accepted values, ignoring case, or detection
        // is refused with the name in the message.
        if (!new[] { StringTable.bpv(-2109344977), StringTable.bpv(-2109212877) }.Any(s => string.Compare(s, str_device, StringComparison.OrdinalIgnoreCase) == 0))
        {
            throw new Exception(string.Format(StringTable.bpv(-2109212850), str_device));
        }

        return device;
    }

    /// <summary>
    /// The setup device keeps only the port name taken from the port connection.
    /// </summary>
    private SetupDevice CreateSetupDevice(PortConnectionProperties portProperties)
    {
        var device = new SetupDevice();
        device.SetSetupValue(portProperties.GetPortName());

        return device;
    }

    private string SelectWanIpAddress(GEOrbitDynamicDevice ipAssigner, DeviceController controller)
    {
        // The filter runs per child metric during the read, so metrics whose names lack "IP" are
        // never read.
        var ipAddresses = controller
            .ReadMetricValues(new ReadMetricRequest(ipAssigner.LookupMetric(StringTable.bpv(-2109212789)), null) { ReadChildMetricFilter = (metric, value) => metric.Name.Contains("IP") })
            .ToList()
            .Where(r => r.ExceptionObject == null)
            .Where(r => !string.IsNullOrEmpty(r.Value))
            .Where(r => r.Metric.IpAssociation != null)
            .Where(r => r.Metric.IpAssociation.AssociationMask == "255.255.255.0")
            .Select(r => r.Value)
            .ToList();

        if (ipAddresses.Count == 0)
        {
            throw new Exception(StringTable.bpv(-2109212678));
        }

        if (ipAddresses.Count > 1)
        {
            // The chooser's title shows the device's own address; the list holds the candidate
            // addresses in read order, with the first preselected.
            var form = new SelectionForm();

            form.ProfileCombo.Items.Clear();
            form.ProfileCombo.Items.AddRange(ipAddresses.ToArray());
            form.Text = string.Format(StringTable.bpv(-2109212732), ipAssigner.GetIpAddress());
            form.ProfileCombo.SelectedIndex = 0;

            // Cancel throws, which aborts registration of this and every later entry.
            if (form.ShowDialog() == DialogResult.Cancel)
            {
                throw new Exception(StringTable.bpv(-2109213138));
            }

            // The combo items were added in list order, so the selected index maps straight back
            // into ipAddresses.
            return ipAddresses[form.ProfileCombo.SelectedIndex];
        }

        // Unique choice
        return ipAddresses[0];
    }

    /// <summary>
    /// Asks the user which interface index goes with an address. Items are shown as "Interface
    /// Index n" in list order, so the selected position indexes the same list; Cancel throws.
    /// </summary>
    private int SelectNetworkInterface(int deviceNumber, string ipAddress, string interfaceAlias, List<int> lNetworkInterfaceIndex)
    {
        var form = new SelectionForm();

        form.ProfileCombo.Items.Clear();
        var lIndex = lNetworkInterfaceIndex.Select(m_ => $"Interface Index {m_.ToString()}").ToArray();
        form.ProfileCombo.Items.AddRange(lIndex);
        form.Text = string.Format(StringTable.bpv(-2109213171), deviceNumber, ipAddress);
        form.ProfileCombo.SelectedIndex = 0;

        if (form.ShowDialog() == DialogResult.Cancel)
        {
            throw new Exception(StringTable.bpv(-2109213094));
        }

        return lNetworkInterfaceIndex[form.ProfileCombo.SelectedIndex];
    }

    /// <summary>
    /// Adds a device through the settings dialog, with a limit of eight entries. The button that
    /// raises this is hidden in the designer; the split button's menu item runs the same logic.
    /// </summary>
    private void OnAddDeviceClick(object sender, EventArgs e)
    {
        if (this.devicesListControl.Items.Count >= 8)
        {
            MessageBox.Show(string.Format(StringTable.bpv(-2109212998), 8),
                StringTable.bpv(-2109212962), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        using (var settingsForm = new DeviceSettingsForm())
        {
            // The validator rejects an address or serial port already used by an entry of the same
            // connection type before the dialog can close with OK.
            settingsForm.AddValidating(ValidateNewDevice);

            if (settingsForm.ShowDialog() == DialogResult.OK)
            {
                this.devicesListControl.Items.Add(new RadListDataItem(settingsForm.GetTarget().GetDisplayName(), settingsForm.GetTarget()));
            }
        }
    }

    /// <summary>
    /// Runs at construction and every 5 seconds; replaces the drop-down items with the serial ports
    /// present now, so an unplugged receiver disappears from the list.
    /// </summary>
    private void OnPortRefreshTimerTick(object sender, EventArgs e)
    {
        var portNames = SerialPort.GetPortNames();
        ControlExtensions.ReplaceItems(this.gpsPortDropDown, portNames);
    }

    private void OnDevicesSelectedIndexChanged(object sender, PositionChangedEventArgs e)
    {
        // SelectedIndex is -1 when nothing is selected, which disables Remove.
        this.removeDeviceButton.Enabled = this.devicesListControl.SelectedIndex != -1;
    }

    /// <summary>
    /// Removes the selected entry after a yes/no confirmation that names it; without a selection it
    /// does nothing.
    /// </summary>
    private void OnRemoveDeviceClick(object sender, EventArgs e)
    {
        if (this.devicesListControl.SelectedIndex == -1)
        {
            return;
        }

        if (MessageBox.Show(string.Format(StringTable.bpv(-2109212978), this.devicesListControl.Items[this.devicesListControl.SelectedIndex].Text),
            StringTable.bpv(-2109213426), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            this.devicesListControl.Items.RemoveAt(this.devicesListControl.SelectedIndex);
        }
    }

    /// <summary>
    /// Rebuilds one summary view per entry, stacked top to bottom. Each view is tagged with its
    /// entry so UpdateDeviceReading can find it later by reference.
    /// </summary>
    private void CreateDeviceSummaries(List<DeviceEntry> entries)
    {
        this.deviceSummaryPanel.Controls.Clear();

        int index = 0;
        foreach (var entry in entries)
        {
            var summaryView = new SummaryView();
            // Rows are 140 px tall on a 145 px pitch, leaving 5 px between them; the third entry
            // (index 2) starts at y = 290. The 15 px taken off the width leaves room for the
            // panel's scroll bar.
            summaryView.SetBounds(0, 145 * index, this.deviceSummaryPanel.Width - 15, 140);
            summaryView.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            summaryView.Tag = entry;
            // The title shows a 1-based position, so the first entry is numbered 1.
            summaryView.TitleLabel.Text = string.Format(StringTable.bpv(-2109213339), index + 1, entry.GetDisplayName());
            this.deviceSummaryPanel.Controls.Add(summaryView);

            index++;
        }
    }

    /// <summary>
    /// Replaces the heat-map renderer and resets the map view. The old renderer is disposed before
    /// a new one subscribes, so a stale renderer cannot invalidate the map.
    /// </summary>
    private void ResetMap()
    {
        if (heatMapRenderer != null)
        {
            this.heatMapRenderer.Dispose();
        }

        var renderer = new HeatMapRenderer();
        // Lets the renderer build bitmaps in the background; OnRendererUpdated therefore may be
        // called off the UI thread.
        renderer.IsAllowBackgroundImageGeneration = true;
        heatMapRenderer = renderer;
        heatMapRenderer.WhenBitmapIsReady += new EventHandler(OnRendererUpdated);

        // All four map settings are applied inside one begin/end pair; the finally makes sure
        // updates resume even if one setter throws.
        this.tileMap.BeginUpdate();
        try
        {
            // A zero center marks "not yet positioned": the status timer moves the map to the
            // first fix only while the center is still zero.
            this.tileMap.UpdateCenter(Coordinate.Zero);
            this.tileMap.UpdateTileLoader(CreateImageProvider());
            this.tileMap.UpdateLayer(GetSelectedLayer());
            this.tileMap.UpdateZoom(GetZoomLevel());
        }
        finally
        {
            this.tileMap.EndUpdate();
        }
    }

    /// <summary>
    /// Wires a fresh session: resets the map, hooks satellite updates, creates and configures the
    /// monitor, connects the NMEA client, registers devices, creates empty tracks and starts
    /// polling, in that order. If registration fails the session is stopped and the exception is
    /// passed on to the caller.
    /// </summary>
    private void StartMonitoring(List<DeviceEntry> entries, INMEADataClient client)
    {
        ResetMap();

        // Satellite data is marshalled to the UI thread with a blocking Invoke; it is skipped once
        // deviceMonitor has been cleared by StopMonitoring.
        client.DataUpdated += (sender, e) =>
        {
            if (this.deviceMonitor != null)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => UpdateSatellites(client.GPGSVData)));
                }
            }
        };

        var monitor = new DeviceMonitor(client);
        // The CSV and EDX recorders follow the setup check boxes; the third recorder is always
        // off.
        monitor.SetFirstRecorderEnabled(this.writeCsvCheckBox.Checked);
        monitor.SetSecondRecorderEnabled(this.writeEdxCheckBox.Checked);
        monitor.SetThirdRecorderEnabled(false);
        // Stored before the reading subscription so callbacks and the status timer see the running
        // monitor.
        deviceMonitor = monitor;

        deviceMonitor.SubscribeReadingUpdated((sender, e) =>
        {
            if (this.InvokeRequired)
            {
                // Readings may arrive on a polling thread; BeginInvoke queues the update on the UI
                // thread without blocking the poller.
                this.BeginInvoke(new MethodInvoker(() => UpdateDeviceReading(e.Entry, e.Reading)));
            }
            else
            {
                UpdateDeviceReading(e.Entry, e.Reading);
            }
        });

        // The client is connected before devices are registered, since registration may take time
        // and may show dialogs.
        client.Connect();
        try
        {
            RegisterDevices(entries, deviceMonitor);
        }
        catch
        {
            // Tears down the half-started monitor before rethrowing, so a failed start leaves
            // deviceMonitor null.
            StopMonitoring();
            throw;
        }

        // Track lists are keyed by every entry, including ones RegisterDevices skipped; Start
        // builds the track drop-down from these keys.
        foreach (var entry in entries)
        {
            tracks[entry] = new List<TrackPoint>();
        }

        // Polling starts only after registration and tracks are in place, so the first reading
        // finds its track list.
        deviceMonitor.StartPolling();
    }

    /// <summary>
    /// Checks that a GPS port is chosen and that at least one device is listed, then switches to
    /// running and starts. Any exception, from the checks or from starting, returns the UI to the
    /// stopped state and is shown in a message box.
    /// </summary>
    private void OnStartClick(object sender, EventArgs e)
    {
        try
        {
            if (this.gpsPortDropDown.SelectedIndex == -1)
            {
                throw new Exception(StringTable.bpv(-2109213354));
            }

            if (this.devicesListControl.Items.Count == 0)
            {
                throw new Exception(StringTable.bpv(-2109213259));
            }

            SetRunningState(true);

            // Each list item's value is the DeviceEntry itself.
            var entries = this.devicesListControl.Items.Select(i => (DeviceEntry)i.Value).ToList();

            Start(entries, CreateDataClient());
        }
        catch (Exception ex)
        {
            SetRunningState(false);
            MessageBoxHelper.ShowMessage(ex.Message);
        }
    }

    /// <summary>
    /// Replays an NMEA file as a live session: one synthetic entry uses the file both as its device
    /// and, through its controller, as the NMEA client, so Start runs the same monitoring path as
    /// with real hardware.
    /// </summary>
    private void OnPlayFileClick(object sender, EventArgs e)
    {
        try
        {
            var f_name = this.nmeaFileTextBox.Text.Trim();

            SetRunningState(true);

            DeviceEntry connected_device = new DeviceEntry();
            // The display name is a fixed prefix plus the file name without its folder.
            connected_device.SetDisplayName(StringTable.bpv(-2109213287) + Path.GetFileName(f_name));
            connected_device.SetConnection(new PortConnectionProperties(f_name));

            var file = new SetupDevice();
            file.SetSetupValue(f_name);
            // Device and controller are set on the entry, so RegisterDevices uses them as they are
            // and does no detection.
            connected_device.SetDevice(file);

            // This controller is also passed to Start as the NMEA data client.
            var controller = new GpsDeviceController(file);
            connected_device.SetController(controller);

            Start(new List<DeviceEntry> { connected_device }, controller);
            // Turns the map on so the replayed track is visible.
            this.mapEnabledCheckBox.Checked = true;
        }
        catch (Exception ex)
        {
            SetRunningState(false);
            MessageBoxHelper.ShowMessage(ex.Message);
        }
    }

    /// <summary>
    /// Loads a whole NMEA file into one track for display only: no monitor is created and polling
    /// never starts. The UI still enters the running state, so Stop is the way back to setup.
    /// </summary>
    private void OnLoadTrackClick(object sender, EventArgs e)
    {
        try
        {
            var f_name = this.nmeaFileTextBox.Text.Trim();

            SetRunningState(true);

            DeviceEntry connected_device = new DeviceEntry();
            connected_device.SetDisplayName(StringTable.bpv(-2109213287) + Path.GetFileName(f_name));
            connected_device.SetConnection(new PortConnectionProperties(f_name));

            // A file with no readable sentences throws; the catch shows the message and restores
            // the stopped state.
            var samples = GpsDeviceController.ReadSentences(f_name).ToList();
            if (samples.Count == 0)
            {
                throw new Exception(StringTable.bpv(-2109213302));
            }

            // Replaces any tracks from a previous session with a single entry for this file.
            tracks = new Dictionary<DeviceEntry, List<TrackPoint>>();
            tracks[connected_device] = new List<TrackPoint>();

            bool set_bound = false;
            double first_lat = 0;
            double first_lon = 0;

            // Samples without both latitude and longitude are skipped; each kept sample becomes
            // one point with its time.
            foreach (var sample in samples)
            {
                if (sample.GetLatitude() == null)
                {
                    continue;
                }

                if (sample.GetLongitude() == null)
                {
                    continue;
                }

                var point = new TrackPoint();
                point.SetLatitude(sample.GetLatitude().Value);
                point.SetLongitude(sample.GetLongitude().Value);
                // Samples without a receive power get negative infinity as their value.
                point.SetValue(sample.GetRxPower() ?? double.NegativeInfinity);
                point.SetTime(sample.GetTime());
                tracks[connected_device].Add(point);

                // First position
                if (!set_bound)
                {
                    first_lat = sample.GetLatitude().Value;
                    first_lon = sample.GetLongitude().Value;
                    set_bound = true;
                }
            }

            this.trackDeviceDropDown.Items.Clear();

            foreach (var entry in tracks.Keys)
            {
                this.trackDeviceDropDown.Items.Add(new RadListDataItem(entry.GetDisplayName(), entry));
            }

            // There is exactly one key, so index 0 selects the loaded file.
            this.trackDeviceDropDown.SelectedIndex = 0;
            // Reset runs before centering because ResetMap sets the center to zero.
            ResetMap();

            this.mapEnabledCheckBox.Checked = true;
            this.tileMap.UpdateCenter(new Coordinate(first_lat, first_lon));
            this.pageView.SelectedPage = this.mapPage;
        }
        catch (Exception ex)
        {
            SetRunningState(false);
            MessageBoxHelper.ShowMessage(ex.Message);
        }
    }

    /// <summary>
    /// Starts a session for the given entries and NMEA client. The tracks dictionary is created
    /// before StartMonitoring fills it, and the track drop-down is built only after monitoring
    /// starts successfully; an exception from StartMonitoring skips the rest and reaches the
    /// caller.
    /// </summary>
    private void Start(List<DeviceEntry> entries, INMEADataClient client)
    {
        // MinValue makes the first NMEA data of the new session count as new in the status timer.
        lastDataTime = DateTime.MinValue;
        tracks = new Dictionary<DeviceEntry, List<TrackPoint>>();

        CreateDeviceSummaries(entries);
        StartMonitoring(entries, client);

        if (this.pageView.SelectedPage == this.setupPage)
        {
            this.pageView.SelectedPage = this.statusPage;
        }

        this.trackDeviceDropDown.Items.Clear();
        foreach (var entry in tracks.Keys)
        {
            this.trackDeviceDropDown.Items.Add(new RadListDataItem(entry.GetDisplayName(), entry));
        }

        // Selects the first device's track for the map; with an empty list this depends on how the
        // drop-down treats index 0.
        this.trackDeviceDropDown.SelectedIndex = 0;
    }

    /// <summary>
    /// Stops polling and returns to the stopped state; errors are shown and the UI stays as it was.
    /// </summary>
    private void OnStopClick(object sender, EventArgs e)
    {
        try
        {
            StopMonitoring();
            SetRunningState(false);
        }
        catch (Exception ex)
        {
            MessageBoxHelper.ShowMessage(ex.Message);
        }
    }

    /// <summary>
    /// Chooses the NMEA source. The refresh interval spin editor is limited to 1 to 10 by the
    /// designer and is passed as an integer to both clients.
    /// </summary>
    private INMEADataClient CreateDataClient()
    {
        if (this.simulateCheckBox.Checked)
        {
            // Fake
            return new FakeNMEAFileDataClient(this.simulationFileTextBox.Text, (int)this.refreshIntervalSpinEditor.Value);
        }

        // The serial client uses the port name shown in the drop-down.
        return new GPSSerialClient(this.gpsPortDropDown.Text, (int)this.refreshIntervalSpinEditor.Value);
    }

    /// <summary>
    /// Builds the tile source chain: the map source is wrapped in a file cache under the common
    /// application data folder, and a layer group pairs it with the loading placeholder tile.
    /// </summary>
    private CacheOwner CreateImageProvider()
    {
        // Map source with file cache
        CacheOwner sourceProvider = new MapSourceLayer(StringTable.bpv(-2109213208));
        var cacheFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), StringTable.bpv(-2109394506), StringTable.bpv(-2109213571));

        sourceProvider = new ImageCache(sourceProvider, cacheFile);

        // Placeholder while loading
        CacheOwner loadingProvider = new ImageTileLayer(loadingImage);
        return new TileLayerGroup(new[] { sourceProvider, loadingProvider });
    }

    /// <summary>
    /// Applies one reading to the entry's summary view and may add a track point. Any empty field
    /// shows the NA text instead.
    /// </summary>
    private void UpdateDeviceReading(DeviceEntry entry, DeviceMonitor.ReadingRecord record)
    {
        // Views are matched by reference on the Tag set in CreateDeviceSummaries; if none matches,
        // only the track step below runs.
        var view = this.deviceSummaryPanel.Controls.OfType<SummaryView>().FirstOrDefault(v => v.Tag == entry);
        if (view != null)
        {
            view.Row1ValueLabel.Text = string.IsNullOrEmpty(record.GetSignalLevel()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetSignalLevel();
            view.Row2ValueLabel.Text = string.IsNullOrEmpty(record.GetSnr()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetSnr();
            view.Row3ValueLabel.Text = string.IsNullOrEmpty(record.GetRsrp()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetRsrp();
            view.Row4ValueLabel.Text = string.IsNullOrEmpty(record.GetRsrq()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetRsrq();
            view.Row1SecondValueLabel.Text = string.IsNullOrEmpty(record.GetRadioName()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetRadioName();
            view.Row2SecondValueLabel.Text = string.IsNullOrEmpty(record.GetServiceType()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetServiceType();
            view.Row3SecondValueLabel.Text = string.IsNullOrEmpty(record.GetBand()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetBand();
            view.Row1ThirdValueLabel.Text = string.IsNullOrEmpty(record.GetChannel()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetChannel();
            view.Row2ThirdValueLabel.Text = string.IsNullOrEmpty(record.GetCarrier()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetCarrier();
            view.Row3ThirdValueLabel.Text = string.IsNullOrEmpty(record.GetApn()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetApn();
            view.Row1FifthValueLabel.Text = string.IsNullOrEmpty(record.GetModemState()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetModemState();
            view.Row2FifthValueLabel.Text = string.IsNullOrEmpty(record.GetTemperature()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetTemperature();
            view.Row3FifthValueLabel.Text = string.IsNullOrEmpty(record.GetUptime()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetUptime();
            view.Row4SecondValueLabel.Text = string.IsNullOrEmpty(record.GetLastError()) ? JALVATRA.RadioTools.Constants.Messages.NA : record.GetLastError();
        }

        // A point is added only after the NMEA client has received data, and only when its last
        // data time is newer than the latest point's time, so at most one point per GPS update per
        // device.
        if (deviceMonitor != null && deviceMonitor.GetNmeaClient().DataInitiated())
        {
            var lastPoint = tracks[entry].LastOrDefault();
            if (lastPoint == null || lastPoint.GetTime() < deviceMonitor.GetNmeaClient().LastDataTime)
            {
                var point = new TrackPoint();
                // An empty or NA signal level becomes negative infinity; otherwise it is parsed
                // with the invariant culture, so "-67.5" reads as -67.5 whatever the system
                // locale.
                point.SetValue(string.IsNullOrEmpty(record.GetSignalLevel()) || record.GetSignalLevel() == JALVATRA.RadioTools.Constants.Messages.NA
                    ? double.NegativeInfinity
                    : double.Parse(record.GetSignalLevel(), CultureInfo.InvariantCulture));
                // NMEA gives unsigned coordinates plus a hemisphere; the helper applies the sign,
                // so southern latitudes and western longitudes become negative.
                point.SetLatitude(GeoUtils.AdjustLatitudeSign(deviceMonitor.GetNmeaClient().GPGGAData.Latitude, deviceMonitor.GetNmeaClient().GPGGAData.LatitudeHemisphere));
                point.SetLongitude(GeoUtils.AdjustLongitudeSign(deviceMonitor.GetNmeaClient().GPGGAData.Longitude, deviceMonitor.GetNmeaClient().GPGGAData.LongitudeHemisphere));
                point.SetTime(deviceMonitor.GetNmeaClient().LastDataTime);
                tracks[entry].Add(point);

                // Repaints only when the map can interact, so a disabled map does not redraw the
                // heat overlay for every reading.
                if (this.tileMap.CanInteract())
                {
                    this.tileMap.Invalidate();
                }
            }
        }
    }

    /// <summary>
    /// Stops the current session, if any. The field is cleared before StopPolling so the timer,
    /// sky-view paint and reading callbacks stop using the monitor while polling shuts down.
    /// </summary>
    private void StopMonitoring()
    {
        if (deviceMonitor != null)
        {
            var monitor = deviceMonitor;
            deviceMonitor = null; // Racing

            monitor.StopPolling();
        }
    }

    /// <summary>
    /// Writes the setup page to the JSON config file, asking before overwriting an existing file
    /// and confirming once written.
    /// </summary>
    private void OnSaveSettingsClick(object sender, EventArgs e)
    {
        if (File.Exists(SettingsManager.GetRoverToolConfigFileName()))
        {
            if (MessageBox.Show(StringTable.bpv(-2109422791), StringTable.bpv(-2109351674), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
        }

        var config_to_save = new JsonSettings.Configuration2();
        config_to_save.GPSPortName = this.gpsPortDropDown.Text;
        config_to_save.RefreshInterval = (int)this.refreshIntervalSpinEditor.Value;
        config_to_save.WriteCsvFile = this.writeCsvCheckBox.Checked;
        config_to_save.WriteEdxFile = this.writeEdxCheckBox.Checked;
        // The third recorder flag is always saved as false, matching StartMonitoring.
        config_to_save.WritePNSyncFile = false;
        config_to_save.Entries = new List<JsonSettings.Configuration2.ConnectionEntry>();

        foreach (var device in this.devicesListControl.Items.Select(i => (DeviceEntry)i.Value))
        {
            var entry = new JsonSettings.Configuration2.ConnectionEntry();
            entry.Name = device.GetDisplayName();
            // Entries without both a device model and name are saved as their connection type's
            // assembly-qualified name plus serialized data; otherwise only the stored device
            // identity is saved.
            if (string.IsNullOrEmpty(device.GetDeviceModel()) || string.IsNullOrEmpty(device.GetDeviceName()))
            {
                entry.ConnectionType = device.GetConnection().GetType().AssemblyQualifiedName;
                entry.ConnectionData = device.GetConnection().Serialize();
            }
            else
            {
                entry.TopologyRadioDeviceId = device.GetDeviceId();
                entry.TopologyRadioModel = device.GetDeviceModel();
                entry.TopologyRadioName = device.GetDeviceName();
                entry.TopologyRadioSerial = device.GetSerialNumber();
            }

            // Ping settings are saved only when the entry has address settings.
            if (device.GetAddressSettings() != null)
            {
                entry.PingEnabled = device.GetAddressSettings().IsUsed();
                entry.PingIpAddress = device.GetAddressSettings().GetIpAddress();
                entry.PingTimeout = device.GetAddressSettings().GetTimeout();
                entry.PingPacketSize = device.GetAddressSettings().GetRetryCount();
            }

            config_to_save.Entries.Add(entry);
        }

        File.WriteAllText(SettingsManager.GetRoverToolConfigFileName(), JsonSettings.Serialize(config_to_save));
        MessageBox.Show(StringTable.bpv(-2109378676), StringTable.bpv(-2109351674), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Rebuilds the setup page from the JSON config file, reporting an error when it does not
    /// exist.
    /// </summary>
    private void OnLoadSettingsClick(object sender, EventArgs e)
    {
        if (!File.Exists(SettingsManager.GetRoverToolConfigFileName()))
        {
            MessageBox.Show(StringTable.bpv(-2109422747), StringTable.bpv(-2109351225), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        var config = JsonSettings.Deserialize(File.ReadAllText(SettingsManager.GetRoverToolConfigFileName()));
        // IndexOf gives -1 when the saved port is not present now, which clears the selection and
        // makes Start refuse to run.
        this.gpsPortDropDown.SelectedIndex = this.gpsPortDropDown.Items.IndexOf(config.GPSPortName);
        this.refreshIntervalSpinEditor.Value = config.RefreshInterval;
        this.writeCsvCheckBox.Checked = config.WriteCsvFile;
        this.writeEdxCheckBox.Checked = config.WriteEdxFile;

        // Existing entries are replaced, not merged.
        this.devicesListControl.Items.Clear();
        if (config.Entries != null)
        {
            foreach (var entry in config.Entries)
            {
                DeviceEntry device = new DeviceEntry();
                // Every loaded entry gets address settings, off by default, before the saved ping
                // values are applied below.
                var addressSettings = new AddressSettings();
                addressSettings.SetUsed(false);
                device.SetAddressSettings(addressSettings);
                device.SetDisplayName(entry.Name);
                if (string.IsNullOrEmpty(entry.TopologyRadioModel) || string.IsNullOrEmpty(entry.TopologyRadioName))
                {
                    // The saved assembly-qualified type name is resolved and instantiated with its
                    // parameterless constructor, then fills itself from the saved data.
                    var connection = (ConnectionProperties)Activator.CreateInstance(Type.GetType(entry.ConnectionType));
                    connection.Deserialize(entry.ConnectionData);
                    device.SetConnection(connection);
                }
                else
                {
                    device.SetDeviceId(entry.TopologyRadioDeviceId);
                    device.SetDeviceModel(entry.TopologyRadioModel);
                    device.SetDeviceName(entry.TopologyRadioName);
                    device.SetSerialNumber(entry.TopologyRadioSerial);
                }

                if (device.GetAddressSettings() != null)
                {
                    device.GetAddressSettings().SetUsed(entry.PingEnabled);
                    device.GetAddressSettings().SetIpAddress(entry.PingIpAddress);
                    device.GetAddressSettings().SetTimeout(entry.PingTimeout);
                    device.GetAddressSettings().SetRetryCount(entry.PingPacketSize);
                }

                this.devicesListControl.Items.Add(new RadListDataItem(device.GetDisplayName(), device));
            }
        }
    }

    /// <summary>
    /// Runs every 500 ms. Shows the tile progress bar while the renderer is generating, and while a
    /// session runs refreshes GPS labels, the NMEA log and first map centering.
    /// </summary>
    private void OnStatusTimerTick(object sender, EventArgs e)
    {
        if (heatMapRenderer != null && heatMapRenderer.IsMapGeneration)
        {
            this.tileLoadingProgressBar.Visible = true;
        }
        else
        {
            this.tileLoadingProgressBar.Visible = false;
        }

        // A local copy is used so that StopMonitoring clearing the field halfway through the tick
        // cannot switch the rest of the tick to null.
        var monitor = deviceMonitor;
        if (monitor != null)
        {
            this.currentTimeLabel.Text = DateTime.Now.ToString();
            // Mode 'A' selects the first text and any other mode the second.
            this.fixModeLabel.Text = monitor.GetNmeaClient().GPGSAData.Mode == 'A'
                ? StringTable.bpv(-2109213602)
                : StringTable.bpv(-2109213613);

            var latitude = GeoUtils.AdjustLatitudeSign(monitor.GetNmeaClient().GPGGAData.Latitude, monitor.GetNmeaClient().GPGGAData.LatitudeHemisphere);
            var longitude = GeoUtils.AdjustLongitudeSign(monitor.GetNmeaClient().GPGGAData.Longitude, monitor.GetNmeaClient().GPGGAData.LongitudeHemisphere);
            this.latitudeLabel.Text = latitude.ToString(); // Lat
            this.longitudeLabel.Text = longitude.ToString(); // Lon
            // Altitude is shown in meters and in feet, the feet rounded to a whole number.
            this.altitudeLabel.Text = string.Format(StringTable.bpv(-2109213618), monitor.GetNmeaClient().GPGGAData.Altitude, Math.Round(JALVATRA.RadioTools.Utilities.Converters.MetersToFeets(monitor.GetNmeaClient().GPGGAData.Altitude))); // Altitude
            this.pdopLabel.Text = monitor.GetNmeaClient().GPGSAData.PDOP.ToString(); // DOP P
            this.vdopLabel.Text = monitor.GetNmeaClient().GPGSAData.VDOP.ToString(); // DOP V
            this.hdopLabel.Text = monitor.GetNmeaClient().GPGSAData.HDOP.ToString(); // DOP H
            // Year 0 means no RMC date has been received, so date and speed labels keep their old
            // text.
            if (monitor.GetNmeaClient().GPRMCData.Year != 0)
            {
                this.gpsDateTimeLabel.Text = GeoUtils.GetDateTime(monitor.GetNmeaClient().GPRMCData).ToString(); // DT
                this.groundSpeedLabel.Text = monitor.GetNmeaClient().GPRMCData.GroundSpeed.ToString(); // Speed
            }

            // Once per new NMEA data: log the sentence if logging is on, remember the position
            // and, with the map enabled and still at zero center, move to this first fix.
            if (lastDataTime < monitor.GetNmeaClient().LastDataTime)
            {
                lastDataTime = monitor.GetNmeaClient().LastDataTime;
                if (this.logNmeaCheckBox.Checked)
                {
                    AppendNmeaLog(monitor.GetNmeaClient().LastData);
                }

                lastLatitude = latitude;
                lastLongitude = longitude;
                if (this.mapEnabledCheckBox.Checked)
                {
                    if (tileMap.Center().IsZero())
                    {
                        this.tileMap.UpdateCenter(new Coordinate(lastLatitude, lastLongitude));
                    }
                }
            }

            // Repaints the sky view on every tick while running, not only when satellite data
            // changes.
            this.skyViewPictureBox.Invalidate();
        }
    }

    /// <summary>
    /// Returns the layer stored as the selected item's value; the cast assumes an item is selected.
    /// </summary>
    private ClientConnection GetSelectedLayer()
    {
        return (ClientConnection)this.mapTypeDropDown.SelectedValue;
    }

    /// <summary>
    /// Draws the heat overlay for the device chosen in the track drop-down; without a selection
    /// nothing is drawn.
    /// </summary>
    private void DrawHeatMap(Graphics graphics, Rectangle clipRectangle)
    {
        var entry = trackDeviceDropDown.SelectedValue as DeviceEntry;
        if (entry == null)
        {
            return;
        }

        // Each point is projected through the renderer's current map context, which
        // OnTileRequested keeps up to date.
        var points = tracks[entry].Select(ToHeatPoint).ToList();
        // Tracks longer than five points are smoothed with a five-point moving average before
        // rendering; five or fewer are drawn as they are.
        if (points.Count > 5)
        {
            points = MovingAverageCalculator.MovingAverage(5, points, float.NegativeInfinity).ToList();
        }

        var options = new HeatMapRenderer.RenderOptions();
        options.IsNumber = this.showTrackCheckBox.Checked;
        options.IsEllipse = this.showHeatCheckBox.Checked;
        options.IsRect = false;
        // The 0 to 100 opacity bar becomes 0.0 to 1.0.
        options.BitmapOpacity = this.opacityTrackBar.Value / 100f;

        heatMapRenderer.GetBitmap(graphics, clipRectangle, points, options);
    }

    /// <summary>
    /// Appends one NMEA sentence as a new line and scrolls to the end. Line breaks inside the
    /// sentence are removed so each sentence takes one line.
    /// </summary>
    private void AppendNmeaLog(string sentence)
    {
        // Once the text is longer than 100,000 characters it is cut to the 50,000 characters
        // starting at offset 50,000, which keeps the box under its designer MaxLength of 100,100.
        if (this.nmeaLogTextBox.Text.Length > 100000)
        {
            this.nmeaLogTextBox.Text = this.nmeaLogTextBox.Text.Substring(50000, 50000);
        }

        this.nmeaLogTextBox.Text = this.nmeaLogTextBox.Text + Environment.NewLine + sentence.Replace(Environment.NewLine, string.Empty);
        // Putting the caret at the end before ScrollToCaret keeps the newest line in view.
        this.nmeaLogTextBox.SelectionStart = this.nmeaLogTextBox.Text.Length - 1;
        this.nmeaLogTextBox.ScrollToCaret();
    }

    /// <summary>
    /// Draws satellites from the latest GSV data on a white background; when no session is running
    /// nothing is drawn.
    /// </summary>
    private void OnSkyViewPaint(object sender, PaintEventArgs e)
    {
        var monitor = deviceMonitor;
        if (monitor != null)
        {
            GeoUtils.DrawSatellites(monitor.GetNmeaClient().GPGSVData.Satellites.Values.ToList(), e.Graphics, this.skyViewPictureBox.Width, this.skyViewPictureBox.Height,
                gridPen, satellitePen, satelliteFont, satelliteBrush, Color.White);
        }
    }

    /// <summary>
    /// Syncs the satellite list with the latest GSV data: rows are keyed by satellite id stored in
    /// the item's Value, removed when the id is gone, and added or updated otherwise. Null data
    /// clears the list.
    /// </summary>
    private void UpdateSatellites(GPGSVData data)
    {
        if (data == null)
        {
            this.satellitesInViewLabel.Text = StringTable.bpv(-2109361336);
            this.satellitesListView.Items.Clear();
            return;
        }

        this.satellitesInViewLabel.Text = data.SatellitesInView.ToString();

        // Delete
        foreach (var staleItem in this.satellitesListView.Items.Where(i => !data.Satellites.Values.Select(s => s.Id).Contains((int)i.Value)).ToList())
        {
            this.satellitesListView.Items.Remove(staleItem);
        }

        // Insert or update
        foreach (var satellite in data.Satellites.Values)
        {
            var item = this.satellitesListView.Items.FirstOrDefault(i => (int)i.Value == satellite.Id);
            if (item == null)
            {
                // A new row is added empty and then taken as the last item to set its key.
                this.satellitesListView.Items.Add(string.Empty);
                item = this.satellitesListView.Items.Last();
                item.Value = satellite.Id;
            }

            // Cell order follows the designer's columns: id, elevation, azimuth, used.
            item[0] = satellite.Id.ToString(); // Id
            item[1] = satellite.Elevation.ToString(); // Elev
            item[2] = satellite.Azimuth.ToString(); // Azim
            item[3] = satellite.Used.ToString(); // Used
        }
    }

    /// <summary>
    /// Menu version of adding a device; same eight-entry limit and dialog, with its own validator.
    /// </summary>
    private void OnAddDeviceMenuItemClick(object sender, EventArgs e)
    {
        if (this.devicesListControl.Items.Count >= 8)
        {
            MessageBox.Show(string.Format(StringTable.bpv(-2109212998), 8),
                StringTable.bpv(-2109212962), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        using (var settingsForm = new DeviceSettingsForm())
        {
            settingsForm.AddValidating(ValidateNewDeviceFromMenu);

            if (settingsForm.ShowDialog() == DialogResult.OK)
            {
                this.devicesListControl.Items.Add(new RadListDataItem(settingsForm.GetTarget().GetDisplayName(), settingsForm.GetTarget()));
            }
        }
    }

    /// <summary>
    /// Adds an entry picked from a list of known connections; no duplicate check runs on this path.
    /// </summary>
    private void OnAddListedDeviceMenuItemClick(object sender, EventArgs e)
    {
        if (this.devicesListControl.Items.Count >= 8)
        {
            MessageBox.Show(string.Format(StringTable.bpv(-2109212998), 8),
                StringTable.bpv(-2109212962), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        using (var dialog = new ConnectionSelectionDialog())
        {
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.devicesListControl.Items.Add(new RadListDataItem(dialog.GetSelectedEntry().GetDisplayName(), dialog.GetSelectedEntry()));
            }
        }
    }

    private void OnBrowseSimulationFileClick(object sender, EventArgs e)
    {
        using (var dialog = new OpenFileDialog())
        {
            dialog.Filter = StringTable.bpv(-2109213533);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.simulationFileTextBox.Text = dialog.FileName;
            }
        }
    }

    /// <summary>
    /// Enables or disables every control on the map options panel except the check box itself, plus
    /// the map, so the map can always be switched back on.
    /// </summary>
    private void OnMapEnabledCheckStateChanged(object sender, EventArgs e)
    {
        foreach (var control in this.mapOptionsPanel.Controls.Cast<Control>().Where(IsNotMapEnabledCheckBox))
        {
            control.Enabled = this.mapEnabledCheckBox.Checked;
        }

        this.tileMap.Enabled = this.mapEnabledCheckBox.Checked;
    }

    /// <summary>
    /// Centers the map on the middle of the selected device's track bounds, or on the last fix when
    /// no device is selected. The rectangle is built with latitude as X and longitude as Y, so
    /// latitudes 10 to 12 give a center latitude of 11.
    /// </summary>
    private void OnCenterMapClick(object sender, EventArgs e)
    {
        var curDev = this.trackDeviceDropDown.SelectedValue as DeviceEntry;
        if (curDev != null)
        {
            var bounds = PathGeometry.ToRectangle(this.tracks[curDev].Select(p => new PointF((float)p.GetLatitude(), (float)p.GetLongitude())));

            this.centerLatitude = bounds.X + bounds.Width / 2f;
            this.centerLongitude = bounds.Y + bounds.Height / 2f;
        }
        else
        {
            this.centerLatitude = this.lastLatitude;
            this.centerLongitude = this.lastLongitude;
        }

        this.tileMap.UpdateCenter(new Coordinate(this.centerLatitude, this.centerLongitude));
    }

    /// <summary>
    /// Play and Load Track are enabled only when the text names an existing file.
    /// </summary>
    private void OnNmeaFileTextChanged(object sender, EventArgs e)
    {
        this.playFileButton.Enabled = this.loadTrackButton.Enabled = !string.IsNullOrWhiteSpace(this.nmeaFileTextBox.Text)
            && File.Exists(this.nmeaFileTextBox.Text);
    }

    private void OnBrowseNmeaFileClick(object sender, EventArgs e)
    {
        using (var dialog = new OpenFileDialog())
        {
            dialog.Filter = StringTable.bpv(-2109213557);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.nmeaFileTextBox.Text = dialog.FileName;
            }
        }
    }

    /// <summary>
    /// Changing the map type only swaps the layer; tracks and center stay as they are.
    /// </summary>
    private void OnMapTypeSelectedIndexChanged(object sender, PositionChangedEventArgs e)
    {
        this.tileMap.UpdateLayer(GetSelectedLayer());
    }

    /// <summary>
    /// The check boxes and the opacity bar are read during paint, so a repaint is enough to apply
    /// them.
    /// </summary>
    private void OnShowTrackCheckStateChanged(object sender, EventArgs e)
    {
        this.tileMap.Invalidate();
    }

    private void OnShowHeatCheckStateChanged(object sender, EventArgs e)
    {
        this.tileMap.Invalidate();
    }

    private void OnOpacityValueChanged(object sender, EventArgs e)
    {
        this.tileMap.Invalidate();
    }

    /// <summary>
    /// Trackbar values are zoom times 100, so GetZoomLevel divides by 100: 1900 gives 19.0.
    /// </summary>
    private void OnZoomValueChanged(object sender, EventArgs e)
    {
        this.tileMap.UpdateZoom(GetZoomLevel());
    }

    private double GetZoomLevel()
    {
        return zoomTrackBar.Value / 100d;
    }

    /// <summary>
    /// Builds the 256 x 256 placeholder tile: white fill with the text centered. For text 100 px
    /// wide the left edge is (256 - 100) / 2 = 78.
    /// </summary>
    private static Image CreateLoadingImage()
    {
        var ret = new Bitmap(256, 256);
        var pt = StringTable.bpv(-2109213459);
        using (Graphics g = Graphics.FromImage(ret))
        using (var font = new Font("Tahoma", 12, FontStyle.Bold))
        {
            g.FillRectangle(Brushes.White, 0, 0, ret.Width, ret.Height);

            var sz = BitmapTextRenderer.MeasureText(pt, font);

            g.DrawString(pt, font, Brushes.Black, (ret.Width - sz.Width) / 2f, (ret.Height - sz.Height) / 2f);
        }
        return ret;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The container holds both timers, so disposing it stops their ticks.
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
        this.components = new System.ComponentModel.Container();
        ListViewDetailColumn listViewDetailColumn1 = new ListViewDetailColumn("id", "id");
        ListViewDetailColumn listViewDetailColumn2 = new ListViewDetailColumn("Elevation", "Elevation");
        ListViewDetailColumn listViewDetailColumn3 = new ListViewDetailColumn("Azimuth", "Azimuth");
        ListViewDetailColumn listViewDetailColumn4 = new ListViewDetailColumn("Used", "Used");
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm5));
        this.titleLabel = new Telerik.WinControls.UI.RadLabel();
        this.pageView = new Telerik.WinControls.UI.RadPageView();
        this.setupPage = new Telerik.WinControls.UI.RadPageViewPage();
        this.outputGroupBox = new Telerik.WinControls.UI.RadGroupBox();
        this.writeEdxCheckBox = new Telerik.WinControls.UI.RadCheckBox();
        this.writeCsvCheckBox = new Telerik.WinControls.UI.RadCheckBox();
        this.devicesGroupBox = new Telerik.WinControls.UI.RadGroupBox();
        this.addDeviceSplitButton = new Telerik.WinControls.UI.RadSplitButton();
        this.addDeviceMenuItem = new Telerik.WinControls.UI.RadMenuItem();
        this.addListedDeviceMenuItem = new Telerik.WinControls.UI.RadMenuItem();
        this.removeDeviceButton = new Telerik.WinControls.UI.RadButton();
        this.addDeviceButton = new Telerik.WinControls.UI.RadButton();
        this.devicesListControl = new Telerik.WinControls.UI.RadListControl();
        this.gpsGroupBox = new Telerik.WinControls.UI.RadGroupBox();
        this.simulationPanel = new System.Windows.Forms.Panel();
        this.browseSimulationFileButton = new System.Windows.Forms.Button();
        this.simulationFileTextBox = new System.Windows.Forms.TextBox();
        this.simulateCheckBox = new System.Windows.Forms.CheckBox();
        this.gpsHintLabel = new Telerik.WinControls.UI.RadLabel();
        this.refreshIntervalUnitLabel = new Telerik.WinControls.UI.RadLabel();
        this.refreshIntervalSpinEditor = new Telerik.WinControls.UI.RadSpinEditor();
        this.gpsPortDropDown = new Telerik.WinControls.UI.RadDropDownList();
        this.refreshIntervalLabel = new Telerik.WinControls.UI.RadLabel();
        this.gpsPortLabel = new Telerik.WinControls.UI.RadLabel();
        this.statusPage = new Telerik.WinControls.UI.RadPageViewPage();
        this.deviceStatusGroupBox = new Telerik.WinControls.UI.RadGroupBox();
        this.deviceSummaryPanel = new Telerik.WinControls.UI.RadPanel();
        this.gpsStatusGroupBox = new Telerik.WinControls.UI.RadGroupBox();
        this.groundSpeedLabel = new Telerik.WinControls.UI.RadLabel();
        this.groundSpeedCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.gpsDateTimeLabel = new Telerik.WinControls.UI.RadLabel();
        this.gpsDateTimeCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.vdopLabel = new Telerik.WinControls.UI.RadLabel();
        this.vdopCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.hdopLabel = new Telerik.WinControls.UI.RadLabel();
        this.hdopCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.pdopLabel = new Telerik.WinControls.UI.RadLabel();
        this.pdopCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.altitudeLabel = new Telerik.WinControls.UI.RadLabel();
        this.altitudeCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.longitudeLabel = new Telerik.WinControls.UI.RadLabel();
        this.longitudeCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.latitudeLabel = new Telerik.WinControls.UI.RadLabel();
        this.latitudeCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.fixModeLabel = new Telerik.WinControls.UI.RadLabel();
        this.fixModeCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.currentTimeLabel = new Telerik.WinControls.UI.RadLabel();
        this.currentTimeCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.mapPage = new Telerik.WinControls.UI.RadPageViewPage();
        this.mapOptionsPanel = new Telerik.WinControls.UI.RadPanel();
        this.zoomLabel = new Telerik.WinControls.UI.RadLabel();
        this.zoomTrackBar = new Telerik.WinControls.UI.RadTrackBar();
        this.tileLoadingProgressBar = new System.Windows.Forms.ProgressBar();
        this.opacityLabel = new Telerik.WinControls.UI.RadLabel();
        this.opacityTrackBar = new Telerik.WinControls.UI.RadTrackBar();
        this.showHeatCheckBox = new Telerik.WinControls.UI.RadCheckBox();
        this.showTrackCheckBox = new Telerik.WinControls.UI.RadCheckBox();
        this.bottomSeparatorPanel = new Telerik.WinControls.UI.RadPanel();
        this.topSeparatorPanel = new Telerik.WinControls.UI.RadPanel();
        this.centerMapButton = new Telerik.WinControls.UI.RadButton();
        this.mapTypeDropDown = new Telerik.WinControls.UI.RadDropDownList();
        this.mapTypeLabel = new Telerik.WinControls.UI.RadLabel();
        this.trackDeviceLabel = new Telerik.WinControls.UI.RadLabel();
        this.trackDeviceDropDown = new Telerik.WinControls.UI.RadDropDownList();
        this.mapEnabledCheckBox = new Telerik.WinControls.UI.RadCheckBox();
        this.mapPanel = new Telerik.WinControls.UI.RadPanel();
        this.tileMap = new TileMapControl();
        this.satellitesPage = new Telerik.WinControls.UI.RadPageViewPage();
        this.skyViewLabel = new Telerik.WinControls.UI.RadLabel();
        this.satellitesPanel = new Telerik.WinControls.UI.RadPanel();
        this.satellitesListView = new Telerik.WinControls.UI.RadListView();
        this.satellitesInViewLabel = new Telerik.WinControls.UI.RadLabel();
        this.satellitesInViewCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.skyViewPictureBox = new System.Windows.Forms.PictureBox();
        this.nmeaLogPage = new Telerik.WinControls.UI.RadPageViewPage();
        this.logNmeaCheckBox = new Telerik.WinControls.UI.RadCheckBox();
        this.nmeaLogTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.replayPage = new Telerik.WinControls.UI.RadPageViewPage();
        this.loadTrackButton = new Telerik.WinControls.UI.RadButton();
        this.playFileButton = new Telerik.WinControls.UI.RadButton();
        this.nmeaFileGroupBox = new Telerik.WinControls.UI.RadGroupBox();
        this.browseNmeaFileButton = new Telerik.WinControls.UI.RadButton();
        this.nmeaFileTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.nmeaFileLabel = new Telerik.WinControls.UI.RadLabel();
        this.startButton = new Telerik.WinControls.UI.RadButton();
        this.stopButton = new Telerik.WinControls.UI.RadButton();
        this.portRefreshTimer = new System.Windows.Forms.Timer(this.components);
        this.loadSettingsButton = new Telerik.WinControls.UI.RadButton();
        this.saveSettingsButton = new Telerik.WinControls.UI.RadButton();
        this.statusTimer = new System.Windows.Forms.Timer(this.components);
        this.logoPictureBox = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pageView)).BeginInit();
        this.pageView.SuspendLayout();
        this.setupPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.outputGroupBox)).BeginInit();
        this.outputGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.writeEdxCheckBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.writeCsvCheckBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.devicesGroupBox)).BeginInit();
        this.devicesGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.addDeviceSplitButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeDeviceButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.addDeviceButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.devicesListControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsGroupBox)).BeginInit();
        this.gpsGroupBox.SuspendLayout();
        this.simulationPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gpsHintLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.refreshIntervalUnitLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.refreshIntervalSpinEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsPortDropDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.refreshIntervalLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsPortLabel)).BeginInit();
        this.statusPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.deviceStatusGroupBox)).BeginInit();
        this.deviceStatusGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.deviceSummaryPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsStatusGroupBox)).BeginInit();
        this.gpsStatusGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groundSpeedLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groundSpeedCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsDateTimeLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsDateTimeCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.vdopLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.vdopCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.hdopLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.hdopCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pdopLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pdopCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.altitudeLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.altitudeCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.longitudeLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.longitudeCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.latitudeLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.latitudeCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fixModeLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fixModeCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.currentTimeLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.currentTimeCaptionLabel)).BeginInit();
        this.mapPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mapOptionsPanel)).BeginInit();
        this.mapOptionsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.zoomLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.opacityLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.opacityTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.showHeatCheckBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.showTrackCheckBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bottomSeparatorPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.topSeparatorPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.centerMapButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mapTypeDropDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mapTypeLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackDeviceLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackDeviceDropDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mapEnabledCheckBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mapPanel)).BeginInit();
        this.mapPanel.SuspendLayout();
        this.satellitesPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.skyViewLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.satellitesPanel)).BeginInit();
        this.satellitesPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.satellitesListView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.satellitesInViewLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.satellitesInViewCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.skyViewPictureBox)).BeginInit();
        this.nmeaLogPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.logNmeaCheckBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmeaLogTextBox)).BeginInit();
        this.replayPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.loadTrackButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.playFileButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmeaFileGroupBox)).BeginInit();
        this.nmeaFileGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.browseNmeaFileButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmeaFileTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmeaFileLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.stopButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.loadSettingsButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.saveSettingsButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.Font = new System.Drawing.Font("Tahoma", 15.25F, System.Drawing.FontStyle.Bold);
        this.titleLabel.Location = new System.Drawing.Point(88, 28);
        this.titleLabel.Name = "garagckadhfmk";
        this.titleLabel.Size = new System.Drawing.Size(162, 31);
        this.titleLabel.TabIndex = 20;
        this.titleLabel.Text = "goad";
        ((Telerik.WinControls.UI.RadLabelElement)(this.titleLabel.GetChildAt(0))).Text = "goad";
        ((Telerik.WinControls.Primitives.TextPrimitive)(this.titleLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.Primitives.TextPrimitive)(this.titleLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
        // 
        // pageView
        // 
        this.pageView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pageView.Controls.Add(this.setupPage);
        this.pageView.Controls.Add(this.statusPage);
        this.pageView.Controls.Add(this.mapPage);
        this.pageView.Controls.Add(this.satellitesPage);
        this.pageView.Controls.Add(this.nmeaLogPage);
        this.pageView.Controls.Add(this.replayPage);
        this.pageView.Location = new System.Drawing.Point(12, 86);
        this.pageView.Name = "gardhbaegghbc";
        this.pageView.SelectedPage = this.setupPage;
        this.pageView.Size = new System.Drawing.Size(1086, 511);
        this.pageView.TabIndex = 21;
        ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageView.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)(~Telerik.WinControls.UI.StripViewButtons.None));
        ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageView.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Left;
        ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageView.GetChildAt(0))).ShowItemCloseButton = false;
        ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageView.GetChildAt(0))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Horizontal;
        // 
        // setupPage
        // 
        this.setupPage.Controls.Add(this.outputGroupBox);
        this.setupPage.Controls.Add(this.devicesGroupBox);
        this.setupPage.Controls.Add(this.gpsGroupBox);
        this.setupPage.ItemSize = new System.Drawing.SizeF(106F, 28F);
        this.setupPage.Location = new System.Drawing.Point(115, 10);
        this.setupPage.Name = "gardhbaegghbd";
        this.setupPage.Size = new System.Drawing.Size(960, 490);
        this.setupPage.Text = "gardhbaegghbe";
        // 
        // outputGroupBox
        // 
        this.outputGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.outputGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.outputGroupBox.Controls.Add(this.writeEdxCheckBox);
        this.outputGroupBox.Controls.Add(this.writeCsvCheckBox);
        this.outputGroupBox.HeaderText = "gardhbaegghbf";
        this.outputGroupBox.Location = new System.Drawing.Point(3, 360);
        this.outputGroupBox.Name = "gardhbaegghbh";
        this.outputGroupBox.Size = new System.Drawing.Size(962, 93);
        this.outputGroupBox.TabIndex = 2;
        this.outputGroupBox.Text = "gardhbaegghbf";
        // 
        // writeEdxCheckBox
        // 
        this.writeEdxCheckBox.AutoSize = false;
        this.writeEdxCheckBox.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.writeEdxCheckBox.Location = new System.Drawing.Point(9, 60);
        this.writeEdxCheckBox.Name = "gardhbaegghbi";
        this.writeEdxCheckBox.Size = new System.Drawing.Size(205, 18);
        this.writeEdxCheckBox.TabIndex = 1;
        this.writeEdxCheckBox.Text = "gardhbaegghbg";
        this.writeEdxCheckBox.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // writeCsvCheckBox
        // 
        this.writeCsvCheckBox.AutoSize = false;
        this.writeCsvCheckBox.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.writeCsvCheckBox.Location = new System.Drawing.Point(9, 36);
        this.writeCsvCheckBox.Name = "gardhbaegghabe";
        this.writeCsvCheckBox.Size = new System.Drawing.Size(205, 18);
        this.writeCsvCheckBox.TabIndex = 0;
        this.writeCsvCheckBox.Text = "gaegghabf";
        this.writeCsvCheckBox.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // devicesGroupBox
        // 
        this.devicesGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.devicesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.devicesGroupBox.Controls.Add(this.addDeviceSplitButton);
        this.devicesGroupBox.Controls.Add(this.removeDeviceButton);
        this.devicesGroupBox.Controls.Add(this.addDeviceButton);
        this.devicesGroupBox.Controls.Add(this.devicesListControl);
        this.devicesGroupBox.HeaderText = "govghbg";
        this.devicesGroupBox.Location = new System.Drawing.Point(3, 142);
        this.devicesGroupBox.Name = "gardhbaegghba";
        this.devicesGroupBox.Size = new System.Drawing.Size(962, 212);
        this.devicesGroupBox.TabIndex = 1;
        this.devicesGroupBox.Text = "govghbg";
        // 
        // addDeviceSplitButton
        // 
        this.addDeviceSplitButton.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.addDeviceMenuItem,
        this.addListedDeviceMenuItem});
        this.addDeviceSplitButton.Location = new System.Drawing.Point(310, 153);
        this.addDeviceSplitButton.Name = "garagckadhfml";
        this.addDeviceSplitButton.Size = new System.Drawing.Size(110, 24);
        this.addDeviceSplitButton.TabIndex = 3;
        this.addDeviceSplitButton.Text = "gardhbaegghbj";
        ((Telerik.WinControls.RadElement)(this.addDeviceMenuItem)).Name = "gardhbaegghbk";
        this.addDeviceMenuItem.Text = "gardhbaegghbl";
        ((Telerik.WinControls.RadElement)(this.addDeviceMenuItem)).Click += new System.EventHandler(this.OnAddDeviceMenuItemClick);
        ((Telerik.WinControls.RadElement)(this.addListedDeviceMenuItem)).Name = "gardhbaegghbm";
        this.addListedDeviceMenuItem.Text = "gardhbaegghbn";
        ((Telerik.WinControls.RadElement)(this.addListedDeviceMenuItem)).Click += new System.EventHandler(this.OnAddListedDeviceMenuItemClick);
        // 
        // removeDeviceButton
        // 
        this.removeDeviceButton.Enabled = false;
        this.removeDeviceButton.Location = new System.Drawing.Point(310, 183);
        this.removeDeviceButton.Name = "gardhbaegghbo";
        this.removeDeviceButton.Size = new System.Drawing.Size(110, 24);
        this.removeDeviceButton.TabIndex = 2;
        this.removeDeviceButton.Text = "gardhbaegghbp";
        this.removeDeviceButton.Click += new System.EventHandler(this.OnRemoveDeviceClick);
        // 
        // addDeviceButton
        // 
        this.addDeviceButton.Location = new System.Drawing.Point(310, 123);
        this.addDeviceButton.Name = "gardhbaegghbq";
        this.addDeviceButton.Size = new System.Drawing.Size(110, 24);
        this.addDeviceButton.TabIndex = 1;
        this.addDeviceButton.Text = "gardhbaegghde";
        this.addDeviceButton.Visible = false;
        this.addDeviceButton.Click += new System.EventHandler(this.OnAddDeviceClick);
        // 
        // devicesListControl
        // 
        this.devicesListControl.Location = new System.Drawing.Point(8, 33);
        this.devicesListControl.Name = "gardhbaegghdf";
        this.devicesListControl.Size = new System.Drawing.Size(296, 174);
        this.devicesListControl.TabIndex = 0;
        this.devicesListControl.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.OnDevicesSelectedIndexChanged);
        // 
        // gpsGroupBox
        // 
        this.gpsGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.gpsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gpsGroupBox.Controls.Add(this.simulationPanel);
        this.gpsGroupBox.Controls.Add(this.gpsHintLabel);
        this.gpsGroupBox.Controls.Add(this.refreshIntervalUnitLabel);
        this.gpsGroupBox.Controls.Add(this.refreshIntervalSpinEditor);
        this.gpsGroupBox.Controls.Add(this.gpsPortDropDown);
        this.gpsGroupBox.Controls.Add(this.refreshIntervalLabel);
        this.gpsGroupBox.Controls.Add(this.gpsPortLabel);
        this.gpsGroupBox.HeaderText = "gardhbaegghdg";
        this.gpsGroupBox.Location = new System.Drawing.Point(3, 3);
        this.gpsGroupBox.Name = "gardhbaegghdh";
        this.gpsGroupBox.Size = new System.Drawing.Size(962, 133);
        this.gpsGroupBox.TabIndex = 0;
        this.gpsGroupBox.Text = "gardhbaegghdg";
        // 
        // simulationPanel
        // 
        this.simulationPanel.Controls.Add(this.browseSimulationFileButton);
        this.simulationPanel.Controls.Add(this.simulationFileTextBox);
        this.simulationPanel.Controls.Add(this.simulateCheckBox);
        this.simulationPanel.Location = new System.Drawing.Point(290, 22);
        this.simulationPanel.Name = "gardhbaegghdi";
        this.simulationPanel.Size = new System.Drawing.Size(472, 59);
        this.simulationPanel.TabIndex = 6;
        this.simulationPanel.Visible = false;
        // 
        // browseSimulationFileButton
        // 
        this.browseSimulationFileButton.Location = new System.Drawing.Point(444, 27);
        this.browseSimulationFileButton.Name = "garagckadhfmm";
        this.browseSimulationFileButton.Size = new System.Drawing.Size(26, 23);
        this.browseSimulationFileButton.TabIndex = 2;
        this.browseSimulationFileButton.Text = ">";
        this.browseSimulationFileButton.UseVisualStyleBackColor = true;
        this.browseSimulationFileButton.Click += new System.EventHandler(this.OnBrowseSimulationFileClick);
        // 
        // simulationFileTextBox
        // 
        this.simulationFileTextBox.Location = new System.Drawing.Point(4, 29);
        this.simulationFileTextBox.Name = "gardhbaegghdj";
        this.simulationFileTextBox.Size = new System.Drawing.Size(439, 20);
        this.simulationFileTextBox.TabIndex = 1;
        // 
        // simulateCheckBox
        // 
        this.simulateCheckBox.AutoSize = true;
        this.simulateCheckBox.Location = new System.Drawing.Point(3, 5);
        this.simulateCheckBox.Name = "garagckadhfmn";
        this.simulateCheckBox.Size = new System.Drawing.Size(219, 17);
        this.simulateCheckBox.TabIndex = 0;
        this.simulateCheckBox.Text = "gardhbaegghdk";
        this.simulateCheckBox.UseVisualStyleBackColor = true;
        // 
        // gpsHintLabel
        // 
        this.gpsHintLabel.Location = new System.Drawing.Point(8, 95);
        this.gpsHintLabel.Name = "gardhbaegghdm";
        this.gpsHintLabel.Size = new System.Drawing.Size(526, 18);
        this.gpsHintLabel.TabIndex = 5;
        this.gpsHintLabel.Text = "gardhbaegghdl";
        ((Telerik.WinControls.UI.RadLabelElement)(this.gpsHintLabel.GetChildAt(0))).Text = "gardhbaegghdl";
        ((Telerik.WinControls.UI.RadLabelElement)(this.gpsHintLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
        // 
        // refreshIntervalUnitLabel
        // 
        this.refreshIntervalUnitLabel.Location = new System.Drawing.Point(207, 63);
        this.refreshIntervalUnitLabel.Name = "gardhbaegghdn";
        this.refreshIntervalUnitLabel.Size = new System.Drawing.Size(22, 18);
        this.refreshIntervalUnitLabel.TabIndex = 4;
        this.refreshIntervalUnitLabel.Text = "gmkp";
        // 
        // refreshIntervalSpinEditor
        // 
        this.refreshIntervalSpinEditor.Location = new System.Drawing.Point(137, 62);
        this.refreshIntervalSpinEditor.Maximum = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.refreshIntervalSpinEditor.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.refreshIntervalSpinEditor.Name = "gardhbaegghdo";
        this.refreshIntervalSpinEditor.NullableValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.refreshIntervalSpinEditor.Size = new System.Drawing.Size(64, 20);
        this.refreshIntervalSpinEditor.TabIndex = 3;
        this.refreshIntervalSpinEditor.TabStop = false;
        this.refreshIntervalSpinEditor.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // gpsPortDropDown
        // 
        this.gpsPortDropDown.DropDownAnimationEnabled = false;
        this.gpsPortDropDown.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.gpsPortDropDown.Location = new System.Drawing.Point(137, 36);
        this.gpsPortDropDown.Name = "garagckadhfmo";
        this.gpsPortDropDown.Size = new System.Drawing.Size(120, 20);
        this.gpsPortDropDown.TabIndex = 2;
        // 
        // refreshIntervalLabel
        // 
        this.refreshIntervalLabel.Location = new System.Drawing.Point(5, 63);
        this.refreshIntervalLabel.Name = "gardhbaegghdp";
        this.refreshIntervalLabel.Size = new System.Drawing.Size(113, 18);
        this.refreshIntervalLabel.TabIndex = 1;
        this.refreshIntervalLabel.Text = "gardhbaegghdq";
        // 
        // gpsPortLabel
        // 
        this.gpsPortLabel.Location = new System.Drawing.Point(5, 36);
        this.gpsPortLabel.Name = "gardhbaegghea";
        this.gpsPortLabel.Size = new System.Drawing.Size(58, 18);
        this.gpsPortLabel.TabIndex = 0;
        this.gpsPortLabel.Text = "garagckadhfmp";
        // 
        // statusPage
        // 
        this.statusPage.Controls.Add(this.deviceStatusGroupBox);
        this.statusPage.Controls.Add(this.gpsStatusGroupBox);
        this.statusPage.Controls.Add(this.currentTimeLabel);
        this.statusPage.Controls.Add(this.currentTimeCaptionLabel);
        this.statusPage.ItemSize = new System.Drawing.SizeF(106F, 28F);
        this.statusPage.Location = new System.Drawing.Point(111, 10);
        this.statusPage.Name = "gardhbaegghec";
        this.statusPage.Size = new System.Drawing.Size(835, 490);
        this.statusPage.Text = "gardhbaegghed";
        // 
        // deviceStatusGroupBox
        // 
        this.deviceStatusGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.deviceStatusGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.deviceStatusGroupBox.Controls.Add(this.deviceSummaryPanel);
        this.deviceStatusGroupBox.HeaderText = "govghbg";
        this.deviceStatusGroupBox.Location = new System.Drawing.Point(3, 165);
        this.deviceStatusGroupBox.Name = "gardhbaegghee";
        this.deviceStatusGroupBox.Size = new System.Drawing.Size(833, 322);
        this.deviceStatusGroupBox.TabIndex = 3;
        this.deviceStatusGroupBox.Text = "govghbg";
        // 
        // deviceSummaryPanel
        // 
        this.deviceSummaryPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.deviceSummaryPanel.AutoScroll = true;
        this.deviceSummaryPanel.Location = new System.Drawing.Point(5, 30);
        this.deviceSummaryPanel.Name = "gardhbaegghef";
        this.deviceSummaryPanel.Size = new System.Drawing.Size(823, 287);
        this.deviceSummaryPanel.TabIndex = 0;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.deviceSummaryPanel.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        // 
        // gpsStatusGroupBox
        // 
        this.gpsStatusGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.gpsStatusGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gpsStatusGroupBox.Controls.Add(this.groundSpeedLabel);
        this.gpsStatusGroupBox.Controls.Add(this.groundSpeedCaptionLabel);
        this.gpsStatusGroupBox.Controls.Add(this.gpsDateTimeLabel);
        this.gpsStatusGroupBox.Controls.Add(this.gpsDateTimeCaptionLabel);
        this.gpsStatusGroupBox.Controls.Add(this.vdopLabel);
        this.gpsStatusGroupBox.Controls.Add(this.vdopCaptionLabel);
        this.gpsStatusGroupBox.Controls.Add(this.hdopLabel);
        this.gpsStatusGroupBox.Controls.Add(this.hdopCaptionLabel);
        this.gpsStatusGroupBox.Controls.Add(this.pdopLabel);
        this.gpsStatusGroupBox.Controls.Add(this.pdopCaptionLabel);
        this.gpsStatusGroupBox.Controls.Add(this.altitudeLabel);
        this.gpsStatusGroupBox.Controls.Add(this.altitudeCaptionLabel);
        this.gpsStatusGroupBox.Controls.Add(this.longitudeLabel);
        this.gpsStatusGroupBox.Controls.Add(this.longitudeCaptionLabel);
        this.gpsStatusGroupBox.Controls.Add(this.latitudeLabel);
        this.gpsStatusGroupBox.Controls.Add(this.latitudeCaptionLabel);
        this.gpsStatusGroupBox.Controls.Add(this.fixModeLabel);
        this.gpsStatusGroupBox.Controls.Add(this.fixModeCaptionLabel);
        this.gpsStatusGroupBox.HeaderText = "gardhbaegghdg";
        this.gpsStatusGroupBox.Location = new System.Drawing.Point(3, 37);
        this.gpsStatusGroupBox.Name = "garagckadhfmq";
        this.gpsStatusGroupBox.Size = new System.Drawing.Size(833, 122);
        this.gpsStatusGroupBox.TabIndex = 2;
        this.gpsStatusGroupBox.Text = "gardhbaegghdg";
        // 
        // groundSpeedLabel
        // 
        this.groundSpeedLabel.AutoSize = false;
        this.groundSpeedLabel.Location = new System.Drawing.Point(106, 87);
        this.groundSpeedLabel.Name = "gardhbaegghfa";
        this.groundSpeedLabel.Size = new System.Drawing.Size(130, 20);
        this.groundSpeedLabel.TabIndex = 18;
        this.groundSpeedLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.groundSpeedLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadLabelElement)(this.groundSpeedLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.groundSpeedLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // groundSpeedCaptionLabel
        // 
        this.groundSpeedCaptionLabel.AutoSize = false;
        this.groundSpeedCaptionLabel.Location = new System.Drawing.Point(5, 86);
        this.groundSpeedCaptionLabel.Name = "gardhbaegghcj";
        this.groundSpeedCaptionLabel.Size = new System.Drawing.Size(95, 21);
        this.groundSpeedCaptionLabel.TabIndex = 17;
        this.groundSpeedCaptionLabel.Text = "gardhbaegghfc";
        this.groundSpeedCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // gpsDateTimeLabel
        // 
        this.gpsDateTimeLabel.AutoSize = false;
        this.gpsDateTimeLabel.Location = new System.Drawing.Point(106, 60);
        this.gpsDateTimeLabel.Name = "garagckadhfmr";
        this.gpsDateTimeLabel.Size = new System.Drawing.Size(130, 20);
        this.gpsDateTimeLabel.TabIndex = 16;
        this.gpsDateTimeLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.gpsDateTimeLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadLabelElement)(this.gpsDateTimeLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.gpsDateTimeLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // gpsDateTimeCaptionLabel
        // 
        this.gpsDateTimeCaptionLabel.AutoSize = false;
        this.gpsDateTimeCaptionLabel.Location = new System.Drawing.Point(5, 59);
        this.gpsDateTimeCaptionLabel.Name = "gardhbaegghcl";
        this.gpsDateTimeCaptionLabel.Size = new System.Drawing.Size(95, 21);
        this.gpsDateTimeCaptionLabel.TabIndex = 15;
        this.gpsDateTimeCaptionLabel.Text = "gardhbaegghfg";
        this.gpsDateTimeCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // vdopLabel
        // 
        this.vdopLabel.AutoSize = false;
        this.vdopLabel.Location = new System.Drawing.Point(588, 86);
        this.vdopLabel.Name = "gardhbaegghfh";
        this.vdopLabel.Size = new System.Drawing.Size(129, 20);
        this.vdopLabel.TabIndex = 14;
        this.vdopLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.vdopLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadLabelElement)(this.vdopLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.vdopLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // vdopCaptionLabel
        // 
        this.vdopCaptionLabel.AutoSize = false;
        this.vdopCaptionLabel.Location = new System.Drawing.Point(487, 85);
        this.vdopCaptionLabel.Name = "gardhbaegghfi";
        this.vdopCaptionLabel.Size = new System.Drawing.Size(95, 21);
        this.vdopCaptionLabel.TabIndex = 13;
        this.vdopCaptionLabel.Text = "gardhbaegghfj";
        this.vdopCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // hdopLabel
        // 
        this.hdopLabel.AutoSize = false;
        this.hdopLabel.Location = new System.Drawing.Point(588, 59);
        this.hdopLabel.Name = "gardhbaegghfk";
        this.hdopLabel.Size = new System.Drawing.Size(129, 20);
        this.hdopLabel.TabIndex = 12;
        this.hdopLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.hdopLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadLabelElement)(this.hdopLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.hdopLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // hdopCaptionLabel
        // 
        this.hdopCaptionLabel.AutoSize = false;
        this.hdopCaptionLabel.Location = new System.Drawing.Point(487, 58);
        this.hdopCaptionLabel.Name = "garagckadhfms";
        this.hdopCaptionLabel.Size = new System.Drawing.Size(95, 21);
        this.hdopCaptionLabel.TabIndex = 11;
        this.hdopCaptionLabel.Text = "gardhbaegghfl";
        this.hdopCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // pdopLabel
        // 
        this.pdopLabel.AutoSize = false;
        this.pdopLabel.Location = new System.Drawing.Point(588, 32);
        this.pdopLabel.Name = "gardhbaegghfm";
        this.pdopLabel.Size = new System.Drawing.Size(129, 20);
        this.pdopLabel.TabIndex = 10;
        this.pdopLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.pdopLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadLabelElement)(this.pdopLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.pdopLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // pdopCaptionLabel
        // 
        this.pdopCaptionLabel.AutoSize = false;
        this.pdopCaptionLabel.Location = new System.Drawing.Point(487, 31);
        this.pdopCaptionLabel.Name = "garagckadhfmt";
        this.pdopCaptionLabel.Size = new System.Drawing.Size(95, 21);
        this.pdopCaptionLabel.TabIndex = 9;
        this.pdopCaptionLabel.Text = "gardhbaegghfn";
        this.pdopCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // altitudeLabel
        // 
        this.altitudeLabel.AutoSize = false;
        this.altitudeLabel.Location = new System.Drawing.Point(330, 85);
        this.altitudeLabel.Name = "gardhbaegghfo";
        this.altitudeLabel.Size = new System.Drawing.Size(130, 20);
        this.altitudeLabel.TabIndex = 8;
        this.altitudeLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.altitudeLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadLabelElement)(this.altitudeLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.altitudeLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // altitudeCaptionLabel
        // 
        this.altitudeCaptionLabel.AutoSize = false;
        this.altitudeCaptionLabel.Location = new System.Drawing.Point(229, 84);
        this.altitudeCaptionLabel.Name = "gardhbaegghfp";
        this.altitudeCaptionLabel.Size = new System.Drawing.Size(95, 21);
        this.altitudeCaptionLabel.TabIndex = 7;
        this.altitudeCaptionLabel.Text = "gardhbaegghfq";
        this.altitudeCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // longitudeLabel
        // 
        this.longitudeLabel.AutoSize = false;
        this.longitudeLabel.Location = new System.Drawing.Point(330, 58);
        this.longitudeLabel.Name = "gardhbaegghga";
        this.longitudeLabel.Size = new System.Drawing.Size(130, 20);
        this.longitudeLabel.TabIndex = 6;
        this.longitudeLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.longitudeLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadLabelElement)(this.longitudeLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.longitudeLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // longitudeCaptionLabel
        // 
        this.longitudeCaptionLabel.AutoSize = false;
        this.longitudeCaptionLabel.Location = new System.Drawing.Point(229, 57);
        this.longitudeCaptionLabel.Name = "garagckadhfmu";
        this.longitudeCaptionLabel.Size = new System.Drawing.Size(95, 21);
        this.longitudeCaptionLabel.TabIndex = 5;
        this.longitudeCaptionLabel.Text = "gardhbaegghfr";
        this.longitudeCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // latitudeLabel
        // 
        this.latitudeLabel.AutoSize = false;
        this.latitudeLabel.Location = new System.Drawing.Point(330, 31);
        this.latitudeLabel.Name = "gardhbaegghfs";
        this.latitudeLabel.Size = new System.Drawing.Size(130, 20);
        this.latitudeLabel.TabIndex = 4;
        this.latitudeLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.latitudeLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadLabelElement)(this.latitudeLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.latitudeLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // latitudeCaptionLabel
        // 
        this.latitudeCaptionLabel.AutoSize = false;
        this.latitudeCaptionLabel.Location = new System.Drawing.Point(229, 30);
        this.latitudeCaptionLabel.Name = "gardhbaegghft";
        this.latitudeCaptionLabel.Size = new System.Drawing.Size(95, 21);
        this.latitudeCaptionLabel.TabIndex = 3;
        this.latitudeCaptionLabel.Text = "gaegghgb";
        this.latitudeCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // fixModeLabel
        // 
        this.fixModeLabel.AutoSize = false;
        this.fixModeLabel.Location = new System.Drawing.Point(106, 31);
        this.fixModeLabel.Name = "gardhbaegghfu";
        this.fixModeLabel.Size = new System.Drawing.Size(130, 20);
        this.fixModeLabel.TabIndex = 2;
        this.fixModeLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.fixModeLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadLabelElement)(this.fixModeLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.fixModeLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // fixModeCaptionLabel
        // 
        this.fixModeCaptionLabel.AutoSize = false;
        this.fixModeCaptionLabel.Location = new System.Drawing.Point(5, 30);
        this.fixModeCaptionLabel.Name = "garagckadhfmv";
        this.fixModeCaptionLabel.Size = new System.Drawing.Size(95, 21);
        this.fixModeCaptionLabel.TabIndex = 1;
        this.fixModeCaptionLabel.Text = "gardhbaegghfv";
        this.fixModeCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // currentTimeLabel
        // 
        this.currentTimeLabel.AutoSize = false;
        this.currentTimeLabel.Location = new System.Drawing.Point(109, 3);
        this.currentTimeLabel.Name = "gardhbaegghfw";
        this.currentTimeLabel.Size = new System.Drawing.Size(130, 18);
        this.currentTimeLabel.TabIndex = 1;
        this.currentTimeLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.currentTimeLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadLabelElement)(this.currentTimeLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.currentTimeLabel.GetChildAt(0))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // currentTimeCaptionLabel
        // 
        this.currentTimeCaptionLabel.AutoSize = false;
        this.currentTimeCaptionLabel.Location = new System.Drawing.Point(8, 3);
        this.currentTimeCaptionLabel.Name = "garagckadhfmw";
        this.currentTimeCaptionLabel.Size = new System.Drawing.Size(95, 18);
        this.currentTimeCaptionLabel.TabIndex = 0;
        this.currentTimeCaptionLabel.Text = "gardhbaegghfx";
        this.currentTimeCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // mapPage
        // 
        this.mapPage.Controls.Add(this.mapOptionsPanel);
        this.mapPage.Controls.Add(this.mapPanel);
        this.mapPage.ItemSize = new System.Drawing.SizeF(106F, 28F);
        this.mapPage.Location = new System.Drawing.Point(115, 10);
        this.mapPage.Name = "gardhbaegghfy";
        this.mapPage.Size = new System.Drawing.Size(960, 490);
        this.mapPage.Text = "gardhbaegghgg";
        // 
        // mapOptionsPanel
        // 
        this.mapOptionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.mapOptionsPanel.Controls.Add(this.zoomLabel);
        this.mapOptionsPanel.Controls.Add(this.zoomTrackBar);
        this.mapOptionsPanel.Controls.Add(this.tileLoadingProgressBar);
        this.mapOptionsPanel.Controls.Add(this.opacityLabel);
        this.mapOptionsPanel.Controls.Add(this.opacityTrackBar);
        this.mapOptionsPanel.Controls.Add(this.showHeatCheckBox);
        this.mapOptionsPanel.Controls.Add(this.showTrackCheckBox);
        this.mapOptionsPanel.Controls.Add(this.bottomSeparatorPanel);
        this.mapOptionsPanel.Controls.Add(this.topSeparatorPanel);
        this.mapOptionsPanel.Controls.Add(this.centerMapButton);
        this.mapOptionsPanel.Controls.Add(this.mapTypeDropDown);
        this.mapOptionsPanel.Controls.Add(this.mapTypeLabel);
        this.mapOptionsPanel.Controls.Add(this.trackDeviceLabel);
        this.mapOptionsPanel.Controls.Add(this.trackDeviceDropDown);
        this.mapOptionsPanel.Controls.Add(this.mapEnabledCheckBox);
        this.mapOptionsPanel.Location = new System.Drawing.Point(751, 3);
        this.mapOptionsPanel.Name = "gardhbaegghfz";
        this.mapOptionsPanel.Size = new System.Drawing.Size(220, 484);
        this.mapOptionsPanel.TabIndex = 2;
        // 
        // zoomLabel
        // 
        this.zoomLabel.Location = new System.Drawing.Point(13, 77);
        this.zoomLabel.Name = "gardhbaegghgh";
        this.zoomLabel.Size = new System.Drawing.Size(38, 18);
        this.zoomLabel.TabIndex = 38;
        this.zoomLabel.Text = "gardhbaegghgi";
        // 
        // zoomTrackBar
        // 
        this.zoomTrackBar.LabelStyle = Telerik.WinControls.UI.TrackBarLabelStyle.Both;
        this.zoomTrackBar.LargeChange = 20;
        this.zoomTrackBar.Location = new System.Drawing.Point(12, 101);
        this.zoomTrackBar.Maximum = 19;
        this.zoomTrackBar.Name = "gardhbaegghgj";
        this.zoomTrackBar.ShowButtons = true;
        this.zoomTrackBar.Size = new System.Drawing.Size(200, 33);
        this.zoomTrackBar.TabIndex = 37;
        this.zoomTrackBar.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
        this.zoomTrackBar.ValueChanged += new System.EventHandler(this.OnZoomValueChanged);
        // 
        // tileLoadingProgressBar
        // 
        this.tileLoadingProgressBar.Location = new System.Drawing.Point(115, 168);
        this.tileLoadingProgressBar.MarqueeAnimationSpeed = 50;
        this.tileLoadingProgressBar.Name = "gardhbaegghgk";
        this.tileLoadingProgressBar.Size = new System.Drawing.Size(95, 11);
        this.tileLoadingProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
        this.tileLoadingProgressBar.TabIndex = 36;
        this.tileLoadingProgressBar.Visible = false;
        // 
        // opacityLabel
        // 
        this.opacityLabel.Location = new System.Drawing.Point(13, 189);
        this.opacityLabel.Name = "gardhbaegghgl";
        this.opacityLabel.Size = new System.Drawing.Size(115, 18);
        this.opacityLabel.TabIndex = 34;
        this.opacityLabel.Text = "gardhbaegghgm";
        // 
        // opacityTrackBar
        // 
        this.opacityTrackBar.LargeChange = 20;
        this.opacityTrackBar.Location = new System.Drawing.Point(13, 213);
        this.opacityTrackBar.Maximum = 100;
        this.opacityTrackBar.Name = "gardhbaegghgn";
        this.opacityTrackBar.ShowButtons = true;
        this.opacityTrackBar.Size = new System.Drawing.Size(200, 19);
        this.opacityTrackBar.TabIndex = 33;
        this.opacityTrackBar.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
        this.opacityTrackBar.ValueChanged += new System.EventHandler(this.OnOpacityValueChanged);
        // 
        // showHeatCheckBox
        // 
        this.showHeatCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showHeatCheckBox.Location = new System.Drawing.Point(12, 165);
        this.showHeatCheckBox.Name = "gardhbaegghfh";
        this.showHeatCheckBox.Size = new System.Drawing.Size(94, 18);
        this.showHeatCheckBox.TabIndex = 29;
        this.showHeatCheckBox.Text = "gardhbaegghgp";
        this.showHeatCheckBox.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
        this.showHeatCheckBox.CheckStateChanged += new System.EventHandler(this.OnShowHeatCheckStateChanged);
        // 
        // showTrackCheckBox
        // 
        this.showTrackCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showTrackCheckBox.Location = new System.Drawing.Point(12, 141);
        this.showTrackCheckBox.Name = "gardhbaegghgq";
        this.showTrackCheckBox.Size = new System.Drawing.Size(82, 18);
        this.showTrackCheckBox.TabIndex = 28;
        this.showTrackCheckBox.Text = "gardhbaegghgr";
        this.showTrackCheckBox.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
        this.showTrackCheckBox.CheckStateChanged += new System.EventHandler(this.OnShowTrackCheckStateChanged);
        // 
        // bottomSeparatorPanel
        // 
        this.bottomSeparatorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.bottomSeparatorPanel.Location = new System.Drawing.Point(4, 436);
        this.bottomSeparatorPanel.Name = "gardhbaegghgs";
        this.bottomSeparatorPanel.Size = new System.Drawing.Size(212, 1);
        this.bottomSeparatorPanel.TabIndex = 27;
        // 
        // topSeparatorPanel
        // 
        this.topSeparatorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.topSeparatorPanel.Location = new System.Drawing.Point(4, 36);
        this.topSeparatorPanel.Name = "gardhbaegghgt";
        this.topSeparatorPanel.Size = new System.Drawing.Size(212, 1);
        this.topSeparatorPanel.TabIndex = 26;
        // 
        // centerMapButton
        // 
        this.centerMapButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.centerMapButton.Location = new System.Drawing.Point(10, 449);
        this.centerMapButton.Name = "gardhbaegghgu";
        this.centerMapButton.Size = new System.Drawing.Size(201, 24);
        this.centerMapButton.TabIndex = 6;
        this.centerMapButton.Text = "gardhbaegghgv";
        this.centerMapButton.Click += new System.EventHandler(this.OnCenterMapClick);
        // 
        // mapTypeDropDown
        // 
        this.mapTypeDropDown.DropDownAnimationEnabled = false;
        this.mapTypeDropDown.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.mapTypeDropDown.Location = new System.Drawing.Point(76, 49);
        this.mapTypeDropDown.Name = "garagckadhfmx";
        this.mapTypeDropDown.Size = new System.Drawing.Size(134, 20);
        this.mapTypeDropDown.TabIndex = 5;
        this.mapTypeDropDown.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.OnMapTypeSelectedIndexChanged);
        // 
        // mapTypeLabel
        // 
        this.mapTypeLabel.Location = new System.Drawing.Point(9, 50);
        this.mapTypeLabel.Name = "gardhbaegghgx";
        this.mapTypeLabel.Size = new System.Drawing.Size(61, 18);
        this.mapTypeLabel.TabIndex = 4;
        this.mapTypeLabel.Text = "garagckadhfmy";
        // 
        // trackDeviceLabel
        // 
        this.trackDeviceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.trackDeviceLabel.Location = new System.Drawing.Point(10, 381);
        this.trackDeviceLabel.Name = "gardhbaegghha";
        this.trackDeviceLabel.Size = new System.Drawing.Size(71, 18);
        this.trackDeviceLabel.TabIndex = 3;
        this.trackDeviceLabel.Text = "gardhbaegghgy";
        // 
        // trackDeviceDropDown
        // 
        this.trackDeviceDropDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.trackDeviceDropDown.DropDownAnimationEnabled = false;
        this.trackDeviceDropDown.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.trackDeviceDropDown.Location = new System.Drawing.Point(10, 405);
        this.trackDeviceDropDown.Name = "gardhbaegghhb";
        this.trackDeviceDropDown.Size = new System.Drawing.Size(201, 20);
        this.trackDeviceDropDown.TabIndex = 2;
        // 
        // mapEnabledCheckBox
        // 
        this.mapEnabledCheckBox.Location = new System.Drawing.Point(9, 8);
        this.mapEnabledCheckBox.Name = "gardhbaegghhc";
        this.mapEnabledCheckBox.Size = new System.Drawing.Size(79, 18);
        this.mapEnabledCheckBox.TabIndex = 1;
        this.mapEnabledCheckBox.Text = "gardhbaegghgz";
        this.mapEnabledCheckBox.CheckStateChanged += new System.EventHandler(this.OnMapEnabledCheckStateChanged);
        // 
        // mapPanel
        // 
        this.mapPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.mapPanel.Controls.Add(this.tileMap);
        this.mapPanel.Location = new System.Drawing.Point(3, 3);
        this.mapPanel.Name = "gardhbaegghhh";
        this.mapPanel.Size = new System.Drawing.Size(742, 484);
        this.mapPanel.TabIndex = 0;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.mapPanel.GetChildAt(0).GetChildAt(1))).Opacity = 1D;
        // 
        // tileMap
        // 
        this.tileMap.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tileMap.Location = new System.Drawing.Point(0, 0);
        this.tileMap.SetScaleFactor(0.25D);
        this.tileMap.Name = "gardhbaegghhi";
        this.tileMap.Size = new System.Drawing.Size(742, 484);
        this.tileMap.TabIndex = 0;
        // 
        // satellitesPage
        // 
        this.satellitesPage.Controls.Add(this.skyViewLabel);
        this.satellitesPage.Controls.Add(this.satellitesPanel);
        this.satellitesPage.Controls.Add(this.skyViewPictureBox);
        this.satellitesPage.ItemSize = new System.Drawing.SizeF(106F, 28F);
        this.satellitesPage.Location = new System.Drawing.Point(111, 10);
        this.satellitesPage.Name = "gardhbaegghie";
        this.satellitesPage.Size = new System.Drawing.Size(835, 490);
        this.satellitesPage.Text = "gardhbaegghif";
        // 
        // skyViewLabel
        // 
        this.skyViewLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.skyViewLabel.Location = new System.Drawing.Point(582, 4);
        this.skyViewLabel.Name = "garagckadhfmz";
        this.skyViewLabel.Size = new System.Drawing.Size(87, 18);
        this.skyViewLabel.TabIndex = 2;
        this.skyViewLabel.Text = "gardhbaegghhd";
        // 
        // satellitesPanel
        // 
        this.satellitesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.satellitesPanel.Controls.Add(this.satellitesListView);
        this.satellitesPanel.Controls.Add(this.satellitesInViewLabel);
        this.satellitesPanel.Controls.Add(this.satellitesInViewCaptionLabel);
        this.satellitesPanel.Location = new System.Drawing.Point(574, 13);
        this.satellitesPanel.Name = "gardhbaegghie";
        this.satellitesPanel.Size = new System.Drawing.Size(258, 474);
        this.satellitesPanel.TabIndex = 1;
        // 
        // satellitesListView
        // 
        this.satellitesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        listViewDetailColumn1.HeaderText = "id";
        listViewDetailColumn1.Width = 40F;
        listViewDetailColumn2.HeaderText = "Elevation";
        listViewDetailColumn2.Width = 60F;
        listViewDetailColumn3.HeaderText = "Azimuth";
        listViewDetailColumn3.Width = 60F;
        listViewDetailColumn4.HeaderText = "Used";
        listViewDetailColumn4.Width = 50F;
        this.satellitesListView.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
        listViewDetailColumn1,
        listViewDetailColumn2,
        listViewDetailColumn3,
        listViewDetailColumn4});
        this.satellitesListView.ItemSpacing = 2;
        this.satellitesListView.Location = new System.Drawing.Point(11, 39);
        this.satellitesListView.Name = "gardhbaegghif";
        this.satellitesListView.Size = new System.Drawing.Size(236, 424);
        this.satellitesListView.TabIndex = 2;
        this.satellitesListView.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
        // 
        // satellitesInViewLabel
        // 
        this.satellitesInViewLabel.Location = new System.Drawing.Point(89, 15);
        this.satellitesInViewLabel.Name = "gardhbaegghig";
        this.satellitesInViewLabel.Size = new System.Drawing.Size(13, 18);
        this.satellitesInViewLabel.TabIndex = 1;
        this.satellitesInViewLabel.Text = "gmkp";
        ((Telerik.WinControls.UI.RadLabelElement)(this.satellitesInViewLabel.GetChildAt(0))).Text = "gmkp";
        ((Telerik.WinControls.Primitives.TextPrimitive)(this.satellitesInViewLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.Primitives.TextPrimitive)(this.satellitesInViewLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // satellitesInViewCaptionLabel
        // 
        this.satellitesInViewCaptionLabel.Location = new System.Drawing.Point(9, 15);
        this.satellitesInViewCaptionLabel.Name = "garagckadhfna";
        this.satellitesInViewCaptionLabel.Size = new System.Drawing.Size(71, 18);
        this.satellitesInViewCaptionLabel.TabIndex = 0;
        this.satellitesInViewCaptionLabel.Text = "gardhbaegghhf";
        // 
        // skyViewPictureBox
        // 
        this.skyViewPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.skyViewPictureBox.Location = new System.Drawing.Point(3, 13);
        this.skyViewPictureBox.Name = "gardhbaegghhg";
        this.skyViewPictureBox.Size = new System.Drawing.Size(565, 474);
        this.skyViewPictureBox.TabIndex = 0;
        this.skyViewPictureBox.TabStop = false;
        this.skyViewPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.OnSkyViewPaint);
        // 
        // nmeaLogPage
        // 
        this.nmeaLogPage.Controls.Add(this.logNmeaCheckBox);
        this.nmeaLogPage.Controls.Add(this.nmeaLogTextBox);
        this.nmeaLogPage.ItemSize = new System.Drawing.SizeF(106F, 28F);
        this.nmeaLogPage.Location = new System.Drawing.Point(111, 10);
        this.nmeaLogPage.Name = "gardhbaegghhj";
        this.nmeaLogPage.Size = new System.Drawing.Size(835, 490);
        this.nmeaLogPage.Text = "gardhbaegghgk";
        // 
        // logNmeaCheckBox
        // 
        this.logNmeaCheckBox.Location = new System.Drawing.Point(3, 5);
        this.logNmeaCheckBox.Name = "gardhbaegghhk";
        this.logNmeaCheckBox.Size = new System.Drawing.Size(92, 18);
        this.logNmeaCheckBox.TabIndex = 1;
        this.logNmeaCheckBox.Text = "gardhbaegghhh";
        // 
        // nmeaLogTextBox
        // 
        this.nmeaLogTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.nmeaLogTextBox.AutoSize = false;
        this.nmeaLogTextBox.Location = new System.Drawing.Point(3, 30);
        this.nmeaLogTextBox.MaxLength = 100100;
        this.nmeaLogTextBox.Multiline = true;
        this.nmeaLogTextBox.Name = "gardhbaegghhl";
        this.nmeaLogTextBox.ReadOnly = true;
        this.nmeaLogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.nmeaLogTextBox.Size = new System.Drawing.Size(829, 456);
        this.nmeaLogTextBox.TabIndex = 0;
        this.nmeaLogTextBox.WordWrap = false;
        // 
        // replayPage
        // 
        this.replayPage.Controls.Add(this.loadTrackButton);
        this.replayPage.Controls.Add(this.playFileButton);
        this.replayPage.Controls.Add(this.nmeaFileGroupBox);
        this.replayPage.ItemSize = new System.Drawing.SizeF(106F, 28F);
        this.replayPage.Location = new System.Drawing.Point(111, 10);
        this.replayPage.Name = "gardhbaegghhm";
        this.replayPage.Size = new System.Drawing.Size(964, 490);
        this.replayPage.Text = "gardhbaegghhn";
        // 
        // loadTrackButton
        // 
        this.loadTrackButton.Location = new System.Drawing.Point(173, 110);
        this.loadTrackButton.Name = "gardhbaegghho";
        this.loadTrackButton.Size = new System.Drawing.Size(150, 24);
        this.loadTrackButton.TabIndex = 2;
        this.loadTrackButton.Text = "gardhbaegghhp";
        this.loadTrackButton.Click += new System.EventHandler(this.OnLoadTrackClick);
        // 
        // playFileButton
        // 
        this.playFileButton.Location = new System.Drawing.Point(17, 110);
        this.playFileButton.Name = "gardhbaegghhq";
        this.playFileButton.Size = new System.Drawing.Size(150, 24);
        this.playFileButton.TabIndex = 1;
        this.playFileButton.Text = "gardhbaegghhr";
        this.playFileButton.Click += new System.EventHandler(this.OnPlayFileClick);
        // 
        // nmeaFileGroupBox
        // 
        this.nmeaFileGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.nmeaFileGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.nmeaFileGroupBox.Controls.Add(this.browseNmeaFileButton);
        this.nmeaFileGroupBox.Controls.Add(this.nmeaFileTextBox);
        this.nmeaFileGroupBox.Controls.Add(this.nmeaFileLabel);
        this.nmeaFileGroupBox.HeaderText = "gardhbaegghhs";
        this.nmeaFileGroupBox.Location = new System.Drawing.Point(3, 3);
        this.nmeaFileGroupBox.Name = "gardhbaegghhu";
        this.nmeaFileGroupBox.Size = new System.Drawing.Size(966, 100);
        this.nmeaFileGroupBox.TabIndex = 0;
        this.nmeaFileGroupBox.Text = "gardhbaegghhs";
        // 
        // browseNmeaFileButton
        // 
        this.browseNmeaFileButton.Location = new System.Drawing.Point(782, 51);
        this.browseNmeaFileButton.Name = "gardhbaegghhv";
        this.browseNmeaFileButton.Size = new System.Drawing.Size(29, 24);
        this.browseNmeaFileButton.TabIndex = 2;
        this.browseNmeaFileButton.Text = ">";
        this.browseNmeaFileButton.Click += new System.EventHandler(this.OnBrowseNmeaFileClick);
        // 
        // nmeaFileTextBox
        // 
        this.nmeaFileTextBox.Location = new System.Drawing.Point(14, 54);
        this.nmeaFileTextBox.Name = "gardhbaegghhw";
        this.nmeaFileTextBox.Size = new System.Drawing.Size(762, 20);
        this.nmeaFileTextBox.TabIndex = 1;
        this.nmeaFileTextBox.TextChanged += new System.EventHandler(this.OnNmeaFileTextChanged);
        // 
        // nmeaFileLabel
        // 
        this.nmeaFileLabel.Location = new System.Drawing.Point(14, 33);
        this.nmeaFileLabel.Name = "gardhbaegghhx";
        this.nmeaFileLabel.Size = new System.Drawing.Size(150, 18);
        this.nmeaFileLabel.TabIndex = 0;
        this.nmeaFileLabel.Text = "gardhbaegghie";
        // 
        // startButton
        // 
        this.startButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.startButton.Location = new System.Drawing.Point(122, 606);
        this.startButton.Name = "gardhbaeggife";
        this.startButton.Size = new System.Drawing.Size(108, 24);
        this.startButton.TabIndex = 22;
        this.startButton.Text = "gardhbaeggicg";
        this.startButton.Click += new System.EventHandler(this.OnStartClick);
        // 
        // stopButton
        // 
        this.stopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.stopButton.Location = new System.Drawing.Point(236, 606);
        this.stopButton.Name = "gardhbaeggifw";
        this.stopButton.Size = new System.Drawing.Size(108, 24);
        this.stopButton.TabIndex = 23;
        this.stopButton.Text = "gardhbaeggich";
        this.stopButton.Click += new System.EventHandler(this.OnStopClick);
        // 
        // portRefreshTimer
        // 
        this.portRefreshTimer.Enabled = true;
        this.portRefreshTimer.Interval = 5000;
        this.portRefreshTimer.Tick += new System.EventHandler(this.OnPortRefreshTimerTick);
        // 
        // loadSettingsButton
        // 
        this.loadSettingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.loadSettingsButton.Location = new System.Drawing.Point(977, 606);
        this.loadSettingsButton.Name = "gardhbaeggifx";
        this.loadSettingsButton.Size = new System.Drawing.Size(121, 24);
        this.loadSettingsButton.TabIndex = 24;
        this.loadSettingsButton.Text = "gardhbaeggifv";
        this.loadSettingsButton.Click += new System.EventHandler(this.OnLoadSettingsClick);
        // 
        // saveSettingsButton
        // 
        this.saveSettingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.saveSettingsButton.Location = new System.Drawing.Point(852, 606);
        this.saveSettingsButton.Name = "gardhbaeggify";
        this.saveSettingsButton.Size = new System.Drawing.Size(119, 24);
        this.saveSettingsButton.TabIndex = 25;
        this.saveSettingsButton.Text = "gardhbaeggifz";
        this.saveSettingsButton.Click += new System.EventHandler(this.OnSaveSettingsClick);
        // 
        // statusTimer
        // 
        this.statusTimer.Interval = 500;
        this.statusTimer.Tick += new System.EventHandler(this.OnStatusTimerTick);
        // 
        // logoPictureBox
        // 
        this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("gardhbaegghia")));
        this.logoPictureBox.InitialImage = ((System.Drawing.Image)(resources.GetObject("gardhbaggehja")));
        this.logoPictureBox.Location = new System.Drawing.Point(12, 12);
        this.logoPictureBox.Name = "gardhbaeggihc";
        this.logoPictureBox.Size = new System.Drawing.Size(66, 68);
        this.logoPictureBox.TabIndex = 19;
        this.logoPictureBox.TabStop = false;
        // 
        // MainForm5
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.ClientSize = new System.Drawing.Size(1110, 641);
        this.Controls.Add(this.saveSettingsButton);
        this.Controls.Add(this.loadSettingsButton);
        this.Controls.Add(this.stopButton);
        this.Controls.Add(this.startButton);
        this.Controls.Add(this.pageView);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.logoPictureBox);
        this.Name = "gardhbaeggiha";
        this.Text = "gardhbaggehcf";
        ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pageView)).EndInit();
        this.pageView.ResumeLayout(false);
        this.setupPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.outputGroupBox)).EndInit();
        this.outputGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.writeEdxCheckBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.writeCsvCheckBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.devicesGroupBox)).EndInit();
        this.devicesGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.addDeviceSplitButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeDeviceButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.addDeviceButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.devicesListControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsGroupBox)).EndInit();
        this.gpsGroupBox.ResumeLayout(false);
        this.gpsGroupBox.PerformLayout();
        this.simulationPanel.ResumeLayout(false);
        this.simulationPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gpsHintLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.refreshIntervalUnitLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.refreshIntervalSpinEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsPortDropDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.refreshIntervalLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsPortLabel)).EndInit();
        this.statusPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.deviceStatusGroupBox)).EndInit();
        this.deviceStatusGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.deviceSummaryPanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsStatusGroupBox)).EndInit();
        this.gpsStatusGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groundSpeedLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groundSpeedCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsDateTimeLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gpsDateTimeCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.vdopLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.vdopCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.hdopLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.hdopCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pdopLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pdopCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.altitudeLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.altitudeCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.longitudeLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.longitudeCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.latitudeLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.latitudeCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fixModeLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fixModeCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.currentTimeLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.currentTimeCaptionLabel)).EndInit();
        this.mapPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mapOptionsPanel)).EndInit();
        this.mapOptionsPanel.ResumeLayout(false);
        this.mapOptionsPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.zoomLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.opacityLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.opacityTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.showHeatCheckBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.showTrackCheckBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bottomSeparatorPanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.topSeparatorPanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.centerMapButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mapTypeDropDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mapTypeLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackDeviceLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackDeviceDropDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mapEnabledCheckBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mapPanel)).EndInit();
        this.mapPanel.ResumeLayout(false);
        this.satellitesPage.ResumeLayout(false);
        this.satellitesPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.skyViewLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.satellitesPanel)).EndInit();
        this.satellitesPanel.ResumeLayout(false);
        this.satellitesPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.satellitesListView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.satellitesInViewLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.satellitesInViewCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.skyViewPictureBox)).EndInit();
        this.nmeaLogPage.ResumeLayout(false);
        this.nmeaLogPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.logNmeaCheckBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmeaLogTextBox)).EndInit();
        this.replayPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.loadTrackButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.playFileButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmeaFileGroupBox)).EndInit();
        this.nmeaFileGroupBox.ResumeLayout(false);
        this.nmeaFileGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.browseNmeaFileButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmeaFileTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmeaFileLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.stopButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.loadSettingsButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.saveSettingsButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Owns the components the designer creates with it, which here are both timers.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox logoPictureBox;
    private Telerik.WinControls.UI.RadLabel titleLabel;
    private Telerik.WinControls.UI.RadPageView pageView;
    private Telerik.WinControls.UI.RadPageViewPage setupPage;
    private Telerik.WinControls.UI.RadPageViewPage statusPage;
    private Telerik.WinControls.UI.RadPageViewPage satellitesPage;
    private Telerik.WinControls.UI.RadPageViewPage nmeaLogPage;
    private Telerik.WinControls.UI.RadButton startButton;
    private Telerik.WinControls.UI.RadButton stopButton;
    private Telerik.WinControls.UI.RadGroupBox gpsGroupBox;
    private Telerik.WinControls.UI.RadLabel gpsPortLabel;
    private Telerik.WinControls.UI.RadLabel refreshIntervalLabel;
    /// <summary>
    /// Item text is the port name; CreateDataClient and settings save read the text, not the index.
    /// </summary>
    private Telerik.WinControls.UI.RadDropDownList gpsPortDropDown;
    private Telerik.WinControls.UI.RadSpinEditor refreshIntervalSpinEditor;
    private Telerik.WinControls.UI.RadLabel refreshIntervalUnitLabel;
    private Telerik.WinControls.UI.RadLabel gpsHintLabel;
    private Telerik.WinControls.UI.RadGroupBox devicesGroupBox;
    /// <summary>
    /// Each item's value is the DeviceEntry; Start, settings save and the validators read it from
    /// there.
    /// </summary>
    private Telerik.WinControls.UI.RadListControl devicesListControl;
    private Telerik.WinControls.UI.RadLabel currentTimeCaptionLabel;
    private Telerik.WinControls.UI.RadLabel currentTimeLabel;
    private Telerik.WinControls.UI.RadGroupBox gpsStatusGroupBox;
    private Telerik.WinControls.UI.RadLabel fixModeLabel;
    private Telerik.WinControls.UI.RadLabel fixModeCaptionLabel;
    private Telerik.WinControls.UI.RadLabel latitudeLabel;
    private Telerik.WinControls.UI.RadLabel latitudeCaptionLabel;
    private Telerik.WinControls.UI.RadLabel altitudeLabel;
    private Telerik.WinControls.UI.RadLabel altitudeCaptionLabel;
    private Telerik.WinControls.UI.RadLabel longitudeLabel;
    private Telerik.WinControls.UI.RadLabel longitudeCaptionLabel;
    private Telerik.WinControls.UI.RadLabel vdopLabel;
    private Telerik.WinControls.UI.RadLabel vdopCaptionLabel;
    private Telerik.WinControls.UI.RadLabel hdopLabel;
    private Telerik.WinControls.UI.RadLabel hdopCaptionLabel;
    private Telerik.WinControls.UI.RadLabel pdopLabel;
    private Telerik.WinControls.UI.RadLabel pdopCaptionLabel;
    private Telerik.WinControls.UI.RadGroupBox deviceStatusGroupBox;
    private Telerik.WinControls.UI.RadCheckBox logNmeaCheckBox;
    /// <summary>
    /// Read-only log filled by AppendNmeaLog; its MaxLength is just above the trim threshold.
    /// </summary>
    private Telerik.WinControls.UI.RadTextBox nmeaLogTextBox;
    private Telerik.WinControls.UI.RadButton addDeviceButton;
    private Telerik.WinControls.UI.RadGroupBox outputGroupBox;
    private Telerik.WinControls.UI.RadButton removeDeviceButton;
    private Telerik.WinControls.UI.RadCheckBox writeEdxCheckBox;
    private Telerik.WinControls.UI.RadCheckBox writeCsvCheckBox;
    /// <summary>
    /// Ticks every 5 seconds to refresh the GPS port list.
    /// </summary>
    private System.Windows.Forms.Timer portRefreshTimer;
    private Telerik.WinControls.UI.RadPanel deviceSummaryPanel;
    private Telerik.WinControls.UI.RadButton loadSettingsButton;
    private Telerik.WinControls.UI.RadButton saveSettingsButton;
    /// <summary>
    /// Ticks every 500 ms once the constructor enables it; drives OnStatusTimerTick.
    /// </summary>
    private System.Windows.Forms.Timer statusTimer;
    private System.Windows.Forms.PictureBox skyViewPictureBox;
    private Telerik.WinControls.UI.RadLabel skyViewLabel;
    private Telerik.WinControls.UI.RadPanel satellitesPanel;
    private Telerik.WinControls.UI.RadLabel satellitesInViewLabel;
    private Telerik.WinControls.UI.RadLabel satellitesInViewCaptionLabel;
    private Telerik.WinControls.UI.RadListView satellitesListView;
    private Telerik.WinControls.UI.RadLabel groundSpeedLabel;
    private Telerik.WinControls.UI.RadLabel groundSpeedCaptionLabel;
    private Telerik.WinControls.UI.RadLabel gpsDateTimeLabel;
    private Telerik.WinControls.UI.RadLabel gpsDateTimeCaptionLabel;
    private Telerik.WinControls.UI.RadSplitButton addDeviceSplitButton;
    private Telerik.WinControls.UI.RadMenuItem addDeviceMenuItem;
    private Telerik.WinControls.UI.RadMenuItem addListedDeviceMenuItem;
    /// <summary>
    /// Shown only under a debugger; holds the controls that switch CreateDataClient to a file
    /// source.
    /// </summary>
    private System.Windows.Forms.Panel simulationPanel;
    private System.Windows.Forms.CheckBox simulateCheckBox;
    private System.Windows.Forms.Button browseSimulationFileButton;
    private System.Windows.Forms.TextBox simulationFileTextBox;
    private Telerik.WinControls.UI.RadPageViewPage mapPage;
    private Telerik.WinControls.UI.RadPanel mapPanel;
    private Telerik.WinControls.UI.RadCheckBox mapEnabledCheckBox;
    private Telerik.WinControls.UI.RadPanel mapOptionsPanel;
    private Telerik.WinControls.UI.RadLabel trackDeviceLabel;
    /// <summary>
    /// Items hold DeviceEntry values; its selection picks the track drawn and centered on the map.
    /// </summary>
    private Telerik.WinControls.UI.RadDropDownList trackDeviceDropDown;
    private Telerik.WinControls.UI.RadDropDownList mapTypeDropDown;
    private Telerik.WinControls.UI.RadLabel mapTypeLabel;
    private Telerik.WinControls.UI.RadButton centerMapButton;
    private Telerik.WinControls.UI.RadPanel bottomSeparatorPanel;
    private Telerik.WinControls.UI.RadPanel topSeparatorPanel;
    private Telerik.WinControls.UI.RadCheckBox showHeatCheckBox;
    private Telerik.WinControls.UI.RadCheckBox showTrackCheckBox;
    private Telerik.WinControls.UI.RadTrackBar opacityTrackBar;
    private Telerik.WinControls.UI.RadLabel opacityLabel;
    /// <summary>
    /// Map control whose tile, paint and wheel events the constructor subscribes to; the designer
    /// sets its scale factor to 0.25, which sets the wheel step.
    /// </summary>
    private TileMapControl tileMap;
    private Telerik.WinControls.UI.RadPageViewPage replayPage;
    private Telerik.WinControls.UI.RadButton playFileButton;
    private Telerik.WinControls.UI.RadGroupBox nmeaFileGroupBox;
    private Telerik.WinControls.UI.RadButton browseNmeaFileButton;
    private Telerik.WinControls.UI.RadTextBox nmeaFileTextBox;
    private Telerik.WinControls.UI.RadLabel nmeaFileLabel;
    private Telerik.WinControls.UI.RadButton loadTrackButton;
    private System.Windows.Forms.ProgressBar tileLoadingProgressBar;
    private Telerik.WinControls.UI.RadLabel zoomLabel;
    /// <summary>
    /// Holds zoom times 100, range 300 to 2100 after the constructor runs.
    /// </summary>
    private Telerik.WinControls.UI.RadTrackBar zoomTrackBar;

    #endregion

    /// <summary>
    /// Keeps the renderer's projection in step with the map's center, zoom and size, then copies
    /// the zoom back to the trackbar as zoom times 100; 19.5 becomes 1950.
    /// </summary>
    private void OnTileRequested(object sender, EventArgs e)
    {
        if (heatMapRenderer != null)
        {
            heatMapRenderer.SetMapContext(this.tileMap.Center().GetLatitude(), this.tileMap.Center().GetLongitude(), this.tileMap.Zoom(), this.tileMap.Width, this.tileMap.Height);
        }

        this.zoomTrackBar.Value = (int)(this.tileMap.Zoom() * 100);
    }

    /// <summary>
    /// Draws the heat overlay only after a renderer exists and while the map can interact.
    /// </summary>
    private void OnMapPaint(object sender, PaintEventArgs e)
    {
        if (heatMapRenderer == null || !tileMap.CanInteract())
        {
            return;
        }

        DrawHeatMap(e.Graphics, e.ClipRectangle);
    }

    /// <summary>
    /// Zooms around the cursor. Whole wheel notches are counted with integer division, so a delta
    /// of 120 with the standard 120 step is one notch and a delta below one step adds nothing. Each
    /// notch adds the scale factor, 0.25 from the designer, so 19.0 becomes 19.25.
    /// </summary>
    private void OnMapMouseWheel(object sender, MouseEventArgs e)
    {
        if (tileMap.CanInteract())
        {
            double zoom = tileMap.Zoom() + tileMap.ScaleFactor() * (e.Delta / SystemInformation.MouseWheelScrollDelta);
            // Clamped to 3.0 to 21.0, matching the zoom trackbar's range after scaling.
            zoom = Math.Max(3.0, Math.Min(21.0, zoom));

            // At a limit the clamped value equals the current zoom, so no zoom call is made.
            if (zoom != tileMap.Zoom())
            {
                var position = new System.Drawing.Point(e.X, e.Y);
                tileMap.ZoomAt(zoom, position);
            }
        }
    }

    /// <summary>
    /// Rejects a new entry whose SNMP or narrowband address, or serial port name, matches an
    /// existing entry with the same connection type. Each failing check sets the error and its
    /// message, so a later failure replaces an earlier message.
    /// </summary>
    private void ValidateNewDevice(object sender, DeviceSettingsForm.ValidatingEventArgs e)
    {
        // Lazily filtered: only existing connections of exactly the new entry's runtime type are
        // compared.
        var sameType = devicesListControl.Items.Select(i => ((DeviceEntry)i.Value).GetConnection()).Where(c => c.GetType() == e.GetEntry().GetConnection().GetType());
        if ((e.GetEntry().GetConnection() is SnmpConnectionProperties) && sameType.Cast<SnmpConnectionProperties>().Any(f => (e.GetEntry().GetConnection() as SnmpConnectionProperties).IpAddress == f.IpAddress))
        {
            e.SetError(true);
            e.SetErrorMessage(string.Format(StringTable.bpv(-2109224216), (e.GetEntry().GetConnection() as SnmpConnectionProperties).IpAddress));
        }

        if ((e.GetEntry().GetConnection() is NarrowbandConnectionProperties) && sameType.Cast<NarrowbandConnectionProperties>().Any(f => (e.GetEntry().GetConnection() as NarrowbandConnectionProperties).IpAddress == f.IpAddress))
        {
            e.SetError(true);
            e.SetErrorMessage(string.Format(StringTable.bpv(-2109224216), (e.GetEntry().GetConnection() as NarrowbandConnectionProperties).IpAddress));
        }

        if ((e.GetEntry().GetConnection() is SerialConnectionProperties) && sameType.Cast<SerialConnectionProperties>().Any(f => (e.GetEntry().GetConnection() as SerialConnectionProperties).PortName == f.PortName))
        {
            e.SetError(true);
            e.SetErrorMessage(string.Format(StringTable.bpv(-2109224676), (e.GetEntry().GetConnection() as SerialConnectionProperties).PortName));
        }
    }

    /// <summary>
    /// The renderer may finish a bitmap off the UI thread; in that case the repaint request is
    /// marshalled back before touching the map.
    /// </summary>
    private void OnRendererUpdated(object sender, EventArgs e)
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(InvalidateMap));
            return;
        }

        this.tileMap.Invalidate();
    }

    private void InvalidateMap()
    {
        this.tileMap.Invalidate();
    }

    /// <summary>
    /// Converts a track point to a renderer item at its projected position, with the value rounded
    /// to the nearest whole number, e.g. -67.5 becomes -68 under the default to-even rounding.
    /// </summary>
    private Item ToHeatPoint(TrackPoint point)
    {
        return new Item(heatMapRenderer.PointToLatLng(point.GetLatitude(), point.GetLongitude()), Math.Round(point.GetValue()));
    }

    /// <summary>
    /// Same duplicate checks as ValidateNewDevice, used by the menu path.
    /// </summary>
    private void ValidateNewDeviceFromMenu(object sender, DeviceSettingsForm.ValidatingEventArgs e)
    {
        var sameType = devicesListControl.Items.Select(i => ((DeviceEntry)i.Value).GetConnection()).Where(c => c.GetType() == e.GetEntry().GetConnection().GetType());
        if ((e.GetEntry().GetConnection() is SnmpConnectionProperties) && sameType.Cast<SnmpConnectionProperties>().Any(f => (e.GetEntry().GetConnection() as SnmpConnectionProperties).IpAddress == f.IpAddress))
        {
            e.SetError(true);
            e.SetErrorMessage(string.Format(StringTable.bpv(-2109224216), (e.GetEntry().GetConnection() as SnmpConnectionProperties).IpAddress));
        }

        if ((e.GetEntry().GetConnection() is NarrowbandConnectionProperties) && sameType.Cast<NarrowbandConnectionProperties>().Any(f => (e.GetEntry().GetConnection() as NarrowbandConnectionProperties).IpAddress == f.IpAddress))
        {
            e.SetError(true);
            e.SetErrorMessage(string.Format(StringTable.bpv(-2109224216), (e.GetEntry().GetConnection() as NarrowbandConnectionProperties).IpAddress));
        }

        if ((e.GetEntry().GetConnection() is SerialConnectionProperties) && sameType.Cast<SerialConnectionProperties>().Any(f => (e.GetEntry().GetConnection() as SerialConnectionProperties).PortName == f.PortName))
        {
            e.SetError(true);
            e.SetErrorMessage(string.Format(StringTable.bpv(-2109224676), (e.GetEntry().GetConnection() as SerialConnectionProperties).PortName));
        }
    }

    /// <summary>
    /// Filter for OnMapEnabledCheckStateChanged so the map check box never disables itself.
    /// </summary>
    private bool IsNotMapEnabledCheckBox(Control control)
    {
        return (control != this.mapEnabledCheckBox);
    }

    /// <summary>
    /// One sample of a track: position in signed decimal degrees, the signal value (negative
    /// infinity when missing) and its time. Times are compared in UpdateDeviceReading to add at
    /// most one point per GPS update.
    /// </summary>
    private sealed class TrackPoint
    {
        private double value;
        private double latitude;
        private double longitude;
        private DateTime time;

        public double GetValue()
        {
            return value;
        }

        public void SetValue(double newValue)
        {
            value = newValue;
        }

        public double GetLatitude()
        {
            return latitude;
        }

        public void SetLatitude(double newLatitude)
        {
            latitude = newLatitude;
        }

        public double GetLongitude()
        {
            return longitude;
        }

        public void SetLongitude(double newLongitude)
        {
            longitude = newLongitude;
        }

        public DateTime GetTime()
        {
            return time;
        }

        public void SetTime(DateTime newTime)
        {
            time = newTime;
        }
    }
}
