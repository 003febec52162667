/*
 * Builds and maintains the Windows Forms view for a serial radio device: a summary page, a
 * configuration page, and a performance page with a chart and a zone status panel. Each metric row
 * is built from a MetricDefinition2 that carries a filter delegate and a formatter, and some rows
 * also get a binder. All of these delegates are cached in static fields of MetricDelegateCache.
 * After the pages exist, SetupForm hides, enables or shows parts of them from the device's model
 * flags and the application's restriction flag. It runs on navigation and again every time the
 * device raises MetricValueSet. The controller's login callback is routed through PromptLogin so
 * the credentials dialog can be shown on the form's synchronization context.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers.Impl;
using JALVATRA.RadioTools.Devices.v2.Impl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

internal sealed partial class DLinkSerialDeviceView : DeviceFormBase<DLinkSerialDevice>
{
    public DLinkSerialDeviceView()
    {
    }

    /// <summary>
    /// Wires the device-specific behaviour after the base setup has run. The order matters: the
    /// base call comes first, then the reset action, then the controller's login callback, then the
    /// metric event subscription.
    /// </summary>
    protected override void InitializeDevice()
    {
        base.InitializeDevice();
        // Registers a confirm-flagged action whose handler is ResetRequested. The second argument
        // to Update comes from IsTransNETModel, so the action's state depends on the device model
        // when initialization runs. The same StringTable entry passed first here is the name that
        // ResetRequested hands to RequestAction.
        CreateUIActionWithHandler(StringTable.Get(-2109220372), null, StringTable.Get(-2109220413), ActionFlags.Confirm, ResetRequested).Update(true, GetDevice().IsTransNETModel());
        ((SerialDeviceController)Controller).LoginRequired = PromptLogin;
        // Every metric update re-runs SetupForm so that visibility and enabled states follow the
        // latest model flags. The lambda calls SetupForm directly on whatever thread raises the
        // event. Because this is an anonymous lambda, the subscription can't be removed later by
        // name.
        GetDevice().MetricValueSet += (o, evt) => SetupForm();
    }

    /// <summary>
    /// Refreshes the form layout whenever the view is shown again, after the base navigation logic
    /// has run.
    /// </summary>
    protected override void OnNavigatedTo(NavigationState state)
    {
        base.OnNavigatedTo(state);
        // When a synchronization context is available, SetupForm is marshalled through its
        // blocking Send, so the control changes happen on that context before OnNavigatedTo
        // returns. Otherwise it runs inline on the current thread.
        if (GetSyncContext() != null)
        {
            GetSyncContext().Send(a => SetupForm(), null);
        }
        else
        {
            SetupForm();
        }
    }

    /// <summary>
    /// Recomputes which metric texts are hidden or enabled and whether the zone status panel is
    /// visible. The four flags are read once per call, so a single pass uses a consistent snapshot.
    /// Example: for a TransNET, non-SDx device with restriction off and frequency editing allowed,
    /// nothing is hidden, Rx/Tx frequency are enabled, IP address and DHCP are disabled, the five
    /// network-address fields are enabled, and the status panel is shown.
    /// </summary>
    private void SetupForm()
    {
        var isTN = GetDevice().IsTransNETModel();
        var isSDx = GetDevice().IsSDx();
        var isRestricted = AppContext.IsRestricted();
        var isFreqEditAllowed = GetDevice().IsFreqEditAllowed();
        // In restricted mode, every configuration text listed here is hidden along with
        // DiagMessageGap. Config rows not in this list, such as SyncToParent, RFPower, DC_In,
        // DC_Out and the Tx/Rx audio levels, stay visible, as do the performance rows.
        TextHideIf(DLinkSerialDevice.Metrics.DiagMessageGap, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.BaudRateAttributes, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.Buffer, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.ClockSyncAddress, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.ContKeyMode, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.CtsDelay, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.DataKeyMode, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.DeviceType, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.DHCPSetting, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.DLinkOnOff, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.DLinkSpeed, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.DTYPE, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.Emphasis, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.ExtensionAddress, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.ExtensionMap, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.IpAddress, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.Mode, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.ModemType, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.NetworkAddress, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.PrimaryExtensionAddress, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.PttDelay, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.RtuConfig, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.RxFrequency, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.RxTOTTimer, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.SleepMode, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.SoftCarrierDKey, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.TimeoutTimer, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.TxFrequency, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.UnitID, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.OwnerMessage, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.OwnerName, isRestricted);
        TextHideIf(DLinkSerialDevice.Metrics.Power, isRestricted);
        // The enable gates below are separate from the hide calls above, so a field can be both
        // visible and disabled. RxFrequency, for example, is shown when not restricted but can
        // only be edited when IsFreqEditAllowed is true.
        TextEnableIf(DLinkSerialDevice.Metrics.RxFrequency, isFreqEditAllowed);
        TextEnableIf(DLinkSerialDevice.Metrics.TxFrequency, isFreqEditAllowed);
        // IP address and DHCP setting can only be edited on SDx devices.
        TextEnableIf(DLinkSerialDevice.Metrics.IpAddress, isSDx);
        TextEnableIf(DLinkSerialDevice.Metrics.DHCPSetting, isSDx);
        // The extension, clock-sync and network address fields can only be edited on TransNET
        // models.
        TextEnableIf(DLinkSerialDevice.Metrics.ExtensionAddress, isTN);
        TextEnableIf(DLinkSerialDevice.Metrics.ExtensionMap, isTN);
        TextEnableIf(DLinkSerialDevice.Metrics.PrimaryExtensionAddress, isTN);
        TextEnableIf(DLinkSerialDevice.Metrics.ClockSyncAddress, isTN);
        TextEnableIf(DLinkSerialDevice.Metrics.NetworkAddress, isTN);
        // Walks every DevicePage under ControlRoot, takes each page's metric containers and then
        // each container's status panels, and keeps only the first panel found, or null if there
        // are none. The selector delegates are created on first use and cached in static fields
        // for later calls.
        var oldFoot = ControlRoot.OfType<DevicePage>()
            .SelectMany(MetricDelegateCache.PageMetricSelector ?? (MetricDelegateCache.PageMetricSelector = MetricDelegateCache.Instance.SelectContainers))
            .SelectMany(MetricDelegateCache.PanelMetricSelector ?? (MetricDelegateCache.PanelMetricSelector = MetricDelegateCache.Instance.SelectStatusPanels))
            .FirstOrDefault();
        // The null check covers the case where this runs before any page with a status panel
        // exists, so SetupForm can be called at any time without failing.
        if (oldFoot != null)
        {
            // Only the first matching status panel is toggled. It is shown for TransNET models and
            // hidden otherwise.
            oldFoot.Visible = isTN;
        }
    }

    /// <summary>
    /// Login callback for the serial controller. It returns true only when the prompt reports
    /// success, and it writes the possibly edited credentials back through the ref parameters in
    /// every case.
    /// </summary>
    private bool PromptLogin(ref string userName, ref string password)
    {
        // Parameters declared ref can't be captured by a lambda or passed through Send's single
        // state argument, so the values are copied into a LoginRequest object that both paths can
        // read and write.
        var request = new LoginRequest();
        request.UserName = userName;
        request.Password = password;
        // Succeeded starts false, so the result stays false unless a prompt path sets it.
        request.Succeeded = false;
        if (GetSyncContext() != null)
        {
            // Send blocks until request.Prompt has run on the context, so the copies back into
            // userName and password below see whatever the prompt stored.
            GetSyncContext().Send(request.Prompt, null);
        }
        else
        {
            // Without a context, the credentials dialog runs directly on the calling thread. This
            // line compiles only because UserName and Password are fields, since C# can't pass a
            // property by ref.
            request.Succeeded = CredentialsDialog.ShowCredentialsDialog(ref request.UserName, ref request.Password, false, StringTable.Get(-2109390271));
        }
        // Copying back runs on both paths, so a cancelled prompt can still change the caller's
        // values if the prompt edited them.
        userName = request.UserName;
        password = request.Password;
        return request.Succeeded;
    }

    /// <summary>
    /// Builds the three pages in order: summary, configuration, then performance. Each page goes
    /// through the same steps: define the rows, attach binders to particular metrics, create the
    /// page, then split the rows into columns. The method returns the pages in that same order.
    /// </summary>
    protected override IList<Control> BuildControls()
    {
        // Summary rows. The last-poll row has no filter or formatter. Every other row gets a
        // cached filter and a formatter with the same prefix and suffix strings, and AlarmStatus
        // is the only row in the whole view whose formatter is compact.
        var configOnTopRowAsWell = new[] {
            new MetricDefinition2(DLinkSerialDevice.Metrics.SummaryLastPoll),
            new MetricDefinition2(DLinkSerialDevice.Metrics.HardwareRevision),
            new MetricDefinition2(DLinkSerialDevice.Metrics.SoftwareRevision),
            new MetricDefinition2(DLinkSerialDevice.Metrics.SoftwareVersion),
            new MetricDefinition2(DLinkSerialDevice.Metrics.SerialNumber),
            new MetricDefinition2(DLinkSerialDevice.Metrics.DiagPort, null, MetricDelegateCache.DiagPortFilter ?? (MetricDelegateCache.DiagPortFilter = MetricDelegateCache.Instance.FilterDiagPort), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.Model),
            new MetricDefinition2(DLinkSerialDevice.Metrics.AlarmStatus, null, MetricDelegateCache.AlarmStatusFilter ?? (MetricDelegateCache.AlarmStatusFilter = MetricDelegateCache.Instance.FilterAlarmStatus), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), true)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.DiagMessageGap, null, MetricDelegateCache.DiagMessageGapFilter ?? (MetricDelegateCache.DiagMessageGapFilter = MetricDelegateCache.Instance.FilterDiagMessageGap), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.Uptime, null, MetricDelegateCache.UptimeFilter ?? (MetricDelegateCache.UptimeFilter = MetricDelegateCache.Instance.FilterUptime), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false))
        };
        // ForEachMatching applies the binder to the definitions whose metric is DiagMessageGap. It
        // runs after the array is built so that it can act on those definitions.
        configOnTopRowAsWell.ForEachMatching(DLinkSerialDevice.Metrics.DiagMessageGap, MetricDelegateCache.DiagMessageGapBinder ?? (MetricDelegateCache.DiagMessageGapBinder = MetricDelegateCache.Instance.BindDiagMessageGap));
        var newFootpanel = GetPageBuilder().CreatePage(StringTable.Get(-2109220811), ConnectionOptions.Default);
        // Column options for the summary page: Enabled is false and the selected index is 2. The
        // same settings are used for the configuration page below, while the performance page uses
        // index 1.
        var summaryOptions = new ConnectionOptions { Enabled = false };
        summaryOptions.SetSelectedIndex(2);
        // The summary split passes null where the other two pages pass a StringTable title.
        GetPageBuilder().SplitIntoColumns(newFootpanel, configOnTopRowAsWell, summaryOptions, null);

        // Configuration rows. Apart from the last-poll entry, each row uses the same filter plus
        // formatter pattern as the summary rows, with a non-compact formatter.
        var configRows = new[] {
            new MetricDefinition2(DLinkSerialDevice.Metrics.ConfigurationLastPoll),
            new MetricDefinition2(DLinkSerialDevice.Metrics.UnitID, null, MetricDelegateCache.UnitIdFilter ?? (MetricDelegateCache.UnitIdFilter = MetricDelegateCache.Instance.FilterUnitId), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.BaudRateAttributes, null, MetricDelegateCache.BaudRateFilter ?? (MetricDelegateCache.BaudRateFilter = MetricDelegateCache.Instance.FilterBaudRate), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.CtsDelay, null, MetricDelegateCache.CtsDelayFilter ?? (MetricDelegateCache.CtsDelayFilter = MetricDelegateCache.Instance.FilterCtsDelay), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.PttDelay, null, MetricDelegateCache.PttDelayFilter ?? (MetricDelegateCache.PttDelayFilter = MetricDelegateCache.Instance.FilterPttDelay), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.DeviceType, null, MetricDelegateCache.DeviceTypeFilter ?? (MetricDelegateCache.DeviceTypeFilter = MetricDelegateCache.Instance.FilterDeviceType), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.SoftCarrierDKey, null, MetricDelegateCache.SoftCarrierFilter ?? (MetricDelegateCache.SoftCarrierFilter = MetricDelegateCache.Instance.FilterSoftCarrier), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.TimeoutTimer, null, MetricDelegateCache.TimeoutTimerFilter ?? (MetricDelegateCache.TimeoutTimerFilter = MetricDelegateCache.Instance.FilterTimeoutTimer), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.ModemType, null, MetricDelegateCache.ModemTypeFilter ?? (MetricDelegateCache.ModemTypeFilter = MetricDelegateCache.Instance.FilterModemType), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.DLinkOnOff, null, MetricDelegateCache.DLinkOnOffFilter ?? (MetricDelegateCache.DLinkOnOffFilter = MetricDelegateCache.Instance.FilterDLinkOnOff), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.DLinkSpeed, null, MetricDelegateCache.DLinkSpeedFilter ?? (MetricDelegateCache.DLinkSpeedFilter = MetricDelegateCache.Instance.FilterDLinkSpeed), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.DTYPE, null, MetricDelegateCache.DTypeFilter ?? (MetricDelegateCache.DTypeFilter = MetricDelegateCache.Instance.FilterDType), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.Emphasis, null, MetricDelegateCache.EmphasisFilter ?? (MetricDelegateCache.EmphasisFilter = MetricDelegateCache.Instance.FilterEmphasis), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.ExtensionAddress, null, MetricDelegateCache.ExtensionAddressFilter ?? (MetricDelegateCache.ExtensionAddressFilter = MetricDelegateCache.Instance.FilterExtensionAddress), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.ExtensionMap, null, MetricDelegateCache.ExtensionMapFilter ?? (MetricDelegateCache.ExtensionMapFilter = MetricDelegateCache.Instance.FilterExtensionMap), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.PrimaryExtensionAddress, null, MetricDelegateCache.PrimaryExtensionFilter ?? (MetricDelegateCache.PrimaryExtensionFilter = MetricDelegateCache.Instance.FilterPrimaryExtension), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.SyncToParent, null, MetricDelegateCache.SyncToParentFilter ?? (MetricDelegateCache.SyncToParentFilter = MetricDelegateCache.Instance.FilterSyncToParent), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.NetworkAddress, null, MetricDelegateCache.NetworkAddressFilter ?? (MetricDelegateCache.NetworkAddressFilter = MetricDelegateCache.Instance.FilterNetworkAddress), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.ClockSyncAddress, null, MetricDelegateCache.ClockSyncAddressFilter ?? (MetricDelegateCache.ClockSyncAddressFilter = MetricDelegateCache.Instance.FilterClockSyncAddress), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.OwnerName, null, MetricDelegateCache.OwnerNameFilter ?? (MetricDelegateCache.OwnerNameFilter = MetricDelegateCache.Instance.FilterOwnerName), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.OwnerMessage, null, MetricDelegateCache.OwnerMessageFilter ?? (MetricDelegateCache.OwnerMessageFilter = MetricDelegateCache.Instance.FilterOwnerMessage), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.Buffer, null, MetricDelegateCache.BufferFilter ?? (MetricDelegateCache.BufferFilter = MetricDelegateCache.Instance.FilterBuffer), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.DataKeyMode, null, MetricDelegateCache.DataKeyModeFilter ?? (MetricDelegateCache.DataKeyModeFilter = MetricDelegateCache.Instance.FilterDataKeyMode), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.ContKeyMode, null, MetricDelegateCache.ContKeyModeFilter ?? (MetricDelegateCache.ContKeyModeFilter = MetricDelegateCache.Instance.FilterContKeyMode), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.Mode, null, MetricDelegateCache.ModeFilter ?? (MetricDelegateCache.ModeFilter = MetricDelegateCache.Instance.FilterMode), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.RtuConfig, null, MetricDelegateCache.RtuConfigFilter ?? (MetricDelegateCache.RtuConfigFilter = MetricDelegateCache.Instance.FilterRtuConfig), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.RFPower, null, MetricDelegateCache.RfPowerFilter ?? (MetricDelegateCache.RfPowerFilter = MetricDelegateCache.Instance.FilterRfPower), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.Power, null, MetricDelegateCache.PowerFilter ?? (MetricDelegateCache.PowerFilter = MetricDelegateCache.Instance.FilterPower), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.DC_In, null, MetricDelegateCache.DcInFilter ?? (MetricDelegateCache.DcInFilter = MetricDelegateCache.Instance.FilterDcIn), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.DC_Out, null, MetricDelegateCache.DcOutFilter ?? (MetricDelegateCache.DcOutFilter = MetricDelegateCache.Instance.FilterDcOut), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.TxFrequency, null, MetricDelegateCache.TxFrequencyFilter ?? (MetricDelegateCache.TxFrequencyFilter = MetricDelegateCache.Instance.FilterTxFrequency), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.RxFrequency, null, MetricDelegateCache.RxFrequencyFilter ?? (MetricDelegateCache.RxFrequencyFilter = MetricDelegateCache.Instance.FilterRxFrequency), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.TxAudioLevel, null, MetricDelegateCache.TxAudioLevelFilter ?? (MetricDelegateCache.TxAudioLevelFilter = MetricDelegateCache.Instance.FilterTxAudioLevel), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.RxAudioLevel, null, MetricDelegateCache.RxAudioLevelFilter ?? (MetricDelegateCache.RxAudioLevelFilter = MetricDelegateCache.Instance.FilterRxAudioLevel), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.RxTOTTimer, null, MetricDelegateCache.RxTotTimerFilter ?? (MetricDelegateCache.RxTotTimerFilter = MetricDelegateCache.Instance.FilterRxTotTimer), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.SleepMode, null, MetricDelegateCache.SleepModeFilter ?? (MetricDelegateCache.SleepModeFilter = MetricDelegateCache.Instance.FilterSleepMode), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.IpAddress, null, MetricDelegateCache.IpAddressFilter ?? (MetricDelegateCache.IpAddressFilter = MetricDelegateCache.Instance.FilterIpAddress), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.DHCPSetting, null, MetricDelegateCache.DhcpSettingFilter ?? (MetricDelegateCache.DhcpSettingFilter = MetricDelegateCache.Instance.FilterDhcpSetting), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false))
        };
        // Only these configuration metrics get binders. A definition whose metric is not named in
        // these calls keeps just its filter and formatter.
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.DLinkOnOff, MetricDelegateCache.DLinkOnOffBinder ?? (MetricDelegateCache.DLinkOnOffBinder = MetricDelegateCache.Instance.BindDLinkOnOff));
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.DataKeyMode, MetricDelegateCache.DataKeyModeBinder ?? (MetricDelegateCache.DataKeyModeBinder = MetricDelegateCache.Instance.BindDataKeyMode));
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.ContKeyMode, MetricDelegateCache.ContKeyModeBinder ?? (MetricDelegateCache.ContKeyModeBinder = MetricDelegateCache.Instance.BindContKeyMode));
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.Emphasis, MetricDelegateCache.EmphasisBinder ?? (MetricDelegateCache.EmphasisBinder = MetricDelegateCache.Instance.BindEmphasis));
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.SleepMode, MetricDelegateCache.SleepModeBinder ?? (MetricDelegateCache.SleepModeBinder = MetricDelegateCache.Instance.BindSleepMode));
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.Buffer, MetricDelegateCache.BufferBinder ?? (MetricDelegateCache.BufferBinder = MetricDelegateCache.Instance.BindBuffer));
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.CtsDelay, MetricDelegateCache.CtsDelayBinder ?? (MetricDelegateCache.CtsDelayBinder = MetricDelegateCache.Instance.BindCtsDelay));
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.PttDelay, MetricDelegateCache.PttDelayBinder ?? (MetricDelegateCache.PttDelayBinder = MetricDelegateCache.Instance.BindPttDelay));
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.SoftCarrierDKey, MetricDelegateCache.SoftCarrierBinder ?? (MetricDelegateCache.SoftCarrierBinder = MetricDelegateCache.Instance.BindSoftCarrier));
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.TimeoutTimer, MetricDelegateCache.TimeoutTimerBinder ?? (MetricDelegateCache.TimeoutTimerBinder = MetricDelegateCache.Instance.BindTimeoutTimer));
        configRows.ForEachMatching(DLinkSerialDevice.Metrics.RxTOTTimer, MetricDelegateCache.RxTotTimerBinder ?? (MetricDelegateCache.RxTotTimerBinder = MetricDelegateCache.Instance.BindRxTotTimer));
        // Configuration page, created with default connection options and laid out with the
        // disabled, index-2 column options.
        var newOldFooter = GetPageBuilder().CreatePage(StringTable.Get(-2109387693), ConnectionOptions.Default);
        var configOptions = new ConnectionOptions { Enabled = false };
        configOptions.SetSelectedIndex(2);
        GetPageBuilder().SplitIntoColumns(newOldFooter, configRows, configOptions, StringTable.Get(-2109220825));

        // Performance rows, converted to a List before binders are attached to RSSI and
        // Temperature. SNR gets no binder.
        var performanceRows = new[] {
            new MetricDefinition2(DLinkSerialDevice.Metrics.PerformanceLastPoll),
            new MetricDefinition2(DLinkSerialDevice.Metrics.RSSI, null, MetricDelegateCache.RssiFilter ?? (MetricDelegateCache.RssiFilter = MetricDelegateCache.Instance.FilterRssi), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.SNR, null, MetricDelegateCache.SnrFilter ?? (MetricDelegateCache.SnrFilter = MetricDelegateCache.Instance.FilterSnr), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false)),
            new MetricDefinition2(DLinkSerialDevice.Metrics.Temperature, null, MetricDelegateCache.TemperatureFilter ?? (MetricDelegateCache.TemperatureFilter = MetricDelegateCache.Instance.FilterTemperature), CreateFormatter(StringTable.Get(-2109360053), StringTable.Get(-2109365391), false))
        }.ToList();
        performanceRows.ForEachMatching(DLinkSerialDevice.Metrics.RSSI, MetricDelegateCache.RssiBinder ?? (MetricDelegateCache.RssiBinder = MetricDelegateCache.Instance.BindRssi));
        performanceRows.ForEachMatching(DLinkSerialDevice.Metrics.Temperature, MetricDelegateCache.TemperatureBinder ?? (MetricDelegateCache.TemperatureBinder = MetricDelegateCache.Instance.BindTemperature));
        // The performance page's own options use DisplayMode.Normal. These are separate from the
        // column options, which have Enabled false and selected index 1.
        var pageOptions = new ConnectionOptions();
        pageOptions.SetFormatter(DisplayMode.Normal);
        var dataSeriesTab = GetPageBuilder().CreatePage(StringTable.Get(-2109386473), pageOptions);
        var performanceOptions = new ConnectionOptions();
        performanceOptions.SetSelectedIndex(1);
        performanceOptions.Enabled = false;
        GetPageBuilder().SplitIntoColumns(dataSeriesTab, performanceRows, performanceOptions, StringTable.Get(-2109220825));
        // Adds a chart to the performance page at position 1, 1 and plots RSSI and SNR as column
        // series, next to the rows split out above.
        var thisPanel = GetPageBuilder().AddChart(dataSeriesTab, 1, 1, StringTable.Get(-2109220825), ConnectionOptions.Default);
        GetPageBuilder().AddSeries(thisPanel, DLinkSerialDevice.Metrics.RSSI, StringTable.Get(-2109371403), SeriesChartType.Column);
        GetPageBuilder().AddSeries(thisPanel, DLinkSerialDevice.Metrics.SNR, StringTable.Get(-2109371489), SeriesChartType.Column);
        // Zone panel placed at the container's top-left. SetupForm later toggles the first
        // StatusPanel it finds under the pages.
        var repeaterGroup = new StatusPanel { Top = 0, Left = 0 };
        // The container is 300 high. Its VisibleChanged handler is the shared cached delegate, so
        // every view built this way subscribes the same instance.
        var repeaterDP = new IMetricContainer(dataSeriesTab) { Height = 300 };
        repeaterDP.VisibleChanged += MetricDelegateCache.VisibleChangedHandler ?? (MetricDelegateCache.VisibleChangedHandler = MetricDelegateCache.Instance.OnContainerVisibleChanged);
        repeaterDP.Controls.Add(repeaterGroup);
        var groupOptions = new ConnectionOptions();
        // The column filter always returns the device's current IsTransNETModel result and ignores
        // the metric info it receives.
        groupOptions.SetFilter(IsTransNetVisible);
        // Places the zone container as a column panel at offset 375, 0 on the performance page.
        dataSeriesTab.AddColumnPanel(repeaterDP, 375, 0, StringTable.Get(-2109220846), groupOptions);
        // Binds eight zones with three metrics each (Tx, Rx, Error) to the matching buttons, 24
        // bindings in all. A new zone needs both a Metrics entry and a button on StatusPanel.
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_1_Tx, repeaterGroup.btnZone1Transmit);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_1_Rx, repeaterGroup.btnZone1Receive);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_1_Error, repeaterGroup.btnZone1Error);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_2_Tx, repeaterGroup.btnZone2Transmit);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_2_Rx, repeaterGroup.btnZone2Receive);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_2_Error, repeaterGroup.btnZone2Error);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_3_Tx, repeaterGroup.btnZone3Transmit);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_3_Rx, repeaterGroup.btnZone3Receive);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_3_Error, repeaterGroup.btnZone3Error);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_4_Tx, repeaterGroup.btnZone4Transmit);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_4_Rx, repeaterGroup.btnZone4Receive);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_4_Error, repeaterGroup.btnZone4Error);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_5_Tx, repeaterGroup.btnZone5Transmit);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_5_Rx, repeaterGroup.btnZone5Receive);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_5_Error, repeaterGroup.btnZone5Error);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_6_Tx, repeaterGroup.btnZone6Transmit);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_6_Rx, repeaterGroup.btnZone6Receive);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_6_Error, repeaterGroup.btnZone6Error);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_7_Tx, repeaterGroup.btnZone7Transmit);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_7_Rx, repeaterGroup.btnZone7Receive);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_7_Error, repeaterGroup.btnZone7Error);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_8_Tx, repeaterGroup.btnZone8Transmit);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_8_Rx, repeaterGroup.btnZone8Receive);
        dataSeriesTab.BindMetric(DLinkSerialDevice.Metrics.Zone_8_Error, repeaterGroup.btnZone8Error);
        return new List<Control>() { newFootpanel, newOldFooter, dataSeriesTab };
    }

    /// <summary>
    /// Packages the prefix, suffix and compact flag into a new MetricFormatter and returns that
    /// instance's Format method as a delegate. Each call creates a separate formatter, so the rows
    /// don't share formatter state.
    /// </summary>
    private Func<DeviceState, string> CreateFormatter(string prefix, string suffix, bool isCompact)
    {
        return new MetricFormatter { Prefix = prefix, Suffix = suffix, IsCompact = isCompact }.Format;
    }

    /// <summary>
    /// Handler for the confirm-flagged action registered in InitializeDevice. The state argument is
    /// ignored, and the action name is sent to RequestAction with a null second argument.
    /// </summary>
    private void ResetRequested(object state)
    {
        RequestAction(StringTable.Get(-2109220372), null);
    }

    /// <summary>
    /// Nullable-bool filter that ignores the metric info and returns the device's TransNET flag at
    /// the moment it is evaluated.
    /// </summary>
    private bool? IsTransNetVisible(DeviceMetricInfo info)
    {
        return GetDevice().IsTransNETModel();
    }

    [Serializable]
    private sealed partial class MetricDelegateCache
    {
        /// <summary>
        /// SeriesSelector is declared alongside the other selectors, but nothing in this view
        /// assigns or reads it.
        /// </summary>
        public static Func<KeyValuePair<string, List<IMetricContainer>>, IEnumerable<IMetricContainer>> SeriesSelector;
        /// <summary>
        /// The page and panel selectors feed the two SelectMany steps in SetupForm that find the
        /// zone status panel.
        /// </summary>
        public static Func<DevicePage, IEnumerable<IMetricContainer>> PageMetricSelector;
        public static Func<IMetricContainer, IEnumerable<StatusPanel>> PanelMetricSelector;
        /// <summary>
        /// Filter slots, one per filtered metric row. Each is passed to MetricDefinition2 together
        /// with a formatter.
        /// </summary>
        public static Func<DeviceState, bool> DiagPortFilter;
        public static Func<DeviceState, bool> AlarmStatusFilter;
        public static Func<DeviceState, bool> DiagMessageGapFilter;
        public static Func<DeviceState, bool> UptimeFilter;
        /// <summary>
        /// Binder slots. Each is applied through ForEachMatching only to the definitions whose
        /// metric matches.
        /// </summary>
        public static Action<MetricDefinition2> DiagMessageGapBinder;
        public static Func<DeviceState, bool> UnitIdFilter;
        public static Func<DeviceState, bool> BaudRateFilter;
        public static Func<DeviceState, bool> CtsDelayFilter;
        public static Func<DeviceState, bool> PttDelayFilter;
        public static Func<DeviceState, bool> DeviceTypeFilter;
        public static Func<DeviceState, bool> SoftCarrierFilter;
        public static Func<DeviceState, bool> TimeoutTimerFilter;
        public static Func<DeviceState, bool> ModemTypeFilter;
        public static Func<DeviceState, bool> DLinkOnOffFilter;
        public static Func<DeviceState, bool> DLinkSpeedFilter;
        public static Func<DeviceState, bool> DTypeFilter;
        public static Func<DeviceState, bool> EmphasisFilter;
        public static Func<DeviceState, bool> ExtensionAddressFilter;
        public static Func<DeviceState, bool> ExtensionMapFilter;
        public static Func<DeviceState, bool> PrimaryExtensionFilter;
        public static Func<DeviceState, bool> SyncToParentFilter;
        public static Func<DeviceState, bool> NetworkAddressFilter;
        public static Func<DeviceState, bool> ClockSyncAddressFilter;
        public static Func<DeviceState, bool> OwnerNameFilter;
        public static Func<DeviceState, bool> OwnerMessageFilter;
        public static Func<DeviceState, bool> BufferFilter;
        public static Func<DeviceState, bool> DataKeyModeFilter;
        public static Func<DeviceState, bool> ContKeyModeFilter;
        public static Func<DeviceState, bool> ModeFilter;
        public static Func<DeviceState, bool> RtuConfigFilter;
        public static Func<DeviceState, bool> RfPowerFilter;
        public static Func<DeviceState, bool> PowerFilter;
        public static Func<DeviceState, bool> DcInFilter;
        public static Func<DeviceState, bool> DcOutFilter;
        public static Func<DeviceState, bool> TxFrequencyFilter;
        public static Func<DeviceState, bool> RxFrequencyFilter;
        public static Func<DeviceState, bool> TxAudioLevelFilter;
        public static Func<DeviceState, bool> RxAudioLevelFilter;
        public static Func<DeviceState, bool> RxTotTimerFilter;
        public static Func<DeviceState, bool> SleepModeFilter;
        public static Func<DeviceState, bool> IpAddressFilter;
        public static Func<DeviceState, bool> DhcpSettingFilter;
        public static Action<MetricDefinition2> DLinkOnOffBinder;
        public static Action<MetricDefinition2> DataKeyModeBinder;
        public static Action<MetricDefinition2> ContKeyModeBinder;
        public static Action<MetricDefinition2> EmphasisBinder;
        public static Action<MetricDefinition2> SleepModeBinder;
        public static Action<MetricDefinition2> BufferBinder;
        public static Action<MetricDefinition2> CtsDelayBinder;
        public static Action<MetricDefinition2> PttDelayBinder;
        public static Action<MetricDefinition2> SoftCarrierBinder;
        public static Action<MetricDefinition2> TimeoutTimerBinder;
        public static Action<MetricDefinition2> RxTotTimerBinder;
        public static Func<DeviceState, bool> RssiFilter;
        public static Func<DeviceState, bool> SnrFilter;
        public static Func<DeviceState, bool> TemperatureFilter;
        public static Action<MetricDefinition2> RssiBinder;
        public static Action<MetricDefinition2> TemperatureBinder;
        /// <summary>
        /// Shared handler attached to the zone container's VisibleChanged event in BuildControls.
        /// </summary>
        public static EventHandler VisibleChangedHandler;
        /// <summary>
        /// This single instance is the target of every cached delegate. Its fields are static, so
        /// the cache is shared by all views in the process.
        /// </summary>
        public static readonly MetricDelegateCache Instance = new MetricDelegateCache();

        public MetricDelegateCache()
        {
        }
    }

    private sealed partial class LoginRequest
    {
        /// <summary>
        /// Starts false in PromptLogin and becomes true only when a prompt path reports success.
        /// </summary>
        public bool Succeeded;
        /// <summary>
        /// UserName and Password must stay fields, not properties, because PromptLogin passes them
        /// by ref to ShowCredentialsDialog.
        /// </summary>
        public string UserName;
        public string Password;

        public LoginRequest()
        {
        }
    }

    private sealed partial class MetricFormatter
    {
        /// <summary>
        /// These settings are filled by CreateFormatter and read when the returned Format delegate
        /// runs. Every formatter in this view gets the same Prefix and Suffix strings.
        /// </summary>
        public string Prefix;
        public string Suffix;
        /// <summary>
        /// IsCompact is true only for the AlarmStatus row.
        /// </summary>
        public bool IsCompact;
    }
}
