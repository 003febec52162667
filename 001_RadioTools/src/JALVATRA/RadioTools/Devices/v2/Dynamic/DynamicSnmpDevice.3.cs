/*
 * Turns one SNMP operation from a JSON map into tuples of metric, metric metadata, data definition
 * and OID. A table operation gets one model, shared through tableModels under a key built from its
 * OIDs. Each OID not yet registered in that model becomes an OctetString column, and a table
 * metric wrapping the model is yielded last. Any other operation is handled one OID at a time by
 * GetMetricMetadataTuple, and null results are skipped. The method is lazy, so tableModels changes
 * only while the result is enumerated.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Collections;
using JALVATRA.RadioTools.Devices.v2.Definitions;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic
{
    public partial class DynamicSnmpDevice : SnmpDevice
    {
        private IEnumerable<Tuple<DeviceMetric, MetricMetadata, DataDefinition, SnmpOperationOID>> GetSnmpOperationMetricsMetadata(SnmpDataJsonMap snmpJsonMap, SnmpOperation snmpOper)
        {
            MetricMetadata metricMetadataTemplate = GetMetricMetadata(snmpOper.Metadata);

            if (snmpOper.OperationType == SnmpOperationType.Table)
            {
                String tableKey = BuildTableKey(snmpOper.GetOIDItems().Select(item => item.Value).ToList(), 2);
                DeviceModel model;
                // Operations with the same OID values reuse one model, so columns registered by an
                // earlier enumeration are kept.
                if (!tableModels.TryGetValue(tableKey, out model))
                {
                    tableModels[tableKey] = model = new DeviceModel();
                }

                foreach (SnmpOperationOID oid in snmpOper.GetOIDItems())
                {
                    String currTableKey = BuildTableKey(oid.Value, tableKey);
                    // Columns already in the model are skipped, so enumerating the same table
                    // again yields only the table metric.
                    if (model.LookupDevice(currTableKey) == null)
                    {
                        SnmpMetric metric = new SnmpMetric(oid.Name, null, SnmpValueType.OctetString);
                        ModelPropertyMetadata propertyMetadata = new ModelPropertyMetadata(currTableKey);
                        // Only the OID whose value is "0" is exported, and only the column whose
                        // key is RFU_LocalData is marked as Computer.
                        propertyMetadata.Export = oid.Value == "0";
                        propertyMetadata.Computer = currTableKey == "RFU_LocalData";
                        propertyMetadata.IsWritable = oid.AccessType == SnmpOperationOIDAccessType.Write || oid.AccessType == SnmpOperationOIDAccessType.ReadWrite;
                        model.Register(metric, propertyMetadata);

                        DataDefinition dataDefinition;
                        // A blank id, or an id missing from DataDefinitionContainer, leaves the
                        // column without a definition, so null is passed on for its id and data
                        // type.
                        if (string.IsNullOrWhiteSpace(oid.DataDefinitionId) || !DataDefinitionContainer.TryGetValue(oid.DataDefinitionId, out dataDefinition))
                        {
                            dataDefinition = null;
                        }

                        yield return new Tuple<DeviceMetric, MetricMetadata, DataDefinition, SnmpOperationOID>(metric, GetMetricMetadata(
                            metric,
                            dataDefinition?.Id,
                            GetValueType(dataDefinition?.DataType, oid.ValueMeaning, false),
                            oid,
                            snmpJsonMap.IsReadFlag(),
                            snmpJsonMap.IsWriteFlag(),
                            true,
                            metricMetadataTemplate
                        ), dataDefinition, oid);
                    }
                }

                // Without a friendly name, the table metric is named SubnetTable_ followed by the
                // table key. It carries no definition and no OID.
                SnmpTableMetric tableMetric = new SnmpTableMetric(model, !string.IsNullOrWhiteSpace(snmpOper.FriendlyName) ? snmpOper.FriendlyName : "SubnetTable_" + tableKey, tableKey, false);
                yield return new Tuple<DeviceMetric, MetricMetadata, DataDefinition, SnmpOperationOID>(tableMetric, GetMetricMetadata(
                    tableMetric,
                    null,
                    MetricValueType.String,
                    null,
                    snmpJsonMap.IsReadFlag(),
                    snmpJsonMap.IsWriteFlag(),
                    false,
                    metricMetadataTemplate
                ), null, null);
            }
            else
            {
                foreach (SnmpOperationOID oid in snmpOper.GetOIDItems())
                {
                    Tuple<DeviceMetric, MetricMetadata, DataDefinition, SnmpOperationOID> curr = GetMetricMetadataTuple(snmpJsonMap, snmpOper, oid, metricMetadataTemplate);
                    if (curr != null) yield return curr;
                }
            }
        }
    }
}
