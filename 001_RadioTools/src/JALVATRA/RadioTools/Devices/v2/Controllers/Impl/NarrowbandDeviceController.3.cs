/*
 * Reads the MAC route table row by row: each pass writes a record index to a device register,
 * reads the record back and yields three results for it: route index, unit address and path code.
 * Reading stops on cancellation, a failed write, an empty response or the index limit, so callers
 * get the rows read up to that point.
 */
using System;
using System.Collections.Generic;

using JALVATRA.RadioTools.Devices.v2.Controllers.ViewModels;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Objects.Narrowband;

using JALVATRA.RadioTools.Common;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public partial class NarrowbandDeviceController : DeviceController<NarrowbandDevice>
    {
        protected override IEnumerable<ReadMetricResult> ReadMansData()
        {
            // Read MAC Route Table
            const UInt16 MANSData_StartIndex = 2502;

            // Also the row number reported on every result of a record, so the three results of
            // one record share one index.
            UInt16 recordIndex = 0;
            Boolean readingComplete = false;

            while (!readingComplete)
            {
                if (this.CancelRequested) yield break;

                String recordIndexHex = ConvertValueToHex(
                        value: recordIndex.ToString(),
                        targetType: NarrowbandValueType.Int16
                );

                // A failed write ends the whole sequence rather than skipping this one record.
                if (false == this.targetService.Put(MANSData_StartIndex, recordIndexHex))
                {
                    __logger.Warn("Unable to write value to device. Possibly disconnected.");
                    yield break;
                }

                if (this.CancelRequested) yield break;

                String response = this.ReadMansData(MANSData_StartIndex);
                if (String.IsNullOrEmpty(response)) yield break;

                // The first four hex characters hold the unit address as Int16 and the next two
                // hold the path code as Int8, so the response needs at least six characters.
                String recordId     = ConvertHexToValue(value: response.Substring(0, 4), valueType: NarrowbandValueType.Int16);
                String pathIndscode = ConvertHexToValue(value: response.Substring(4, 2), valueType: NarrowbandValueType.Int8);

                yield return new ReadMetricResult(
                    metric:       MACRouteTable.RouteIndex,
                    success:      true,
                    value:        recordIndex.ToString(),
                    metricValue:  recordIndex.ToString(),
                    metricIndex:  recordIndex
                );

                yield return new ReadMetricResult(
                    metric:       MACRouteTable.UnitAddress,
                    success:      true,
                    value:        recordId,
                    metricValue:  recordIndex.ToString(),
                    metricIndex:  recordIndex
                );

                yield return new ReadMetricResult(
                    metric:       MACRouteTable.PathCode,
                    success:      true,
                    value:        pathIndscode,
                    metricValue:  recordIndex.ToString(),
                    metricIndex:  recordIndex
                );

                // Indexes 0 to 32766 are read: after record 32766 the increment gives 32767, which
                // equals Int16.MaxValue and stops the loop.
                if (++recordIndex >= Int16.MaxValue)
                {
                    readingComplete = true;
                    yield break;
                }
            }
        }
    }
}
