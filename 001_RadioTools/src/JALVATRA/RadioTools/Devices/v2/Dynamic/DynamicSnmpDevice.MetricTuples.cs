/*
 * Turns one SNMP operation from a page specification into tuples of metric, metadata, data
 * definition and operation, produced lazily as the caller enumerates. Table operations group their
 * OIDs under a common prefix into a DeviceMetricTable kept in pendingMetrics, so later calls with
 * the same prefix add columns to that same table. They yield one tuple per new column, then one
 * for the table metric. Other operations are handed to CreateMetricTuple one OID at a time.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Collections;
using JALVATRA.RadioTools.Devices.v2.Definitions;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Lextm.SharpSnmpLib;
using NLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic
{
    public partial class DynamicSnmpDevice : SnmpDevice
    {
        /// <summary>
        /// Creates metrics alongside with metadata for a single metric specification.
        /// Table operations are collected into a table metric shared by their common OID prefix.
        /// </summary>
        /// <param name="specification">Specification the metric belongs to</param>
        /// <param name="item">Metric specification</param>
        /// <returns>List of <see cref="Tuple{T1, T2, T3, T4}"/>, where item1 = metric, item2 = metadata, item3 = data definition, item4 = SNMP operation</returns>
        internal IEnumerable<Tuple<DeviceMetric, MetricMetadata, DataDefinition, SnmpOperationOID>> CreateMetricTuples(UiPageState specification, SnmpOperation item)
        {
            // Parsed once and passed on to the metadata of every metric built from this operation.
            var condition = ParsePredicate(item.GetPayload());

            if (item.GetOperationType() == SnmpOperationType.Table)
            {
                // Table columns share the common OID prefix.
                string prefix = FindCommonPrefix(item.GetOids().Select(_ => _.Value).ToList(), 2);
                DeviceMetricTable table;
                // Reusing the table stored under the prefix lets separate operations on one table
                // add to its columns. A new table is registered before any column is added.
                if (!pendingMetrics.TryGetValue(prefix, out table))
                {
                    table = new DeviceMetricTable();
                    pendingMetrics[prefix] = table;
                }

                foreach (SnmpOperationOID operation in item.GetOids())
                {
                    // The column key is the first OID segment after the prefix and is what
                    // duplicates are detected by.
                    string column = ExtractFirstSegment(operation.Value, prefix);

                    // Column is already known, skipping.
                    if (table.FindMetric(column) != null)
                    {
                        // A column added by this or an earlier call yields no second tuple.
                        continue;
                    }

                    // Each column metric starts as an octet string.
                    SnmpMetric metric = new SnmpMetric(operation.Name, null, SnmpValueType.OctetString);
                    MetricAttribute attribute = new MetricAttribute(column);
                    attribute.IsReadOnly = operation.Value == StringTable.ToOid(199449277);
                    attribute.IsRequired = column == StringTable.ToOid(199489698);
                    // Unspecified access keeps the column visible; any other access below
                    // ReadWrite hides it.
                    attribute.IsHidden = operation.AccessType != SnmpAccessType.Unspecified && operation.AccessType < SnmpAccessType.ReadWrite;
                    table.SetMetric(metric, attribute);

                    // Lookup definition.
                    DataDefinition definition;
                    // A blank or unknown definition ID leaves the definition null, so the metadata
                    // gets a null ID and the value type is mapped from the operation's value
                    // meaning alone.
                    if (string.IsNullOrWhiteSpace(operation.DataDefinitionId) || !sharedDefinitions.TryGetValue(operation.DataDefinitionId, out definition))
                    {
                        definition = null;
                    }

                    yield return new Tuple<DeviceMetric, MetricMetadata, DataDefinition, SnmpOperationOID>(
                        metric,
                        CreateMetricMetadata(
                            metric,
                            definition == null ? null : definition.Id,
                            MapValueType(definition == null ? null : definition.DataType, operation.ValueMeaning, false),
                            operation,
                            specification.Page(),
                            specification.GetDisplayName(),
                            true,
                            condition),
                        definition,
                        operation);
                }

                // Without a target name, the table is named by a string-table constant followed by
                // the prefix.
                string tableName = !string.IsNullOrWhiteSpace(item.GetTargetName()) ? item.GetTargetName() : StringTable.ToOid(199449254) + prefix;
                SnmpTableMetric tableMetric = new SnmpTableMetric(table, tableName, prefix, false);
                // Yielded after the columns, even when all of them were skipped as duplicates,
                // with no definition or operation. Each call wraps the shared table in a new
                // SnmpTableMetric.
                yield return new Tuple<DeviceMetric, MetricMetadata, DataDefinition, SnmpOperationOID>(
                    tableMetric,
                    CreateMetricMetadata(tableMetric, null, MetricValueType.String, null, specification.Page(), specification.GetDisplayName(), false, condition),
                    null,
                    null);
            }
            else
            {
                // Create metrics for multiple operations sequentially.
                foreach (SnmpOperationOID operation in item.GetOids())
                {
                    // A null result marks an OID that gives no metric and is skipped.
                    Tuple<DeviceMetric, MetricMetadata, DataDefinition, SnmpOperationOID> tuple = CreateMetricTuple(specification, item, operation, condition);

                    // Is not valid, skipping.
                    if (tuple == null)
                    {
                        continue;
                    }

                    yield return tuple;
                }
            }
        }
    }
}
