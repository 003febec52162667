/*
 * Extends the dynamic SNMP controller for Mercury radios with configuration transfer actions and a
 * role-dependent offline-reason metric. Transfer actions are SNMP sets: a server address and a
 * file name, plus a control value of 3 for download and 2 for upload. The connection test also
 * requires the config server address OID to be readable. The RF offline reason is read from an
 * access-point OID or a non-access-point OID, depending on the device's function. It is then
 * formatted by a mapper chosen by that same function.
 */
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Lextm.SharpSnmpLib;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class GEMercuryDynDeviceController : DynamicSnmpDeviceController<GEMercuryDynDevice>, ILanExtControllerActions
    {
        public GEMercuryDynDeviceController(GEMercuryDynDevice device) : base(device)
        {
        }

        public bool SendDownloadConfigRequest()
        {
            // Writes 3 to the config server control OID; the upload request writes 2 to the same
            // OID.
            return Connection.Set(OID.ConfigServerControlPath, new Integer32(3), false);
        }

        public bool SendUploadConfigRequest()
        {
            return Connection.Set(OID.ConfigServerControlPath, new Integer32(2), false);
        }

        public bool SetTFTPServer(string tftpIpAddress)
        {
            // Unlike the control writes, the address and file-name sets pass `true` as the third
            // argument to `Set`.
            return Connection.Set(OID.ConfigServerAddressPath, new IP(tftpIpAddress), true);
        }

        public bool SetTFTPTargetFileName(string filename)
        {
            return Connection.Set(OID.ConfigServerFileNamePath, new OctetString(filename), true);
        }

        protected override bool InternalTestConnection(out string message)
        {
            // A failed base test is returned unchanged with its own message; the config server
            // check runs only after the base test passes.
            var valid = base.InternalTestConnection(out message);
            if (valid)
            {
                valid = (Connection.Get(OID.ConfigServerAddressPath) != null);
                if (!valid)
                {
                    message = "Error retrieving Config Server Address";
                }
            }
            return valid;
        }

        protected override string ReadCustomMetric(DeviceMetric metric)
        {
            // This metric is read by a direct OID lookup instead of the base metric path.
            if (metric.Name == DeviceMetricNames.RFEntityOfflineReason)
            {
                return GetMercuryRadioStatus();
            }
            return base.ReadCustomMetric(metric);
        }

        protected override string ProcessMetricDataValue(DeviceMetric metric, MetricMetadata metadata, string value)
        {
            if(metric.Name == DeviceMetricNames.RFEntityOfflineReason)
            {
                IValueMapper mapper;
                // Non-access-point devices format the offline reason with `ProfileMapper`; access
                // points use `SecondaryValueMapper`. Both receive the shared mapping context.
                if (Device.GetDeviceFunction() != DeviceFunctionType.AccessPoint)
                {
                    mapper = new ProfileMapper();
                }
                else
                {
                    mapper = new SecondaryValueMapper();
                }
                return mapper.FormatValue(value, m_mappingContext);
            }
            return base.ProcessMetricDataValue(metric, metadata, value);
        }

        private string GetMercuryRadioStatus()
        {
            string rfEntryOID;

            if (Device.GetDeviceFunction() == DeviceFunctionType.AccessPoint)
            {
                rfEntryOID = OID.MercuryRFEntityOfflineReasonAP;
            }
            else
            {
                rfEntryOID = OID.MercuryRFEntityOfflineReason;
            }

            var snmpData = Connection.Get(rfEntryOID);
            // A failed or empty `Get` yields an empty string rather than `null`, so later
            // formatting always gets a string.
            if (snmpData == null)
            {
                return string.Empty;
            }

            return snmpData.ToString();
        }
    }
}
