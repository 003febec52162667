/*
 * Converts between the device file's separator-joined text and per-metric value dictionaries,
 * using a position registered for each metric within its UI page. Deserialize splits and unescapes
 * the text, groups it into page lists through DeviceFile helpers, then reads each metric's slot,
 * parsing brace-wrapped slots as JSON; Serialize writes each metric into its page slot, drops
 * trailing empty pages and joins the pages behind their labels. Metrics must be registered first,
 * since unregistered ones are skipped.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JALVATRA.RadioTools.Devices
{
    internal class DeviceDataSerializer : IDeviceDataSerializer
    {
        private readonly GenericDevice device;
        /// <summary>
        /// Index of each metric's value within its target page's list; both directions read it, so
        /// they use the same slot.
        /// </summary>
        private readonly Dictionary<DeviceMetric, int> positionMap;

        public DeviceDataSerializer(GenericDevice device)
        {
            this.device = device;
            this.positionMap = new Dictionary<DeviceMetric, int>();
        }

        /// <summary>
        /// Uses Dictionary.Add, so registering the same metric twice throws ArgumentException.
        /// </summary>
        public void RegisterMetric(DeviceMetric metric, int position)
        {
            this.positionMap.Add(metric, position);
        }

        public Dictionary<DeviceMetric, Dictionary<string, string>> Deserialize(string data)
        {
            var dataArray = data
                .Split(new[] {StringTable.ToOid(199477213)}, StringSplitOptions.None)
                .Select(DeviceFile.UnescapeCommas)
                .ToList();

            var uiPageDataMap =
                new Dictionary<UIPage, List<string>>();
            // Page 0 gets DeviceFile.GetDataValues; pages 1 to 9 are extracted by number, giving
            // ten lists keyed by UIPage.
            for (var i = 0; i <= 9; i++)
            {
                var uiPageValues = i > 0
                    ? DeviceFile.GetUIPageValues(dataArray, i).ToList()
                    : DeviceFile.GetDataValues(dataArray).ToList();
                uiPageDataMap.Add((UIPage) i, uiPageValues);
            }

            var metricDataMap = new Dictionary<DeviceMetric, Dictionary<string, string>>();
            foreach (var positionEntry in this.positionMap)
            {
                Dictionary<string, string> dataEntry = null;
                var device = GenericDevice.GetMetricMetadata(positionEntry.Key).TargetPage;
                // Target pages above 9 fold onto 0 to 9, e.g. 13 becomes 3; Serialize folds the
                // same way.
                if ((int) device > 9)
                    device -= 10;
                // A position past the end of the page reads as empty text.
                var dataValue = uiPageDataMap[device].Count > positionEntry.Value
                    ? uiPageDataMap[device][positionEntry.Value]
                    : string.Empty;
                if (positionEntry.Key is CompositeDeviceMetric metric)
                {
                    // Each child found in the JSON is written by indexer and the composite itself
                    // gets no entry; parse or cast errors are not caught here and leave
                    // Deserialize.
                    if (dataValue.StartsWith("{") && dataValue.EndsWith("}"))
                    {
                        foreach (var pair in this.DeserializeObject(metric, dataValue))
                            metricDataMap[pair.Key] = pair.Value;
                    }
                }
                else
                {
                    if (dataValue.StartsWith("{") && dataValue.EndsWith("}"))
                    {
                        // Invalid JSON inside braces, such as {x}, is swallowed here so the raw
                        // text is kept below.
                        try
                        {
                            dataEntry = this.DeserializeObject(dataValue);
                        }
                        catch
                        {
                            // Ignored.
                        }
                    }

                    // Plain or unparsable values are stored under the single key display.
                    if (dataEntry == null) dataEntry = new Dictionary<string, string>
                    {
                        {"display", dataValue}
                    };

                    // Add throws if a composite parent handled earlier already wrote this metric's
                    // entry.
                    metricDataMap.Add(positionEntry.Key, dataEntry);
                }
            }

            return metricDataMap;
        }

        public string Serialize(Dictionary<DeviceMetric, string> values)
        {
            var formattedValues = new Dictionary<DeviceMetric, Dictionary<string, string>>();
            foreach (var entry in values)
                formattedValues.Add(entry.Key, new Dictionary<string, string> {{"display", entry.Value}});
            return Serialize(formattedValues);
        }

        public string Serialize(Dictionary<DeviceMetric, Dictionary<string, string>> values)
        {
            var uiPageEntryMap = new Dictionary<UIPage, ListArray<string>>();
            for (var i = 0; i <= 9; i++)
                uiPageEntryMap.Add((UIPage) i, new ListArray<string>(new List<string>()));
            foreach (var entry in values)
            {
                var device = GenericDevice.GetMetricMetadata(entry.Key).TargetPage;

                if ((int) device > 9)
                    device -= 10;

                var positionInFile = this.positionMap.ContainsKey(entry.Key) ? this.positionMap[entry.Key] : -1;
                if (positionInFile == -1) continue;
                var encodedValue = string.Empty;
                if (entry.Key is CompositeDeviceMetric metric)
                {
                    // Built from the children's entries in the whole values dictionary, not from
                    // this entry's own value.
                    encodedValue = this.SerializeObject(metric, values);
                }
                else if (entry.Value.Count > 0)
                {
                    // A lone display key is written as raw text, so values from the string
                    // overload come out unwrapped; any other shape becomes compact JSON, and an
                    // empty dictionary leaves an empty slot.
                    if (entry.Value.Count == 1 && entry.Value.Keys.ElementAt(0) == "display")
                        encodedValue = entry.Value.Values.ElementAt(0);
                    else 
                        encodedValue = this.SerializeObject(entry.Value);
                }

                uiPageEntryMap[device][positionInFile] = encodedValue;
            }

            // Drops empty pages from 9 downwards, stopping at the first non-empty one and never
            // below 4, so pages 1 to 3 always appear; e.g. data on pages 1 and 6 keeps 1 to 6,
            // with 2 to 5 written as bare labels.
            var lastTab = 9;
            while (lastTab > 3)
            {
                if (uiPageEntryMap[(UIPage)lastTab].UnderlyingList.Count != 0) break;
                uiPageEntryMap.Remove((UIPage) lastTab--);
            }

            var dataArray = new List<string>();

            var maximumPage = (uiPageEntryMap.Keys.Select(x => (int) x)).Max();
            // Setup entries go first with no label; each later page follows its label from
            // DeviceFile.GetUIPageLabel.
            dataArray.AddRange(uiPageEntryMap[UIPage.Setup].UnderlyingList);
            for (var i = 1; i <= maximumPage; ++i)
            {
                var pageEntries = uiPageEntryMap[(UIPage) i].UnderlyingList;
                dataArray.Add(DeviceFile.GetUIPageLabel(i));
                dataArray.AddRange(pageEntries);
            }

            return string.Join(StringTable.ToOid(199477213), dataArray.Select(DeviceFile.EscapeCommas));
        }

        public string DetectDeviceModel(string data)
        {
            // Splits into at most six pieces, since only the second and fifth fields are read.
            var dataArray = data.Split(new[] {StringTable.ToOid(199477213)}, 6, StringSplitOptions.None);
            // A second field equal to Sites, ignoring case, selects a fixed model name; otherwise
            // the fifth field is returned, or null if there are fewer than five.
            return string.Equals(dataArray.ElementAtOrDefault(1), "Sites", StringComparison.OrdinalIgnoreCase)
                ? "AF-60"
                : dataArray.ElementAtOrDefault(4);
        }

        private Dictionary<DeviceMetric, Dictionary<string, string>> DeserializeObject(
            CompositeDeviceMetric parent, string data)
        {
            IDictionary<string, JToken> jsonObject = JObject.Parse(data);

            var metricDataMap = new Dictionary<DeviceMetric, Dictionary<string, string>>();
            foreach (var child in parent.ChildMetrics)
            {
                // Missing children are skipped; a present child whose value is not an object
                // throws InvalidCastException.
                if (jsonObject.ContainsKey(child.Name))
                    metricDataMap[child] = this.DeserializeObject((JObject) jsonObject[child.Name]);
            }

            return metricDataMap;
        }

        private string SerializeObject(CompositeDeviceMetric parent,
            Dictionary<DeviceMetric, Dictionary<string, string>> values)
        {
            var jsonObject = new JObject();
            foreach (var childMetric in parent.ChildMetrics)
                if (values.ContainsKey(childMetric))
                    jsonObject.Add(childMetric.Name, this.ToJsonObject(values[childMetric]));
            return jsonObject.ToString(Formatting.None);
        }

        private Dictionary<string, string> DeserializeObject(string data)
        {
            return this.DeserializeObject(JObject.Parse(data));
        }

        private string SerializeObject(IDictionary<string, string> values)
        {
            return this.ToJsonObject(values).ToString(Formatting.None);
        }

        private JObject ToJsonObject(IDictionary<string, string> values)
        {
            var jsonObject = new JObject();
            foreach (var pair in values)
                jsonObject.Add(pair.Key, new JValue(pair.Value));
            return jsonObject;
        }

        private Dictionary<string, string> DeserializeObject(JObject jsonObject)
        {
            var dictionary = new Dictionary<string, string>();
            // Uses each token's text: a string value gives its plain content, a nested object or
            // array its JSON.
            foreach (var pair in jsonObject)
                dictionary.Add(pair.Key, pair.Value.ToString());
            return dictionary;
        }
    }
}
