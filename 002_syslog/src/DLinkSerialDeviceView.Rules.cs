using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static NarrowbandRowFormats;

/// <summary>
/// The D-Link serial radio view's row rules (DLinkSerialDeviceView.cs holds the rest): a row shows
/// a state that holds a value; switches, timers and readings get their widgets; values are framed
/// by the formatter's prefix and suffix.
/// </summary>
internal sealed partial class DLinkSerialDeviceView
{
    private sealed partial class MetricDelegateCache
    {
        /// <summary>
        /// A row shows only when the primary text is non-null and non-empty. Whitespace alone still
        /// counts as a value.
        /// </summary>
        private static bool HasValue(DeviceState state)
        {
            return !string.IsNullOrEmpty(state.GetPrimaryText());
        }
        /// <summary>
        /// Every metric uses the same rule. A metric that needs another rule gets its own body here
        /// instead of HasValue.
        /// </summary>
        public bool FilterAlarmStatus(DeviceState state) => HasValue(state);
        public bool FilterBaudRate(DeviceState state) => HasValue(state);
        public bool FilterBuffer(DeviceState state) => HasValue(state);
        public bool FilterClockSyncAddress(DeviceState state) => HasValue(state);
        public bool FilterContKeyMode(DeviceState state) => HasValue(state);
        public bool FilterCtsDelay(DeviceState state) => HasValue(state);
        public bool FilterDLinkOnOff(DeviceState state) => HasValue(state);
        public bool FilterDLinkSpeed(DeviceState state) => HasValue(state);
        public bool FilterDType(DeviceState state) => HasValue(state);
        public bool FilterDataKeyMode(DeviceState state) => HasValue(state);
        public bool FilterDcIn(DeviceState state) => HasValue(state);
        public bool FilterDcOut(DeviceState state) => HasValue(state);
        public bool FilterDeviceType(DeviceState state) => HasValue(state);
        public bool FilterDhcpSetting(DeviceState state) => HasValue(state);
        public bool FilterDiagMessageGap(DeviceState state) => HasValue(state);
        public bool FilterDiagPort(DeviceState state) => HasValue(state);
        public bool FilterEmphasis(DeviceState state) => HasValue(state);
        public bool FilterExtensionAddress(DeviceState state) => HasValue(state);
        public bool FilterExtensionMap(DeviceState state) => HasValue(state);
        public bool FilterIpAddress(DeviceState state) => HasValue(state);
        public bool FilterMode(DeviceState state) => HasValue(state);
        public bool FilterModemType(DeviceState state) => HasValue(state);
        public bool FilterNetworkAddress(DeviceState state) => HasValue(state);
        public bool FilterOwnerMessage(DeviceState state) => HasValue(state);
        public bool FilterOwnerName(DeviceState state) => HasValue(state);
        public bool FilterPower(DeviceState state) => HasValue(state);
        public bool FilterPrimaryExtension(DeviceState state) => HasValue(state);
        public bool FilterPttDelay(DeviceState state) => HasValue(state);
        public bool FilterRfPower(DeviceState state) => HasValue(state);
        public bool FilterRssi(DeviceState state) => HasValue(state);
        public bool FilterRtuConfig(DeviceState state) => HasValue(state);
        public bool FilterRxAudioLevel(DeviceState state) => HasValue(state);
        public bool FilterRxFrequency(DeviceState state) => HasValue(state);
        public bool FilterRxTotTimer(DeviceState state) => HasValue(state);
        public bool FilterSleepMode(DeviceState state) => HasValue(state);
        public bool FilterSnr(DeviceState state) => HasValue(state);
        public bool FilterSoftCarrier(DeviceState state) => HasValue(state);
        public bool FilterSyncToParent(DeviceState state) => HasValue(state);
        public bool FilterTemperature(DeviceState state) => HasValue(state);
        public bool FilterTimeoutTimer(DeviceState state) => HasValue(state);
        public bool FilterTxAudioLevel(DeviceState state) => HasValue(state);
        public bool FilterTxFrequency(DeviceState state) => HasValue(state);
        public bool FilterUnitId(DeviceState state) => HasValue(state);
        public bool FilterUptime(DeviceState state) => HasValue(state);

        /// <summary>
        /// On/off settings get a switch widget.
        /// </summary>
        public void BindDLinkOnOff(MetricDefinition2 item) => Switch(item);
        public void BindDataKeyMode(MetricDefinition2 item) => Switch(item);
        public void BindContKeyMode(MetricDefinition2 item) => Switch(item);
        public void BindEmphasis(MetricDefinition2 item) => Switch(item);
        public void BindSleepMode(MetricDefinition2 item) => Switch(item);
        public void BindBuffer(MetricDefinition2 item) => Switch(item);
        public void BindSoftCarrier(MetricDefinition2 item) => Switch(item);
        /// <summary>
        /// Delays and timers are edited as text.
        /// </summary>
        public void BindDiagMessageGap(MetricDefinition2 item) => Text(item);
        public void BindCtsDelay(MetricDefinition2 item) => Text(item);
        public void BindPttDelay(MetricDefinition2 item) => Text(item);
        public void BindTimeoutTimer(MetricDefinition2 item) => Text(item);
        public void BindRxTotTimer(MetricDefinition2 item) => Text(item);

        /// <summary>
        /// Readings are drawn as bars rather than text.
        /// </summary>
        public void BindRssi(MetricDefinition2 item) => RssiBar(item);
        public void BindTemperature(MetricDefinition2 item) => TemperatureBar(item);

        public IEnumerable<IMetricContainer> SelectContainers(DevicePage page)
        {
            // The page's containers are returned as they are, without filtering.
            return page.GetContainers();
        }

        public IEnumerable<StatusPanel> SelectStatusPanels(IMetricContainer container)
        {
            // Only direct children of the container are searched; a StatusPanel nested inside
            // another control is not found.
            return container.Controls.OfType<StatusPanel>();
        }

        /// <summary>
        /// The zone panel's page lays out again when the panel is shown or hidden.
        /// </summary>
        public void OnContainerVisibleChanged(object sender, EventArgs e)
        {
            ((Control)sender).Parent?.PerformLayout();
        }
    }

    private sealed partial class LoginRequest
    {
        /// <summary>
        /// Asks for the radio's login on the thread the view was made on.
        /// </summary>
        public void Prompt(object state)
        {
            // UserName and Password are passed by ref, so they must stay fields; the dialog writes
            // the entered values back into them. Succeeded holds whether the dialog was confirmed.
            Succeeded = CredentialsDialog.ShowCredentialsDialog(ref UserName, ref Password, false, StringTable.Get(-2109390271));
        }
    }

    private sealed partial class MetricFormatter
    {
        /// <summary>
        /// The value between the prefix and the suffix; the compact form is the value alone.
        /// </summary>
        public string Format(DeviceState state)
        {
            // For example, a prefix of "RSSI " with a value of "-80" and a suffix of " dBm" gives
            // "RSSI -80 dBm", while the compact form gives "-80". A null prefix or suffix adds
            // nothing.
            return IsCompact ? state.GetPrimaryText() : Prefix + state.GetPrimaryText() + Suffix;
        }
    }
}
