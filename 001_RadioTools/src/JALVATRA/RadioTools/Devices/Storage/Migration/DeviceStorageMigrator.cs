/*
 * Moves devices from the legacy storage into the new storage in one pass, and runs only when the
 * new store is absent and the legacy one exists. Migrate first groups the legacy devices of each
 * radio kind into hierarchies, giving each placed device a fresh id and a parent id. It then
 * applies EthRI and SNMP settings from the customization list file and saves the result. Only
 * after that is the legacy store backed up and deleted. Last, the device files in the backups
 * folder are rewritten using the old-to-new id map, which is the state carried between these
 * steps.
 */
using System.Linq;

namespace JALVATRA.RadioTools.Devices.Storage.Migration
{
    /// <summary>
    /// Migrates data from the legacy device/settings storage to
    /// the new storage.
    /// </summary>
    public static class DeviceStorageMigrator
    {
        /// <summary>
        /// All migration progress and per-file failures are logged under this logger name.
        /// </summary>
        private static NLog.Logger _log = NLog.LogManager.GetLogger("bench.migrate");

        /// <summary>
        /// Returns true if migration is needed: the legacy storage exists
        /// and the new native storage does not.
        /// </summary>
        public static bool IsMigrationNeeded()
        {
            // The new store is checked first: once it exists, migration is never needed, whatever
            // legacy data remains.
            var newStorage = DeviceStorageFactory.OpenStorage();
            if (newStorage.StorageExists(false))
                return false;

            var legacyStorage = DeviceStorageFactory.OpenLegacyStorage();
            return legacyStorage.StorageExists(false);
        }

        /// <summary>
        /// Runs the migration. Destructive: the legacy storage is backed
        /// up and then removed on success.
        /// </summary>
        public static void Migrate()
        {
            // These are the same two checks as IsMigrationNeeded, but a wrong state throws instead
            // of returning false.
            var newStorage = DeviceStorageFactory.OpenStorage();
            if (newStorage.StorageExists(false))
                throw new System.InvalidOperationException("New storage already exists, migration skipped.");

            var legacyStorage = DeviceStorageFactory.OpenLegacyStorage();
            if (!legacyStorage.StorageExists(false))
                throw new System.InvalidOperationException("Legacy storage does not exist, nothing to migrate.");

            // The new store is first written when the migrated devices are saved, before the legacy
            // store is backed up and deleted, so a failure here leaves no new store and the legacy
            // data untouched, and later calls still report that migration is needed.
            var oldIdToNewId = MigrateHierarchyAndEntities(newStorage, legacyStorage);

            // Backup comes before deletion so the legacy data still exists somewhere after
            // DeleteStorage removes the store.
            DeviceStorageFactory.CreateBackup(legacyStorage);
            legacyStorage.DeleteStorage();

            // Backup files are converted last, after the legacy store is gone; here the legacy
            // storage object is used only to parse old JSON. Failures in this step are logged per
            // file and do not throw.
            MigrateBackupFiles(newStorage, legacyStorage, oldIdToNewId);
        }

        /// <summary>
        /// Loads all legacy devices, builds the hierarchy/group tree,
        /// converts the legacy customization list, and saves the migrated
        /// devices through the new storage. Returns oldId -> newId mapping.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> MigrateHierarchyAndEntities(IDeviceStorage newStorage, IDeviceStorage legacyStorage)
        {
            var oldIdToNewId = new System.Collections.Generic.Dictionary<string, string>();
            // The list is materialized once because it is filtered for each kind and compared
            // again at the end to find unassigned devices.
            var legacyDevices = legacyStorage.List().ToList();
            _log.Info($"Migrating {legacyDevices.Count} legacy devices to new storage.");

            var migratedDevices = new System.Collections.Generic.List<Devices.v2.GenericDevice>();

            // Build a separate hierarchy for each radio kind (NB / WB).
            foreach (Common.RadioKind radioKind in System.Enum.GetValues(typeof(Common.RadioKind)))
            {
                // A kind with no known item or no radio types is skipped, so its devices end up in
                // the unassigned warning later.
                var kindItem = Common.RadioKindItem.KnownItems.FirstOrDefault(k => k.Kind == radioKind);
                var radioTypes = kindItem?.RadioTypes;
                if (radioTypes == null || radioTypes.Count == 0)
                    continue;

                var devicesOfKind = legacyDevices.Where(d => radioTypes.Contains(d.DeviceType)).ToList();
                var builder = new Common.RadioHierarchyBuilder(devicesOfKind);
                // Remote-to-remote chains are allowed for narrowband radios only.
                var hierarchy = builder.Build(allowRemote2Remote: radioKind == Common.RadioKind.Narrowband);

                // This list starts as all devices of the kind and shrinks as MigrateHierarchyItem
                // removes each placed device; what is left are devices the hierarchy did not
                // reference.
                var usedDevices = new System.Collections.Generic.List<Devices.v2.GenericDevice>(devicesOfKind);
                foreach (var item in hierarchy)
                    MigrateHierarchyItem(item, usedDevices, parentId: null, oldIdToNewId);

                // The difference is the placed devices. For example, 5 devices of a kind with 4 of
                // them in the hierarchy leaves 1 in usedDevices and adds the other 4 here.
                migratedDevices.AddRange(devicesOfKind.Except(usedDevices));
            }

            // Migrate the legacy customization list (serial + model -> EthRI config).
            var customizationListFile = Common.SettingsManager.GetCustomizationListFileName();
            // The customization list is applied only to devices placed in a hierarchy; without the
            // file, devices are saved with their existing config.
            if (System.IO.File.Exists(customizationListFile))
            {
                foreach (var device in migratedDevices)
                {
                    Common.DeviceCustomizationFile.FileEntry entry = null;
                    var serialNumber = device.GetSerialNumber();
                    // A blank serial, or one equal to the NA message text, counts as no serial, so
                    // such a device gets no customization entry.
                    if (string.IsNullOrWhiteSpace(serialNumber) || serialNumber == Constants.Messages.NA)
                        serialNumber = null;

                    if (!string.IsNullOrWhiteSpace(serialNumber))
                        entry = Common.DeviceCustomizationFile.Find(serialNumber, device.ModelName);

                    if (entry != null)
                    {
                        // A device without config gets a fresh one, and a missing EthRi section is
                        // created, so the entry values always have somewhere to go.
                        var config = device.Config ?? new DeviceConfig();

                        if (config.EthRi == null)
                            config.EthRi = new DeviceConfig.EthRIConfig();

                        // Every EthRI field is overwritten with the entry's value, empty ones
                        // included, unlike the SNMP fields below.
                        config.EthRi.Installed = entry.EthRIInstalled;
                        config.EthRi.IpAddress = entry.EthRIIpAddress;
                        config.EthRi.Port = entry.EthRIPort;
                        config.EthRi.Relay0Text = entry.EthRIRelay0Text;
                        config.EthRi.Relay1Text = entry.EthRIRelay1Text;
                        config.EthRi.Relay2Text = entry.EthRIRelay2Text;
                        config.EthRi.Input0Text = entry.EthRIInput0Text;
                        config.EthRi.Input1Text = entry.EthRIInput1Text;
                        config.EthRi.Input2Text = entry.EthRIInput2Text;
                        config.EthRi.RelayLastValues = entry.EthRIRelayLastValues;
                        config.EthRi.InputLastValues = entry.EthRIInputLastValues;

                        // Migrate legacy SNMP communication settings
                        // (customization list) into device config.
                        if (device is Devices.v2.SnmpDevice snmpDevice)
                        {
                            // Only versions 1 to 3 are written; 0, or 4 and above, leave the
                            // device's current version alone. Blank strings in the checks below
                            // are skipped the same way.
                            if (entry.SNMPVersion > 0 && entry.SNMPVersion < 4)
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.SnmpVersion, entry.SNMPVersion.ToString());
                            if (!string.IsNullOrWhiteSpace(entry.SNMPReadCommunity))
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.SnmpReadCommunity, entry.SNMPReadCommunity);
                            if (!string.IsNullOrWhiteSpace(entry.SNMPWriteCommunity))
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.SnmpWriteCommunity, entry.SNMPWriteCommunity);
                            if (!string.IsNullOrWhiteSpace(entry.SNMPv3Username))
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.SnmpUsername, entry.SNMPv3Username);
                            if (!string.IsNullOrWhiteSpace(entry.SNMPv3Password))
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.SnmpPassword, entry.SNMPv3Password);
                            if (!string.IsNullOrWhiteSpace(entry.SNMPv3Authentication))
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.SnmpAuthentication, entry.SNMPv3Authentication);
                            if (!string.IsNullOrWhiteSpace(entry.SNMPv3Encryption))
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.SnmpEncryption, entry.SNMPv3Encryption);
                            if (!string.IsNullOrWhiteSpace(entry.SNMPv3EncryptionKey))
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.SnmpEncryptionKey, entry.SNMPv3EncryptionKey);
                            if (!string.IsNullOrWhiteSpace(entry.SSHUserId))
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.SshUserID, entry.SSHUserId);
                            if (!string.IsNullOrWhiteSpace(entry.SSHPassword))
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.SshPassword, entry.SSHPassword);
                            if (!string.IsNullOrWhiteSpace(entry.ConfigurationProtocol))
                                snmpDevice.SetValue(Devices.v2.SnmpDevice.Metrics.ConfigProtocol, entry.ConfigurationProtocol);
                        }

                        // Stores the config back on the device, which matters at least when a new
                        // config object was created above.
                        device.SetDeviceConfig(config);
                    }
                }

                // The list file is renamed to .bak, replacing any earlier .bak, so later runs no
                // longer find it.
                var backupFile = customizationListFile + ".bak";
                if (System.IO.File.Exists(backupFile))
                    System.IO.File.Delete(backupFile);
                System.IO.File.Move(customizationListFile, backupFile);
            }

            // Only devices placed in a hierarchy are saved, and this is the first write to the new
            // store.
            newStorage.Save(migratedDevices);

            // Devices of skipped kinds, or devices left out by the builder, are not saved and are
            // only reported here by their legacy ids.
            var unusedDevices = legacyDevices.Except(migratedDevices).ToList();
            if (unusedDevices.Count > 0)
                _log.Warn($"Hierarchy builder did not assign {unusedDevices.Count} devices to any group: {string.Join(", ", unusedDevices.Select(d => d.Id))}");

            _log.Info($"Migrated {migratedDevices.Count} devices.");
            return oldIdToNewId;
        }

        /// <summary>
        /// Migrates the per-device backup/config files under the radio
        /// backups directory: re-loads them with the legacy loader,
        /// applies the old->new id mapping and saves them with the new storage.
        /// The original files are kept as .bak.
        /// </summary>
        private static void MigrateBackupFiles(IDeviceStorage newStorage, IDeviceStorage legacyStorage, System.Collections.Generic.Dictionary<string, string> oldIdToNewId)
        {
            var backupDir = Common.SettingsManager.RadioBackupsPath;
            // Without a backups folder there is nothing to convert.
            if (!System.IO.Directory.Exists(backupDir))
                return;
            // Only top-level files are taken, with any extension.
            var backupFiles = System.IO.Directory.EnumerateFiles(backupDir, "*.*", System.IO.SearchOption.TopDirectoryOnly).ToList();

            _log.Info($"Migrating {backupFiles.Count} backup/config files.");
            int migrated = 0;

            foreach (var file in backupFiles)
            {
                try
                {
                    var json = System.IO.File.ReadAllText(file);
                    // Each file is parsed in the legacy format; a parse error is caught below and
                    // the file stays as it was.
                    var device = legacyStorage.DeserializeDevice(json);

                    // Devices that were not placed in a hierarchy have no entry here, so their
                    // files stay unconverted; the exception only leads to the warning below.
                    if (!oldIdToNewId.TryGetValue(device.Id, out var newId))
                        throw new System.Exception("Device id not found in migration mapping: " + device.Id);

                    device.SetId(newId);

                    // The original moves to .bak, replacing an earlier .bak, and the converted
                    // device is then written under the original name.
                    var backupOfBak = file + ".bak";
                    if (System.IO.File.Exists(backupOfBak))
                        System.IO.File.Delete(backupOfBak);
                    System.IO.File.Move(file, backupOfBak);

                    // Keeps the device's stored modification date rather than stamping the time of
                    // conversion.
                    System.IO.File.WriteAllText(file, newStorage.SerializeDevice(device, preserveModificationDate: true));
                    migrated++;
                }
                catch (System.Exception ex)
                {
                    _log.Warn(ex, "Failed to migrate backup file, kept as is: " + file + " (" + ex.Message);
                }
            }

            _log.Info($"Migrated {migrated} backup/config files.");
        }

        /// <summary>
        /// Walks one hierarchy node depth-first. A device node gets a new id and the current parent
        /// id, then becomes the parent for its children. A group node gets no id and passes on the
        /// parent id it received. For example, Group &gt; A &gt; B gives A a null parent and gives
        /// B the new id of A, so groups do not appear in the stored parent links.
        /// </summary>
        private static void MigrateHierarchyItem(
            Common.RadioHierarchyItem item,
            System.Collections.Generic.List<Devices.v2.GenericDevice> remainingDevices,
            string parentId,
            System.Collections.Generic.Dictionary<string, string> oldIdToNewId)
        {
            if (!item.IsGroupNode)
            {
                // Placed devices are removed from the list, so a device id listed twice in the
                // hierarchy, or one not in this kind's list, throws here. That aborts the whole
                // migration before anything is saved.
                var device = remainingDevices.FirstOrDefault(d => d.Id == item.DeviceId)
                    ?? throw new System.InvalidOperationException("Device not found for hierarchy item: " + item.DeviceId + ".");

                var oldId = device.Id;
                // A new random id: the legacy name-and-serial id is not unique.
                var newId = Devices.v2.GenericDevice.GenerateId(device, useLegacyFormat: false);

                device.SetId(newId);
                device.SetParentId(parentId);

                // Only this local copy changes, so siblings still get the parent passed in by the
                // caller.
                parentId = device.Id;
                oldIdToNewId[oldId] = device.Id;
                remainingDevices.Remove(device);
            }

            foreach (var child in item.ChildItems)
                MigrateHierarchyItem(child, remainingDevices, parentId, oldIdToNewId);
        }
    }
}
