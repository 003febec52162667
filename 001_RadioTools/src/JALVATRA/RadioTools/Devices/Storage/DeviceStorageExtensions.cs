/*
 * Shorthand extensions over IDeviceStorage. HasDevices checks that the store exists and that a
 * one-device first page loads something; List uses the default request; Save and Remove wrap a
 * single item in an array.
 */
namespace JALVATRA.RadioTools.Devices.Storage
{
    using System.Collections.Generic;
    using v2;

    public static class DeviceStorageExtensions
    {
        public static bool HasDevices(this IDeviceStorage storage)
        {
            return storage.StorageExists(false) && storage.List(new DeviceListRequest(0, 1)).Count > 0;
        }

        public static IList<GenericDevice> List(this IDeviceStorage storage)
        {
            return storage.List(DeviceListRequest.Default);
        }

        public static void Save(this IDeviceStorage storage, GenericDevice device)
        {
            storage.Save(new[] {device});
        }

        public static void Remove(this IDeviceStorage storage, string deviceId)
        {
            storage.Remove(new[] {deviceId});
        }
    }
}
