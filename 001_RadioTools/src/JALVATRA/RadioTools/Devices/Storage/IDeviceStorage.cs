using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2;

namespace JALVATRA.RadioTools.Devices.Storage
{
    /// <summary>
    /// Provides an interfaces for performing local device storage (i.e read/write).
    /// </summary>
    public interface IDeviceStorage
    {
        void Save(DeviceSaveRequest request);
        void Save(IEnumerable<GenericDevice> devicesToAdd);
        DeviceLoadResult Load(DeviceLoadRequest request);
        DeviceLoadResult LoadSafe(DeviceLoadRequest request);
        IList<GenericDevice> List(DeviceListRequest request);

        DeviceLoadResult<T> Load<T>(DeviceLoadRequest request) where T : GenericDevice;

        /// <summary>
        /// Remove all devices with matching mac address from disk cache.
        /// </summary>
        /// <param name="devicesToRemove"></param>
        void Remove(IEnumerable<string> devicesToRemove);

        /// <summary>
        /// When createIfNotExists is set, storage may be created before the result is returned.
        /// </summary>
        bool StorageExists(bool createIfNotExists);

        void CreateStorage();


        GenericDevice DeserializeDevice(string rawData);

        /// <summary>
        /// preserveModificationDate decides whether the stored modification date is kept instead of
        /// being updated on save.
        /// </summary>
        string SerializeDevice(GenericDevice device, bool preserveModificationDate);

        void DeleteStorage();
    }
}
