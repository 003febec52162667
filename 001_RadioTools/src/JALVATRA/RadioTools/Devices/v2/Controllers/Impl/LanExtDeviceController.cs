/*
 * SNMP controllers for LAN extender units. The abstract base points the unit at a file-transfer
 * server by setting an address and a file name, then starts a transfer by writing a command code
 * to one control object: 3 for download, 2 for upload. MercuryDeviceController layers device
 * checks on that base. Its connection test also requires the offline-reason object to answer. Its
 * Status metric reads a client or access-point object and formats the result, and the choice in
 * both places rests on whether the DeviceFunction metric equals "Client". The mapping context is
 * built once in the constructor and reused for each Status format.
 */
using JALVATRA.RadioTools.Devices.v2;
using Lextm.SharpSnmpLib;
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// Base for SNMP extender controllers that can point the unit at a file-transfer server and
    /// trigger configuration transfers, through the GE MDS configuration-server objects unless a
    /// subclass supplies its device's own.
    /// </summary>
    public abstract class LanExtDeviceController<T> : SnmpDeviceController<T>, ILanExtControllerActions where T : SnmpDevice
    {
        #region Constructors

        public LanExtDeviceController(T device) : base(device)
        {
        }

        #endregion Constructors

        #region IDeviceController

		/// <summary>
		/// The text is wrapped in SharpSnmpLib's IP type, so it has to be a parseable IPv4 address
		/// before any request is sent.
		/// </summary>
		public virtual bool SetTFTPServer(string tftpIpAddress)
		{
            return Connection.Set(Constants.OID.ConfigServerAddressPath, new Lextm.SharpSnmpLib.IP(tftpIpAddress), true);
		}

		public virtual bool SetTFTPTargetFileName(string filename)
		{
            return Connection.Set(Constants.OID.ConfigServerFileNamePath, new Lextm.SharpSnmpLib.OctetString(filename), true);
		}

		/// <summary>
		/// Download and upload send only a control code and carry no target, so the server address
		/// and file name used are whatever the two setters wrote earlier.
		/// </summary>
		public virtual bool SendDownloadConfigRequest()
		{
            return Connection.Set(Constants.OID.ConfigServerControlPath, new Lextm.SharpSnmpLib.Integer32(3), false);
		}

		public virtual bool SendUploadConfigRequest()
		{
            return Connection.Set(Constants.OID.ConfigServerControlPath, new Lextm.SharpSnmpLib.Integer32(2), false);
		}

        #endregion IDeviceController
    }

    public class MercuryDeviceController : LanExtDeviceController<MercuryDevice>, ILanExtControllerActions
    {
        #region Constructors

        public MercuryDeviceController(MercuryDevice device) : base(device)
        {
            // Built once from Device and shared by every later ProcessMetricDataValue call for the
            // Status metric.
            m_mappingContext = new Mappers.MappingContext(Device);
        }

        #endregion Constructors

        protected override bool InternalTestConnection(out string message)
        {
			// The base message is kept when the base test fails or when both checks pass; it is
			// replaced only when the extra offline-reason get returns null.
			bool success = base.InternalTestConnection(out message);
			if (success) {
                success = Connection.Get(Constants.OID.MercuryRFEntityOfflineReason) != null;
                if (!success)
                {
                    message = Constants.Messages.TestConnectionFailed;
                }
			}

			return success;
        }

		protected override string ReadCustomMetric(DeviceMetric metric)
		{
			if (metric == MercuryDevice.Metrics.Performance.Status) {
				return ReadStatus();
			}

			return base.ReadCustomMetric(metric);
		}

        private string ReadStatus()
       {
		   // Only an exact "Client" value selects the client object; any other value, including an
		   // empty or unread one, reads the AP object.
		   var oid = Device[MercuryDevice.Metrics.Summary.DeviceFunction] == "Client" ? Constants.OID.MercuryRFEntityOfflineReason : Constants.OID.MercuryRFEntityOfflineReasonAP;
           var resultValue = Connection.Get(oid);
          
			// A null reply becomes an empty string, so callers never get null from this path.
			return resultValue == null ? string.Empty: resultValue.ToString();
        }

        protected override string ProcessMetricDataValue(DeviceMetric metric, Metadata.MetricMetadata metadata, string value)
        {
			if (metric == MercuryDevice.Metrics.Performance.Status) {
				// The same "Client" test picks the mapper, so the raw value is always decoded with
				// the mapper that matches the object ReadStatus queried.
				var converter = Device[MercuryDevice.Metrics.Summary.DeviceFunction] == "Client" ? new SecondaryValueMapper() as Mappers.IValueMapper: 
																								   new ProfileMapper();
                return converter.FormatValue(value, m_mappingContext);
 			}
				
			return base.ProcessMetricDataValue(metric, metadata, value);
        }

    }
}
