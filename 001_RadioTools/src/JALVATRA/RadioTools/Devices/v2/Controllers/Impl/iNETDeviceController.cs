/*
 * Controls an iNET radio over SNMP, adding TFTP configuration transfer and a p1550 variant to the
 * base LAN extension controller. Transfers need a set call order: SetTFTPServer stores the address
 * only after a successful Set, and SetTFTPTargetFileName requires that address. Each Send request
 * then requires the target name, which it encodes with the address into the object id it writes.
 * When the device's model metric is p1550, dwell time and remote utilisation are read from
 * p1550-only objects, and dwell time uses BandCodeMapper2.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Common.Helpers;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Lextm.SharpSnmpLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public partial class iNETDeviceController : LanExtDeviceController<iNETDevice>
    {
        /// <summary>
        /// Both fields start empty, and empty means not yet set; each keeps its last value for
        /// every later request.
        /// </summary>
        private string tftpServerAddress = string.Empty;
        private string targetFileName = string.Empty;

        public iNETDeviceController(iNETDevice device) : base(device)
        { }

        public override bool SetTFTPServer(string tftpIpAddress)
        {
            // On failure, the previously stored address stays in place.
            var success = this.Connection.Set(OIDs.CTFtp.TFTPServerIP, new IP(tftpIpAddress), true);

            if (success)
                this.tftpServerAddress = tftpIpAddress;

            return success;
        }

        public override bool SetTFTPTargetFileName(string filename)
        {
            if (string.IsNullOrEmpty(this.tftpServerAddress))
                throw new Exception("Unable to set file name, set TFTP server first.");

            // Any name is accepted and nothing is sent to the radio; the name is used only when a
            // request is built.
            this.targetFileName = filename;

            return true;
        }

        public override bool SendDownloadConfigRequest()
        {
            if (string.IsNullOrEmpty(this.targetFileName))
                throw new Exception("Unable to issue download request, set TFTP target first.");

            string strFileName = string.Join("-", targetFileName.Select(x => ((int)x).ToString()));

            string strCode = OIDs.CTFtp.DownloadConfig + this.tftpServerAddress + "-" + 
                this.targetFileName.Length.ToString() + "-" + strFileName;

            // Value 2 is written for the download request, while the upload request writes 1 to an
            // id built the same way.
            return this.Connection.Set(strCode, new Integer32(2));
        }

        public override bool SendUploadConfigRequest()
        {
            if (string.IsNullOrEmpty(this.targetFileName))
                throw new Exception("Unable to issue download request, set TFTP target first.");

            string strFileName = string.Join("-", targetFileName.Select(x => ((int)x).ToString()));
            string strCode = OIDs.CTFtp.DownloadConfig + this.tftpServerAddress + "-" +
                this.targetFileName.Length.ToString() + "-" + strFileName;

            return this.Connection.Set(strCode, new Integer32(1));
        }

        protected override bool InternalTestConnection(out string message)
        {
            // The name check runs only when the base test passes, and its failure message replaces
            // whatever the base returned.
            var success = base.InternalTestConnection(out message);

            if (success)
            {
                success = this.Connection.Get(OIDs.devicename.name) != null;

                if (!success)
                {
                    message = "Failed to acquire device's name from the iNET configuration. Cannot proceed.";
                }
            }

            return success;
        }

        protected override Mappers.IValueMapper GetValueMapper(DeviceMetric metric, MetricMetadata metadata)
        {
            if (metric == iNETDevice.Metrics.Configuration.DwellTime)
            {
                // The cast to the interface gives both branches of the conditional a common type;
                // any model other than p1550 gets StandardValueMapper.
                return this.Device[iNETDevice.Metrics.Summary.DeviceModel] == "p1550" ?
                    new BandCodeMapper2() as Mappers.IValueMapper : new StandardValueMapper();
            }
            else
            {
                return base.GetValueMapper(metric, metadata);
            }
        }

        protected override string RefineOID(string oid)
        {
            // Other models, and other OIDs on a p1550, go to the base implementation unchanged.
            if (this.Device[iNETDevice.Metrics.Summary.DeviceModel] == "p1550")
            {
                if (oid == iNETDevice.Metrics.Configuration.DwellTime.OID)
                {
                    return OIDs.CTConfiguration.TIMER_IDLE;
                }
                else if (oid == iNETDevice.Metrics.Performance.Remotes.BaseOID)
                {
                    return OIDs.performance.remote.sRemoteElementPktUtilisePercStatus;
                }
            }

            return base.RefineOID(oid);
        }

        private static string DetectDeviceVariant(BaseSnmp snmp, string name)
        {
            // name must have at least three characters or Substring throws. A NIB name is then
            // told apart by whether VersionStr can be read, with a non-null reply meaning p1550.
            if (name.Substring(0, 3) == "NIB")
            {
                if (snmp.Get(OIDs.CTAdvProperties.VersionStr) != null)
                {
                    return "p1550";
                }
                else
                {
                    return "p1100";
                }
            }
            else
            {
                return "p1500";
            }
        }

        /// <summary>
        /// The radio's objects by name: the transfer objects are the ones GEiNETDynDeviceController
        /// sets for the same radio family, the name the one SystemName reads; the p1550's own
        /// objects are read through StringTable like the other vendor OIDs (see Constants.OID).
        /// </summary>
        private static class OIDs
        {
            public static class CTFtp
            {
                public static readonly string TFTPServerIP = OID.iNETTftpServerAddrPath;
                public static readonly string DownloadConfig = OID.iNETDownUploadPath;
            }

            public static class devicename
            {
                public static readonly string name = iNETDevice.Metrics.Summary.SystemName.OID;
            }

            public static class CTAdvProperties
            {
                /// <summary>
                /// Each id is looked up once, when its nested class is first used.
                /// </summary>
                public static readonly string VersionStr = StringTable.ToOid(199600166);
            }

            public static class CTConfiguration
            {
                public static readonly string TIMER_IDLE = StringTable.ToOid(199600167);
            }

            public static class performance
            {
                public static class remote
                {
                    public static readonly string sRemoteElementPktUtilisePercStatus = StringTable.ToOid(199600168);
                }
            }
        }
    }
}
