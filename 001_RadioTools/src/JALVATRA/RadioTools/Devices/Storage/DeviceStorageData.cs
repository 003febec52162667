using System;
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices.Storage
{
    /// <summary>
    /// The content of the setup file: the device definitions with their setup values.
    /// </summary>
    internal sealed class DeviceStorageData
    {
        public StorageMetadata Metadata { get; set; } = new StorageMetadata();

        public List<DeviceDefinition> Devices { get; set; } = new List<DeviceDefinition>();
    }

    /// <summary>
    /// The content of a device's data file: the data-sourced metric values, grouped by device id.
    /// </summary>
    internal sealed class DevicesData
    {
        public StorageMetadata Metadata { get; set; } = new StorageMetadata();

        public List<MetricGroup2> Devices { get; set; } = new List<MetricGroup2>();
    }

    internal sealed class StorageMetadata
    {
        public DateTime? Modified { get; set; }
    }
}
