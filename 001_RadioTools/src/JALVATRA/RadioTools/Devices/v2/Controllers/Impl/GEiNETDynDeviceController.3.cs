/*
 * Passes each streamed read result through unchanged, except that a successful result whose data
 * identifier equals one fixed value has its value replaced. The replacement comes from
 * GetStationMacList, computed from the current Connection and the raw value.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Common.Converter;
using JALVATRA.RadioTools.CrossCutting.Net;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Communication.Ssh;
using JALVATRA.RadioTools.CrossCutting.Extensions;
using JALVATRA.RadioTools.Devices.v2.Controllers.Common;
using Renci.SshNet.Common;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public partial class GEiNETDynDeviceController : DynamicSnmpDeviceController<GEiNETDynDevice>, ILanExtControllerActions
    {
        public override IEnumerable<ReadMetricResult> ReadMetricValues(IEnumerable<TableMetricDefinition> inputs)
        {
            foreach (var m in base.ReadMetricValues(inputs))
            {
                if (m.Success && Device.LookupDataId(m.Metric) == cb.qz(95293063))
                {
                    // This runs lazily, once per matching result, as the caller advances the
                    // enumeration.
                    m.Value = GetStationMacList(Connection, m.Value);
                }
                yield return m;
            }
        }
    }
}
