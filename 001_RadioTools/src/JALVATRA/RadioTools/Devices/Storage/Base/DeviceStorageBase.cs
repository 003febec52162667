/*
 * Provides the skeleton of a device store. Each public IDeviceStorage member checks or wraps its
 * input, then hands off to an abstract *Internal method that a subclass implements for its backing
 * store. Load turns any exception, including the one LoadSafe raises for a null result, into a
 * failed DeviceLoadResult. Load<T> re-types that result's device, parent and children for callers
 * that need a subclass. StorageExists(bool) can create the storage on demand.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.Storage;

namespace JALVATRA.RadioTools.Devices.Storage.Base
{
    public abstract class DeviceStorageBase : IDeviceStorage
    {
        public abstract void CreateStorage();
        public abstract void DeleteStorage();

        protected abstract bool StorageExists();
        protected abstract void SaveInternal(IEnumerable<GenericDevice> devicesToAdd);
        protected abstract DeviceLoadResult LoadInternal(DeviceLoadRequest request);
        protected abstract IList<GenericDevice> ListInternal(DeviceListRequest request);
        protected abstract void SaveInternal(DeviceSaveRequest request);
        protected abstract void RemoveInternal(IEnumerable<string> devicesToRemove);
        protected abstract string SerializeDeviceInternal(GenericDevice device, bool preserveModificationDate);
        protected abstract GenericDevice DeserializeDeviceInternal(string rawData);



        #region IDeviceStorage - Implementation

        /// <summary>
        /// After CreateStorage, the method reports true without checking the store again.
        /// </summary>
        public bool StorageExists(bool createIfNotExists)
        {
            bool exists = StorageExists();

            if (!exists && createIfNotExists)
            {
                CreateStorage();
                exists = true;
            }

            return exists;
        }

        /// <summary>
        /// Loading failures never escape: the exception becomes a DeviceLoadResult whose Success is
        /// false, because its device, parent and children are all null.
        /// </summary>
        public DeviceLoadResult Load(DeviceLoadRequest request)
        {
            try
            {
                return LoadSafe(request);
            }
            catch (Exception ex)
            {
                return new DeviceLoadResult(ex);
            }
        }

        /// <summary>
        /// Unlike Load, exceptions propagate, and a null from LoadInternal is turned into one.
        /// </summary>
        public DeviceLoadResult LoadSafe(DeviceLoadRequest request)
        {
            return LoadInternal(request) ?? throw new Exception("Device load result was empty. Inspect data store for bad data.");
        }

        public DeviceLoadResult<T> Load<T>(DeviceLoadRequest request) where T : GenericDevice
        {
            DeviceLoadResult<T> result;

            DeviceLoadResult loadResult = Load(request);
            T device = default(T);
            T parent = default(T);
            List<T> children = null;

            // A failed load skips the casts, so a type mismatch can surface only for a successful
            // result.
            if (loadResult.Success)
            {
                // This has the potential to be a runtime error, always a fear when dealing with type inheritance.
                // Make sure that something that CAN be returned as the request type, can be returned.
                if (loadResult.Device != null)
                {
                    // Only the device gets this descriptive check. The parent and children below
                    // are cast directly, so a mismatched type there throws InvalidCastException.
                    // Both exceptions escape to the caller, because Load's try block has already
                    // returned.
                    if (!(loadResult.Device is T))
                    {
                        throw new Exception($"Specified load of type [{typeof(T).Name}] cannot be returned because the device store contained an instance of type [{loadResult.Device.GetType().Name}]");
                    }
                    device = (T)loadResult.Device;
                }

                if (loadResult.Parent != null)
                {
                    parent = (T)loadResult.Parent;
                }

                if (loadResult.Children != null)
                {
                    children = new List<T>();
                    // The constructor copies this list again, so the result never shares it with
                    // the untyped result.
                    loadResult.Children.ForEach(d => children.Add((T)d));
                }

                // Success means at least one of the three is non-null, so the constructor's
                // all-null check passes.
                result = new DeviceLoadResult<T>(device, parent, children);
            }
            else
            {
                // Load only builds a failed result from a caught exception, so this exception is
                // non-null and the constructor accepts it.
                result = new DeviceLoadResult<T>(loadResult.LoadException);
            }

            result.AssignPropertiesFrom(loadResult);

            return result;
        }

        public IList<GenericDevice> List(DeviceListRequest request)
        {
            return ListInternal(request);
        }

        public void Save(DeviceSaveRequest request)
        {
            // The single-device save rejects a missing device here, before the subclass sees the
            // request.
            if (request?.Device == null) { throw new ArgumentNullException("The DeviceSaveRequest or DeviceSaveRequest.Device was null."); }
            SaveInternal(request);
        }

        /// <summary>
        /// This overload passes the collection through without any null check.
        /// </summary>
        public void Save(IEnumerable<GenericDevice> devicesToAdd)
        {
            SaveInternal(devicesToAdd);
        }

        public void Remove(IEnumerable<string> devicesToRemove)
        {
            RemoveInternal(devicesToRemove);
        }

        public string SerializeDevice(GenericDevice device, bool preserveModificationDate)
        {
            return SerializeDeviceInternal(device, preserveModificationDate);
        }

        public GenericDevice DeserializeDevice(string rawData)
        {
            return DeserializeDeviceInternal(rawData);
        }

        #endregion
    }
}
