/*
 * Passes through the SNMP metric reads for a FreeWave serial device, and caches not-available
 * values for performance metrics when a successful radio-mode reading arrives.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Common.LogHelper;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class FreeWaveSerialDeviceController : SnmpDeviceController<FreeWaveSerialDevice>
    {
        /// <summary>
        /// Results are yielded lazily, so the caching happens only as each item is enumerated; a
        /// caller that stops early skips the caching for later items.
        /// </summary>
        protected override IEnumerable<ReadMetricResult> InternalReadMetricValues(IEnumerable<DeviceMetric> metrics)
        {
            foreach (var data in base.InternalReadMetricValues(metrics))
            {
                // Failed reads and other metrics pass through untouched.
                if (data.Success && data.Metric == FreeWaveSerialDevice.Metrics.Configuration.RadioMode)
                {
                    if (data.Value == Configuration.RadioMode.Off)
                    {
                        this.CacheResultValue(FreeWaveSerialDevice.Metrics.Performance.RSSI, Messages.NA);
                        this.CacheResultValue(FreeWaveSerialDevice.Metrics.Performance.SNR, Messages.NA);
                    }

                    // Not supported currently
                    this.CacheResultValue(FreeWaveSerialDevice.Metrics.Performance.RSSI, Messages.NA);
                }

                // Every base result is returned, including the radio-mode reading itself.
                yield return data;
            }
        }
    }
}
