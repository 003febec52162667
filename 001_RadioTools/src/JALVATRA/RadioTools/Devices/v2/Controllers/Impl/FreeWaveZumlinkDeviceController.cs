/*
 * Builds interface, storage and processor tables for a FreeWave Zumlink device over SNMP. Each
 * table method creates one dictionary and passes it to a series of `ReadTableColumn` calls, one
 * per column, logging an OID constant after each call. It then wraps the dictionary's values in
 * the matching table object. Column reads pass either `null` or a default-constructed
 * `TableReadOptions`; how that changes a read is decided inside `ReadTableColumn`.
 * `ReadCustomMetric` adds no metrics of its own and hands every request to the base controller.
 */
using JALVATRA.RadioTools.Constants;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class FreeWaveZumlinkDeviceController : SnmpDeviceController<Devices.v2.Impl.FreeWaveZumlinkDevice>
    {
        public FreeWaveZumlinkDeviceController(Devices.v2.Impl.FreeWaveZumlinkDevice device)
            : base(device)
        {
        }

        /// <summary>
        /// Every metric goes straight to the base implementation, so this device has no custom
        /// metric handling here.
        /// </summary>
        protected override string ReadCustomMetric(DeviceMetric metric)
        {
            return base.ReadCustomMetric(metric);
        }

        private Objects.IfTable GetTableIf()
        {
            // Every column read below receives this same dictionary, and the returned table is
            // built from its values, so all columns add to one shared set of entries.
            var filteredIfEntries = new Dictionary<string, Objects.IfEntry>();

            // The selector maps an entry to a delegate that reads the property this column fills,
            // so `ReadTableColumn` knows which field each value belongs to.
            ReadTableColumn(OID.ifIndex, null, entry => () => entry.IfIndex, filteredIfEntries);
            __logger.Info(OID.ifTable);

            ReadTableColumn(OID.ifAdminStatus, null, entry => () => entry.IfAdminStatus, filteredIfEntries);
            __logger.Info(OID.ifAdminStatus);
            ReadTableColumn(OID.ifType, null, entry => () => entry.Type, filteredIfEntries);
            __logger.Info(OID.ifType);
            // Unlike the columns around it, this read and the broadcast-packets read pass a fresh
            // `TableReadOptions` rather than `null`.
            ReadTableColumn(OID.ifLastChange, new TableReadOptions(), entry => () => entry.LastChange, filteredIfEntries);
            __logger.Info(OID.ifLastChangePath);
            ReadTableColumn(OID.ifInBroadcastPkts, new TableReadOptions(), entry => () => entry.InBroadcastPkts, filteredIfEntries);
            __logger.Info(OID.ifBroadcastPackets);
            ReadTableColumn(OID.ifMtu, null, entry => () => entry.Mtu, filteredIfEntries);
            __logger.Info(OID.ifMTUPath);

            ReadTableColumn(OID.ifOperStatus, null, entry => () => entry.IfOperStatus, filteredIfEntries);
            __logger.Info(OID.ifOperStatusPath);

            ReadTableColumn(OID.ifPhysAddress, null, entry => () => entry.IfPhysAddress, filteredIfEntries);
            __logger.Info(OID.ifPhysAddressPath);

            ReadTableColumn(OID.ifSpeed, null, entry => () => entry.IfSpeed, filteredIfEntries);
            __logger.Info(OID.ifSpeedPath);

            // Only the entry values are kept; their order follows the dictionary's enumeration,
            // not the device's index order.
            return new Objects.IfTable(filteredIfEntries.Select(kv => kv.Value).ToList());
        }

        private Devices.v2.Objects.Zumlink.StorageTable GetTableDir()
        {
            // As in the interface table, all storage columns fill this one dictionary.
            var filteredStorageEntries = new Dictionary<string, Objects.Zumlink.StorageEntry>();
            __logger.Info(OID.storageTablePath);

            ReadTableColumn(OID.storageType, null, entry => () => entry.Index, filteredStorageEntries);
            __logger.Info(OID.storageType);

            ReadTableColumn(OID.storageDescr, null, entry => () => entry.Descr, filteredStorageEntries);
            __logger.Info(OID.storageDescr);

            ReadTableColumn(OID.storageSize, null, entry => () => entry.Size, filteredStorageEntries);
            __logger.Info(OID.storageSize);

            ReadTableColumn(OID.storageSize, new TableReadOptions(), entry => () => entry.Size, filteredStorageEntries);
            __logger.Info(OID.storageSize);

            // `Select` is deferred, so the constructor receives a lazy sequence over the
            // dictionary rather than a copied list.
            return new Objects.Zumlink.StorageTable(filteredStorageEntries.Select(kv => kv.Value));
        }

        private Devices.v2.Objects.Zumlink.ProcessorTable GetTableDis()
        {
            // Load and index columns share this dictionary, so each processor entry collects both
            // values.
            var filteredProcessorEntries = new Dictionary<string, Objects.Zumlink.ProcessorEntry>();
            __logger.Info(OID.procTablePath);

            ReadTableColumn(OID.procLoad, null, entry => () => entry.Load, filteredProcessorEntries);
            __logger.Info(OID.procLoadPath);

            ReadTableColumn(OID.procIndex, null, entry => () => entry.Index, filteredProcessorEntries);
            __logger.Info(OID.procIndexPath);

            return new Objects.Zumlink.ProcessorTable(filteredProcessorEntries.Select(kv => kv.Value));
        }
    }
}
