using System.Linq.Expressions;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.IO;
using JALVATRA.RadioTools.Macro;
using JALVATRA.RadioTools.Macro.Objects;
using JALVATRA.RadioTools.Macro.Operations;
using JALVATRA.RadioTools.Pipe.Messages;
using JALVATRA.RadioTools.Pipe.Messages.Data.Generator;
using JALVATRA.RadioTools.Pipe.Messages.Metadata;
using JALVATRA.RadioTools.Pipe.Messages.Request;
using JALVATRA.RadioTools.Pipe.Messages.RequestExecutionResult;
using JALVATRA.RadioTools.Pipe.Messages.Response;
using JALVATRA.RadioTools.Schedule.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// Adds no behaviour of its own; all reads go through the dynamic network management
    /// controller.
    /// </summary>
    public class RadwinBackhaulDynDeviceController : DynamicSnmpDeviceController<RadwinBackhaulDynDevice>
    {
        public RadwinBackhaulDynDeviceController(RadwinBackhaulDynDevice device)
            : base(device)
        {
        }
    }
}
