using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.v2;
using Renci.SshNet;

/// <summary>
/// The GE Orbit view's own parts: the details of its status pages, the configuration status, and
/// the modulator configuration sent to the radio.
/// </summary>
internal sealed partial class DeviceViewModel
{
    private const string PilotMarker = "pilot";

    /// <summary>
    /// Reads the metrics of a status page and shows them with their values.
    /// </summary>
    private void ShowPageDetails(UIPage page)
    {
        var state = new NavigationState();
        state.SetProfile(MetricValueKind.Custom);
        state.SetPage(page);
        Poll(state);
        var metrics = GetPollMetrics(state).ToList();
        DialogService.ShowInputDialog(
            this.Device.GetName(),
            page.ToString(),
            string.Join(Environment.NewLine, metrics.Select(m => m.GetMetricMetadata().DisplayName)),
            string.Join(Environment.NewLine, metrics.Select(m => this.Device.GetValue(m))));
    }

    /// <summary>
    /// Shows the configuration status the tabs were built from, one entry a line.
    /// </summary>
    private void ShowConfiguration()
    {
        DialogService.ShowInputDialog(
            this.Device.GetName(),
            "gev_cfgStatus",
            string.Join(Environment.NewLine, this.cfgStatus.Keys),
            string.Join(Environment.NewLine, this.cfgStatus.Values));
    }

    /// <summary>
    /// True when the metric's value differs from the one it had before the last read, null for
    /// the other metrics.
    /// </summary>
    private bool? OnCheckMetricDefaultValue(SnmpMetric metric, DeviceMetricInfo info)
    {
        if (info.GetMetric() != metric)
        {
            return null;
        }
        var previous = this.Device.GetValue(metric, JALVATRA.RadioTools.Devices.v2.Constants.DeviceBaseMetricModifier + GenericDevice.MODIFIER_PREVIOUS);
        return previous != null && previous != info.GetValue();
    }

    /// <summary>
    /// Sends the modulator configuration file (from the UPLOAD folder) to the radio by SFTP under
    /// its own name; the pilot data lines are left out when asked.
    /// </summary>
    private void ApplyModulatorConfig(string action, string fileName, bool removePilotData)
    {
        var lines = File.ReadAllLines(Path.Combine(Environment.CurrentDirectory, "UPLOAD", fileName))
            .Where(l => !removePilotData || l.IndexOf(PilotMarker, StringComparison.OrdinalIgnoreCase) < 0);
        using (var client = new SftpClient(SshConnectionBuilder.Build(this.Device)))
        using (var content = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(string.Join("\n", lines) + "\n")))
        {
            client.Connect();
            client.UploadFile(content, Path.GetFileName(fileName));
            client.Disconnect();
        }
        AppContext.GetLogger().Info("{0}: {1} sent to {2}.", action, fileName, this.Device.GetName());
    }
}

/// <summary>
/// The configuration status values of a GE Orbit: each is a number whose bits tell what the unit
/// reports (bit 0 transmitter locked, 1 receiver locked, 2 modulator configuration present, 3
/// power control configuration present, 4 redundancy unit).
/// </summary>
internal static class ElementExtension
{
    private static bool HasBit(string status, int bit)
    {
        int value;
        return int.TryParse(status, out value) && (value & (1 << bit)) != 0;
    }

    public static bool IsTxLocked(string status) => HasBit(status, 0);

    public static bool IsRxLocked(string status) => HasBit(status, 1);

    public static bool IsModulatorConfigAvailable(string status) => HasBit(status, 2);

    public static bool IsTpcConfigAvailable(string status) => HasBit(status, 3);

    public static bool IsRedundancyUnit(string status) => HasBit(status, 4);
}

/// <summary>
/// A GE Orbit that has not been read yet, handed to the view's actions in place of the stored one.
/// </summary>
internal sealed class NewGEOrbitDynDevice : JALVATRA.RadioTools.Devices.v2.Dynamic.Models.GEOrbitDynamicDevice
{
}
