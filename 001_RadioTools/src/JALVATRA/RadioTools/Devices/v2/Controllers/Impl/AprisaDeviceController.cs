/*
 * Runs one SNMP-managed radio type: it derives readings by dividing one device value by another
 * value or by a literal, and it runs configuration upload, configuration download and firmware
 * transfer as ordered SNMP writes and polls. A metric with no branch here falls back to the base
 * controller. Both configuration transfers check the device's operation state, authenticate a
 * TransferSession against the device address, have the radio save its state, and read the
 * configuration file name from the device before moving the stream. The firmware transfer instead
 * sets FTP parameters and polls until a copy-complete state. Slow steps raise the Connection
 * timeout to 60000 and restore it in finally blocks.
 */
using Lextm.SharpSnmpLib;
using Renci.SshNet;
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.v2.Impl;
using NLog;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public partial class AprisaDeviceController : SnmpDeviceController<AprisaDevice>
    {
        #region Constructors

        public AprisaDeviceController(AprisaDevice device) : base(device)
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Compares the metric with == against each known metric in turn and returns the first
        /// match. Every branch goes through DivideDecimals, so an unparseable SNMP value comes back
        /// as NotAvailable rather than throwing.
        /// </summary>
        protected override String ReadCustomMetric(DeviceMetric metric)
        {
            if (metric == AprisaDevice.Metrics.Performance.RSSI)
            {
                // RSSI and SNR divide one fetched value by a second fetched value and keep one
                // decimal place, e.g. 455 over 10 gives "45.5".
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.2.1.1.8.109", ".1.3.6.1.4.1.26543.2.2.1.1.19.109", 1);
            }
            if (metric == AprisaDevice.Metrics.Performance.SNR)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.2.1.1.9.109", ".1.3.6.1.4.1.26543.2.2.1.1.20.109", 1);
            }
            if (metric == AprisaDevice.Metrics.Performance.Temperature)
            {
                // The divisor ".1" has a single arc, so DivideDecimals takes it as the constant 1
                // rather than fetching it.
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.2.10.1.1.3.0", ".1", 1);
            }
            if (metric == AprisaDevice.Metrics.Performance.VDCPower)
            {
                // The literal ".1000" divides by 1000 without a fetch and keeps three places: a
                // raw 12034 becomes "12.034".
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.2.10.2.1.2.1", ".1000", 3);
            }
            if (metric == AprisaDevice.Metrics.Performance.VDCPower33)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.2.10.2.1.2.3", ".1000", 3);
            }
            if (metric == AprisaDevice.Metrics.Performance.VDCPower50)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.2.10.2.1.2.2", ".1000", 3);
            }
            if (metric == AprisaDevice.Metrics.Performance.VDCPower72)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.2.14.3.31.2.1.3.1", ".1000", 3);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_InPackets)
            {
                // Counters divide by the literal 1 with zero places, so the text is the raw
                // counter as an integer: 1234567 stays "1234567".
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.10.1.2.0", ".1", 0);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_OutPackets)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.10.1.6.0", ".1", 0);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_InOctets)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.10.1.3.0", ".1", 0);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_OutOctets)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.10.1.7.0", ".1", 0);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_ErrorsPackets)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.10.1.4.0", ".1", 0);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_ErrorsOctets)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.10.1.8.0", ".1", 0);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_OutDropPackets)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.10.1.5.0", ".1", 0);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_OutDropOctets)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.10.1.9.0", ".1", 0);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_InDropPackets)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.44.0", ".1", 0);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_InDropOctets)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.45.0", ".1", 0);
            }
            if (metric == AprisaDevice.Metrics.Performance.RF_MaxCapacity)
            {
                return DivideDecimals(Connection, ".1.3.6.1.4.1.26543.2.3.3.6.1.2.0", ".1", 0);
            }
            // Any metric not matched above goes to the base implementation.
            return base.ReadCustomMetric(metric);
        }

        public bool SendApplyFirmwareRequest()
        {
            // Apply new firmware by configuring the SW to download the FW
            return Connection.Set(".1.3.6.1.4.1.26543.2.5.1", new Integer32(1), false);
        }

        #region Configuration transfer

        /// <summary>
        /// Writes the input stream to the device as its configuration file and then issues a final
        /// write under the long timeout. transferCallback gets progress and status, but its bool
        /// return is ignored, so it cannot cancel. Throws if a transfer is already running, if
        /// authentication fails, or if either wait loop runs out.
        /// </summary>
        public void UploadConfiguration(Stream input, Func<Int32, String, bool> transferCallback, LoginRequiredDelegate loginRequired)
        {
            // Credentials start empty, and loginRequired can replace them through its ref
            // parameters before each retry.
            String username = String.Empty;
            String password = String.Empty;

            // Wraps the optional callback so that the steps below need no null checks.
            Action<Int32, String> update = (progress, status) =>
            {
                if (transferCallback != null) transferCallback(progress, status);
            };

            update(0, "Starting...");

            // The operation state is read once before any session opens, so a transfer already in
            // progress stops the call early.
            var operationCode = (DeviceState)(Connection.Get(".1.3.6.1.4.1.26543.2.5.10.1.1.2.1") as Integer32).ToInt32();

            if (operationCode == DeviceState.Uploading || operationCode == DeviceState.Downloading)
                throw new Exception("Unable to transfer configuration while operating");

            // The using block disposes the session on every exit, including the exceptions thrown
            // below. Disconnect is reached only when every step succeeds.
            using (var apriSsh = new TransferSession(Connection.IPAddress))
            {
                update(1, "Authenticating");
                var authenticated = false;
                do
                {
                    // The first attempt always uses empty credentials. The loop repeats only while
                    // authentication fails, a loginRequired delegate exists and it returns true.
                    // With no delegate there is exactly one attempt.
                    authenticated = apriSsh.Authenticate(username, password);
                } while (!authenticated && loginRequired != null && loginRequired(ref username, ref password));

                if (!authenticated)
                    throw new Exception("Authentication failed");

                update(2, "Saving current radio state");

                // The caller's timeout is saved so that the finally block restores it even when
                // the save command or the wait throws.
                var previousTimeout = this.Connection.Timeout;
                this.Connection.Timeout = 60000;

                try
                {
                    // Writing 23 starts the save. A false Set result aborts before any polling.
                    if (!Connection.Set(".1.3.6.1.4.1.26543.2.5.10.1.1.4.1", new Integer32(23), false))
                        throw new Exception("Failed to issue global save command");

                    // Wait for the radio to complete the save operation
                    var waitCount = 30;
                    // Polls once a second for 25. waitCount is tested and then decremented, so it
                    // runs from 30 to 1, giving at most 30 reads and 30 sleeps. If 25 never
                    // appears, the test 0 > 0 fails and leaves waitCount at -1. A match on the
                    // 30th read exits with waitCount 0, which is not an error.
                    while (waitCount-- > 0 && (Connection.Get(".1.3.6.1.4.1.26543.2.5.10.1.1.4.1") as Integer32).ToInt32() != 25)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    if (waitCount < 0)
                        throw new Exception("Radio failed to respond in a timely manner");
                }
                finally { this.Connection.Timeout = previousTimeout; }

                // Takes the text after the last slash of the device's configuration path.
                var CONFIGURATION_FILENAME = Regex.Match((Connection.Get(".1.3.6.1.4.1.26543.2.2.9.3.1.1.1.5.1").ToString()), ".*/(.*)").Groups[1].Value;

                update(10, "Setting Up SSH");
                // These four writes come before Upload. Their Set results are discarded, so a
                // rejected write does not stop the method at this point.
                Connection.Set(".1.3.6.1.4.1.26543.2.2.9.3.1.1.1.2.1", new OctetString("/home/monitor"), true);
                Connection.Set(".1.3.6.1.4.1.26543.2.2.9.3.1.1.1.4.1", new Integer32(1), true);
                Connection.Set(".1.3.6.1.4.1.26543.2.2.2.1.3", new Integer32(6), true);
                // The last write goes to the OID that was read at the start as the operation
                // state.
                Connection.Set(".1.3.6.1.4.1.26543.2.5.10.1.1.2.1", new Integer32(1), false);
                // Start transfer

                update(20, "Transferring...");
                // The name taken from the device's configuration path is passed as the target
                // name, together with the caller's stream.
                apriSsh.Upload(CONFIGURATION_FILENAME, input);

                // Wait for the device to complete the uploading operation
                var waitCount2 = 30;
                // Uses the same countdown as the save wait, now waiting for 21 on the OID that was
                // set to 1 before the transfer. It makes at most 30 polls one second apart.
                while (waitCount2-- > 0 && (Connection.Get(".1.3.6.1.4.1.26543.2.2.9.3.1.1.1.4.1") as Integer32).ToInt32() != 21)
                        System.Threading.Thread.Sleep(1000);
                if (waitCount2 < 0)
                        throw new Exception("Radio failed to finish upload after it has been sent");

                // Save the configuration
                update(20, "Saving Configuration");

                // The final write also runs under the 60000 timeout. Unlike the save command, its
                // Set result is not checked.
                var timeout = this.Connection.Timeout;
                this.Connection.Timeout = 60000;
                try
                {
                    Connection.Set(".1.3.6.1.4.1.26543.2.2.9.3.1.1.1.4.1", new Integer32(1), false);
                }
                finally { this.Connection.Timeout = timeout; }
                update(100, "Done");
                apriSsh.Disconnect();
            }
        }

        /// <summary>
        /// Copies the device's configuration file into output. It shares the upload prelude: the
        /// state check, the authentication loop and the save-and-wait on the same OIDs. It then
        /// reads the file name and downloads it, with no device writes after the transfer.
        /// </summary>
        public void DownloadConfiguration(Stream output, Func<Int32, String, bool> transferCallback, LoginRequiredDelegate loginRequired)
        {
            String username = String.Empty;
            String password = String.Empty;

            Action<Int32, String> update = (progress, status) =>
            {
                if (transferCallback != null) transferCallback(progress, status);
            };

            update(0, "Starting...");

            var operationCode = (DeviceState)(Connection.Get(".1.3.6.1.4.1.26543.2.5.10.1.1.2.1") as Integer32).ToInt32();

            if (operationCode == DeviceState.Uploading || operationCode == DeviceState.Downloading)
                throw new Exception("Unable to transfer configuration while operating");

            using (var apriSsh = new TransferSession(Connection.IPAddress))
            {
                update(1, "Authenticating");
                var authenticated = false;
                do
                {
                    authenticated = apriSsh.Authenticate(username, password);
                } while (!authenticated && loginRequired != null && loginRequired(ref username, ref password));

                if (!authenticated)
                    throw new Exception("Authentication failed");

                update(2, "Saving Radio State...");

                var previousTimeout = this.Connection.Timeout;
                this.Connection.Timeout = 60000;

                try
                {
                    if (!Connection.Set(".1.3.6.1.4.1.26543.2.5.10.1.1.4.1", new Integer32(23), false))
                        throw new Exception("Failed to issue global save command");
                    update(3, "Waiting for radio...");

                    // Wait for the radio to complete the save operation
                    var waitCount = 30;
                    // Same countdown as in UploadConfiguration: waitCount ends at -1 only when
                    // none of the 30 reads returned 25.
                    while (waitCount-- > 0 && (Connection.Get(".1.3.6.1.4.1.26543.2.5.10.1.1.4.1") as Integer32).ToInt32() != 25)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }

                    if (waitCount < 0)
                        throw new Exception("Radio failed to respond in a timely manner");
                }
                finally
                {
                    this.Connection.Timeout = previousTimeout;
                }

                update(4, "Retrieving filename");

                var filename = Regex.Match((Connection.Get(".1.3.6.1.4.1.26543.2.2.9.3.1.1.1.5.1").ToString()), ".*/(.*)").Groups[1].Value;

                update(5, "Starting Transfer");
                apriSsh.Download(filename, output);
                update(100, "Done");

                apriSsh.Disconnect();
            }
        }

        #endregion

        #region Firmware transfer
        /// <summary>
        /// Sets the FTP parameters, starts the copy, and blocks until the device reports
        /// CopyComplete. While the device reports Uploading, its own percentage is forwarded. The
        /// wait has no iteration cap: it ends only on CopyComplete or on the exception thrown for
        /// any other state. This method uses no TransferSession.
        /// </summary>
        public void TransferFirmware(string ftpIpAddress, string ftpUsername, string ftpPassword, string filename, Boolean isUpload, Func<Int32, String, bool> transferCallback)
        {
            Action<Int32, String> update = (progress, status) =>
            {
                if (transferCallback != null) transferCallback(progress, status);
            };

            // IPAddress.Parse in the first write throws FormatException on a malformed address and
            // ArgumentNullException on null, before anything is written. GetAddressBytes gives 4
            // bytes for IPv4 and 16 for IPv6.
            update(0, "Starting...");

            // Set FTP address
            Connection.Set(".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.3.1", new OctetString(IPAddress.Parse(ftpIpAddress).GetAddressBytes()), true);

            // Set configAction = 1 (upload) / 2 (download)
            Connection.Set(".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.4.1", new Integer32(isUpload ? 1 : 2), true);

            // Set configProtocol = 1
            Connection.Set(".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.5.1", new Integer32(1), true);

            update(1, "Setting file name");

            // Set filename
            filename = filename ?? "flash/AprisaONE80x.fw";

            // The filename is never null here, because the line above substitutes the default
            // path.
            Connection.Set(".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.2.1", new OctetString(filename), true);

            // A null ftpUsername or ftpPassword is sent as an empty string rather than skipped.
            update(2, "Setting up FTP");

            // Configure username
            Connection.Set(".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.11.1", new OctetString(ftpUsername ?? string.Empty), true);
            update(3, "Setting up FTP");

            // Configure password
            Connection.Set(".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.12.1", new OctetString(ftpPassword ?? string.Empty), false);

            update(10, "Starting transfer");

            // Issue transfer command
            Connection.Set(".1.3.6.1.4.1.26543.2.5.10.1.1.2.1", new Integer32(1), false);

            // The fixed pause is 10000 ms before the loop. The loop then adds one more second
            // before each read.
            Thread.Sleep(10000);   // Give device some time to respond

            __logger.Info("Checking transfer...");

            // Monitor transfer
            DeviceState operationCode;
            Int32 progressPercentage;
            do
            {
                Thread.Sleep(1000);

                progressPercentage = (Connection.Get(".1.3.6.1.4.1.26543.2.5.1.13.3.1.1.1.0") as Integer32).ToInt32();
                operationCode = (DeviceState)(Connection.Get(".1.3.6.1.4.1.26543.2.5.10.1.1.2.1") as Integer32).ToInt32();

                // Any state other than Uploading or CopyComplete throws. The message carries both
                // the numeric code and its label.
                if (operationCode != DeviceState.Uploading && operationCode != DeviceState.CopyComplete)
                    throw new Exception(String.Format("Not in transfer mode, current operation code: {0} = {1}", (int)operationCode, OperationCodeToString(operationCode)));

                // The device's percentage is passed on unchanged, and only while Uploading. The
                // read that finds CopyComplete reports nothing.
                if (operationCode == DeviceState.Uploading)
                    update(progressPercentage, String.Format("Progress={0}%", progressPercentage));

            } while (operationCode != DeviceState.CopyComplete);

            update(20, "Waiting for device to respond");

            var previousTimeout = this.Connection.Timeout;
            this.Connection.Timeout = 60000;

            try
            {
                // Writes 1 to the same OID that configuration upload writes last, with the Set
                // result unchecked. The previous timeout is restored even if this throws.
                Connection.Set(".1.3.6.1.4.1.26543.2.2.9.3.1.1.1.4.1", new Integer32(1), false);
            }
            finally
            {
                this.Connection.Timeout = previousTimeout;
            }
            update(100, "Firmware updated");
            __logger.Info("Firmware updated");
        }
        #endregion

        #endregion

        #region Helpers

        /// <summary>
        /// The labels come from this switch, not from the enum names: ConfigSWUploading prints
        /// "Uploading" and ConfigSWCopyComplete prints "Copy Complete 2". Any value not listed
        /// prints "N/A".
        /// </summary>
        private static String OperationCodeToString(DeviceState code)
        {
            switch (code)
            {
                case DeviceState.Idle: return "Idle";
                case DeviceState.ConfigSWUploading: return "Uploading";
                case DeviceState.CopyComplete: return "Copy Complete";
                case DeviceState.ConfigSWDownloading: return "Downloading";
                case DeviceState.ConfigSWCopyComplete: return "Copy Complete 2";
                case DeviceState.Reverting: return "Reverting";
                case DeviceState.ReverseOK: return "Reverse OK";
                case DeviceState.ReverseFailed: return "Reverse Failed";
                default: return "N/A";
            }
        }

        /// <summary>
        /// Reads addr1, then either reads addr2 or treats it as a literal, divides, and rounds with
        /// decimal's default banker's rounding (2.25 to one place gives 2.2). Parsing uses the
        /// invariant culture with NumberStyles.Number, so "1,234.5" parses but exponent notation
        /// does not.
        /// </summary>
        private static String DivideDecimals(BaseSnmp connection, String addr1, String addr2, Int32 decimalPlaces)
        {
            Decimal result1, result2;

            // An unparseable first value returns NotAvailable without touching addr2.
            if (!Decimal.TryParse(BaseSnmp.ResultToString(connection.Get(addr1), SnmpConversionOptions.None), NumberStyles.Number, CultureInfo.InvariantCulture, out result1))
                return Constants.Messages.NotAvailable;

            // IndexOf starts at index 1 to skip the leading dot. ".1000" has no later dot, so
            // "1000" is parsed as a constant; ".1.3.6..." has one, so it is fetched. A literal
            // that does not parse makes Decimal.Parse throw.
            if (addr2.IndexOf('.', 1) < 0)
                result2 = Decimal.Parse(addr2.Substring(1), NumberStyles.Number, CultureInfo.InvariantCulture);
            else if (!Decimal.TryParse(BaseSnmp.ResultToString(connection.Get(addr2), SnmpConversionOptions.None), NumberStyles.Number, CultureInfo.InvariantCulture, out result2))
                return Constants.Messages.NotAvailable;

            // A zero divisor, literal or fetched, makes the division throw DivideByZeroException.
            // The invariant culture in ToString keeps the decimal separator a dot.
            return Math.Round(result1 / result2, decimalPlaces).ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
