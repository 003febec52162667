/*
 * Persists devices as one JSON setup file plus one "<id>.data" file per device in a data folder.
 * The setup file holds each device's id, vendor, model, parent, config and settings-sourced metric
 * values, along with a modified timestamp; each data file holds the data-sourced metric values.
 * Save paths read the setup file, merge the device into both containers with SaveDeviceInData, and
 * write both files back. Load paths rebuild a device from its model name, then overlay the setup
 * values and data values through SaveDeviceValues. Operations reread the files from disk rather
 * than caching them; only the two paths are kept between calls.
 */
namespace JALVATRA.RadioTools.Devices.Storage
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Base;
    using v2;
    using v2.Serialization;
    using static DeviceStorageJsonSerializer;

    /// <summary>
    /// Paths are fixed at construction. The setup file need not exist, since reads treat a missing
    /// file as empty storage.
    /// </summary>
    public class DeviceStorage : DeviceStorageBase
    {
        private readonly string setupFileName;
        private readonly string devicesDataLocation;

        public DeviceStorage(string devicesSetupFileName, string devicesDataPath)
        {
            setupFileName = devicesSetupFileName;
            devicesDataLocation = devicesDataPath;

            // Creates the data folder up front so per-device files can be written; this is a no-op
            // when the folder already exists.
            Directory.CreateDirectory(DevicesDataPath);
        }

        public string DevicesSetupFileName => setupFileName;

        public string DevicesDataPath => devicesDataLocation;

        /// <summary>
        /// Reads the setup file once, merges every device into it, and writes it once at the end
        /// with a local-time timestamp. Each device's data file is read, merged and rewritten
        /// inside the loop, so all data files are written before the setup file.
        /// </summary>
        protected override void SaveInternal(IEnumerable<GenericDevice> devicesToAdd)
        {
            DeviceStorageData fileData = ReadData();

            foreach (GenericDevice device in devicesToAdd)
            {
                string devicesDataFile = GetDeviceFileName(device.Id);
                DevicesData devicesData = ReadDeviceData(devicesDataFile);

                SaveDeviceInData(device, fileData, devicesData);

                WriteDeviceData(devicesDataFile, devicesData);
            }

            fileData.Metadata.Modified = DateTime.Now;
            WriteData(fileData);
        }

        public override void CreateStorage()
        {
            // Overwrites any existing setup file with an empty serialized list and leaves the data
            // folder as it is.
            File.WriteAllText(DevicesSetupFileName, DeviceStorageJsonSerializer.Serialize(new List<DeviceDefinition>()));
        }

        public override void DeleteStorage()
        {
            throw new NotSupportedException("Not supported at the moment.");
        }

        protected override IList<GenericDevice> ListInternal(DeviceListRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));

            DeviceStorageData data = ReadData();

            // Paging follows the setup-file order, and Start and Limit apply only when positive,
            // so (0, 0) returns everything. Devices that fail to load are dropped after paging, so
            // with Start 0 and Limit 1 an unloadable first device yields an empty list.
            IEnumerable<DeviceDefinition> devicesListItems = data.Devices.AsEnumerable();
            if (request.Start > 0)
            {
                devicesListItems = devicesListItems.Skip(request.Start);
            }

            if (request.Limit > 0)
            {
                devicesListItems = devicesListItems.Take(request.Limit);
            }

            List<GenericDevice> deviceList = devicesListItems
                .Select(x => LoadDeviceWithoutData(x))
                .Where(x => x != null)
                .ToList();

            return deviceList;
        }

        protected override DeviceLoadResult LoadInternal(DeviceLoadRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            if (string.IsNullOrEmpty(request.DeviceId)) throw new ArgumentNullException(nameof(request.DeviceId));

            // The setup file is read once and handed to each LoadDevice call below, so it is not
            // reread.
            DeviceStorageData dataFile = ReadData();

            GenericDevice device = null;
            if ((request.Scope & LoadScope.Device) == LoadScope.Device)
            {
                // With throwOnError true, this throws when the id is not in the setup file or the
                // model cannot be created.
                device = LoadDevice(request.DeviceId, true, dataFile);
            }

            GenericDevice parent = null;
            // The parent is loaded only when the device was requested, was found, and names a
            // parent.
            if (device != null && (request.Scope & LoadScope.Parent) == LoadScope.Parent && !string.IsNullOrWhiteSpace(device.ParentId))
            {
                parent = LoadDevice(device.ParentId, true, dataFile);
            }

            List<GenericDevice> deviceChildren = null;
            // Children do not depend on the Device flag. They include all descendants, not just
            // direct children, and are loaded without throwing, so unloadable ones are left out.
            if ((request.Scope & LoadScope.DeviceChildren) == LoadScope.DeviceChildren)
            {
                deviceChildren = new List<GenericDevice>();

                foreach (DeviceDefinition childDeviceListItem in GetAllChildDevices(request.DeviceId, dataFile.Devices))
                {
                    GenericDevice childDevice = LoadDeviceWithoutData(childDeviceListItem);
                    if (childDevice != null)
                    {
                        deviceChildren.Add(childDevice);
                    }
                }
            }

            return new DeviceLoadResult(device, parent, deviceChildren);
        }

        protected override void RemoveInternal(IEnumerable<string> devicesToRemove)
        {
            // Materialized once because the ids are used twice: for the setup file and for the
            // data files.
            List<string> devicesToRemoveList = devicesToRemove.ToList();

            DeviceStorageData data = ReadData();
            // The setup file is rewritten only when at least one definition matched, but the data
            // files below are deleted for every given id regardless.
            if (data.Devices.RemoveAll(x => devicesToRemoveList.Contains(x.Id)) > 0)
            {
                data.Metadata.Modified = DateTime.Now;
                WriteData(data);
            }

            foreach (string remove in devicesToRemoveList)
            {
                string dataFile = GetDeviceFileName(remove);
                if (File.Exists(dataFile))
                {
                    File.Delete(dataFile);
                }
            }
        }

        protected override void SaveInternal(DeviceSaveRequest request)
        {
            DeviceStorageData data = ReadData();
            DevicesData devicesData = ReadDeviceData(request.Device);

            // Unlike the batch save, this writes the setup file before the device's data file.
            SaveDeviceInData(request.Device, data, devicesData);

            data.Metadata.Modified = DateTime.Now;
            WriteData(data);
            WriteDeviceData(request.Device, devicesData);
        }

        protected override bool StorageExists()
        {
            return File.Exists(DevicesSetupFileName);
        }

        /// <summary>
        /// When preserveModificationDate is false, Metadata.Modified keeps whatever a new
        /// DeviceStorageData gives it.
        /// </summary>
        protected override string SerializeDeviceInternal(GenericDevice device, bool preserveModificationDate)
        {
            DeviceStorageData data = new DeviceStorageData();
            if (preserveModificationDate)
            {
                data.Metadata.Modified = device.StorageModifiedDate;
            }

            DevicesData devicesData = new DevicesData();
            SaveDeviceInData(device, data, devicesData);
            /*
             *  By default Storage stores all device data
             *  including setup values into the its own file structure. 
             *  However for the serialization purposes (storing a device into a file for a backup)
             *  setup values are stored in the same file along with all readings.
            */
            if (devicesData.Devices[0].Metrics != null)
            {
                data.Devices[0].SetupValues.AddRange(devicesData.Devices[0].Metrics);
            }

            string rawData = DeviceStorageJsonSerializer.Serialize(data);
            return rawData;
        }

        protected override GenericDevice DeserializeDeviceInternal(string rawData)
        {
            DeviceStorageData dataFile = DeviceStorageJsonSerializer.Deserialize(rawData);
            // Only the first definition in the serialized data is used.
            DeviceDefinition deviceListItem = dataFile.Devices[0];

            // throwOnError is true, so an unknown model throws here rather than yielding null.
            GenericDevice device = LoadDeviceWithoutMetrics(deviceListItem, true);
            device.SetStorageModifiedDate(dataFile.Metadata.Modified);
            /*
             * In order to display actual values instead of 'Waiting for data'
             * we assign readings from the setup values to the device metrics
             * to be displayed. 
             * Normally metric values are stored separately from the setup values.
            */
            SaveDeviceValues(device, deviceListItem.SetupValues, null);

            return device;
        }

        /// <summary>
        /// Passing dataFile lets callers reuse an already-read setup file; when it is omitted, the
        /// file is read again.
        /// </summary>
        private GenericDevice LoadDevice(string deviceId, bool throwOnError, DeviceStorageData dataFile = null)
        {
            dataFile = dataFile ?? ReadData();
            DeviceDefinition deviceListItem = dataFile.Devices.FirstOrDefault(x => x.Id == deviceId);
            if (deviceListItem == null)
            {
                if (throwOnError)
                {
                    throw new Exception($"Unable to find device with id: {deviceId}");
                }

                return null;
            }

            return LoadDeviceWithoutData(deviceListItem, throwOnError);
        }

        /// <summary>
        /// Builds the device from its definition, then reads its own data file and overlays the
        /// setup values plus the metrics of the data group whose id matches the device id. The
        /// modified date comes from the data file's metadata, not the setup file, and is null when
        /// that metadata is absent.
        /// </summary>
        private GenericDevice LoadDeviceWithoutData(DeviceDefinition listItem, bool throwOnError = false)
        {
            GenericDevice loadedDevice = LoadDeviceWithoutMetrics(listItem, throwOnError);
            if (loadedDevice == null)
            {
                return null;
            }

            DevicesData devicesData = ReadDeviceData(loadedDevice);
            SaveDeviceValues(loadedDevice, listItem.SetupValues, devicesData.Devices.FirstOrDefault(x => x.Id == loadedDevice.Id)?.Metrics);
            loadedDevice.SetStorageModifiedDate(devicesData.Metadata?.Modified);
            return loadedDevice;
        }

        /// <summary>
        /// Creates the device by model name and applies id, parent id and config from the
        /// definition. With throwOnError false, any exception becomes a null result.
        /// </summary>
        private GenericDevice LoadDeviceWithoutMetrics(DeviceDefinition listItem, bool throwOnError = false)
        {
            try
            {
                GenericDevice device = GenericDevice.Create(listItem.Model, throwOnError);
                device.SetId(listItem.Id);
                device.SetParentId(listItem.ParentId);
                device.SetDeviceConfig(listItem.Config);

                return device;
            }
            // For backwards compatibility (don't throw an error if loading the device from the file)
            catch (Exception)
            {
                if (throwOnError)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Upserts the device into both containers. A definition is added only when none has its
        /// id, and vendor and model are set only then; parent, config and setup values are
        /// overwritten on every save. Settings-sourced metrics go to the definition, and
        /// data-sourced metrics go to the MetricGroup2 entry with the device id.
        /// </summary>
        private void SaveDeviceInData(GenericDevice device, DeviceStorageData dataFile, DevicesData devicesData)
        {
            DeviceDefinition setupListItem = dataFile.Devices.FirstOrDefault(x => x.Id == device.Id);
            if (setupListItem == null)
            {
                setupListItem = new DeviceDefinition
                {
                    Id = device.Id,
                    Vendor = device.VendorName,
                    Model = device.ModelName
                };

                dataFile.Devices.Add(setupListItem);
            }

            setupListItem.ParentId = device.ParentId;
            setupListItem.Config = device.Config;
            setupListItem.SetupValues = ConvertMetricValues(device.AllMetrics.Where(x => x.Info.Source == DeviceMetricSource.Settings).ToList(), device);

            MetricGroup2 deviceDataFromFile = devicesData.Devices.FirstOrDefault(x => x.Id == device.Id);
            if (deviceDataFromFile == null)
            {
                deviceDataFromFile = new MetricGroup2() { Id = device.Id };
                devicesData.Devices.Add(deviceDataFromFile);
            }

            deviceDataFromFile.Metrics = ConvertMetricValues(device.AllMetrics.Where(x => x.Info.Source == DeviceMetricSource.Data).ToList(), device);
        }

        private void SaveDeviceValues(GenericDevice device, List<MetricGroup> metricSetup, List<MetricGroup> metricData)
        {
            // Setup values are converted first, and data values then replace them per metric. A
            // metric present in both ends up with its data values.
            Dictionary<DeviceMetric, Dictionary<string, string>> setupValuesDict = ConvertMetricValues(metricSetup, device);
            if (metricData != null)
            {
                foreach (KeyValuePair<DeviceMetric, Dictionary<string, string>> item in ConvertMetricValues(metricData, device))
                {
                    setupValuesDict[item.Key] = item.Value;
                }
            }

            device.SetValues(setupValuesDict, null, true);
        }

        private DeviceStorageData ReadData()
        {
            // A missing setup file reads as empty storage, so the first save creates the file.
            if (!StorageExists())
            {
                return new DeviceStorageData();
            }

            string data = File.ReadAllText(DevicesSetupFileName);
            return DeviceStorageJsonSerializer.Deserialize(data);
        }

        private void WriteData(DeviceStorageData data)
        {
            File.WriteAllText(DevicesSetupFileName, DeviceStorageJsonSerializer.Serialize(data));
        }

        private DevicesData ReadDeviceData(string deviceDataFile)
        {
            // A missing data file reads as an empty container, so a device that was never saved
            // loads with setup values only.
            if (!File.Exists(deviceDataFile))
            {
                return new DevicesData();
            }

            string data = File.ReadAllText(deviceDataFile);
            return DeviceStorageJsonSerializer.DeserializeDeviceData(data);
        }

        private DevicesData ReadDeviceData(GenericDevice device)
        {
            return ReadDeviceData(GetDeviceFileName(device.Id));
        }

        private void WriteDeviceData(string deviceDataFile, DevicesData data)
        {
            try
            {
                File.WriteAllText(deviceDataFile, DeviceStorageJsonSerializer.Serialize(data));
            }
            catch (Exception e)
            {
                // Any write failure is rethrown with the target path in the message, keeping the
                // original as the inner exception.
                throw new Exception("Unable to write the data to '" + deviceDataFile + "'. Error: " + e.Message, e);
            }
        }

        private void WriteDeviceData(GenericDevice device, DevicesData data)
        {
            WriteDeviceData(GetDeviceFileName(device.Id), data);
        }

        private string GetDeviceFileName(string deviceId)
        {
            // For id "abc" this gives "abc.data" inside DevicesDataPath. The id goes into the file
            // name unchanged.
            return Path.Combine(DevicesDataPath, deviceId + ".data");
        }

        /// <summary>
        /// Turns metrics into serializable groups, each with a metric id and a name from
        /// GetSafeMetricName. A metric with no entry in device.MetricValues is still written, just
        /// without values. For a composite metric, nested groups are written only for children that
        /// have values.
        /// </summary>
        private List<MetricGroup> ConvertMetricValues(List<DeviceMetric> metrics, GenericDevice device)
        {
            List<MetricGroup> metricData = new List<MetricGroup>();
            foreach (DeviceMetric metric in metrics)
            {
                MetricGroup dataItem = new MetricGroup()
                {
                    Id = metric.GetMetricMetadata().MetricId,
                    Name = metric.GetSafeMetricName()
                };

                if (device.MetricValues.TryGetValue(metric, out var values))
                {
                    dataItem.Values = values.Select(x => new MetricGroup.MetricValue(x.Key, x.Value)).ToList();
                }

                if (metric is CompositeDeviceMetric compositeMetric)
                {
                    dataItem.NestedMetrics = new List<MetricGroup>();
                    foreach (DeviceMetric nestedValue in compositeMetric.ChildMetrics)
                    {
                        if (device.MetricValues.TryGetValue(nestedValue, out var nestedValues))
                        {
                            var nestedData = new MetricGroup()
                            {
                                Id = nestedValue.GetMetricMetadata().MetricId,
                                Name = nestedValue.GetSafeMetricName()
                            };

                            nestedData.Values = nestedValues.Select(x => new MetricGroup.MetricValue(x.Key, x.Value)).ToList();
                            dataItem.NestedMetrics.Add(nestedData);
                        }
                    }
                }

                metricData.Add(dataItem);
            }

            return metricData;
        }

        /// <summary>
        /// Reverses the conversion above. Each group is matched to a device metric by metric id,
        /// and groups with unknown ids are skipped. Values are keyed by modifier, with a null
        /// modifier stored under the empty string. Nested groups are matched only among that
        /// composite's own child metrics, and each becomes its own dictionary entry.
        /// </summary>
        private Dictionary<DeviceMetric, Dictionary<string, string>> ConvertMetricValues(List<MetricGroup> data, GenericDevice device)
        {
            Dictionary<DeviceMetric, Dictionary<string, string>> metrics = new Dictionary<DeviceMetric, Dictionary<string, string>>();
            List<DeviceMetric> deviceMetrics = device.AllMetrics.ToList();
            foreach (MetricGroup item in data)
            {
                DeviceMetric metric = deviceMetrics.FirstOrDefault(x => x.GetMetricMetadata().MetricId == item.Id);
                if (metric == null)
                {
                    continue;
                }

                // Assigning through the indexer replaces any earlier entry, so when an id repeats,
                // its last group wins.
                var values = metrics[metric] = new Dictionary<string, string>();
                if (item.Values != null)
                {
                    foreach (var value in item.Values)
                    {
                        values[value.Modifier ?? ""] = value.Value;
                    }
                }


                if (metric is CompositeDeviceMetric && item.NestedMetrics != null)
                {
                    foreach (var nestedValue in item.NestedMetrics)
                    {
                        DeviceMetric nestedMetric = (metric as CompositeDeviceMetric).ChildMetrics
                            .FirstOrDefault(x => x.GetMetricMetadata().MetricId == nestedValue.Id);

                        if (nestedMetric != null)
                        {
                            values = metrics[nestedMetric] = new Dictionary<string, string>();
                            if (nestedValue.Values != null)
                            {
                                foreach (var value in nestedValue.Values)
                                {
                                    values[value.Modifier ?? ""] = value.Value;
                                }
                            }
                        }
                    }
                }
            }

            return metrics;
        }

        /// <summary>
        /// Walks descendants depth-first in pre-order. For A with children B and C, where B has
        /// child D, it yields B, D, C. Each level rescans the whole list, and yield makes the walk
        /// lazy.
        /// </summary>
        private IEnumerable<DeviceDefinition> GetAllChildDevices(string parentDeviceId, List<DeviceDefinition> fromDeviceList)
        {
            foreach (var device in fromDeviceList.Where(x => x.ParentId == parentDeviceId))
            {
                yield return device;

                IEnumerable<DeviceDefinition> children = GetAllChildDevices(device.Id, fromDeviceList);
                foreach (var childItem in children)
                {
                    yield return childItem;
                }
            }
        }

        /// <summary>
        /// Single-argument calls bind to this overload rather than the one with an optional
        /// parameter, and it passes throwOnError false.
        /// </summary>
        private GenericDevice LoadDeviceWithoutData(DeviceDefinition listItem)
        {
            return LoadDeviceWithoutData(listItem, false);
        }
    }
}
