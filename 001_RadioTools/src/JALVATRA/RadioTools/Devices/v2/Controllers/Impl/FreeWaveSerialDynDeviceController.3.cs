/*
 * Extends the streamed multi-metric read for this device type: when one specific metric reads
 * successfully with one specific value, two other metrics are cached as Messages.NA before the
 * result is passed on.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Common.Converter;
using JALVATRA.RadioTools.CrossCutting.Utils;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.Storage.Base;
using JALVATRA.RadioTools.Devices.v2.Controllers.Impl;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class FreeWaveSerialDynDeviceController : DynamicSnmpDeviceController<FreeWaveSerialDynDevice>
    {
        public override IEnumerable<ReadMetricResult> ReadMetricValues(IEnumerable<TableMetricDefinition> inputs)
        {
            foreach (var m in base.ReadMetricValues(inputs))
            {
                if (m.Success && m.Metric == Device.LookupMetric(cb.qz(95291938)) && m.Value == cb.qz(95291954))
                {
                    // The base enumeration is paused at this point, so later inputs in the same
                    // read can find these entries in the cache.
                    CacheResultValue(Device.LookupMetric(cb.qz(95290754)), Messages.NA);
                    CacheResultValue(Device.LookupMetric(cb.qz(95290780)), Messages.NA);
                }
                yield return m;
            }
        }
    }
}
