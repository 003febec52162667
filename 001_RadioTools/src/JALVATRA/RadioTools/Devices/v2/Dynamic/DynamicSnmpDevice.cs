/*
 * Builds an SNMP device's metrics from collections and data definitions fetched through the shared
 * data locator. CreateDeviceMetrics starts from the base metrics and loads the data definitions
 * once for all dynamic types. For each collection it then adds a poll timestamp metric, one metric
 * per operation setting and, on Summary pages, an IP address metric. Along the way it fills static
 * per-type tables mapping data ids to metrics and definitions; LookupDataId, LookupMetric and
 * LookupDefinition read these tables, so they are only meaningful after it has run for the type.
 * Every resulting metric then passes through two overridable hooks.
 */
using JALVATRA.RadioTools;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Collections;
using JALVATRA.RadioTools.Devices.v2.Definitions;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Views;
using JALVATRA.RadioTools.Predicates;
using JALVATRA.RadioTools.Predicates.Services;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic
{
    public partial class DynamicSnmpDevice : SnmpDevice
    {
        public DynamicSnmpDevice() : base()
        {
        }

        /// <summary>
        /// Walks this concrete type's data ids in dictionary order and returns the first whose list
        /// holds this exact metric instance; null when the type has no entries or the metric was
        /// created without a data id.
        /// </summary>
        public string LookupDataId(DeviceMetric metric)
        {
            var deviceTypeName = GetType();
            if (!metricsByTypeAndDataId.ContainsKey(deviceTypeName))
                return null;

            foreach (var kvp in metricsByTypeAndDataId[deviceTypeName])
            {
                if (kvp.Value.Any(m => m == metric))
                    return kvp.Key;
            }

            return null;
        }

        /// <summary>
        /// The first metric of this type with the given data id, or null.
        /// </summary>
        public DeviceMetric LookupMetric(string dataId)
        {
            // Null when this type has no entries or the id is unknown; a null dataId throws
            // ArgumentNullException from TryGetValue. With several metrics under one id, the first
            // one added wins.
            if (!metricsByTypeAndDataId.TryGetValue(GetType(), out var byDataId) || !byDataId.TryGetValue(dataId, out var metrics))
                return null;

            return metrics.FirstOrDefault();
        }

        public DataDefinition LookupDefinition(string dataId)
        {
            // The indexer throws KeyNotFoundException unless CreateDeviceMetrics has already run
            // for this concrete type; after that an unknown id yields null.
            if (!definitionsByType[this.GetType()].TryGetValue(dataId, out DataDefinition def))
                def = null;

            return def;
        }

        private readonly Dictionary<string, DeviceMetricTable> pendingMetrics = new Dictionary<string, DeviceMetricTable>();

        /// <summary>
        /// Data definitions by Id, shared by all dynamic device types and filled by whichever type
        /// loads them first.
        /// </summary>
        private static readonly Dictionary<string, Definitions.DataDefinition> sharedDefinitions;
        /// <summary>
        /// Read outside the lock as a fast path, so it is volatile; set only after the dictionary
        /// has been filled.
        /// </summary>
        private static volatile bool sharedDefinitionsLoaded;
        /// <summary>
        /// Per concrete device type, the metrics created for each data id; rebuilt each time
        /// CreateDeviceMetrics runs for that type.
        /// </summary>
        private static readonly Dictionary<Type, Dictionary<string, List<DeviceMetric>>> metricsByTypeAndDataId;
        private static readonly Dictionary<Type, Dictionary<string, Definitions.DataDefinition>> definitionsByType;

        static DynamicSnmpDevice()
        {
            definitionsByType = new Dictionary<Type, Dictionary<string, Definitions.DataDefinition>>();
            metricsByTypeAndDataId = new Dictionary<Type, Dictionary<string, List<DeviceMetric>>>();
            sharedDefinitions = new Dictionary<string, Definitions.DataDefinition>();
        }

        protected override IDictionary<DeviceMetric, Metadata.MetricMetadata> CreateDeviceMetrics()
        {
            // Base metrics come first, so dynamic metrics are added on top of them and all of them
            // reach the hooks at the end.
            var result = base.CreateDeviceMetrics();


            // Use metadata, if there is any...
            var setup = GetDeviceSetup(GetType());
            // An empty ModelNames array passes this test, but the locator then rejects the empty
            // model list with ArgumentNullException.
            if (setup?.ModelNames != null && setup.ModelNames.Length >= 0)
            {
                // Load data definitions
                if(!sharedDefinitionsLoaded)
                {
                    // Under the lock the count test keeps a second thread from reloading; the flag
                    // stays false when the load returned nothing, so the next call tries again.
                    lock(sharedDefinitions)
                    {
                        if(sharedDefinitions.Count == 0)
                        {
                            foreach (var dataDefinition in DynamicDataLocator.Instance.GetDeviceDataDefinitions(VendorName, setup.ModelNames))
                            {
                                sharedDefinitions[dataDefinition.Id] = dataDefinition;
                            }
                        }
                        sharedDefinitionsLoaded = sharedDefinitions.Count != 0;
                    }
                }

                var collections = ((IDeviceScanner)DynamicDataLocator.Instance).Scan(VendorName, setup.ModelNames);

                // Only the vendor name "Dynamic" may end up with no collections; any other vendor
                // with none throws.
                if (VendorName != "Dynamic" && collections.Count == 0)
                    throw new Exception("There are no dynamic collections defined for the device [" + VendorName + "/" + ModelName + "]. If the device is supported by static metadata, change the VendorName to the correct vendor name.");

                lock (metricsByTypeAndDataId)
                {
                    // Both per-type maps are replaced outright, so metrics from an earlier call
                    // for the same type are no longer found by the lookup methods.
                    var deviceMetricToDataIds = metricsByTypeAndDataId[GetType()] = new Dictionary<string, List<DeviceMetric>>();
                    var dataDefinitions = definitionsByType[GetType()] = new Dictionary<string, Definitions.DataDefinition>();

                    foreach (var collectionDefinition in collections)
                    {
                        // Install timestamp for poll time
                        var timeMetric = new FunctionMetric((collectionDefinition.Page() == UIPage.Unset ? string.Empty : collectionDefinition.Page().ToString()) + "_Timestamp", FunctionMetric.FunctionType.Timestamp);
                        // Each collection gets its own timestamp metric named after its page, e.g.
                        // page Summary gives "Summary_Timestamp" and an Unset page just
                        // "_Timestamp".
                        var tm = CreateMetricMetadata(timeMetric, null, MetricValueType.DateTime, value: null, uiPage: collectionDefinition.Page(), group: collectionDefinition.GetDisplayName(), isDynamist: false, displayPredicate: null);
                        ((IMetricMapper)tm).Map(MetricValueMeaning.PollTimestamp);
                        result.Add(timeMetric, tm);

                        // Add each metric in our list to the devices metric dictionary.
                        foreach (var operation in collectionDefinition.Handler().GetOperations())
                        {
                            // Item1 and Item2 go into the result; Item3 and Item4 only supply the
                            // data id and definition for the lookup tables.
                            foreach (var setting in CreateMetricTuples(collectionDefinition, operation))
                            {
                                // Add the single metric value.
                                result.Add(setting.Item1, setting.Item2);

                                // Add the metric to our 'name' lookup table as needed.

                                var dataId = (operation.GetOperationType() == SnmpOperationType.Table) ? setting.Item3?.Id : setting.Item4?.DataId;
                                // Table operations take the id from the data definition, other
                                // operations from the command; metrics without an id stay in the
                                // result but cannot be found through the lookups.
                                if (dataId != null)
                                {
                                    if (!deviceMetricToDataIds.TryGetValue(dataId, out List<DeviceMetric> list))
                                        deviceMetricToDataIds[dataId] = list = new List<DeviceMetric>();

                                    list.Add(setting.Item1);

                                    if (setting.Item3 != null)
                                        dataDefinitions[dataId] = setting.Item3;
                                }
                            }
                        }

                        // Add any device specific properties.
                        if (collectionDefinition.Page() == UIPage.Summary)
                        {
                            // Add an ip address info.
                            var ipAddressFunc = new FunctionMetric("SystemIPAddress", FunctionMetric.FunctionType.IpAddress);
                            var metric = CreateMetricMetadata(ipAddressFunc, null, MetricValueType.IpAddress, value: null, uiPage: collectionDefinition.Page(), group: collectionDefinition.GetDisplayName(), isDynamist: false, displayPredicate: null);
                            ((IMetricMapper)metric).Map(MetricValueMeaning.SystemIPAddress);

                            result.Add(ipAddressFunc, metric);
                        }
                    }
                }
            }

            // This loop also covers the base metrics, and it still runs when the type has no
            // setup.
            foreach (var kvp in result)
            {
                OnMetricCreated(kvp.Key, kvp.Value);
                if (kvp.Key is SnmpMetric)
                    SetupSnmpBinding(kvp.Key, new MetricBindingBuilder(kvp.Value));
            }

            return result;
        }


        /// <summary>
        /// Empty hook; derived models in this assembly can override it to see each created metric
        /// with its metadata.
        /// </summary>
        private protected virtual void OnMetricCreated(DeviceMetric metric, IMetricMapper metadata)
        {
        }

        /// <summary>
        /// Lets a model add value conversions to an SNMP metric after its mapper is chosen.
        /// </summary>
        private protected virtual void SetupSnmpBinding(DeviceMetric metric, MetricBindingBuilder builder)
        {
        }

        /// <summary>
        /// Builds one SNMP metric from an OID command; its value type comes from the command's
        /// meaning first and the shared definition's data type second, without ever throwing.
        /// </summary>
        private Tuple<DeviceMetric, Metadata.MetricMetadata, Definitions.DataDefinition, SnmpOperationOID> CreateMetricTuple(UiPageState collectionDefinition, SnmpOperation operation, SnmpOperationOID command, ICondition displayPredicate)
        {
            // Every metric built here is requested as an octet string, whatever its data
            // definition says.
            var commandValueType = SnmpValueType.OctetString;

            // Only GetNext operations use GetNext; table and all other operation types issue a
            // plain Get.
            var commandType = (operation.GetOperationType() == SnmpOperationType.GetNext) ? SnmpCommand.GetNext : SnmpCommand.Get;
            var snmpMetric = new SnmpMetric(command.Name, command.Value, commandValueType, commandType);

            // Null when the command names no definition or the id is not among the shared
            // definitions, which must already be loaded.
            var dataDefinition = (!string.IsNullOrWhiteSpace(command.DataDefinitionId) && sharedDefinitions.TryGetValue(command.DataDefinitionId, out DataDefinition dd)) ? dd : null;

            return new Tuple<DeviceMetric, Metadata.MetricMetadata, DataDefinition, SnmpOperationOID>(snmpMetric, CreateMetricMetadata(snmpMetric, command?.DataId, MapValueType(dataDefinition?.DataType, command.ValueMeaning, false), command, collectionDefinition.Page(), collectionDefinition.GetDisplayName(), false, displayPredicate), dataDefinition, command);
        }

        private Metadata.MetricMetadata CreateMetricMetadata(DeviceMetric metric, string basicDataId, MetricValueType valueType, SnmpOperationOID value, UIPage uiPage, string group, bool isDynamist, ICondition displayPredicate)
        {
            // A null group falls back to the page's enum name, e.g. UIPage.Summary gives
            // "Summary".
            if (group == null)
                group = Enum.GetName(typeof(UIPage), uiPage);

            IValueMapper valueMapper = null;

            // Descriptive integer values.
            if (value?.EnumValues != null)
            {
                // Keys are converted to strings, e.g. key 1 becomes "1"; this mapper takes
                // precedence over the uptime one.
                valueMapper = new ValueMapper(value.EnumValues.ToDictionary(kvp => kvp.Key.ToString(), kvp =>  kvp.Value));
            }

            // Uptime parser
            if (valueMapper == null && value != null && value.ValueMeaning == MetricValueMeaning.Uptime)
            {
                valueMapper = new UptimeMapper();
            }

            var deviceDeviceMetricName = GenericDevice.CreateMetricInfo(metric, null, this);
            var deviceNameAlias = basicDataId;
            var deviceDisplayPredicate = displayPredicate;
            var deviceIndentation = isDynamist ? 1 : 0;
            var deviceValueParser = valueType;
            var deviceValueMeaning = value != null ? value.ValueMeaning : MetricValueMeaning.Unspecified;
            var deviceValueMapper = valueMapper;
            var deviceUIPage = uiPage;
            var deviceGroup = group;
            var deviceColumns = 10;
            var deviceDisplayName = value?.DisplayName;

            // Without a display name from the command, one is derived by inserting a space
            // wherever a digit follows a non-digit, e.g. "Radio2Rssi10" becomes "Radio 2Rssi 10".
            if (deviceDisplayName == null)
                deviceDisplayName = Regex.Replace(metric.Name, @"(?<=[^0-9])(?=[0-9])", (match) => " ");

            var normalMetric = new Metadata.MetricMetadata(
                name: deviceDeviceMetricName,
                deviceNameAlias: deviceNameAlias,
                displayPredicate: deviceDisplayPredicate,
                indentation: deviceIndentation,
                valueType: deviceValueParser,
                valueMeaning: deviceValueMeaning,
                mapper: deviceValueMapper,
                page: deviceUIPage,
                group: deviceGroup,
                displayMemoryStyleRowCount: deviceColumns,
                displayName: deviceDisplayName);

            return normalMetric;
        }

        /// <summary>
        /// The meaning decides first: firmware, timestamp, uptime, IP address, signal and
        /// temperature meanings have fixed types whatever the data type says. Otherwise the data
        /// type is compared case-insensitively, e.g. "numeric" gives Numeric; a blank or
        /// unrecognised one gives String, or throws when throwOnUnknown is set.
        /// </summary>
        private static MetricValueType MapValueType(string dataType, MetricValueMeaning meaning, bool throwOnUnknown)
        {
            switch (meaning)
            {
                case MetricValueMeaning.FirmwareVersion:
                    return MetricValueType.Version;
                case MetricValueMeaning.PollTimestamp:
                    return MetricValueType.DateTime;
                case MetricValueMeaning.Uptime:
                    return MetricValueType.TimeSpan;
                case MetricValueMeaning.SystemIPAddress:
                    return MetricValueType.IpAddress;
                case MetricValueMeaning.RSSI:
                case MetricValueMeaning.SNR:
                case MetricValueMeaning.RSRP:
                case MetricValueMeaning.RSRQ:
                case MetricValueMeaning.Temperature:
                    return MetricValueType.Numeric;
                case MetricValueMeaning.Unspecified:
                default:
                    {
                        if (!string.IsNullOrWhiteSpace(dataType))
                        {
                            switch (dataType.ToUpperInvariant())
                            {
                                case "STRING":
                                    return MetricValueType.String;
                                case "NUMERIC":
                                    return MetricValueType.Numeric;
                                case "BOOLEAN":
                                    return MetricValueType.Boolean;
                                case "ENUMERATION":
                                    return MetricValueType.Enumeration;
                                case "DATETIME":
                                    return MetricValueType.DateTime;
                            }
                        }

                        if (throwOnUnknown)
                        {
                            throw new InvalidOperationException($"You are trying to resolve a metric value type from the provided unknown type: [Type? '{dataType}']. Please see NarrowbandRadiosDevices.GetMetricValueType method.");
                        }

                        return MetricValueType.String;
                    }
            }           
        }

        /// <summary>
        /// Drops 1, then 2, up to maxLength trailing segments of the first OID and returns the
        /// first such prefix that every OID starts with. For an 8-segment OID and maxLength 2 it
        /// tries 7 and then 6 segments, and returns null if neither fits. Once all segments are
        /// dropped the prefix is empty, which every string starts with, so an empty string is
        /// returned.
        /// </summary>
        private static string FindCommonPrefix(List<string> cols, int maxLength)
        {
            // Must have values.
            if (cols == null || cols.Count == 0)
                return null;

            int length;
            string indexColumnValue = null;
            var rootOid = cols.Select(x => x.Trim(new[] { '.' }).Trim(new[] { '.' })).ToList();
            var baseCol = rootOid[0].Split(new[] { '.' });

            for (length = 0; length++ < maxLength;)
            {
                var name = string.Join(StringTable.ToOid(199482445), baseCol.Take(baseCol.Length - (length)));

                if (rootOid.All(x => x.StartsWith(name)))
                {
                    indexColumnValue = name;
                    break;
                }
            }

            return indexColumnValue;
        }

        private static string ExtractFirstSegment(string rootOid, string name)
        {
            // Every occurrence of name is removed, not just a leading one; e.g.
            // ".1.3.6.1.4.1.161.5" with name "1.3.6.1.4.1.161" gives "5". An empty name makes
            // String.Replace throw ArgumentException.
            return rootOid.Trim(new[] { '.' }).Replace(name, string.Empty).Trim(new[] { '.' }).Split(new[] { '.' })[0];
        }

        private ICondition ParsePredicate(JObject rule)
        {
            if (rule == null)
                return null;

            var predicateProducer = new PredicateProducer();
            var predicate = predicateProducer.GetPredicate(rule);
            if (predicate == null)
                return null;

            // The condition holds only when the evaluated value is the boolean true; null or
            // non-boolean results count as false.
            var pred = new DelegateCondition(d => predicate.Evaluate(new RuntimeContext(d)).Value as bool? == true);

            return pred;
        }
    }
}
