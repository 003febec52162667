using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Objects.Narrowband;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using NLog;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// Controller for the iNETDevice device.
    /// </summary>
    public partial class iNETDeviceController : LanExtDeviceController<iNETDevice>
    {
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
                // If the metric could be read properly and we're dealing with the model
                if (result.Success && ReferenceEquals(result.Metric, iNETDevice.Metrics.Summary.DeviceModel))
                {
                    // Transform value
                    result.Value = DetectDeviceVariant(Connection, result.Value);
                }

                // Yield result
                yield return result;
            }

            yield break;
        }
    }
}
