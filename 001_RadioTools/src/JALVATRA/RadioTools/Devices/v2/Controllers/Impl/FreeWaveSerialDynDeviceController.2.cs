using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using System.Collections.Generic;
using System.Linq;
using NLog;
using JALVATRA.RadioTools.Devices.v2.Extensions;

using MNFreewave = JALVATRA.RadioTools.Devices.v2.Impl.FreeWaveSerialDevice.MetricNames;
using MNFreewaveLiteral = JALVATRA.RadioTools.Devices.v2.Impl.FreeWaveSerialDevice.MetricNames.Literal;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// SNMP Dynamic Controller for the FreeWaveSerial Device.
    /// </summary>
    public class FreeWaveSerialDynDeviceController : DynamicSnmpDeviceController<FreeWaveSerialDynDevice>
    {
        #region Reading
        /// <summary>
        /// Reads a metric value from the device.
        /// </summary>
        /// <param name="request">The request for the metric that will be read from the device.</param>
        /// <returns>A result for each one of the metrics read from the device.</returns>
        protected override IEnumerable<ReadMetricResult> InternalReadMetricValue(ReadMetricRequest request)
        {
            // Read all the values and attempt to change them for the overriden things!
            foreach (ReadMetricResult result in base.InternalReadMetricValue(request))
            {
                // If the metric could be read properly and we're dealing with radio mode
                if (result.Success && ReferenceEquals(result.Metric, Device.LookupMetric(MNFreewaveLiteral.RadioMode)) && result.Value == Texts.Disabled)
                {
                    // Signal those fields as not applicable
                    CacheResultValue(Device.LookupMetric(MNFreewaveLiteral.RSSI), Messages.NA);
                    // The metrics are looked up by literal name because this dynamic device has no
                    // static metric objects; RSSI and SNR then come from the cache as not
                    // applicable while the radio is disabled.
                    CacheResultValue(Device.LookupMetric(MNFreewaveLiteral.SNR), Messages.NA);
                }

                // Yield result
                yield return result;
            }

            yield break;
        }
        #endregion
    }
}
