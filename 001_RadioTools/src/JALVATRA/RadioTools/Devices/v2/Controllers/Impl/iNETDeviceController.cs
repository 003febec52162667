using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Common.Helpers;
using JALVATRA.RadioTools.Devices.v2.Environment;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Targets;
using JALVATRA.RadioTools.Devices.v2.Targets.Impl;
using Lextm.SharpSnmpLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class iNETDeviceController : LanExtDeviceController<iNETDevice>
    {
        /// <summary>
        /// Set only by a successful SetTFTPServer; the file name setter refuses to run until it is
        /// set.
        /// </summary>
        private string tftpServerAddress = string.Empty;
        private string targetFileName = string.Empty;

        public iNETDeviceController(iNETDevice device) : base(device)
        { }

        public override bool SetTFTPServer(string tftpIpAddress)
        {
            var success = this.Connection.Set(this.OIDs.CTFtp.TFTPServerIP, new IP(tftpIpAddress), true);

            if (success)
                this.tftpServerAddress = tftpIpAddress;

            return success;
        }

        public override bool SetTFTPTargetFileName(string filename)
        {
            if (string.IsNullOrEmpty(this.tftpServerAddress))
                throw new Exception("Unable to set file name, set TFTP server first.");

            this.targetFileName = filename;

            return true;
        }

        public override bool SendDownloadConfigRequest()
        {
            if (string.IsNullOrEmpty(this.targetFileName))
                throw new Exception("Unable to issue download request, set TFTP target first.");

            // The file name is encoded as the decimal codes of its characters joined by dashes,
            // e.g. "ab" becomes "97-98", and its length comes first in the index.
            string strFileName = string.Join("-", targetFileName.Select(x => ((int)x).ToString()));

            // The server address, length and character codes are appended to the base OID as an
            // index; the value written (2 here, 1 for upload) selects the direction.
            string strCode = OIDs.CTFtp.DownloadConfig + this.tftpServerAddress + "-" + 
                this.targetFileName.Length.ToString() + "-" + strFileName;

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
            var success = base.InternalTestConnection(out message);

            if (success)
            {
                success = this.Connection.Get(this.OIDs.devicename.name) != null;

                if (!success)
                {
                    message = "Failed to acquire device's name from the iNET configuration. Cannot proceed.";
                }
            }

            return success;
        }

        protected override IEnumerable<ReadMetricResult> InternalReadMetricValues(
            IEnumerable<ReadMetricRequest> targetMetrics)
        {
            if (targetMetrics.Any(x => x.Metric is Configuration.ConfigurationMetric))
            {
                // Configuration metrics rely on the detected model, so model and function are read
                // first whenever they are not yet known and were not requested.
                if (string.IsNullOrWhiteSpace(this.Device[iNETDevice.Metrics.Summary.DeviceModel]))
                {
                    if (!targetMetrics.Any(x => x.Equals(iNETDevice.Metrics.Summary.DeviceModel,
                        TargetSource.Device)))
                    {
                        // Prepended so the model is read before the configuration metrics that
                        // depend on it.
                        targetMetrics = Enumerable.Repeat(new ReadMetricRequest(
                            iNETDevice.Metrics.Summary.DeviceModel), 1).Concat(targetMetrics);
                    }
                }

                if (string.IsNullOrWhiteSpace(this.Device[iNETDevice.Metrics.Summary.DeviceFunction]))
                {
                    if (!targetMetrics.Any(x => x.Equals(iNETDevice.Metrics.Summary.DeviceFunction,
                        TargetSource.Device)))
                    {
                        targetMetrics = Enumerable.Repeat(new ReadMetricRequest(
                            iNETDevice.Metrics.Summary.DeviceFunction), 1).Concat(targetMetrics);
                    }
                }
            }

            return base.InternalReadMetricValues(targetMetrics);
        }

        protected override IEnumerable<ReadMetricResult> InternalReadMetricValue(ReadMetricRequest readRequest)
        {
            // Only the first base result is passed on; any further results are dropped.
            var result = base.InternalReadMetricValue(readRequest).FirstOrDefault();

            if (result == null || result.Data == null)
            {
                yield return result;
            }
            else
            {
                if (result.Metric is Configuration.ConfigurationMetric)
                {
                    switch (result.Metric.Key)
                    {
                        case "DEVICE_MODEL":
                            {
                                // The stored model is the detected variant rather than the raw
                                // text the device reports.
                                this.Device.SetRawValue("DEVICE_MODEL", DetectDeviceVariant(this.Connection,
                                    HashHelper.ToString((byte[])result.Data)));
                            }
                            break;
                        case "DEVICE_FUNCTION":
                            {
                                var data = (byte[])result.Data;
                                string name = HashHelper.ToString(data);
                                string model = DetectDeviceVariant(this.Connection, name);

                                this.Device.SetRawValue("DEVICE_MODEL", model);

                                // The p1550 gives its role in the first three characters of the
                                // name; other models give it in the fourth character, so a name
                                // shorter than four characters throws here.
                                if (model == "p1550")
                                {
                                    switch (new string(name.Take(3).ToArray()))
                                    {
                                        case "OPT":
                                            data = HashHelper.ToBytes("OPT");
                                            break;
                                        case "MST":
                                            data = HashHelper.ToBytes("MST");
                                            break;
                                        default:
                                            data = HashHelper.ToBytes("RES");
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (name[3])
                                    {
                                        case 'M':
                                            data = HashHelper.ToBytes("MST");
                                            break;
                                        case 'R':
                                            data = HashHelper.ToBytes("RES");
                                            break;
                                        default:
                                            data = HashHelper.ToBytes("OPT");
                                            break;
                                    }
                                }

                                result = new ReadMetricResult(result.Metric, data);
                            }
                            break;
                        default:
                            break;
                    }
                }

                yield return result;
            }
        }

        protected override Mappers.IValueMapper GetValueMapper(DeviceMetric metric, MetricMetadata metadata)
        {
            if (metric == iNETDevice.Metrics.Configuration.DwellTime)
            {
                // The dwell time on a p1550 is read as a band code; on other models it goes
                // through the standard mapper.
                return this.Device[iNETDevice.Metrics.Summary.DeviceModel] == "p1550" ?
                    new BandCodeMapper2() as Mappers.IValueMapper : new StandardValueMapper();
            }
            else
            {
                return base.GetValueMapper(metric, metadata);
            }
        }

        /// <summary>
        /// A p1550 stores these values at different OIDs, so the request is redirected there; other
        /// models keep the base mapping.
        /// </summary>
        protected override string RefineOID(string oid)
        {
            if (this.Device[iNETDevice.Metrics.Summary.DeviceModel] == "p1550")
            {
                if (oid == iNETDevice.Metrics.Configuration.DwellTime.OID)
                {
                    return this.OIDs.CTConfiguration.TIMER_IDLE;
                }
                else if (oid == iNETDevice.Metrics.Performance.Remotes.BaseOID)
                {
                    return OIDs.performance.remote.sRemoteElementPktUtilisePercStatus;
                }
            }

            return base.RefineOID(oid);
        }

        /// <summary>
        /// NIB names are told apart by whether the version string OID answers: a reply means p1550,
        /// none means p1100. Any other name is p1500. Names shorter than three characters throw.
        /// </summary>
        private static string DetectDeviceVariant(BaseSnmp snmp, string name)
        {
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
    }
}
