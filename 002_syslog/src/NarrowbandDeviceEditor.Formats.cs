using System;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices.v2;

internal sealed partial class NarrowbandDeviceEditor
{
    /// <summary>
    /// The performance readings shown in the page's column; the zone counters and the MAC routes
    /// have their own panels.
    /// </summary>
    private static bool IsPageThreeMetric(DeviceMetric metric)
    {
        return !(metric is CustomMetric) && !(metric is CompositeDeviceMetric);
    }

    /// <summary>
    /// The active firmware image is listed for SD radios, the ones with two images.
    /// </summary>
    private bool NetworkAddressSelector(DeviceState state)
    {
        return Device.IsSDModel();
    }

    private static void ApplySwitch(MetricDefinition2 item)
    {
        item.SetKind(DisplayKind.BinaryControl);
    }

    private static void ApplyText(MetricDefinition2 item)
    {
        item.SetKind(DisplayKind.TextBox);
    }

    private void ApplyEmphasisFormat(MetricDefinition2 item) => ApplySwitch(item);

    private void ApplySeamlessFormat(MetricDefinition2 item) => ApplySwitch(item);

    private void ApplyDhcpFormat(MetricDefinition2 item) => ApplySwitch(item);

    private void ApplyEncryptionFormat(MetricDefinition2 item) => ApplySwitch(item);

    private void ApplyAfcFormat(MetricDefinition2 item) => ApplySwitch(item);

    private void ApplyBridgingFormat(MetricDefinition2 item) => ApplySwitch(item);

    private void ApplyRxTotTimerFormat(MetricDefinition2 item) => ApplyText(item);

    private void ApplyClockSyncFormat(MetricDefinition2 item) => ApplyText(item);

    private void ApplyRxAttnFormat(MetricDefinition2 item) => ApplyText(item);

    private void ApplyMacRetriesFormat(MetricDefinition2 item) => ApplyText(item);

    private void ApplyMacTtlFormat(MetricDefinition2 item) => ApplyText(item);

    /// <summary>
    /// Readings drawn as bars over the range a narrowband radio reports: RSSI from -135 to 0 dBm,
    /// temperature from -40 to 120 °C.
    /// </summary>
    private void ApplyRssiFormat(MetricDefinition2 item)
    {
        item.SetKind(DisplayKind.Graph);
        item.UseNumericValues(-135, 0);
    }

    private void ApplyTemperatureFormat(MetricDefinition2 item)
    {
        item.SetKind(DisplayKind.Graph);
        item.UseNumericValues(-40, 120);
    }

    /// <summary>
    /// The zone panel's page lays out again when the panel is shown or hidden.
    /// </summary>
    private void OnChartVisibilityChanged(object sender, EventArgs e)
    {
        ((Control)sender).Parent?.PerformLayout();
    }
}
