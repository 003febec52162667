/*
 * Reads every row of an SNMP table metric by walking the table's first column to collect row
 * indexes, then reading each column metric for each row. Columns that are SNMP metrics are fetched
 * by a composed OID, and other columns go through InternalReadMetricValue with the row index as
 * their scope. Results are yielded lazily, one per row and column, so cancellation or a fatal
 * error stops the sequence part way.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.DataModel;
using Lextm.SharpSnmpLib;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Utilities;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public partial class SnmpDeviceController<T> : DeviceController<T>
        where T: SnmpDevice
    {
        public override IEnumerable<ReadMetricResult> ReadMetricValues(ReadMetricRequest request)
        {
            var tableMetric = request.Metric as SnmpTableMetric;
            // A metric that is not a table metric yields an empty sequence rather than failing.
            if (tableMetric == null) yield break;

            // Base OID plus ".1.1" addresses the entry's first column, whose walk returns one
            // value per row, and each value is used as a row index.
            string searchString = tableMetric.BaseOID.TrimEnd('.') + ".1.1";

            var columnMetrics = SnmpDevice.GetColumnMetricCollection(tableMetric).Select(m => new KeyValuePair<DeviceMetric, ColumnMetric>(m, ColumnMetric.FromMetric(m))).ToList();

            DeviceController.__logger.Info("Walking {0}", tableMetric.Name);
            // The walk finishes before any cell is read, so the set of rows is fixed up front.
            foreach (var rowIndex in Connection.Walk(searchString).ToList().Select(v => v.ToString()).ToList())
            {
                foreach (var selectedMetric in columnMetrics)
                {
                    // Cancellation is checked before every cell read and ends the enumeration
                    // without an error.
                    if (CancelRequested) yield break;

                    DeviceController.__logger.Info("Reading snmp metric {0} at scope {1} with target '{2}'", tableMetric.Name, rowIndex.Trim('.'), selectedMetric.Key.Name);

                    string value = null;
                    Exception exObj = null;
                    try
                    {
                        var column = selectedMetric.Value;
                        if (selectedMetric.Key is SnmpMetric)
                        {
                            // The dots are trimmed so parts join cleanly, e.g. base "1.2.3.",
                            // column "4", row ".7" give "1.2.3.4.7".
                            var oid = string.Format("{0}.{1}.{2}", tableMetric.BaseOID.TrimEnd('.'), column.GetOID().Trim('.'), rowIndex.Trim('.'));
                            value = ReadSnmpMetric(selectedMetric.Key, oid);
                        }
                        else
                        {
                            ReadMetricResult mr = InternalReadMetricValue(new ReadMetricRequest(selectedMetric.Key, rowIndex)).FirstOrDefault();
                            if (mr == null) throw new Exception(string.Format("Metric {0} did not have a corresponding read metric result.", selectedMetric.Key.Name));
                            value = mr.Value;
                            exObj = mr.ExceptionObject;
                        }
                    }
                    catch (Exception ex)
                    {
                        exObj = ex;
                    }

                    // Success depends only on a non-null value, so a result carrying an exception
                    // still counts as a success if it has a value.
                    var readResult = new ReadMetricResult(selectedMetric.Key, value != null, value, rowIndex, exObj);
                    if (!readResult.Success)
                    {
                        // A fatal error aborts the whole table read, while any other failure is
                        // still yielded once its message is refined.
                        if (IsFatalReadError(readResult)) throw exObj ?? new Exception(string.Format("Failed to read from column with metric {0}", selectedMetric.Key));
                        RefineReadErrorMessage(readResult);
                    }
                    yield return readResult;
                }
            }
        }
    }
}
