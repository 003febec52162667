using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Controllers;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using LanExt.CSScripts;
using NLog;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// Dynamic Snmp Device Controller for the GEiNet Device
    /// </summary>
    public partial class GEiNETDynDeviceController : DynamicSnmpDeviceController<GEiNETDynamicDevice>,
                ILanExtControllerActions
    {
        /// <summary>
        /// Reads a metric's value from the device.
        /// </summary>
        /// <param name="request">The request for the metric that will be read from the device.</param>
        /// <returns>A result for each one of the metrics read from the device.</returns>
        public override IEnumerable<ReadMetricResult> InternalReadMetricValue(ReadMetricRequest request)
        {
            // Read the metric values
            foreach (ReadMetricResult result in base.InternalReadMetricValue(request))
            {
                // Check the data id
                if (result.Success && Device.LookupDataId(result.Metric) == "0xF102")
                {
                    // Only successful values with data id 0xF102 are replaced by the classified
                    // interface, using the live connection; other results pass through unchanged.
                    result.Value = ClassifyInterface(Connection, result.Value);
                }

                yield return result;
            }

            yield break;
        }
    }
}
