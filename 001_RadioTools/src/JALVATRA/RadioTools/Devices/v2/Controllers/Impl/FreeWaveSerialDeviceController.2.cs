using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Impl;
using System.Collections.Generic;
using System.Linq;
using NLog;
using JALVATRA.RadioTools.Devices.v2.Extensions;

using MNFreewave = JALVATRA.RadioTools.Devices.v2.Impl.FreeWaveSerialDevice.MetricNames;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// SNMP controller for the Freewave Serial device.
    /// </summary>
    public class FreeWaveSerialDeviceController : SnmpDeviceController<FreeWaveSerialDevice>
    {
        #region Reading
        /// <summary>
        /// Reads a metric value from the device.
        /// </summary>
        /// <param name="request">The request for the metric that will be read from the device.</param>
        /// <returns>A result for each one of the metrics read from the device.</returns>
        public override IEnumerable<ReadMetricResult> InternalReadMetricValue(ReadMetricRequest request)
        {
            // Read all the values and attempt to change them for the overriden things!
            foreach (ReadMetricResult result in base.InternalReadMetricValue(request))
            {
                // If the metric could be read properly and we're dealing with radio mode
                if (result.Success && ReferenceEquals(result.Metric, FreeWaveSerialDevice.Metrics.Configuration.RadioMode) && result.Value == Texts.Disabled)
                {
                    // Signal those fields as not applicable
                    CacheResultValue(FreeWaveSerialDevice.Metrics.Performance.RSSI, Messages.NA);
                    // RSSI and SNR are cached as not applicable when the radio is disabled, so a
                    // later request for them in the same read is answered from the cache without
                    // asking the device.
                    CacheResultValue(FreeWaveSerialDevice.Metrics.Performance.SNR, Messages.NA);
                }

                // Yield result
                yield return result;
            }

            yield break;
        }
        #endregion
    }
}
