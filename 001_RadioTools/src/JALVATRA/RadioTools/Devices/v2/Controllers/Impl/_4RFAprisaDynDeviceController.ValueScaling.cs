using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using JALVATRA.RadioTools.Constants;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// The controller for the _4Aprisa (Dynamic) device.
    /// </summary>
    public partial class _4RFAprisaDynDeviceController : DynamicSnmpDeviceController<_4RFAprisaDynDevice>
    {
        /// <summary>
        /// Reads the value of the metric specified from the device.
        /// </summary>
        /// <param name="request">The request for the metric that will be read from the device.</param>
        /// <returns>
        /// A result for each one of the metrics read from the device.
        /// </returns>
        protected override IEnumerable<ReadMetricResult> InternalReadMetricValue(ReadMetricRequest request)
        {
            // Read metrics
            foreach (ReadMetricResult result in base.InternalReadMetricValue(request))
            {
                // If the result is successful
                if (result.Success)
                {
                    // Get the data id
                    var dataid = Device.LookupDataId(result.Metric);

                    // Attempt to find a matching divider metric
                    if (!string.IsNullOrWhiteSpace(dataid))
                    {
                        // A companion metric named by the data id plus "divid" holds the scale;
                        // for example, a raw 12345 with divider 100 becomes 123.45.
                        var divider = Device.LookupMetric(dataid + "divid");
                        if (divider != null)
                        {
                            // Since this is a dynamic device, get values from the collection
                            var divide = Device.GetValue(divider, result.MetricModificatorValue);

                            // Parse values as decimal and divide
                            decimal val, div;
                            // Values or dividers that do not parse, and a zero divider, leave the
                            // raw value unchanged instead of failing the read.
                            if (decimal.TryParse(result.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out val) &&
                                decimal.TryParse(divide, NumberStyles.Number, CultureInfo.InvariantCulture, out div) &&
                                div != 0)
                            {
                                // Divide and round
                                var final = Math.Round(val / div, 3);
                                // The value is rounded to three decimals and written with the
                                // invariant culture so it always uses a dot separator.
                                result.Value = final.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }

                // Return result regardlessly
                yield return result;
            }
        }
    }
}
