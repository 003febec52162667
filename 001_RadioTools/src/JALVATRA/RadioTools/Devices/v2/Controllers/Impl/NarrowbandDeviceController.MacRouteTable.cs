using JALVATRA.RadioTools.Devices.v2.Impl;
using System;
using System.Collections.Generic;
using System.Linq;

using IoPath = System.IO.Path;
using Objects = JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Objects.Narrowband;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core.DLink;
using NLog;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// Controller for the Narrowband device.
    /// </summary>
    public partial class NarrowbandDeviceController : DeviceController<NarrowbandDevice>
    {
        /// <summary>
        /// Reads the route table from the device.
        /// </summary>
        /// <returns>The result of the read operation/</returns>
        private IEnumerable<ReadMetricResult> ReadMacRouteTable()
        {
            // Route actions
            int index = 0;

            // The index is written as an Int16, so the loop is capped below short.MaxValue; in
            // practice it ends when a write fails, a read returns empty, or cancellation is
            // requested.
            while (index < short.MaxValue)
            {
                // Cancellation requested?
                if (CancelRequested)
                {
                    yield break;
                }

                // Register 2502 is written with the route index first and then read back, so the
                // read returns the entry for that index; a failed write ends the table.
                if (!activeConnection.Put(DLinkRegisters.SDMACRoute, ConvertValueToHex(index.ToString(), NarrowbandValueType.Int16)))
                {
                    DeviceController.__logger.Warn("Writing the route index of the narrowband unit failed.");
                    yield break;
                }

                if (CancelRequested)
                {
                    yield break;
                }

                // Read the unit address and path code
                var data = ReadRegister(DLinkRegisters.SDMACRoute);
                // An empty or null read marks the end of the table, and all rows read so far stay
                // yielded.
                if (string.IsNullOrEmpty(data))
                {
                    yield break;
                }

                // The reply holds 4 hex digits of unit address then 2 of path code, so data must
                // be at least 6 characters long or Substring throws.
                var uaddr = ConvertHexToValue(data.Substring(0, 4), NarrowbandValueType.Int16);
                var pcode = ConvertHexToValue(data.Substring(4, 2), NarrowbandValueType.Int8);

                // Store the route index
                yield return new ReadMetricResult(MACRouteTable.RouteIndex, true, index.ToString(), index.ToString(), index);

                // Yield the route unit address
                yield return new ReadMetricResult(MACRouteTable.UnitAddress, true, uaddr, index.ToString(), index);

                // Yield the route path code
                yield return new ReadMetricResult(MACRouteTable.PathCode, true, pcode, index.ToString(), index);

                // Move on to the next route index
                index++;
                // Each route index yields three results that share the index as modifier and
                // ordinal, so the caller can group them into one row.
                uaddr = pcode = null;
            }

            // Yield a break
            yield break;
        }
    }
}
