/*
 * Post-processes metric reads so that the device model summary metric holds the model text. When
 * the raw reply contains the optional-module test marker, a reset command is written and the next
 * line read becomes the model.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public partial class iNETDeviceController : LanExtDeviceController<iNETDevice>
    {
        private static string GetDeviceModelFromResponse(ICommunicationConnection conn, string controllerResponse)
        {
            string deviceModel;
            // This is a substring match, so the marker anywhere in the reply triggers the extra
            // write and read on the shared connection.
            if (controllerResponse.Contains(iNET_OPTIONAL_MODULE_TEST_RESPONSE))
            {
                conn.WriteLine(iNET_OPTIONAL_MODULE_RESET_CMD);
                deviceModel = conn.ReadLine(1);
            }
            else deviceModel = controllerResponse;

            return deviceModel;
        }

        public override IEnumerable<ReadMetricResult> ReadMetricValues(DeviceMetric metric)
        {
            foreach(var metricResult in InternalReadMetricValues(metric))
            {
                // Only successful device model results are rewritten, and all others pass through
                // unchanged.
                if(metricResult.Success && metricResult.Metric == iNETDevice.Metrics.Summary.DeviceModel)
                {
                    metricResult.Value = GetDeviceModelFromResponse(Connection, metricResult.Value);
                }

                yield return metricResult;
            }
        }
    }
}
