/*
 * Scales SNMP reads for this device. Each successful result whose data id has a companion metric
 * with the same id plus an "Incr" suffix is divided by that companion's value. Results are changed
 * in place and passed on in the order the base reader yields them.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using System.Globalization;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class _4RFAprisaDynDeviceController : DynamicSnmpDeviceController<_4RFAprisaDynDevice>
    {
        protected override IEnumerable<ReadMetricResult> ReadData(IReadOnlyDictionary<DeviceMetric, String> metrics)
        {
            foreach (ReadMetricResult result in base.ReadData(metrics))
            {
                if (result.Success)
                {
                    String dataId = Device.LookupDataId(result.Metric);
                    if (!String.IsNullOrWhiteSpace(dataId))
                    {
                        DeviceMetric incrMetric = Device.LookupMetric(dataId + "Incr");
                        if (incrMetric != null)
                        {
                            // The increment is read for the same modificator value as the result,
                            // so indexed rows use their own increment.
                            String incrVal = Device.GetValue(incrMetric, result.MetricModificatorValue);
                            Decimal val, incr;
                            if (
                                decimal.TryParse(result.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out val) &&
                                decimal.TryParse(incrVal, NumberStyles.Number, CultureInfo.InvariantCulture, out incr) && incr != decimal.Zero
                            )
                            {
                                // For example, a value of 7 with an increment of 3 becomes 2.333.
                                // A non-numeric value, or an increment that is non-numeric or
                                // zero, leaves the value as read.
                                Decimal newVal = Math.Round(val / incr, 3);
                                result.Value = newVal.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
                yield return result;
            }
        }
    }
}
