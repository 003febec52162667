/*
 * Builds the device view for a GEOrbitDynamicDevice and wires its menu actions. The constructor
 * registers actions. BuildControls snapshots the gev_cfgStatus values into cfgStatus, adds metric
 * and page buttons, and records each page's metrics in uiMetrics. GetPollMetrics later reads
 * uiMetrics to poll only the open page's metrics. OnHiddenDeviceTabFilter uses cfgStatus to decide
 * which status tabs are shown. HandleDeviceMetricValueSet refreshes that snapshot and the tabs
 * when the status set changes. The config actions check for a master user, pick a file, and either
 * send a modulator config or run a command over SSH built from the transfer-protocol settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Views;
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools;
using Renci.SshNet;

internal sealed partial class DeviceViewModel : DeviceViewBuilder<GEOrbitDynamicDevice>
{
    /// <summary>
    /// Kept so HandleDeviceMetricValueSet can update the automatic modulator-config action as the
    /// Tx lock status changes; the constructor creates it with false as the first Update argument.
    /// </summary>
    private readonly ActionItem haltAction;
    /// <summary>
    /// Snapshot of the gev_cfgStatus metric values. It is read by the tab filter and by the change
    /// check, and replaced only in BuildControls and when that check sees a different value set.
    /// </summary>
    private Dictionary<string, string> cfgStatus = new Dictionary<string, string>();
    /// <summary>
    /// Maps each page id assigned in BuildControls to the distinct metrics of its tsDvb area.
    /// GetPollMetrics looks pages up here.
    /// </summary>
    private readonly Dictionary<UIPage, List<DeviceMetric>> uiMetrics = new Dictionary<UIPage, List<DeviceMetric>>();

    public DeviceViewModel()
    {
        this.CreateFuncUIAction(ActionItem.Keys.NameKeyA, () => new NewGEOrbitDynDevice());
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, (Func<object>)null);

        this.CreateUIActionWithCallback(ActionItem.Keys.NameKeyD, null, this.ClearServerConfig);
        this.CreateUIActionWithCallback(ActionItem.Keys.NameKeyE, null, this.ApplyServerConfig)
            .Update(true, AppContext.IsMasterUser());

        // Both F-key actions call ApplyModulatorConfig. That handler asks about pilot data only
        // when its state equals "APPLY_MODULATOR_CONFIG".
        this.CreateUIActionWithHandler(
            ActionItem.Keys.NameKeyF,
            "APPLY_MODULATOR_CONFIG",
            StringTable.Get(-2109221569),
            ActionFlags.Menu,
            this.ApplyModulatorConfig)
                .Update(true, AppContext.IsMasterUser());

        haltAction = this.CreateUIActionWithHandler(
            ActionItem.Keys.NameKeyF,
            "APPLY_MODULATOR_CONFIG_AUTO",
            StringTable.Get(-2109221604),
            ActionFlags.Menu,
            this.ApplyModulatorConfig)
                .Update(false, AppContext.IsMasterUser());

        this.CreateFuncUIAction(ActionItem.Keys.NameKeyG, () => new GEOrbitDynamicDevice());
        // These named actions are reached through RequestAction from the device id and model
        // metric buttons added in BuildControls.
        this.RegisterAction("APPLY_MODULATOR_CONFIG_TO_SERVER", this.ApplyModulatorConfigToServer);
        this.RegisterAction(StringTable.Get(-2109345361), this.ShowConfigurationView);
    }

    protected override void AttachMetricEvents()
    {
        base.AttachMetricEvents();

        // Subscribed after the base events so gev_operationIsReady updates can refresh the status
        // snapshot and tabs.
        this.Device.MetricValueSet += this.HandleDeviceMetricValueSet;
    }

    protected override IEnumerable<DeviceView> GetViewsToRender(List<DeviceView> views)
    {
        var custom = new List<DeviceView>();
        foreach (var v in views)
        {
            // Only views the tab filter accepts are rendered; titles it does not recognise always
            // pass.
            if (this.OnHiddenDeviceTabFilter(v.Title))
            {
                custom.Add(v);
            }
        }

        return custom;
    }

    protected override IList<Control> BuildControls()
    {
        // Loaded before the base controls are built so any tab filtering during that build sees
        // the current status; an absent metric yields an empty map, which hides all five status
        // tabs.
        if (!this.Device.MetricValues.TryGetValue(
            this.Device.LookupMetric("gev_cfgStatus"),
            out this.cfgStatus))
        {
            this.cfgStatus = new Dictionary<string, string>();
        }

        var defaultControls = base.BuildControls();
        var defaultTabStrips = defaultControls.OfType<DevicePage>().ToList();

        var tsDetails = defaultTabStrips.FirstOrDefault(c => c.Name == "tsDevice");
        if (tsDetails != null)
        {
            this.GetPageBuilder().AddMetricButton(
                tsDetails,
                this.Device.LookupMetric("3fDeviceId"),
                "lblDeviceId",
                100,
                this.RequestApplyModulatorConfigToServer,
                true);
            this.GetPageBuilder().AddMetricButton(
                tsDetails,
                this.Device.LookupMetric("3fDeviceModel"),
                "lblDeviceModelCode",
                100,
                this.RequestShowConfigurationView,
                false);
        }

        // Page ids start at 11 and advance once per tab strip, whether or not it gets a button, so
        // strip i maps to page 11 + i; with three strips, strip 2 is page 13.
        var page = (UIPage)11;

        for (var i = 0; i < defaultTabStrips.Count; i++)
        {
            if (defaultTabStrips[i].IsHidden("tsDvb"))
            {
                // Copied because page keeps changing after this iteration; a lambda capturing page
                // directly would see its final value.
                var currentPage = page;
                this.GetPageBuilder().AddPageButton(
                    defaultTabStrips[i],
                    "tsDvb",
                    StringTable.Get(-2109395024),
                    85,
                    () => this.ShowPageDetails(currentPage));

                // Distinct drops repeated metrics, and the indexer below overwrites any earlier
                // list for the same page.
                var metricList = defaultTabStrips[i]
                    .RetrieveSortedMetrics("tsDvb")
                    .Select(m => (DeviceMetric)m)
                    .Distinct()
                    .ToList();

                // Used by 'GetMetricsFor'.
                this.uiMetrics[currentPage] = metricList;
            }

            page = (UIPage)((int)page + 1);
        }

        return defaultControls;
    }

    protected override void AddSpecialMetrics(
        List<MetricDefinition2> normalizedMetrics,
        DeviceView view,
        DeviceViewArea area,
        ViewColumn viewColumn,
        int columnIndex)
    {
        base.AddSpecialMetrics(
            normalizedMetrics,
            view,
            area,
            viewColumn,
            columnIndex);

        // Only the first column of a tsDvb area gets the extra metric, so it appears once per
        // area.
        if (area.Title == "tsDvb" && columnIndex == 0)
        {
            var metrics = this.Device.GetSpecialMetric(
                (MetricValueMeaning)2,
                new MetricRetrieveOptions() { RefineByTabName = view.Title });

            // Only the first special metric in this tab whose display name is exactly "Enable" is
            // used; it is inserted at index 0 so it is listed ahead of the others.
            var equalsDisplayName = metrics.Where(m => m.GetMetricMetadata().DisplayName == "Enable").FirstOrDefault();

            var cs = equalsDisplayName;

            if (cs != null)
            {
                normalizedMetrics.Insert(0, new MetricDefinition2(cs));
            }
        }
    }

    protected override IEnumerable<DeviceMetric> GetPollMetrics(
        NavigationState state)
    {
        // For custom views only the metrics recorded for the current page are polled; a page with
        // no entry polls nothing, because an empty list is returned instead of falling back to the
        // base list.
        if (state.GetDevice() == MetricValueKind.Custom)
        {
            List<DeviceMetric> metricList;
            if (!this.uiMetrics.TryGetValue(state.GetCurrentPage(), out metricList))
            {
                metricList = new List<DeviceMetric>();
            }

            return metricList;
        }

        return base.GetPollMetrics(state);
    }

    /// <summary>
    /// Applies the modulator config.
    /// </summary>
    /// <param name="state">The state.</param>
    private void ApplyModulatorConfig(object state)
    {
        // Checked before any prompt, so a non-master user gets an exception rather than a file
        // picker.
        if (!AppContext.IsMasterUser())
        {
            throw new Exception("Device Control is only authorized to Master Administrator.");
        }

        var action = state as string;
        if (action == null || string.IsNullOrWhiteSpace(action))
        {
            throw new Exception("Device action is invalid/NULL.");
        }

        var dir = string.Empty;
        // The picker starts in the UPLOAD folder under the current directory; closing it returns
        // silently, without a message.
        if (!ItemPickerForm.ChooseFile(
            Path.Combine(Environment.CurrentDirectory, "UPLOAD"),
            StringTable.Get(-2109221827),
            "Modulator Configuration",
            ref dir))
        {
            return;
        }

        var removePilotData = false;
        // The automatic variant skips this prompt and always sends with removePilotData false. Yes
        // sets it true, No leaves it false, and Cancel aborts with a notice.
        if (action == "APPLY_MODULATOR_CONFIG")
        {
            var result = MessageBox.Show(
                "Would you like to remove pilot data from the configuration before sending?",
                "Confirmation",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);

            if (result == DialogResult.Cancel)
            {
                MessageBox.Show(
                    "Send Modulator Config operation has been cancelled.",
                    "Confirmation",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                return;
            }

            removePilotData = result == DialogResult.Yes;
        }

        // The confirmation below is shown whenever this overload returns without throwing.
        this.ApplyModulatorConfig(action, dir, removePilotData);

        MessageBox.Show(
                "Modulator Configuration has been sent.",
                StringTable.Get(-2109221967),
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Applies the server config.
    /// </summary>
    /// <param name="state">The state.</param>
    /// <exception cref="System.Exception">Device Control is only authorized to Master Administrator.</exception>
    private void ApplyServerConfig(object state)
    {
        if (!AppContext.IsMasterUser())
        {
            throw new Exception("Device Control is only authorized to Master Administrator.");
        }

        // Settings are reloaded from the ini file before the transfer settings are resolved, so
        // the latest saved values are used.
        DefaultSettings.ReadFromIni();

        string username, password, ipAddress;
        this.ResolveTransferProtocolSettings(out ipAddress, out username, out password);

        // The default file name offered is the device IP address followed by a suffix from the
        // string table.
        var dir = this.Device.GetIpAddress() + StringTable.Get(-2109221974);
        if (!ItemPickerForm.ChooseFile(
            Path.Combine(Environment.CurrentDirectory, "UPLOAD"),
            StringTable.Get(-2109222014),
            StringTable.Get(-2109222002),
            ref dir))
        {
            return;
        }

        // The first argument true selects applying; ClearServerConfig passes false with the same
        // default name.
        var command = OrbitRadioHelper.BuildConfigurationCommand(
            true,
            dir,
            ipAddress,
            username,
            password);

        // Success is reported only when ExecuteCommand returns true; on failure it has already
        // logged the error and shown it.
        if (ExecuteCommand(command))
        {
            MessageBox.Show(
                "Server Configuration has been applied.",
                StringTable.Get(-2109222312),
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Clears the server configuration.
    /// </summary>
    /// <param name="state">The state.</param>
    private void ClearServerConfig(object state)
    {
        // Clearing requires a master user, like applying.
        if (!AppContext.IsMasterUser())
        {
            throw new Exception("Device Control is only authorized to Master Administrator.");
        }

        string username, password, ipAddress;
        this.ResolveTransferProtocolSettings(out ipAddress, out username, out password);

        // No file is picked here; the command always targets the default name built from the
        // device IP address.
        var command = OrbitRadioHelper.BuildConfigurationCommand(
            false,
            this.Device.GetIpAddress() + StringTable.Get(-2109221974),
            ipAddress,
            username,
            password);

        if (ExecuteCommand(command))
        {
            MessageBox.Show(
                "Server Configuration has been cleared.",
                StringTable.Get(-2109222312),
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Shows the production configuration read from the device.
    /// </summary>
    /// <param name="state">The state.</param>
    private void ApplyModulatorConfigToServer(object state)
    {
        // The device id metric's value is parsed as the production configuration; a blank value
        // means nothing is shown.
        var metricValues = this.Device.MetricValues.GetMetricValue(
            this.Device.LookupMetric("3fDeviceId"));

        if (string.IsNullOrWhiteSpace(metricValues))
        {
            return;
        }

        var d = OrbitRadioHelper.ParseProductionConfiguration(metricValues);
        // Merges each burst's FEC pair into one line, only when both keys exist. Inner "X" and
        // Outer "Y" become "X for Outer FEC Y", and the outer key is removed.
        if (d.ContainsKey("Burst 1 Inner FEC Type") &&
            d.ContainsKey("Burst 1 Outer FEC Type"))
        {
            d["Burst 1 Inner FEC Type"] = d["Burst 1 Inner FEC Type"] + " for Outer FEC " + d["Burst 1 Outer FEC Type"];
            d.Remove("Burst 1 Outer FEC Type");
        }

        if (d.ContainsKey("Burst 2 Inner FEC Type") &&
            d.ContainsKey("Burst 2 Outer FEC Type"))
        {
            d["Burst 2 Inner FEC Type"] = d["Burst 2 Inner FEC Type"] + " for Outer FEC " + d["Burst 2 Outer FEC Type"];
            d.Remove("Burst 2 Outer FEC Type");
        }

        var settings = new List<string>();
        var values = new List<string>();

        // Labels and values go into parallel lists in the dictionary's enumeration order, so the
        // two joined strings line up entry by entry in the dialog.
        foreach (var v in d)
        {
            settings.Add(v.Key + ": ");
            values.Add(v.Value);
        }

        DialogService.ShowInputDialog(
            StringTable.Get(-2109221319),
            StringTable.Get(-2109222624),
            string.Join(StringTable.Get(-2109349959), settings),
            string.Join(StringTable.Get(-2109349959), values));
    }

    private void ShowConfigurationView(object state)
    {
        this.ShowConfiguration();
    }

    private void ResolveTransferProtocolSettings(
        out string ipAddress,
        out string username,
        out string password)
    {
        var s = AppContext.GetSettings();

        // First pass: the global FTPCfgProtocol setting picks SFTP or TFTP; only SFTP carries
        // credentials, and TFTP leaves both null.
        ipAddress = s.Common.FTPCfgProtocol == "SFTP"
            ? s.SFTP.IPAddress
            : s.TFTP.IPAddress;

        username = null;
        password = null;

        if (s.Common.FTPCfgProtocol == "SFTP")
        {
            // Blank SFTP credentials fall back to a string-table value; a stored password is
            // passed through Strings.Unhash first.
            username = string.IsNullOrWhiteSpace(s.SFTP.Username)
                ? StringTable.Get(-2109396113)
                : s.SFTP.Username;

            password = string.IsNullOrWhiteSpace(s.SFTP.Password)
                ? StringTable.Get(-2109396113)
                : Strings.Unhash(s.SFTP.Password);
        }

        // Second pass: if the device's own protocol ends with the string-table suffix, it
        // overrides the first pass, choosing SFTP settings only when it equals "SFTP" exactly and
        // TFTP otherwise.
        var tm = this.Device.GetConfigProtocol();
        if (tm.EndsWith(StringTable.Get(-2109222648)))
        {
            ipAddress = tm == "SFTP"
                ? s.SFTP.IPAddress
                : s.TFTP.IPAddress;

            if (tm == "SFTP")
            {
                username = string.IsNullOrWhiteSpace(s.SFTP.Username)
                ? StringTable.Get(-2109396113)
                : s.SFTP.Username;

                password = string.IsNullOrWhiteSpace(s.SFTP.Password)
                    ? StringTable.Get(-2109396113)
                    : Strings.Unhash(s.SFTP.Password);
            }
            else
            {
                username = password = null;
            }
        }
    }

    /// <summary>
    /// Executes a command on the device over SSH.
    /// </summary>
    /// <param name="commandLine">The command line.</param>
    /// <returns><see langword="true"/> if the command has been executed; otherwise, <see langword="false"/>.</returns>
    private bool ExecuteCommand(string commandLine)
    {
        try
        {
            // Connection details come from the device through SshConnectionBuilder. The using
            // block disposes the client even when Connect or Execute throws.
            using (var sshClient = new SshClient(SshConnectionBuilder.Build(this.Device)))
            {
                sshClient.Connect();
                var command = sshClient.CreateCommand(commandLine);
                command.Execute();
                sshClient.Disconnect();
            }

            // True means no exception was thrown while connecting, running or disconnecting; the
            // command's exit status and output are not read.
            return true;
        }
        catch (Exception ex)
        {
            AppContext.GetLogger().Error(ex, "Configuration process has been aborted.");
            MessageBox.Show(ex.Message, "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        return false;
    }

    /// <summary>
    /// Decorates the call to check if the metric needs to be
    /// changed with respect to its default value.
    /// </summary>
    /// <param name="metric">The metric to be checked.</param>
    /// <returns>
    /// <see langword="true"/> if the metric's default value needs to be changed; otherwise, <see langword="false"/>.
    /// </returns>
    private Func<DeviceMetricInfo, bool?> DecorateCheckMetricDefaultValue(SnmpMetric metric)
    {
        // Binds the metric so the returned delegate takes only the metric info and forwards each
        // call to OnCheckMetricDefaultValue.
        return r => this.OnCheckMetricDefaultValue(metric, r);
    }

    private void HandleDeviceMetricValueSet(object sender, MetricValueSetEventArgs e)
    {
        // Only gev_operationIsReady updates trigger a status check; other metric updates are
        // ignored here.
        if (e.Metric.Name == "gev_operationIsReady")
        {
            Dictionary<string, string> currentValue;
            if (!this.Device.MetricValues.TryGetValue(
            this.Device.LookupMetric("gev_cfgStatus"),
            out currentValue))
            {
                currentValue = new Dictionary<string, string>();
            }

            // This counts status values that were added or removed since the last snapshot, so
            // either change triggers a tab refresh.
            var newMetricInactive = currentValue.Values.Distinct().Except(this.cfgStatus.Values.Distinct()).Count()
                + this.cfgStatus.Values.Distinct().Except(currentValue.Values.Distinct()).Count();
            if (newMetricInactive > 0)
            {
                this.cfgStatus = currentValue;
                this.OnRefreshDeviceTabs();
            }

            // The first argument tracks whether any status value is Tx-locked, and the second
            // keeps the action's current enabled state; this runs on every readiness update, even
            // when nothing changed.
            this.haltAction.Update(this.cfgStatus.Values.Any(ElementExtension.IsTxLocked), this.haltAction.IsEnabled());
        }
    }

    /// <summary>
    /// True keeps a tab. Each of the five status tabs is kept only if some status value passes its
    /// predicate, so an empty snapshot hides them all.
    /// </summary>
    private bool OnHiddenDeviceTabFilter(string name)
    {
        const string TxStatus = "dTx Info";
        const string RxStatus = "Rx Info";
        const string ConfigStatus = "Cfg Status";
        const string TpcStatus = "Tpc Info";
        const string RedundancyStatus = "Redundancy";

        switch (name)
        {
            case TxStatus:
                return this.cfgStatus.Values.Any(ElementExtension.IsTxLocked);
            case RxStatus:
                return this.cfgStatus.Values.Any(ElementExtension.IsRxLocked);
            case ConfigStatus:
                return this.cfgStatus.Values.Any(ElementExtension.IsModulatorConfigAvailable);
            case TpcStatus:
                return this.cfgStatus.Values.Any(ElementExtension.IsTpcConfigAvailable);
            case RedundancyStatus:
                return this.cfgStatus.Values.Any(ElementExtension.IsRedundancyUnit);
            default:
                return true;
        }
    }

    /// <summary>
    /// Callback for the device id metric button; it routes through the registered action rather
    /// than calling the handler directly.
    /// </summary>
    private void RequestApplyModulatorConfigToServer()
    {
        this.RequestAction("APPLY_MODULATOR_CONFIG_TO_SERVER", null);
    }

    private void RequestShowConfigurationView()
    {
        this.RequestAction(StringTable.Get(-2109345361), null);
    }
}
