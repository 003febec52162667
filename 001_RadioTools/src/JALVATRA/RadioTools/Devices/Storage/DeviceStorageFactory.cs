/*
 * Builds device storages and their backups. OpenStorage gives the setup-file-plus-data-folder
 * store and OpenLegacyStorage the single-file store, each defaulting to paths from
 * SettingsManager. Default is opened once, in the static constructor, when the class is first
 * used, so the settings paths must be available by then. CreateBackup picks a copy routine by
 * runtime type and copies files beside the originals with a ".bak" suffix. It returns a store
 * opened over the copies.
 */
namespace JALVATRA.RadioTools.Devices.Storage
{
    using System;
    using System.IO;
    using Common;
    using Legacy;

    public static class DeviceStorageFactory
    {
        public static readonly IDeviceStorage Default;

        static DeviceStorageFactory()
        {
            Default = OpenStorage();
        }
        
        public static IDeviceStorage OpenLegacyStorage()
        {
            return OpenLegacyStorage(SettingsManager.GetDeviceListFileName());
        }

        public static IDeviceStorage OpenLegacyStorage(string filename)
        {
            return new DeviceFileStorage(new DeviceFile(filename));
        }

        public static IDeviceStorage OpenStorage()
        {
            return OpenStorage(SettingsManager.GetDeviceSetupFileName(), SettingsManager.DeviceDataPath);
        }

        public static IDeviceStorage OpenStorage(string filename, string deviceDataPath)
        {
            return new DeviceStorage(filename, deviceDataPath);
        }

        public static IDeviceStorage CreateBackup(IDeviceStorage storage)
        {
            if (storage == null) throw new ArgumentNullException(nameof(storage));

            // The single-file storage and the setup-file storage can be backed up; any other type
            // throws.
            if (storage is DeviceFileStorage fileStorage)
            {
                return CreateBackup(fileStorage);
            }

            if (storage is DeviceStorage deviceStorage)
            {
                return CreateBackup(deviceStorage);
            }

            throw new NotSupportedException($"Backup for type: '{storage.GetType()}' is not supported");
        }

        /// <summary>
        /// Copies the setup file to "&lt;setup&gt;.bak" and the device data files into a fresh
        /// "&lt;data folder&gt;.bak" folder, and returns the storage over the copies.
        /// </summary>
        private static IDeviceStorage CreateBackup(DeviceStorage storage)
        {
            string setupBackup = storage.DevicesSetupFileName + ".bak";
            // TrimEnd drops a trailing separator, so "C:\data\" becomes "C:\data.bak" beside the
            // folder rather than a ".bak" entry inside it.
            string dataBackup = storage.DevicesDataPath.TrimEnd(Path.DirectorySeparatorChar) + ".bak";
            if (File.Exists(storage.DevicesSetupFileName))
            {
                File.Copy(storage.DevicesSetupFileName, setupBackup, true);
            }

            // Removing any earlier backup folder leaves only current files, which lets the copies
            // below run without overwriting.
            if (Directory.Exists(dataBackup))
            {
                Directory.Delete(dataBackup, true);
            }
            Directory.CreateDirectory(dataBackup);
            // Only top-level files are copied; subfolders of the data path are not.
            foreach (string dataFile in Directory.GetFiles(storage.DevicesDataPath))
            {
                File.Copy(dataFile, Path.Combine(dataBackup, Path.GetFileName(dataFile)));
            }

            return OpenStorage(setupBackup, dataBackup);
        }

        private static IDeviceStorage CreateBackup(DeviceFileStorage storage)
        {
            // For backup we just create a copy in case something goes wrong
            if (File.Exists(storage.DeviceFile.FileName))
            {
                // Overwrite is on, so each backup replaces the previous one.
                File.Copy(storage.DeviceFile.FileName, storage.DeviceFile.FileName + ".bak", true);
            }

            // The returned store points at the ".bak" path even when there was no source file to
            // copy.
            return OpenLegacyStorage(storage.DeviceFile.FileName + ".bak");
        }
    }
}
