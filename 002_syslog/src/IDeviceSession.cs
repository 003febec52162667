/*
 * Device session contract: it takes a listener and configuration, begins and ends, and receives
 * metric values and per-device metric changes.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;

internal interface IDeviceSession
{
    void SetListener(IActionListener listener);
    void ReportMetricChange(GenericDevice device, DeviceMetric metric, string text, string detail, int code);
    void Configure(DeviceConfig config);
    void Begin();
    void ReportMetric(DeviceMetric metric, string value);
    void End();
}
