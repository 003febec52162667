/*
 * Keeps devices in one legacy text file through DeviceFile, where each device is a serialized line
 * that DeviceFile splits into, and joins back from, string arrays. Devices are written with a
 * serializer the device itself supplies and read back with GenericDevice.CreateFromData, so the
 * line alone rebuilds the device. Ids have the form "parent:child", which
 * ParentChildDeviceIdentification splits to address lines in the file. Backups wrap that line with
 * DeviceBackupSerializer, whose creation date becomes the storage modified date.
 */
namespace JALVATRA.RadioTools.Devices.Storage.Legacy
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Base;
    using Common;
    using v2;
    using v2.Serialization;

    public class DeviceFileStorage : DeviceStorageBase
    {
        private readonly DeviceFile deviceFile;

        public DeviceFileStorage(DeviceFile deviceFile)
        {
            this.deviceFile = deviceFile ?? throw new ArgumentNullException(nameof(deviceFile));
        }

        public DeviceFile DeviceFile => deviceFile;

        /// <summary>
        /// Appends the serialized devices after the existing lines without checking for matching
        /// ids, then rewrites the whole list.
        /// </summary>
        protected override void SaveInternal(IEnumerable<GenericDevice> devicesToAdd)
        {
            List<string[]> newList = DeviceFile.ReadDeviceList().ToList();
            newList.AddRange(devicesToAdd.Select(x => SerializeDeviceToArray(x)));
            DeviceFile.SaveDeviceList(newList);
        }

        protected override bool StorageExists()
        {
            return DeviceFile.Exists;
        }

        public override void CreateStorage()
        {
            DeviceFile.EnsureFileExists();
        }

        public override void DeleteStorage()
        {
            File.Delete(DeviceFile.FileName);
        }

        protected override DeviceLoadResult LoadInternal(DeviceLoadRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            if (string.IsNullOrEmpty(request.DeviceId)) throw new ArgumentNullException(nameof(request.DeviceId));

            // Item1 is the parent part of the id and Item2 the child address or null; together
            // they select the line in the file.
            Tuple<string, string> parentChildDevice = ParentChildDeviceIdentification(request.DeviceId);

            GenericDevice device = null;
            if ((request.Scope & LoadScope.Device) == LoadScope.Device)
            {
                string deviceLine = DeviceFile.ReadDeviceLine(parentChildDevice.Item1, parentChildDevice.Item2, true);
                // Passing true lets deserialization errors propagate instead of returning null.
                device = DeserializeDevice(deviceLine, true);
            }

            GenericDevice parent = null;
            if (device != null && (request.Scope & LoadScope.Parent) == LoadScope.Parent && !string.IsNullOrWhiteSpace(device.ParentId))
            {
                Tuple<string, string> parentParentChildDevice = ParentChildDeviceIdentification(device.ParentId);
                string parentDeviceLine = DeviceFile.ReadDeviceLine(parentParentChildDevice.Item1, parentParentChildDevice.Item2, true);
                parent = DeserializeDevice(parentDeviceLine, true);
            }

            List<GenericDevice> deviceChildren = null;
            if ((request.Scope & LoadScope.DeviceChildren) == LoadScope.DeviceChildren)
            {
                deviceChildren = new List<GenericDevice>();
                // Children are looked up by the parent part of the id only. Any child that fails
                // to deserialize is skipped rather than thrown.
                foreach (string[] childArray in DeviceFile.GetAllChildren(parentChildDevice.Item1))
                {
                    GenericDevice childDevice = DeserializeDevice(childArray);
                    if (childDevice != null)
                    {
                        deviceChildren.Add(childDevice);
                    }
                }
            }

            return new DeviceLoadResult(device, parent, deviceChildren);
        }

        protected override IList<GenericDevice> ListInternal(DeviceListRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));

            IEnumerable<string[]> allDevices = DeviceFile.ReadDeviceList();
            // Start and Limit apply only when positive. Unreadable lines are dropped after paging,
            // so a page can be shorter than Limit.
            if (request.Start > 0)
            {
                allDevices = allDevices.Skip(request.Start);
            }

            if (request.Limit > 0)
            {
                allDevices = allDevices.Take(request.Limit);
            }

            List<GenericDevice> genericDevices = allDevices
                .Select(x => DeserializeDevice(x))
                .Where(x => x != null)
                .ToList();

            return genericDevices;
        }

        protected override void RemoveInternal(IEnumerable<string> devicesToRemove)
        {
            // Only the parent part of each id is passed on; "A:3" is removed by "A".
            DeviceFile.RemoveFromFile(devicesToRemove.Select(x => ParentChildDeviceIdentification(x).Item1));
        }

        protected override void SaveInternal(DeviceSaveRequest request)
        {
            string deviceLine = SerializeDevice(request.Device);
            // The serialized line is split into the array form that SaveDevice takes.
            DeviceFile.SaveDevice(DeviceFile.SplitDeviceLine(deviceLine));
        }

        protected override string SerializeDeviceInternal(GenericDevice device, bool preserveModificationDate)
        {
            // preserveModificationDate is not consulted; the backup serializer wraps the device
            // line.
            string stringValue = DeviceBackupSerializer.Serialize(SerializeDevice(device));
            return stringValue;
        }

        protected override GenericDevice DeserializeDeviceInternal(string rawData)
        {
            DeviceBackupSerializer.DataFormat data = DeviceBackupSerializer.Deserialize(rawData);
            GenericDevice device = DeserializeDevice(data.DeviceData, true);
            // The backup's creation date becomes the device's storage modified date.
            device.SetStorageModifiedDate(data.CreatedDate);
            return device;
        }

        /// <summary>
        /// Returns null on failure when throwOnError is false, so list and child loads skip lines
        /// that cannot be turned into a device.
        /// </summary>
        private GenericDevice DeserializeDevice(string str, bool throwOnError)
        {
            try
            {
                return GenericDevice.CreateFromData(str);
            }
            catch (Exception)
            {
                // For backwards compatibility (we don't want to crash the app if an unsupported device is encountered)
                if (throwOnError)
                {
                    throw;
                }
            }

            return null;
        }

        private GenericDevice DeserializeDevice(string[] data, bool throwOnError)
        {
            return DeserializeDevice(DeviceFile.JoinDeviceLine(data), throwOnError);
        }

        private string SerializeDevice(GenericDevice device)
        {
            return device.CreateDataSerializer().Serialize(device.MetricValues);
        }

        private string[] SerializeDeviceToArray(GenericDevice device)
        {
            return DeviceFile.SplitDeviceLine(SerializeDevice(device));
        }

        /// <summary>
        /// Splits at the last colon: "A:B:3" gives ("A:B", "3"), and an id without a colon gives
        /// (id, null).
        /// </summary>
        private Tuple<string, string> ParentChildDeviceIdentification(string deviceId)
        {
            int separatorIndex = deviceId.LastIndexOf(':');
            if (separatorIndex != -1)
            {
                var child = deviceId.Substring(separatorIndex + 1);
                // A child part equal to DeviceFile.NoAddress means no child address and becomes
                // null.
                if (child == DeviceFile.NoAddress)
                {
                    child = null;
                }

                return new Tuple<string, string>(deviceId.Substring(0, separatorIndex), child);
            }

            return new Tuple<string, string>(deviceId, null);
        }

        /// <summary>
        /// Single-argument calls use this overload, which passes throwOnError false.
        /// </summary>
        private GenericDevice DeserializeDevice(string[] str)
        {
            return DeserializeDevice(str, false);
        }
    }
}
