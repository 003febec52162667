using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.Storage.Migration;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>
    /// Settings, device storage and the start-up migration. SettingsManager keeps its folders
    /// beside the entry assembly, or, with none (as under the test host), in the current
    /// directory: the migration and folder upgrade tests therefore work in the test binaries'
    /// folder and delete what they made there.
    /// </summary>
    public class StorageTests
    {
        /// <summary>
        /// This builds a Sierra LS300 for storage tests. The address comes from the name's length:
        /// "Master" and "Remote" both give 127.0.0.6. With a parent, the device gets the remote
        /// relationship, the parent's name and serial, and its Id as the parent link.
        /// </summary>
        private static SierraLS300Device Radio(string name, string serial, GenericDevice parent = null)
        {
            var radio = new SierraLS300Device();
            radio.SetValue(GenericDevice.Metrics.Name, name);
            radio.SetValue(GenericDevice.Metrics.ConnectionType, "Sierra Wireless Streamline");
            radio.SetValue(GenericDevice.Metrics.DeviceSerialNumber, serial);
            radio.SetValue(SnmpDevice.Metrics.IpAddress, "127.0.0." + name.Length);
            radio.SetValue(SnmpDevice.Metrics.SnmpReadCommunity, "public");
            radio.SetValue(SierraLS300Device.Metrics.Summary.SystemName, name + " site");
            if (parent != null)
            {
                radio.SetValue(GenericDevice.Metrics.ParentDevice, parent.GetName());
                radio.SetValue(GenericDevice.Metrics.ParentDeviceSerialNumber, parent.GetSerialNumber());
                radio.SetValue(GenericDevice.Metrics.Relationship, GenericDevice.RELATIONSHIP_REMOTE);
                radio.SetParentId(parent.Id);
            }
            return radio;
        }

        private static void DeleteFolders(params string[] folders)
        {
            // Folders that do not exist are skipped, and the rest are deleted with everything
            // inside.
            foreach (string folder in folders.Where(Directory.Exists))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void LegacyDeviceListMigratesWithBackupsAndLoadsBack()
        {
            string root = SettingsManager.RootPath;
            string backup = Path.Combine(SettingsManager.RadioBackupsPath, "child.cfg");
            // These folders sit beside the test binaries, so leftovers of an earlier run are
            // cleared first and again in finally.
            DeleteFolders(SettingsManager.SettingsPath, SettingsManager.DeviceDataPath, SettingsManager.RadioBackupsPath);
            try
            {
                Directory.CreateDirectory(SettingsManager.SettingsPath);
                Directory.CreateDirectory(SettingsManager.RadioBackupsPath);
                // A migration tried before the legacy list is there leaves no new store behind.
                Assert.Throws<InvalidOperationException>(() => DeviceStorageMigrator.Migrate());
                var parent = Radio("Master", "SN-P1");
                var child = Radio("Remote", "SN-C1", parent);
                // The legacy store is opened at its default file, the one Migrate reads.
                IDeviceStorage legacy = DeviceStorageFactory.OpenLegacyStorage();
                legacy.Save(new GenericDevice[] { parent, child });
                // This is a radio backup in the legacy serialization. The migration must leave a
                // .bak of it plus a file the new store reads back with the child's Id.
                File.WriteAllText(backup, legacy.SerializeDevice(child, false));
                // The customization covers the parent only, keyed by its serial and type. After
                // migration it shows in the parent's EthRi config, and "custom" replaces the read
                // community "public". The child keeps "public".
                var entry = DeviceCustomizationFile.CreateDefault(DeviceCustomizationFile.CreateKey("SN-P1", "Sierra-LS300"));
                entry.EthRIInstalled = true;
                entry.EthRIIpAddress = "127.0.0.9";
                entry.SNMPReadCommunity = "custom";
                DeviceCustomizationFile.Save(entry);

                Assert.True(DeviceStorageMigrator.IsMigrationNeeded());
                DeviceStorageMigrator.Migrate();

                Assert.False(DeviceStorageMigrator.IsMigrationNeeded());
                // The legacy list is gone, and the list, the customizations and the backup each
                // keep a .bak copy.
                Assert.False(File.Exists(SettingsManager.GetDeviceListFileName()));
                Assert.True(File.Exists(SettingsManager.GetDeviceListFileName() + ".bak"));
                Assert.True(File.Exists(SettingsManager.GetCustomizationListFileName() + ".bak"));
                Assert.True(File.Exists(backup + ".bak"));

                IDeviceStorage storage = DeviceStorageFactory.OpenStorage();
                var devices = storage.List();
                Assert.Equal(2, devices.Count);
                // There is one .data file per device.
                Assert.Equal(2, Directory.GetFiles(SettingsManager.DeviceDataPath, "*.data").Length);
                var master = devices.Single(d => d.GetName() == "Master");
                var remote = devices.Single(d => d.GetName() == "Remote");
                // The parent link holds across the migration.
                Assert.Equal(master.Id, remote.ParentId);
                Assert.True(master.Config.EthRi.Installed);
                Assert.Equal("127.0.0.9", master.Config.EthRi.IpAddress);
                Assert.Equal("custom", master[SnmpDevice.Metrics.SnmpReadCommunity]);
                Assert.Equal("public", remote[SnmpDevice.Metrics.SnmpReadCommunity]);
                Assert.Equal("Remote site", remote[SierraLS300Device.Metrics.Summary.SystemName]);
                Assert.Equal("SN-C1", remote.GetSerialNumber());

                // Loading the child with All scope fills in its parent.
                var loaded = storage.Load(new DeviceLoadRequest { DeviceId = remote.Id, Scope = LoadScope.All });
                Assert.Equal("Master", loaded.Parent.GetName());
                Assert.Equal(remote.Id, storage.DeserializeDevice(File.ReadAllText(backup)).Id);
            }
            finally
            {
                DeleteFolders(SettingsManager.SettingsPath, SettingsManager.DeviceDataPath, SettingsManager.RadioBackupsPath);
            }
        }

        [Fact]
        public void RootSettingsFilesMoveIntoTheSettingsFolderUnlessBothHoldOne()
        {
            // The rover config is placed at the root, outside the settings folder.
            string rootFile = Path.Combine(SettingsManager.RootPath, SettingsManager.Filenames.RoverConfig);
            DeleteFolders(SettingsManager.SettingsPath);
            try
            {
                File.WriteAllText(rootFile, "rover");
                // With only the root copy, the upgrade moves it into the settings folder.
                SettingsManager.UpgradeFolderIfNeeded();
                Assert.False(File.Exists(rootFile));
                Assert.Equal("rover", File.ReadAllText(SettingsManager.GetRoverToolConfigFileName()));

                File.WriteAllText(rootFile, "older");
                // With a copy in both places, the upgrade throws and changes neither file.
                // Assert.Throws expects exactly Exception, not a subclass.
                Assert.Throws<Exception>(() => SettingsManager.UpgradeFolderIfNeeded());
                Assert.Equal("older", File.ReadAllText(rootFile));
                Assert.Equal("rover", File.ReadAllText(SettingsManager.GetRoverToolConfigFileName()));
            }
            finally
            {
                // The root file lies outside the settings folder, so it is removed on its own.
                File.Delete(rootFile);
                DeleteFolders(SettingsManager.SettingsPath);
            }
        }

        /// <summary>
        /// The test runs once against the JSON store with its data folder and once against the
        /// legacy list file.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SavedDevicesListLoadWithRelativesAndRemove(bool legacy)
        {
            string folder = StandIn.TempDir();
            try
            {
                string dataPath = Path.Combine(folder, "deviceData");
                IDeviceStorage storage = legacy
                    ? DeviceStorageFactory.OpenLegacyStorage(Path.Combine(folder, "ra-devicelist.txt"))
                    : DeviceStorageFactory.OpenStorage(Path.Combine(folder, "deviceSetup.json"), dataPath);
                Assert.False(storage.HasDevices());
                var parent = Radio("Master", "SN-P1");
                // Ids depend on the format, so each run generates them with the flag under test.
                parent.SetId(GenericDevice.GenerateId(parent, legacy));
                var child = Radio("Remote", "SN-C1", parent);
                child.SetId(GenericDevice.GenerateId(child, legacy));

                storage.Save(parent);
                storage.Save(new DeviceSaveRequest { Device = child });
                child.SetValue(SierraLS300Device.Metrics.Summary.SystemName, "renamed");
                // A second save replaces the child, so the load below finds a single child,
                // renamed.
                storage.Save(new DeviceSaveRequest { Device = child });

                Assert.True(storage.HasDevices());
                Assert.Equal(new[] { "Master", "Remote" }, storage.List().Select(d => d.GetName()).OrderBy(n => n));
                var loaded = storage.Load(new DeviceLoadRequest { DeviceId = parent.Id, Scope = LoadScope.All });
                Assert.Equal("127.0.0.6", loaded.Device[SnmpDevice.Metrics.IpAddress]);
                Assert.Equal("renamed", loaded.Children.Single()[SierraLS300Device.Metrics.Summary.SystemName]);
                Assert.Equal(parent.Id, storage.Load(new DeviceLoadRequest { DeviceId = child.Id, Scope = LoadScope.All }).Parent.Id);

                // Removing the parent leaves the child listed. Only the new format has a .data
                // file to delete.
                storage.Remove(parent.Id);
                Assert.Equal("Remote", storage.List().Single().GetName());
                if (!legacy)
                    Assert.False(File.Exists(Path.Combine(dataPath, parent.Id + ".data")));
            }
            finally
            {
                DeleteFolders(folder);
            }
        }

        [Fact]
        public void CorruptSetupFileFailsTheLoadResult()
        {
            string folder = StandIn.TempDir();
            try
            {
                string setup = Path.Combine(folder, "deviceSetup.json");
                // This is truncated JSON whose array is never closed.
                File.WriteAllText(setup, "{ \"Devices\": [ ");
                IDeviceStorage storage = DeviceStorageFactory.OpenStorage(setup, folder);

                // Load reports the parse failure in its result, while List throws it. Both accept
                // any JsonException subclass.
                var result = storage.Load(new DeviceLoadRequest { DeviceId = "any" });

                Assert.False(result.Success);
                Assert.IsAssignableFrom<Newtonsoft.Json.JsonException>(result.LoadException);
                Assert.ThrowsAny<Newtonsoft.Json.JsonException>(() => storage.List());
            }
            finally
            {
                DeleteFolders(folder);
            }
        }

        [Fact]
        public void SettingsWrittenToIniReadBack()
        {
            // GetTempFileName creates an empty file, which the write replaces and finally deletes.
            string file = Path.GetTempFileName();
            try
            {
                var settings = DefaultSettings.CreateDefault();
                settings.SNMP.Timeout = 1500;
                settings.SNMP.SNMPAuthenticationDigest = AuthenticationDigests.SHA1;
                settings.Serial.Parity = System.IO.Ports.Parity.Even;
                settings.Serial.Enabled = true;
                // The round trip keeps the list order.
                settings.Narrowband.LimitedPollRegisters = new List<string> { "A1", "B2" };
                settings.TFTP.IPAddress = "127.0.0.1";

                DefaultSettings.WriteToIni(settings, file);
                var read = DefaultSettings.ReadFromIni(file);

                Assert.Equal(1500, read.SNMP.Timeout);
                Assert.Equal(AuthenticationDigests.SHA1, read.SNMP.SNMPAuthenticationDigest);
                Assert.Equal(System.IO.Ports.Parity.Even, read.Serial.Parity);
                Assert.True(read.Serial.Enabled);
                Assert.Equal(new[] { "A1", "B2" }, read.Narrowband.LimitedPollRegisters);
                Assert.Equal("127.0.0.1", read.TFTP.IPAddress);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
