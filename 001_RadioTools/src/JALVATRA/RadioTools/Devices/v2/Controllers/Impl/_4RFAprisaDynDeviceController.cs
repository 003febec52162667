/*
 * Drives an Aprisa radio over SNMP to move files through FTP in two ways. The configuration
 * methods run a TransferSession against the radio's own address, and the firmware method has the
 * radio transfer against an FTP server the caller names. Both configuration paths follow one
 * sequence: check the transfer status, log in (asking loginRequired for credentials after each
 * failure), write restart with 23 under a raised timeout, poll until RebootReady, then move the
 * file named by the regex match of the MAC object. The firmware path polls transferStatus until a
 * complete state and then commits by writing ftpStatus. Every stage reports through the caller's
 * callback, and every object id comes from the private OIDs table.
 */
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Metadata;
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
    public partial class _4RFAprisaDynDeviceController : DynamicSnmpDeviceController<_4RFAprisaDynDevice>
    {
        public _4RFAprisaDynDeviceController(_4RFAprisaDynDevice device)
            : base(device)
        { }

        /// <summary>
        /// Writes 1 to applyFirmware and returns whether that Set succeeded; it does not wait for
        /// the radio to act on the request.
        /// </summary>
        public bool SendApplyFirmwareRequest()
        {
            return this.Connection.Set(this.OIDs.defaultconfig.Actions.applyFirmware, new Integer32(1));
        }

        public void UploadConfiguration(Stream input, Func<int, string, bool> transferCallback, LoginRequiredDelegate loginRequired)
        {
            // The bool that transferCallback returns is discarded, so returning false does not
            // stop the transfer; the progress values passed run from 0 to 100.
            Action<int, string> callback = (a, b) => transferCallback(a, b);

            callback(0, "Preparing...");

            // A status of Rebooting or DownloadInProgress aborts before any FTP session opens;
            // every other state, idle or error, lets the upload go ahead.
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

                // Empty credentials are tried first. After each failure loginRequired may fill in
                // username and password by ref and return true to retry, while a false return or a
                // null delegate ends the loop.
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

                // The timeout is raised to 60000 only for the restart request and its polling, and
                // the finally block restores the old value even when a step throws.
                int timeout = this.Connection.Timeout;

                this.Connection.Timeout = 60000;

                try
                {
                    if (!this.Connection.Set(this.OIDs.sysgen.Actions.restart, new Integer32(23)))
                    {
                        throw new Exception("Failed to restart");
                    }

                    // The counter is tested before it drops, so at most 30 reads are made about
                    // one second apart. If none shows RebootReady, the failed test at 0 leaves -1
                    // and the check below throws, while a match on the last read leaves 0 and
                    // passes.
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

                // The file name is the part of the MAC object's text that the pattern matches;
                // Match.Value is an empty string when nothing matches.
                string extractedMacAddress = Regex.Match((this.Connection.Get(this.OIDs.devicename.mac) as OctetString).ToString(), "MAC_ADDRESS_PATTERN").Value;

                callback(10, "Confirming file availability...");

                // The results of these Sets are ignored; the filename, action 1 and transfer mode
                // 6 are written before transferStatus is written, and only then is the FTP upload
                // made.
                this.Connection.Set(this.OIDs.firmware.filename, new OctetString("detector.cfg2"), true);
                this.Connection.Set(this.OIDs.firmware.action, new Integer32(1), true);
                this.Connection.Set(this.OIDs.firmware.transferMode, new Integer32(6), true);
                this.Connection.Set(this.OIDs.sysgen.Actions.transferStatus, new Integer32(0x01));

                callback(20, "Uploading configuration to device...");

                // The input stream is sent under the extracted name, and ftpStatus is then polled
                // the same way as the restart above, up to 30 reads, until it reports
                // UploadComplete.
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

                callback(20, "Applying configuration...");

                timeout = this.Connection.Timeout;

                this.Connection.Timeout = 60000;

                try
                {
                    // Writing 1 to ftpStatus applies the uploaded file; this Set's result is not
                    // checked, and the previous timeout is restored afterwards.
                    this.Connection.Set(this.OIDs.firmware.ftpStatus, new Integer32(0x01));
                }
                finally
                {
                    this.Connection.Timeout = timeout;
                }

                callback(100, "Success");

                // Logout runs only when every step succeeded; Dispose in the finally block closes
                // the session on every path, including thrown exceptions.
                ftpClient.Logout();
            }
            finally
            {
                ftpClient.Dispose();
            }
        }

        /// <summary>
        /// Runs the same status check, login and restart-and-wait sequence as UploadConfiguration,
        /// then downloads the file named by the MAC match into output. Unlike the upload, it sets
        /// no firmware objects and does not poll ftpStatus afterwards.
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
        /// Has the radio itself move firmware through the FTP server at ftpIpAddress: isUpload
        /// selects action 1, otherwise 2, with transfer mode 1. A null ftpUsername or ftpPassword
        /// becomes an empty string. Unlike the configuration methods, it opens no FTP session here
        /// and does no restart.
        /// </summary>
        public void TransferFirmware(string ftpIpAddress, string ftpUsername, string ftpPassword, string filename, bool isUpload, Func<int, string, bool> transferCallback)
        {
            Action<int, string> callback = (a, b) => transferCallback(a, b);

            callback(0, "Preparing...");

            // IPAddress.Parse throws on text that is not an address, and the bytes sent are 4 long
            // for IPv4 or 16 long for IPv6.
            this.Connection.Set(this.OIDs.sysgen.ftpip, new OctetString(IPAddress.Parse(ftpIpAddress).GetAddressBytes()), true);
            this.Connection.Set(this.OIDs.firmware.action, new Integer32(isUpload ? 1 : 2), true);
            this.Connection.Set(this.OIDs.firmware.transferMode, new Integer32(1), true);

            callback(1, "Parameterizing firmware actions...");

            // Without a file name from the caller, the default firmware file is sent.
            filename = filename ?? "4rfsi12_v1.21.113.fw";
            this.Connection.Set(this.OIDs.firmware.filename, new OctetString(filename), true);

            callback(2, "Submitting transfer credentials...");

            this.Connection.Set(this.OIDs.device.ftpUsername, new OctetString(ftpUsername ?? string.Empty), true);

            callback(3, "Submitting transfer credentials...");

            this.Connection.Set(this.OIDs.device.ftpPassword, new OctetString(ftpPassword ?? string.Empty), false); // NB!

            callback(10, "Requesting firmware transfer...");

            this.Connection.Set(this.OIDs.sysgen.Actions.transferStatus, new Integer32(0x01));

            // Ten seconds pass before the first status read; each loop pass then waits one more
            // second, reads ftpProgress and forwards it as the callback's progress value.
            Thread.Sleep(10000);

            __logger.Info(("Verifying firmware transfer..."));

            // There is no overall time limit: the loop ends only on DownloadComplete or
            // UploadComplete, or on any state other than one in progress, which throws.
            while (true)
            {
                Thread.Sleep(1000);

                int progress = (this.Connection.Get(this.OIDs.firmware.ftpProgress) as Integer32).ToInt32();

                var result = (TransferState)(this.Connection.Get(this.OIDs.sysgen.Actions.transferStatus) as Integer32).ToInt32();

                if (result == TransferState.DownloadInProgress || result == TransferState.UploadInProgress)
                {
                    // The raw ftpProgress value is passed on unchanged, and the commit step after
                    // the loop reports 20 again.
                    callback(progress, string.Format("Firmware download in progress ({0}%)...", progress));
                }
                else if (result == TransferState.DownloadComplete || result == TransferState.UploadComplete)
                {
                    break;
                }
                else
                {
                    // Any other state, including Idle, Rebooting or an error, ends the transfer
                    // here. DescribeState turns Rebooting, RebootReady and unnamed numbers into
                    // its default label.
                    throw new Exception(string.Format("Firmware transfer Error[{0}][{1}]", (int)result, DescribeState(result)));
                }
            }

            callback(20, "Committing firmware transfer...");

            int timeout = this.Connection.Timeout;

            this.Connection.Timeout = 60000;

            try
            {
                // Writing 1 to ftpStatus commits the transfer under the 60000 timeout, which the
                // finally block restores; the Set's result is not checked.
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
        /// Maps a state to a label for the error message. States without a case, such as
        /// DownloadInProgress, Rebooting, UploadComplete, RebootReady or a number outside the enum,
        /// fall to the default label.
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
        /// Holds the numbers read from transferStatus, restart and ftpStatus. The casts from int
        /// accept any value, so an unnamed number compares unequal to every state tested above.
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

        /// <summary>
        /// The radio's objects by name. It is the radio AprisaDeviceController drives (the same
        /// system object id), which sets the same objects by number: the firmware group and the
        /// FTP server and login are its file transfer table, sysgen's actions its transfer and save
        /// commands, ftpStatus its configuration file status, and devicename.mac the object whose
        /// value names the transferred file.
        /// </summary>
        private readonly ObjectTable OIDs = new ObjectTable();

        /// <summary>
        /// Groups the object ids as fixed dotted strings, each with a leading dot, so callers write
        /// paths such as OIDs.firmware.filename; nothing here is computed at run time.
        /// </summary>
        private sealed class ObjectTable
        {
            public readonly DefaultConfigObjects defaultconfig = new DefaultConfigObjects();
            public readonly SysgenObjects sysgen = new SysgenObjects();
            public readonly DeviceNameObjects devicename = new DeviceNameObjects();
            public readonly FirmwareObjects firmware = new FirmwareObjects();
            public readonly DeviceObjects device = new DeviceObjects();

            public sealed class DefaultConfigObjects
            {
                public readonly DefaultConfigActions Actions = new DefaultConfigActions();
            }

            public sealed class DefaultConfigActions
            {
                public readonly string applyFirmware = ".1.3.6.1.4.1.26543.2.5.1";
            }

            public sealed class SysgenObjects
            {
                public readonly SysgenActions Actions = new SysgenActions();
                public readonly string ftpip = ".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.3.1";
            }

            public sealed class SysgenActions
            {
                public readonly string transferStatus = ".1.3.6.1.4.1.26543.2.5.10.1.1.2.1";
                public readonly string restart = ".1.3.6.1.4.1.26543.2.5.10.1.1.4.1";
            }

            public sealed class DeviceNameObjects
            {
                public readonly string mac = ".1.3.6.1.4.1.26543.2.2.9.3.1.1.1.5.1";
            }

            public sealed class FirmwareObjects
            {
                public readonly string filename = ".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.2.1";
                public readonly string action = ".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.4.1";
                public readonly string transferMode = ".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.5.1";
                public readonly string ftpProgress = ".1.3.6.1.4.1.26543.2.5.1.13.3.1.1.1.0";
                public readonly string ftpStatus = ".1.3.6.1.4.1.26543.2.2.9.3.1.1.1.4.1";
            }

            public sealed class DeviceObjects
            {
                public readonly string ftpUsername = ".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.11.1";
                public readonly string ftpPassword = ".1.3.6.1.4.1.26543.2.5.1.13.3.1.3.1.12.1";
            }
        }
    }
}
