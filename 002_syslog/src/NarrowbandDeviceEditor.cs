/*
 * Builds and drives the device editor for narrowband radios on top of DeviceFormBase, laying out a
 * summary page, a configuration page and a performance page with a chart, a zone grid and a MAC
 * route list. Per-model rules, keyed on the TransNET, SD, master, X7X0 and 9810 checks, decide
 * which metrics are writable, visible, available or allowed to broadcast, and the layout is
 * re-applied each time the device reports its model metric. Broadcast writes bypass the normal
 * write path and open their own DLink session to the device's address. Polling can be narrowed to
 * a register list from configuration, and a registered reset action reads a register through the
 * controller and shows the result in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using JALVATRA.RadioTools;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Core.DLink;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Controllers.Impl;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects.Narrowband;
using RadioAdmin.Properties;
using Telerik.WinControls.UI;
using Metrics = JALVATRA.RadioTools.Devices.v2.Impl.NarrowbandDevice.Metrics;

internal sealed partial class NarrowbandDeviceEditor : DeviceFormBase<NarrowbandDevice>
{
    public NarrowbandDeviceEditor()
    {
        // The failed-register limit comes from the narrowband section of the application
        // configuration, so it is set before any polling that would count failures.
        SetFailedRegisterLimit(AppContext.GetConfig().Narrowband.NumberOfFailedRegisters);

        // The reset action is registered under the ResetDevice resource name;
        // RefreshPerformanceData later requests it by that same name, so the two must stay in
        // step.
        RegisterAction(Resources.ResetDevice, actReset);
    }

    protected override void AttachMetricEvents()
    {
        base.AttachMetricEvents();

        // The base class wires its own metric events first; this handler then mirrors the _New
        // owner fields and re-applies model-dependent visibility each time a value arrives.
        Device.MetricValueSet += _onDeviceMetricValueSet;
    }

    protected override IList<Control> BuildControls()
    {
        // These two arrays feed two separate column groups on the summary page; both groups use
        // disabled options, so their values are shown read-only.
        DeviceMetric[] cfgMetricsIpSettings =
        {
            Metrics.Summary.SummaryLastPoll,
            Metrics.Summary.HardwareRevision,
            Metrics.Summary.SoftwareRevision,
            Metrics.Summary.SoftwareVersion,
            Metrics.Summary.MACAddress
        };

        DeviceMetric[] cfgMetricsOther =
        {
            Metrics.Summary.DeviceModel,
            Metrics.Summary.DiagStatus,
            Metrics.Summary.DiagMessageGap,
            Metrics.Summary.SerialNumber,
            Metrics.Summary.AlarmStatus,
            Metrics.Summary.UpTime,
            Metrics.Summary.MODEL1,
            Metrics.Summary.ActiveImage,
            Metrics.Summary.FWPackage_1,
            Metrics.Summary.FWPackage_2
        };

        DevicePage cfgSummaryGroup = builder.CreatePage(Resources.CFG_NB_DeviceSummary, ConnectionOptions.Default);
        ConnectionOptions ipSettingsOptions = new ConnectionOptions { Enabled = false };
        ipSettingsOptions.SetSelectedIndex(1);
        builder.SplitIntoColumns(cfgSummaryGroup, DeviceMetricExtensions.ToMetricSequence(cfgMetricsIpSettings), ipSettingsOptions, null);
        ConnectionOptions otherOptions = new ConnectionOptions { Enabled = false };
        otherOptions.SetSelectedIndex(1);
        builder.SplitIntoColumns(cfgSummaryGroup, DeviceMetricExtensions.ToMetricSequence(cfgMetricsOther), otherOptions, null);

        DevicePage cfgConfigGroup = builder.CreatePage(Resources.CFG_NB_Configuration, ConnectionOptions.Default);
        // The configuration page takes every metric the device assigns to UI page 2, then rewrites
        // items in place before layout, so each ForEachMatching call below must run before
        // SplitIntoColumns.
        List<MetricDefinition2> cfgMetricsList = DeviceMetricExtensions.ToMetricSequence(Device.AllMetrics.FilterByUIPage(Device, (UIPage)2, false)).ToList();

        // Only the ClockSyncAddress item is changed here; MaskClockSyncAddress leaves every other
        // item as it is.
        cfgMetricsList.ForEach(MaskClockSyncAddress);

        // ActiveImage is appended to the configuration list as an extra item, on top of its
        // appearance on the summary page, with its displayed value produced by
        // NetworkAddressSelector.
        MetricDefinition2 activeImageItem = new MetricDefinition2(Metrics.Summary.ActiveImage);
        activeImageItem.SetPrimaryValueFactory(NetworkAddressSelector);
        cfgMetricsList.Add(activeImageItem);

        // Each call applies its formatter only to list items whose metric matches, so a metric
        // missing from page 2 simply gets no formatting.
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.EmphasisSetting, ApplyEmphasisFormat);
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.SeamlessSetting, ApplySeamlessFormat);
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.RxTOTTimer, ApplyRxTotTimerFormat);
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.ClockSyncAddress, ApplyClockSyncFormat);
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.DHCPSetting, ApplyDhcpFormat);
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.Encryption, ApplyEncryptionFormat);
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.AFC, ApplyAfcFormat);
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.RXATTN, ApplyRxAttnFormat);
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.MACRetries, ApplyMacRetriesFormat);
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.MACTTL, ApplyMacTtlFormat);
        DeviceMetricExtensions.ForEachMatching(cfgMetricsList, Metrics.Configuration.Bridging, ApplyBridgingFormat);
        ConnectionOptions configOptions = new ConnectionOptions();
        configOptions.SetSelectedIndex(2);
        builder.SplitIntoColumns(cfgConfigGroup, cfgMetricsList, configOptions, null);

        ConnectionOptions perfPageOptions = new ConnectionOptions();
        perfPageOptions.SetFormatter(DisplayMode.Normal);
        // The performance page uses the Normal display formatter, unlike the default options used
        // for the other two pages.
        DevicePage cfgPerfGroup = builder.CreatePage(Resources.CFG_NB_Performance, perfPageOptions);

        ConnectionOptions perfOptions = new ConnectionOptions();
        perfOptions.SetSelectedIndex(1);
        // The page-3 list used for the chart columns is filtered by IsPageThreeMetric, and the
        // formatting below is applied to that same list before it is placed on the page.
        var cfgPerfList = DeviceMetricExtensions.ToMetricSequence(Device.AllMetrics.FilterByUIPage(Device, (UIPage)3, false).Where(IsPageThreeMetric)).ToList();
        // RSSI and Temperature formatting is applied only when those metrics pass both the page-3
        // filter and IsPageThreeMetric.
        DeviceMetricExtensions.ForEachMatching(cfgPerfList, Metrics.Performance.RSSI, ApplyRssiFormat);
        DeviceMetricExtensions.ForEachMatching(cfgPerfList, Metrics.Performance.Temperature, ApplyTemperatureFormat);
        builder.SplitIntoColumns(cfgPerfGroup, cfgPerfList, perfOptions, string.Empty);

        ChartPanel moduleGroup = builder.AddChart(cfgPerfGroup, 1, 1, string.Empty, ConnectionOptions.Default);

        // The chart holds two column series, RSSI and SNR, inside the panel returned by AddChart.
        builder.AddSeries(moduleGroup, Metrics.Performance.RSSI, string.Empty, SeriesChartType.Column);
        builder.AddSeries(moduleGroup, Metrics.Performance.SNR, string.Empty, SeriesChartType.Column);

        StatusPanel perfMetricsGrid = new StatusPanel { Top = 0, Left = 0 };
        // The zone grid sits inside a 300-pixel-high container whose visibility changes are passed
        // to OnChartVisibilityChanged.
        IMetricContainer grpZones = new IMetricContainer(cfgPerfGroup) { Height = 300 };
        grpZones.VisibleChanged += OnChartVisibilityChanged;
        grpZones.Controls.Add(perfMetricsGrid);

        ConnectionOptions zoneOptions = new ConnectionOptions();
        // IsZoneDataVisible ignores its argument and shows the zone panel only for TransNET
        // models.
        zoneOptions.SetFilter(IsZoneDataVisible);
        cfgPerfGroup.AddColumnPanel(grpZones, 375, 0, Resources.CFG_NB_ZoneData, zoneOptions);
        // Eight zones with Tx, Rx and Error each give 24 bindings, one per label on the
        // StatusPanel; a new zone needs both a label and a binding here.
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_1_Tx, perfMetricsGrid.Zone1TxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_1_Rx, perfMetricsGrid.Zone1RxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_1_Error, perfMetricsGrid.Zone1ErrorLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_2_Tx, perfMetricsGrid.Zone2TxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_2_Rx, perfMetricsGrid.Zone2RxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_2_Error, perfMetricsGrid.Zone2ErrorLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_3_Tx, perfMetricsGrid.Zone3TxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_3_Rx, perfMetricsGrid.Zone3RxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_3_Error, perfMetricsGrid.Zone3ErrorLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_4_Tx, perfMetricsGrid.Zone4TxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_4_Rx, perfMetricsGrid.Zone4RxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_4_Error, perfMetricsGrid.Zone4ErrorLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_5_Tx, perfMetricsGrid.Zone5TxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_5_Rx, perfMetricsGrid.Zone5RxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_5_Error, perfMetricsGrid.Zone5ErrorLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_6_Tx, perfMetricsGrid.Zone6TxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_6_Rx, perfMetricsGrid.Zone6RxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_6_Error, perfMetricsGrid.Zone6ErrorLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_7_Tx, perfMetricsGrid.Zone7TxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_7_Rx, perfMetricsGrid.Zone7RxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_7_Error, perfMetricsGrid.Zone7ErrorLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_8_Tx, perfMetricsGrid.Zone8TxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_8_Rx, perfMetricsGrid.Zone8RxLabel);
        cfgPerfGroup.BindMetric(Metrics.Performance.Zone_8_Error, perfMetricsGrid.Zone8ErrorLabel);

        ConnectionOptions macRoutesOptions = new ConnectionOptions();
        // The MAC route list is shown only for an SD model that is also the master, as decided by
        // IsMacRoutesVisible.
        macRoutesOptions.SetFilter(IsMacRoutesVisible);
        builder.AddCompositeMetricList(cfgPerfGroup, Metrics.Performance.MACRoutes, 0, Resources.CFG_NB_MACRoutes, macRoutesOptions);
        // The Clear Statistics button is bound to PerformanceLastPoll and calls
        // RefreshPerformanceData, which runs the registered reset action.
        builder.AddMetricButton(cfgPerfGroup, Metrics.Performance.PerformanceLastPoll, Resources.CFG_NB_ClearStatistics, 100, RefreshPerformanceData, true);

        // The order of this list is the order in which the three pages are returned: summary,
        // configuration, performance.
        return new List<Control> { cfgSummaryGroup, cfgConfigGroup, cfgPerfGroup };
    }

    public IEnumerable<DeviceMetric> GetPollingMetrics()
    {
        // GetPollMetrics takes its limited-poll branch when the state reports LimitedPoll, so this
        // returns only the configured register subset, or an empty list when none is configured.
        NavigationState state = new NavigationState();
        state.SetProfile(MetricValueKind.LimitedPoll);
        return GetPollMetrics(state);
    }

    public override bool IsWriteable(DeviceMetric metric)
    {
        // If we cannot write mapped metrics (if it's not the special "TransNET model")
        // -or- we can write mapped metrics and it's the special "TransNET model"
        // then return false.  In the third return, we grab writability from the base class.

        if (Device.IsTransNETModel())
        {
            // On TransNET models the IP address, DHCP setting and seamless timer are never
            // writable, whatever the base class says.
            if (metric == Metrics.Configuration.IpAddress || metric == Metrics.Configuration.DHCPSetting ||
                metric == Metrics.Configuration.SeamlessTimer)
            {
                return false;
            }
        }

        if (!Device.IsTransNETModel())
        {
            // On all other models the extension, network, clock-sync and primary extension
            // addresses are read-only.
            if (metric == Metrics.Configuration.ExtensionAddress || metric == Metrics.Configuration.ExtensionMap ||
                metric == Metrics.Configuration.NetworkAddress || metric == Metrics.Configuration.ClockSyncAddress ||
                metric == Metrics.Configuration.PrimaryExtensionAddress)
            {
                return false;
            }
        }

        // Metrics that pass both model checks fall through to the base class rule.
        return base.IsWriteable(metric);
    }

    public override IWriteableMetricSettings GetRefinedWriteableMetricSettings(DeviceMetric deviceMetric)
    {
        // The broadcast check is made on the internally refined settings; when it does not apply,
        // the result comes from the base method instead.
        IWriteableMetricSettings baseWritableMetricSettings = GetRefinedWriteableMetricSettingsInternal(deviceMetric);

        if (baseWritableMetricSettings != null && baseWritableMetricSettings.SupportsBroadcast)
        {
            // Broadcast stays allowed only for a device that is both master and SD; any other
            // device gets a copy of the settings with SupportsBroadcast turned off.
            if (!Device.IsMaster() || !Device.IsSDModel())
            {
                return new WriteableMetricSettings(baseWritableMetricSettings)
                { SupportsBroadcast = false };
            }
        }

        return base.GetRefinedWriteableMetricSettings(deviceMetric);
    }

    public override bool WriteMetricValue(DeviceMetric deviceMetric, string userValue, WriteMetricSettings writeSettings)
    {
        // A separate session is opened with this fixed unit ID rather than the device's own
        // UnitID.
        const UInt16 DefaultModbusDeviceID = 65024;

        // Perform a broadcast write
        if (writeSettings.BroadcastRequested)
        {
            var metricMeta = GenericDevice.GetMetricMetadata(deviceMetric);
            // The user text is mapped to device data with the metric's own ValueMapper, or with
            // the controller's default mapper when that is null, then encoded as hex for the
            // metric's ValueType; both casts require a NarrowbandDeviceController and a
            // DlinkMetric.
            string sDeviceValue = NarrowbandDeviceController.ConvertValueToHex((metricMeta.ValueMapper ?? ((NarrowbandDeviceController)Controller).GetDefaultValueMapper(deviceMetric, metricMeta)).ConvertToData(userValue, new MappingContext(Device)), ((DlinkMetric)deviceMetric).ValueType);
            // The using block disposes the broadcast session on every path, including when a
            // SendPut throws.
            using (DLinkDevice indepSession = DLinkDevice.Connect(Device.ConnectionProperties.IpAddress, Device.ConnectionProperties.IpPort, DefaultModbusDeviceID))
            {
                // Sleep to give the simulator a chance to respond properly.
                Thread.Sleep(250);
                // The response timeout and the timeout passed to each SendPut both come from the
                // narrowband TcpReadTimeout default.
                indepSession.ResponseTimeout = DefaultSettings.Instance.Narrowband.TcpReadTimeout;
                // ModemType is written as two puts, first register 124 with "1," and the hex
                // value, then register 123 with "1", with a 250 ms pause between them; every other
                // metric is a single put to its own register number.
                if (deviceMetric == Metrics.Configuration.ModemType)
                {
                    indepSession.SendPut(124, "1," + sDeviceValue, DefaultSettings.Instance.Narrowband.TcpReadTimeout);
                    Thread.Sleep(250);
                    indepSession.SendPut(123, "1", DefaultSettings.Instance.Narrowband.TcpReadTimeout);
                }
                else
                {
                    indepSession.SendPut(((DlinkMetric)deviceMetric).RegisterNumber, sDeviceValue, DefaultSettings.Instance.Narrowband.TcpReadTimeout);
                }
                // Sleep to give the simulator a chance to respond properly.
                Thread.Sleep(250);
            }
            // A broadcast write reports true once the puts return, without reading anything back
            // from the device.
            return true;
        }

        return base.WriteMetricValue(deviceMetric, userValue, writeSettings);
    }

    public override MetricDefinition CreateMetricWithPrecision(GenericDevice dev, DeviceMetric met, MetricMetadata metrMet)
    {
        var base_ret = base.CreateMetricWithPrecision(dev, met, metrMet);
        var devNb = (NarrowbandDevice)dev;
        // SD and X7X0 models get interval 37 on top of the base metric, all others 30; for example
        // an SD model gets 37.
        base_ret.SetInterval((devNb.IsSDModel() || devNb.IsX7X0Model()) ? 37 : 30);
        return base_ret;
    }

    protected override IEnumerable<DeviceMetric> GetPollMetrics(NavigationState state)
    {
        if (state.GetDevice() == MetricValueKind.LimitedPoll)
        {
            List<int> lineItems;
            // The configuration supplies register numbers as strings; when the list is null,
            // limited polling returns no metrics at all.
            List<string> limitedPollRegisters = AppContext.GetConfig().Narrowband.LimitedPollRegisters;
            if (limitedPollRegisters != null)
            {
                // Each entry is parsed with Convert.ToDecimal and truncated to int, so "12.7"
                // becomes 12, and anything at or below zero is dropped; a non-numeric entry makes
                // Convert.ToDecimal throw FormatException.
                lineItems = limitedPollRegisters.ConvertAll((item) => (int)Convert.ToDecimal(item)).Where(item => item > 0).ToList();
            }
            else
            {
                return new System.Collections.Generic.List<DeviceMetric>();
            }

            // The result is ordered by metric ID and kept only where the register number is
            // listed; the cast requires every metric in AllMetrics to be a DlinkMetric.
            return Device.AllMetrics
                        .OrderBy(met => met.ID)
                        .Where(met => lineItems.Contains(((DlinkMetric)met).RegisterNumber))
                        .ToList();
        }

        return base.GetPollMetrics(state);
    }

    protected override void ApplyConnectionProperties(NavigationState state)
    {
        // The base connection setup runs first; the Get Data case then overrides its address.
        base.ApplyConnectionProperties(state);

        // If the user clicked "Get Data",
        if ((state.GetSession() & DeviceActions.GetData) == DeviceActions.GetData)
        {
            // We need to reset the TCP client hostname and port.
            TcpListener server = AppContext.GetConnectionManager().Server;
            if (server == null)
            {
                throw new Exception("Server is null!  We're not in a valid server mode!");
            }
            // For Get Data the device is pointed at the address and port the connection manager's
            // listener is bound to, keeping the existing UnitID; with no listener an exception is
            // thrown instead.
            IPEndPoint localEndpoint = (IPEndPoint)server.LocalEndpoint;
            Device.SetConnectionProperties(localEndpoint.Address.ToString(), localEndpoint.Port, Device.ConnectionProperties.UnitID);
        }
    }

    /// <summary>
    /// Updates the visibility of certain controls based on model type.
    /// </summary>
    private void _onDeviceMetricValueSet(object sender, MetricValueSetEventArgs e)
    {
        // NA values are not copied, so a missing _New reading does not overwrite the plain
        // OwnerName or OwnerMessage value.
        if (e.Value != Messages.NA)
        {
            // Need to preserve value in the _New version.
            if (e.Metric == Metrics.Configuration.OwnerName_New)
            {
                SetMetricValue(Metrics.Configuration.OwnerName, e.Value, e.Modifier);
            }
            if (e.Metric == Metrics.Configuration.OwnerMessage_New)
            {
                SetMetricValue(Metrics.Configuration.OwnerMessage, e.Value, e.Modifier);
            }

        }

        // Everything below runs only when DeviceModel is set, because every visibility and
        // availability choice depends on the model checks.
        if (e.Metric == Metrics.Summary.DeviceModel)
        {
            bool isSDModel = Device.IsSDModel();
            bool isTransNETModel = Device.IsTransNETModel();

            //Firmware package metrics are relevant for SD only.
            SetMetricVisibility(Metrics.Summary.MODEL1, isSDModel);
            SetMetricVisibility(Metrics.Summary.ActiveImage, isSDModel);
            SetMetricVisibility(Metrics.Summary.FWPackage_1, isSDModel);
            SetMetricVisibility(Metrics.Summary.FWPackage_2, isSDModel);

            // The picker is looked up among the children of the root controls; each of its two
            // panels is shown only when its configuration switch is on and the device supports
            // power contact.
            PathPickerControl header = ControlRoot.SelectMany(c => c.Controls.Cast<Control>()).OfType<PathPickerControl>().FirstOrDefault();
            if (header != null)
            {
                header.TopPanel.Visible = AppContext.GetConfig().PowerContact.Enabled && Device.IsPowerContactSupported();
                header.BottomPanel.Visible = AppContext.GetConfig().PowerContact.PowerICamEnabled && Device.IsPowerContactSupported();
            }

            // The following are shown for SD models only
            SetMetricVisibility(Metrics.Configuration.AFC, isSDModel);
            SetMetricVisibility(Metrics.Configuration.Bridging, isSDModel);
            SetMetricVisibility(Metrics.Configuration.RXATTN, isSDModel);
            SetMetricVisibility(Metrics.Configuration.MACRetries, isSDModel);
            SetMetricVisibility(Metrics.Configuration.MACTTL, isSDModel);
            SetMetricVisibility(Metrics.Configuration.SDRadioMode, isSDModel);
            SetMetricVisibility(Metrics.Configuration.ModemType, isSDModel);

            // Depth is shown for TransNET models only.
            SetMetricVisibility(Metrics.Configuration.Depth, isTransNETModel);

            // Here we hide IP-based stuff for TransNET, but restore it for non-TransNET models.
            SetMetricVisibility(Metrics.Configuration.IpAddress, !isTransNETModel);

            // Here we show IP-based stuff for TransNET, but hide it for non-TransNET models.
            SetMetricAvailability(Metrics.Configuration.ExtensionAddress, isTransNETModel);
            SetMetricAvailability(Metrics.Configuration.ExtensionMap, isTransNETModel);
            SetMetricAvailability(Metrics.Configuration.PrimaryExtensionAddress, isTransNETModel);
            SetMetricAvailability(Metrics.Configuration.SeamlessTimer, !isTransNETModel);
            // SeamlessSetting stays available on non-TransNET models and, on TransNET models, only
            // for the master.
            SetMetricAvailability(Metrics.Configuration.SeamlessSetting, !isTransNETModel || Device.IsMaster());
            // NetworkAddress is available for TransNET and 9810 models.
            SetMetricAvailability(Metrics.Configuration.NetworkAddress, isTransNETModel || Device.Is9810Model());
            // ClockSyncAddress is available only on a master that is not an SD model.
            SetMetricAvailability(Metrics.Configuration.ClockSyncAddress, Device.IsMaster() && !isSDModel);

            // The first StatusPanel inside a metric container on any page is taken; the zone grid
            // added in BuildControls is such a panel, and it is shown only for TransNET models.
            StatusPanel gbModemSettings = ControlRoot.OfType<DevicePage>().SelectMany(c => c.Controls.OfType<IMetricContainer>()).SelectMany(c => c.Controls.OfType<StatusPanel>()).FirstOrDefault();
            if (gbModemSettings != null)
            {
                gbModemSettings.Visible = isTransNETModel;
            }
        }
    }

    /// <summary>
    /// Set ClockSyncAddress special metadata.
    /// </summary>
    private void MaskClockSyncAddress(MetricDefinition2 item)
    {
        if (item.GetMetric() == Metrics.Configuration.ClockSyncAddress)
        {
            // The ClockSyncAddress item gets a value factory, so its display text is recomputed
            // from the current settings each time instead of showing the raw value.
            item.SetPrimaryValueFactory(FormatClockSyncAddress);
        }
    }

    private string FormatClockSyncAddress(DeviceState state)
    {
        // The factory passes the whole settings map along, because the formatted text depends on
        // NetworkAddress as well.
        return MaskIPAddressPortFieldValue(state.GetMetricSettings(), state.GetPrimaryText());
    }

    /// <summary>
    /// Returns the value of the ClockSyncAddress field, which now incorporates the port number.
    /// </summary>
    private string MaskIPAddressPortFieldValue(IDictionary<DeviceMetric, Dictionary<string, string>> data, string value)
    {
        // The raw value is returned unchanged whenever NetworkAddress is absent or either value is
        // not an integer.
        if (!data.ContainsKey(Metrics.Configuration.NetworkAddress))
        {
            // No NetworkAddress field? Then leave ClockSyncAddress alone.
            return value;
        }

        int clockSyncAddressPortNumber;
        if (!Int32.TryParse(value, out clockSyncAddressPortNumber))
        {
            // ClockSyncAddress is not pure numeric? Then leave it alone.
            return value;
        }

        int networkAddressPortNumber;
        // The "-1" default is only used after the ContainsKey check, so it applies when the entry
        // exists but holds no value.
        if (!Int32.TryParse(data.GetMetricValueOrDefault(Metrics.Configuration.NetworkAddress, "-1"), out networkAddressPortNumber))
        {
            // NetworkAddress is not pure numeric? Then leave ClockSyncAddress alone.
            return value;
        }

        // For example, a clock-sync value of 65535 gives "65535 (Master)"; 5 with NetworkAddress 5
        // gives "5 (This DR is the Master)"; and 7 with NetworkAddress 5 gives plain "7".
        string masterString = " (Master)";
        if (clockSyncAddressPortNumber != 65535)
        {
            masterString = (clockSyncAddressPortNumber == networkAddressPortNumber) ? " (This DR is the Master)" : "";
        }

        return string.Format("{0}{1}", clockSyncAddressPortNumber, masterString);
    }

    private bool? IsZoneDataVisible(DeviceMetricInfo info)
    {
        return Device.IsTransNETModel();
    }

    private bool? IsMacRoutesVisible(DeviceMetricInfo info)
    {
        return Device.IsSDModel() && Device.IsMaster();
    }

    private void RefreshPerformanceData()
    {
        // This runs the same actReset handler registered in the constructor, with a null argument.
        RequestAction(Resources.ResetDevice, null);
    }

    private void actReset()
    {
        string ret_value = null;
        // The cast requires the controller to be a NarrowbandDeviceController.
        NarrowbandDeviceController ctlr = (NarrowbandDeviceController)Controller;
        // PrepareExecution is paired with CleanupExecution in the finally block, so cleanup runs
        // even when GetValue throws.
        ctlr.PrepareExecution();
        try
        {
            // The result is the value read from register 92 over the controller's active
            // connection; any exception is turned into an error text instead of being passed on.
            ret_value = ctlr.GetActiveConnection().GetValue(92);
        }
        catch (Exception ex)
        {
            ret_value = "Error during execution: " + ex.Message;
        }
        finally
        {
            ctlr.CleanupExecution();
        }

        // Success and failure both end in the same message box, showing either the register value
        // or the error text.
        MessageBox.Show(ret_value, "Reset D/R results", MessageBoxButtons.OK);
    }
}
