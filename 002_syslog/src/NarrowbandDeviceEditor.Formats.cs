using System;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices.v2;
using static NarrowbandRowFormats;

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

    private void ApplyEmphasisFormat(MetricDefinition2 item) => Switch(item);

    private void ApplySeamlessFormat(MetricDefinition2 item) => Switch(item);

    private void ApplyDhcpFormat(MetricDefinition2 item) => Switch(item);

    private void ApplyEncryptionFormat(MetricDefinition2 item) => Switch(item);

    private void ApplyAfcFormat(MetricDefinition2 item) => Switch(item);

    private void ApplyBridgingFormat(MetricDefinition2 item) => Switch(item);

    private void ApplyRxTotTimerFormat(MetricDefinition2 item) => Text(item);

    private void ApplyClockSyncFormat(MetricDefinition2 item) => Text(item);

    private void ApplyRxAttnFormat(MetricDefinition2 item) => Text(item);

    private void ApplyMacRetriesFormat(MetricDefinition2 item) => Text(item);

    private void ApplyMacTtlFormat(MetricDefinition2 item) => Text(item);

    private void ApplyRssiFormat(MetricDefinition2 item) => RssiBar(item);

    private void ApplyTemperatureFormat(MetricDefinition2 item) => TemperatureBar(item);

    /// <summary>
    /// The zone panel's page lays out again when the panel is shown or hidden.
    /// </summary>
    private void OnChartVisibilityChanged(object sender, EventArgs e)
    {
        ((Control)sender).Parent?.PerformLayout();
    }
}

/// <summary>
/// The widgets of a narrowband radio's rows, shared by the narrowband and D-Link serial views:
/// switches, text boxes, and bars over the range such a radio reports: RSSI from -135 to 0 dBm,
/// temperature from -40 to 120 °C.
/// </summary>
internal static class NarrowbandRowFormats
{
    public static void Switch(MetricDefinition2 item) => item.SetKind(DisplayKind.BinaryControl);

    public static void Text(MetricDefinition2 item) => item.SetKind(DisplayKind.TextBox);

    public static void RssiBar(MetricDefinition2 item)
    {
        item.SetKind(DisplayKind.Graph);
        item.UseNumericValues(-135, 0);
    }

    public static void TemperatureBar(MetricDefinition2 item)
    {
        item.SetKind(DisplayKind.Graph);
        item.UseNumericValues(-40, 120);
    }
}
