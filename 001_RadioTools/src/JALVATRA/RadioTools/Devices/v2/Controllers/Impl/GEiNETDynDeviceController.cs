/*
 * Extends the dynamic SNMP controller for iNET radios with TFTP configuration transfer,
 * XR2-specific OID rewriting and model classification. `SetTFTPServer` must succeed first, because
 * it stores the address that `SetTFTPTargetFileName` checks for. The file name is kept only in
 * memory. Download and upload then encode the address, the name length and the name's bytes into
 * one OID suffix, and write 2 or 1 to it. When the model-type metric is read, its raw value is
 * replaced by a model name chosen from its prefix and a probe for the XR2 OID. That model then
 * steers mapper choice and OID refinement.
 */
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Lextm.SharpSnmpLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public partial class GEiNETDynDeviceController : DynamicSnmpDeviceController<GEiNETDynamicDevice>, ILanExtControllerActions
    {
        /// <summary>
        /// Cached on the controller; the transfer requests build their OIDs from these two fields
        /// rather than reading them back from the device.
        /// </summary>
        private string tftpServerAddress = string.Empty;
        private string configFileName = string.Empty;

        public GEiNETDynDeviceController(GEiNETDynamicDevice device) : base(device)
        {
        }

        public bool SendDownloadConfigRequest()
        {
            if (String.IsNullOrEmpty(configFileName))
            {
                throw new Exception("Error: Target Filename must be set before invoking Download Configuration.");
            }
            // Each character becomes the decimal value of its first UTF-8 byte, joined by the
            // delimiter. For example, "ab" gives "97", then the delimiter, then "98", and the
            // length part is "2".
            var filename = String.Join(OID.DelimiterChar.ToString(), configFileName.Select(c =>
                                        Encoding.UTF8.GetBytes(new char[] { c })[0].ToString()));
            var command = OID.iNETDownUploadPath + tftpServerAddress + OID.DelimiterChar.ToString() + configFileName.Length.ToString() + OID.DelimiterChar.ToString() + filename;
            // Download writes 2 to the composed OID; upload writes 1 to the same OID.
            return Connection.Set(command, new Integer32(2), false);
        }

        public bool SendUploadConfigRequest()
        {
            if (String.IsNullOrEmpty(configFileName))
            {
                throw new Exception("Error: Target Filename must be set before invoking Upload Configuration.");
            }
            var filename = String.Join(OID.DelimiterChar.ToString(), configFileName.Select(c =>
                                        Encoding.UTF8.GetBytes(new char[] { c })[0].ToString()));
            var command = OID.iNETDownUploadPath + tftpServerAddress + OID.DelimiterChar.ToString() + configFileName.Length.ToString() + OID.DelimiterChar.ToString() + filename;
            return Connection.Set(command, new Integer32(1), false);
        }

        public bool SetTFTPServer(string tftpIpAddress)
        {
            // The address is cached only when the device accepts the set, so a failed set leaves
            // the previous value in place.
            bool valid = Connection.Set(OID.iNETTftpServerAddrPath, new IP(tftpIpAddress), true);
            if (valid)
            {
                tftpServerAddress = tftpIpAddress;
            }
            return valid;
        }

        public bool SetTFTPTargetFileName(string filename)
        {
            // Throws if no server address has been stored. Otherwise it only stores the name,
            // without contacting the device, and always returns `true`.
            if (String.IsNullOrEmpty(tftpServerAddress))
            {
                throw new Exception("Error: TFTP Server Address must be set first.");
            }
            configFileName = filename;
            return true;
        }

        protected override bool InternalTestConnection(out string message)
        {
            bool valid = base.InternalTestConnection(out message);
            if (valid)
            {
                // After the base test passes, the connection is valid only if the transfer OID
                // itself can be read.
                valid = (Connection.Get(OID.iNETDownUploadPath) != null);
                if (!valid)
                {
                    message = "Error retrieving iNET Down/Upload OID";
                }
            }
            return valid;
        }

        protected override IEnumerable<ReadMetricResult> InternalReadMetricValue(ReadMetricRequest readRequest)
        {
            foreach (var m in base.InternalReadMetricValue(readRequest))
            {
                // Only the model-type metric is rewritten; its raw value is replaced by a model
                // name before being yielded, and all other results pass through unchanged.
                if (m.Metric.DataId == OID.GEiNETModelTypeOID)
                {
                    m.Value = ClassifyInterface(Connection, m.Value);
                }
                yield return m;
            }
        }

        protected override IValueMapper GetValueMapper(DeviceMetric metric, MetricMetadata metadata)
        {
            if (Device.LookupDataId(metric) == OID.GEiNETModelTypeOID)
            {
                // XR2 models map the model-type value with `BandCodeMapper2`; other iNET models
                // use the standard mapper.
                if (Device.GetPreciseDeviceModel() == DeviceModels.GEiNETXR2)
                {
                    return new BandCodeMapper2();
                }
                else
                {
                    return new StandardValueMapper();
                }
            }

            return base.GetValueMapper(metric, metadata);
        }

        protected override string RefineOID(string oid)
        {
            // Only on XR2 devices are two OIDs rewritten: the model-type metric's OID becomes the
            // XR2 model OID, and the base OID of the first table metric becomes the XR2 LAN table.
            // Everything else goes to the base.
            if (Device.GetPreciseDeviceModel() == DeviceModels.GEiNETXR2)
            {
                var productOID = (SnmpMetric)Device.LookupMetric(OID.GEiNETModelTypeOID);
                if (oid == productOID.OID)
                {
                    return OID.GEiNETModelTypeOID_Xr2;
                }
                else if (oid == ((SnmpTableMetric)Device.AllMetrics.FirstOrDefault(m => m is SnmpTableMetric))?.BaseOID)
                {
                    return OID.GEiNETXr2LanTable;
                }
            }

            return base.RefineOID(oid);
        }

        private static string ClassifyInterface(BaseSnmp baseConnection, string value)
        {
            // Example: a value starting with "FGR" is XR2 if the XR2 model OID returns data, and
            // XR1 otherwise. Any other value, including `null`, is classified as LR.
            if (value != null && value.StartsWith("FGR", StringComparison.Ordinal))
            {
                var xr2Found = baseConnection.Get(OID.GEiNETModelTypeOID_Xr2);
                if (xr2Found != null)
                {
                    return DeviceModels.GEiNETXR2;
                }
                return DeviceModels.GEiNETXR1;
            }
            return DeviceModels.GEiNETLR;
        }
    }
}
