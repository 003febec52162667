using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Controllers.Impl.Models;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Targets;
using JALVATRA.RadioTools.Devices.v2.Targets.Impl;
using Lextm.SharpSnmpLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class _4RFAprisaDynDeviceController : DynamicSnmpDeviceController<_4RFAprisaDynDevice>
    {
        public _4RFAprisaDynDeviceController(_4RFAprisaDynDevice device)
            : base(device)
        { }

        protected override IEnumerable<ReadMetricResult> InternalReadMetricValue(ReadMetricRequest readRequest)
        {
            if (readRequest.Metric is CustomTableMetric)
            {
                var table = readRequest.Metric as CustomTableMetric;

                // Walks the whole table but only the first row index is used; an empty walk yields
                // a null key, so the index falls back to empty and nothing is read or yielded.
                string firstRowIndex = this.Connection.Walk(table.OID, Lextm.SharpSnmpLib.Messaging.VersionCode.V2).Keys.FirstOrDefault().Data ?? string.Empty;

                if (!string.IsNullOrWhiteSpace(firstRowIndex))
                {
                    // The row index from the walk already starts with its separator, so it is
                    // appended to the table OID directly before the data row id.
                    string firstRowOID = table.OID + firstRowIndex + "." + table.DataRowID.ToString();

                    // A reply that is not an OctetString becomes null here, and the stored remote
                    // site entry is then set to null.
                    object response = this.Connection.Get(firstRowOID) as Lextm.SharpSnmpLib.OctetString;

                    string tableEntry = response == null ? null : (response as Lextm.SharpSnmpLib.OctetString).ToString();

                    this.Device[_4RFAprisaDynDevice.Metrics.Performance.RemoteSiteTableEntry] = tableEntry;

                    foreach (var column in table.GetColumns())
                    {
                        // Takes the second dot-separated part of the column OID, so a column OID
                        // needs at least one dot or this throws.
                        string columnIndex = column.OID.Split('.')[1];
                        var columnID = table.OID + columnIndex + "." + table.DataRowID.ToString();
                        // Each column reads into a clone so the shared column metric is never
                        // written to.
                        var tableMetric = column.Metric.Clone() as DeviceMetric;
                        var metricRequest = new ReadMetricRequest(tableMetric);

                        // Columns whose source is neither Device nor Environment yield no result.
                        if (column.Metric.Source.Equals(TargetSource.Device))
                        {
                            OID oid = new OID(this.RefineOID(columnID));
                            object value = this.Connection.Get(oid.ToString());
                            string str = this.ConvertSnmpObject(value);
                            object result = this.GetValueMapper(tableMetric as _4RFAprisaDynDevice.DynMetric, tableMetric.Metadata as DynMetricMetadata).Read(str);
                            yield return new ReadMetricResult(metricRequest, result);
                        }
                        else if (column.Metric.Source.Equals(TargetSource.Environment))
                        {
                            var m = new ReadMetricRequest(column.Key);
                            // The environment lookup is keyed by the column key, with the
                            // device-side SOURCE_KEY passed along as its metadata.
                            m.CustomMetadata = metricRequest.Metric[TargetSource.Device, "SOURCE_KEY"];

                            yield return new ReadMetricResult(metricRequest, this.EnvironmentController.ReadMetricValue(m).Data);
                        }
                    }
                }

                // A table request never falls through to the base read, even when the walk finds
                // no rows.
                yield break;
            }
            else
            {
                foreach (var result in base.InternalReadMetricValue(readRequest))
                {
                    // Standard metrics the device left empty are filled from the environment,
                    // keeping the original request as the result's request.
                    if (result.Metric is Standard.StandardMetric && result.Metric.Data == null)
                        yield return new ReadMetricResult(readRequest, this.EnvironmentController.ReadMetricValue(result.Metric));
                    else
                        yield return result;
                }
            }
        }

        public bool SendApplyFirmwareRequest()
        {
            return this.Connection.Set(this.OIDs.defaultconfig.Actions.applyFirmware, new Integer32(1));
        }

        /// <summary>
        /// Readies the device over SNMP, then sends the stream over FTP to a file named after the
        /// device MAC address and waits for the device to report the upload complete. Any step that
        /// fails throws, and the FTP session is always disposed.
        /// </summary>
        public void UploadConfiguration(Stream input, Func<int, string, bool> transferCallback, LoginRequiredDelegate loginRequired)
        {
            // The callback's bool return is dropped, so progress reporting can never cancel the
            // transfer.
            Action<int, string> callback = (a, b) => transferCallback(a, b);

            callback(0, "Preparing...");

            var status = (TransferState)(this.Connection.Get(this.OIDs.sysgen.Actions.transferStatus) as Integer32).ToInt32();

            // Refuses to start while the device is rebooting or busy with a download, because the
            // restart request that follows would collide with that state.
            if (status == TransferState.Rebooting || status == TransferState.DownloadInProgress)
            {
                throw new Exception("Device is currently rebooting. Please try again when it has booted successfully.");
            }

            var ftpClient = new TransferSession(this.Connection.IPAddress);

            try
            {
                callback(1, "Logging in to FTP server as admin...");

                bool loginSuccess = false;
                string loginUsername = string.Empty;
                string loginPassword = string.Empty;

                // Tries empty credentials first, then asks loginRequired for new ones after each
                // failure; with no delegate, or once it returns false, the loop stops.
                do
                {
                    loginSuccess = ftpClient.Login(loginUsername, loginPassword);
                }
                while (!loginSuccess && (loginRequired == null ? false : loginRequired(ref loginUsername, ref loginPassword)));

                if (!loginSuccess)
                {
                    throw new Exception("Unable to login.");
                }

                callback(2, "Preparing device for firmware download...");

                int timeout = this.Connection.Timeout;

                // The restart set can take a long time to be acknowledged, so the timeout is
                // raised to 60 s and restored afterwards even on failure.
                this.Connection.Timeout = 60000;

                try
                {
                    if (!this.Connection.Set(this.OIDs.sysgen.Actions.restart, new Integer32(23)))
                    {
                        throw new Exception("Failed to restart");
                    }

                    // Polls once a second for about 30 s. The post-decrement leaves the counter at
                    // -1 only when every poll has run out, which is why the check is "< 0".
                    int timeoutCounter = 30;

                    while (timeoutCounter-- > 0 && (this.Connection.Get(this.OIDs.sysgen.Actions.restart) as Integer32).ToInt32() != (int)TransferState.RebootReady)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }

                    if (timeoutCounter < 0)
                    {
                        throw new Exception("Timed out");
                    }
                }
                finally
                {
                    this.Connection.Timeout = timeout;
                }

                // The remote file name is the part of the MAC string matched by the pattern; if
                // nothing matches, the name is empty.
                string extractedMacAddress = Regex.Match((this.Connection.Get(this.OIDs.devicename.mac) as OctetString).ToString(), "MAC_ADDRESS_PATTERN").Value;

                callback(10, "Confirming file availability...");

                // These three sets use the extra true flag, and the transfer status trigger is
                // sent last, after them, so it acts on the values just set.
                this.Connection.Set(this.OIDs.firmware.filename, new OctetString("detector.cfg2"), true);
                this.Connection.Set(this.OIDs.firmware.action, new Integer32(1), true);
                this.Connection.Set(this.OIDs.firmware.transferMode, new Integer32(6), true);
                this.Connection.Set(this.OIDs.sysgen.Actions.transferStatus, new Integer32(0x01));

                callback(20, "Uploading configuration to device...");

                ftpClient.Upload(extractedMacAddress, input);

                int countdown = 30;

                while (countdown-- > 0 && (this.Connection.Get(this.OIDs.firmware.ftpStatus) as Integer32).ToInt32() != (int)TransferState.UploadComplete)
                {
                    System.Threading.Thread.Sleep(1000);
                }

                if (countdown < 0)
                {
                    throw new Exception("Upload time-out.");
                }

                // The progress value falls back to 20 after the upload; callers should not assume
                // it only ever rises.
                callback(20, "Applying configuration...");

                timeout = this.Connection.Timeout;

                this.Connection.Timeout = 60000;

                try
                {
                    // Writing 1 to the FTP status makes the device apply the uploaded file; this
                    // can be slow, so the long timeout is used again.
                    this.Connection.Set(this.OIDs.firmware.ftpStatus, new Integer32(0x01));
                }
                finally
                {
                    this.Connection.Timeout = timeout;
                }

                callback(100, "Success");

                ftpClient.Logout();
            }
            finally
            {
                ftpClient.Dispose();
            }
        }

        /// <summary>
        /// Same preparation as the upload: check the state, log in, restart into transfer mode,
        /// wait for RebootReady. It then downloads the MAC-named file into the output stream.
        /// </summary>
        public void DownloadConfiguration(Stream output, Func<int, string, bool> transferCallback, LoginRequiredDelegate loginRequired)
        {
            Action<int, string> callback = (a, b) => transferCallback(a, b);

            callback(0, "Preparing...");

            var status = (TransferState)(this.Connection.Get(this.OIDs.sysgen.Actions.transferStatus) as Integer32).ToInt32();

            if (status == TransferState.Rebooting || status == TransferState.DownloadInProgress)
            {
                throw new Exception("Device is currently rebooting. Please try again when it has booted successfully.");
            }

            var ftpClient = new TransferSession(this.Connection.IPAddress);

            try
            {
                callback(1, "Logging in to FTP server as admin...");

                bool loginSuccess = false;
                string loginUsername = string.Empty;
                string loginPassword = string.Empty;

                do
                {
                    loginSuccess = ftpClient.Login(loginUsername, loginPassword);
                }
                while (!loginSuccess && (loginRequired == null ? false : loginRequired(ref loginUsername, ref loginPassword)));

                if (!loginSuccess)
                {
                    throw new Exception("Unable to login.");
                }

                callback(2, "Preparing device for firmware download...");

                int timeout = this.Connection.Timeout;

                this.Connection.Timeout = 60000;

                try
                {
                    if (!this.Connection.Set(this.OIDs.sysgen.Actions.restart, new Integer32(23)))
                    {
                        throw new Exception("Failed to restart");
                    }

                    callback(3, "Waiting for device...");

                    int timeOutCounter = 30;

                    while (timeOutCounter-- > 0 && (this.Connection.Get(this.OIDs.sysgen.Actions.restart) as Integer32).ToInt32() != (int)TransferState.RebootReady)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }

                    if (timeOutCounter < 0)
                    {
                        throw new Exception("Timed out");
                    }
                }
                finally
                {
                    this.Connection.Timeout = timeout;
                }

                callback(4, "Confirming file availability...");

                string extractedMacAddress = Regex.Match((this.Connection.Get(this.OIDs.devicename.mac) as OctetString).ToString(), "MAC_ADDRESS_PATTERN").Value;

                callback(5, "Downloading configuration...");

                ftpClient.Download(extractedMacAddress, output);

                callback(100, "Success");

                ftpClient.Logout();
            }
            finally
            {
                ftpClient.Dispose();
            }
        }

        /// <summary>
        /// Has the device itself fetch or send firmware from an external FTP server, then polls
        /// progress until the transfer is complete and commits it.
        /// </summary>
        public void TransferFirmware(string ftpIpAddress, string ftpUsername, string ftpPassword, string filename, bool isUpload, Func<int, string, bool> transferCallback)
        {
            Action<int, string> callback = (a, b) => transferCallback(a, b);

            callback(0, "Preparing...");

            // The server address is sent as its raw address bytes, so ftpIpAddress must parse as
            // an IP address or this throws before any transfer starts.
            this.Connection.Set(this.OIDs.sysgen.ftpip, new OctetString(IPAddress.Parse(ftpIpAddress).GetAddressBytes()), true);
            this.Connection.Set(this.OIDs.firmware.action, new Integer32(isUpload ? 1 : 2), true);
            this.Connection.Set(this.OIDs.firmware.transferMode, new Integer32(1), true);

            callback(1, "Parameterizing firmware actions...");

            // The filename argument is overwritten here, so the value the caller passes is never
            // sent.
            filename = "4rfsi12_v1.21.113.fw";
            this.Connection.Set(this.OIDs.firmware.filename, new OctetString(filename), true);

            callback(2, "Submitting transfer credentials...");

            this.Connection.Set(this.OIDs.device.ftpUsername, new OctetString(ftpUsername ?? string.Empty), true);

            callback(3, "Submitting transfer credentials...");

            this.Connection.Set(this.OIDs.device.ftpPassword, new OctetString(ftpPassword ?? string.Empty), false); // NB!

            callback(10, "Requesting firmware transfer...");

            this.Connection.Set(this.OIDs.sysgen.Actions.transferStatus, new Integer32(0x01));

            // Gives the device 10 s to start the transfer before polling, so an early Idle status
            // is not taken as an error.
            Thread.Sleep(10000);

            __logger.Info(("Verifying firmware transfer..."));

            // There is no overall time limit: the loop ends only on DownloadComplete or on any
            // state other than DownloadInProgress, which throws.
            while (true)
            {
                Thread.Sleep(1000);

                int progress = (this.Connection.Get(this.OIDs.firmware.ftpProgress) as Integer32).ToInt32();

                var result = (TransferState)(this.Connection.Get(this.OIDs.sysgen.Actions.transferStatus) as Integer32).ToInt32();

                if (result == TransferState.DownloadInProgress)
                {
                    callback(progress, string.Format("Firmware download in progress ({0}%)...", progress));
                }
                else if (result == TransferState.DownloadComplete)
                {
                    break;
                }
                else
                {
                    throw new Exception(string.Format("Firmware transfer Error[{0}][{1}]", (int)result, DescribeState(result)));
                }
            }

            callback(20, "Committing firmware transfer...");

            int timeout = this.Connection.Timeout;

            this.Connection.Timeout = 60000;

            try
            {
                this.Connection.Set(this.OIDs.firmware.ftpStatus, new Integer32(0x01));
            }
            finally
            {
                this.Connection.Timeout = timeout;
            }

            callback(100, "Done...");
            __logger.Info(("Done..."));
        }

        /// <summary>
        /// Any state without a case, including Rebooting, UploadComplete and RebootReady, gets the
        /// download-in-progress text.
        /// </summary>
        private static string DescribeState(TransferState state)
        {
            switch (state)
            {
                case TransferState.Idle: return ("BB7XLB_IDLE");
                case TransferState.UploadInProgress: return ("BB7XLB_UPLOAD_IN_PROGRESS");
                case TransferState.DownloadComplete: return ("BB7XLB_DOWNLOAD_COMPLETE");
                case TransferState.UploadError: return ("BB7XLB_UPLOAD_ERROR");
                case TransferState.DownloadError: return ("BB7XLB_DOWNLOAD_ERROR");
                case TransferState.UploadNoGroup: return ("BB7XLB_UPLOAD_NO_GROUP");
                case TransferState.DownloadNoGroup: return ("BB7XLB_DOWNLOAD_NO_GROUP");
                case TransferState.Aborted: return ("BB7XLB_ABORTED");
                default: return ("BB7XLB_DOWNLOAD_IN_PROGRESS");
            }
        }

        /// <summary>
        /// Values are the device's numeric status codes and must match what it reports; gaps such
        /// as 18 and 20 have no member.
        /// </summary>
        private enum TransferState
        {
            Idle = 0,
            UploadInProgress = 10,
            DownloadInProgress = 11,
            Rebooting = 12,
            DownloadComplete = 13,
            UploadError = 14,
            DownloadError = 15,
            UploadNoGroup = 16,
            DownloadNoGroup = 17,
            Aborted = 19,
            UploadComplete = 21,
            RebootReady = 25
        }
    }
}
