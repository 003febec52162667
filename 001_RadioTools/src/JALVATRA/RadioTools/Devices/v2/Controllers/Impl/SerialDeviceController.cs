/*
 * Drives a radio over a serial terminal session. PrepareExecution clears a per-run reply cache,
 * opens the port through CreateDevice and enters diagnostics mode, and CleanupExecution disposes
 * the terminal again. Reads reach ReadSerialMetric through the base reader, and it sends each
 * command through ExecuteCommand, which answers from the cache once CacheSetupData has filled it
 * and otherwise sends the command and waits up to 2000 ms for a reply. Writes go through
 * WriteSerialMetric, which splits a value into one or more command=value sends and requires each
 * reply's second line to be YES or Y.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.IO.Ports;
using System.Threading;

using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Common;

using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class SerialDeviceController : DeviceController<DLinkSerialDevice>
    {
        /// <summary>
        /// Passed to NarrowbandHelper.EnterDiagnostics in PrepareExecution, so it must be set
        /// before that call to have any effect.
        /// </summary>
        public LoginRequiredDelegate LoginRequired { get; set; }

        /// <summary>
        /// Open terminal session between PrepareExecution and CleanupExecution; null means not
        /// prepared, and every command method dereferences it, so they all need PrepareExecution
        /// first.
        /// </summary>
        private ITerminalDevice _device = null;
        /// <summary>
        /// Maps a command, matched case-insensitively, to the whole block the setup dump returned
        /// for it; only CacheSetupData fills it and PrepareExecution empties it, so a run never
        /// reuses replies from an earlier run.
        /// </summary>
        private Dictionary<string, string> _cache = null;

        public SerialDeviceController(DLinkSerialDevice device)
            : base(device)
        {
            _cache = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

            // Every SerialMetric read goes to ReadSerialMetric and every SerialMetric write to
            // WriteSerialMetric; WriteSerialMetric's direct cast depends on this registration.
            AddMetricReader(typeof(SerialMetric), ReadSerialMetric, false);
            AddMetricWriter(typeof(SerialMetric), WriteSerialMetric);
        }

        /// <summary>
        /// Always reports success without touching the port; the real check is whether
        /// PrepareExecution can enter diagnostics mode.
        /// </summary>
        protected override bool InternalTestConnection(out string message)
        {
            message = MessageHelper.SuccessfulConnectionTest;
            return true;
        }

        public override void PrepareExecution()
        {
            _cache.Clear();

            LogHelper.Logger.Info(SerialDeviceHelper.LogMsg1);
            _device = CreateDevice();
            LogHelper.Logger.Info(SerialDeviceHelper.LogMsg2);

            // If diagnostics mode can't be entered, the run stops with an exception here.
            if (!NarrowbandHelper.EnterDiagnostics(_device, false, LoginRequired))
            {
                throw new Exception(SerialDeviceHelper.CantEnterDiagnostics);
            }
        }

        public override void CleanupExecution()
        {
            if (_device != null)
            {
                // The field is cleared before Dispose, so IsExecutionPrepared already reports
                // false even if Dispose throws.
                var oldDevice = _device;
                _device = null;
                LogHelper.Logger.Info(SerialDeviceHelper.LogMsg3);
                oldDevice.Dispose();
            }
        }

        public override bool IsExecutionPrepared()
        {
            return _device != null;
        }

        protected override IEnumerable<ReadMetricResult> InternalReadMetricValues(
            IEnumerable<ReadMetricRequest> targetMetrics)
        {
            // Values for metrics that only the TransNET model has are cached up front as not
            // supported, and the IP and DHCP metrics likewise for every model but SDx; a model
            // that is neither gets all seven.
            if (Device.GetExactModel() != NarrowbandModel.TransNET)
            {
                CacheResultValue(DLinkSerialDevice.Metrics.ExtensionAddress, Messages.NotSupportedMessage);
                CacheResultValue(DLinkSerialDevice.Metrics.ExtensionMap, Messages.NotSupportedMessage);
                CacheResultValue(DLinkSerialDevice.Metrics.PrimaryExtensionAddress, Messages.NotSupportedMessage);
                CacheResultValue(DLinkSerialDevice.Metrics.SyncToParent, Messages.NotSupportedMessage);
                CacheResultValue(DLinkSerialDevice.Metrics.NetworkAddress, Messages.NotSupportedMessage);
            }
            if (Device.GetExactModel() != NarrowbandModel.SDx)
            {
                CacheResultValue(DLinkSerialDevice.Metrics.IpAddress, Messages.NotSupportedMessage);
                CacheResultValue(DLinkSerialDevice.Metrics.DHCPSetting, Messages.NotSupportedMessage);
            }

            var metrics = targetMetrics.ToList();
            // With more than 30 metrics requested, one bulk setup dump is read and split into
            // per-command blocks, so ExecuteCommand can answer those commands without a round trip
            // each; if the dump is short, nothing is cached and every command is still sent on its
            // own.
            if (metrics.Count > 30)
            {
                __logger.Info(SerialDeviceHelper.LogMsg6);
                CacheSetupData();
            }
            // On TransNET one zone query fills every zone metric; on other models each requested
            // zone metric is cached as Messages.NA instead.
            if (metrics.Any(m => SerialDeviceHelper.ZoneCommands.Contains(m.Metric.ID)))
            {
                if (Device.GetExactModel() == NarrowbandModel.TransNET)
                {
                    __logger.Info(SerialDeviceHelper.LogMsg7);
                    LoadZoneData();
                }
                else
                {
                    foreach (ReadMetricRequest request in metrics.Where(m => SerialDeviceHelper.ZoneCommands.Contains(m.Metric.ID)))
                        CacheResultValue(request.Metric, Messages.NA);
                }
            }
            // The list built above is handed on, so the caller's sequence is enumerated only once
            // here.
            return base.InternalReadMetricValues(metrics);
        }

        /// <summary>
        /// Returns null for anything that isn't a SerialMetric. A reply that IsNoResponse flags
        /// becomes the not-supported message. Otherwise Pattern1 is removed, then Pattern2 followed
        /// by the command with its '!' trimmed from both ends (for "!ABC" that is "ABC"). If that
        /// second removal leaves nothing, the text from the first step is kept, so the result is
        /// not emptied.
        /// </summary>
        protected virtual string ReadSerialMetric(DeviceMetric metric)
        {
            SerialMetric serialMetric = metric as SerialMetric;
            if (serialMetric == null) return null;

            string response = SerialDeviceHelper.GetResponseValue(ExecuteCommand(serialMetric.Command));

            if (SerialDeviceHelper.IsNoResponse(response))
                return Messages.NotSupportedMessage;

            response = Regex.Replace(response, SerialDeviceHelper.Pattern1, string.Empty).Trim();
            string newResponse = Regex.Replace(response, SerialDeviceHelper.Pattern2 + serialMetric.Command.Trim('!'), string.Empty).Trim();
            if (newResponse != string.Empty)
                response = newResponse;

            return response;
        }

        protected override string ProcessMetricDataValue(DeviceMetric metric,
            MetricMetadata metadata, string value)
        {
            string newValue = base.ProcessMetricDataValue(metric, metadata, value);
            // When TxFrequency is read and the model is still empty or not supported, the model is
            // inferred from the value's first character: '9' sets IPEthernettModel, '2' sets
            // PDx2400Model, and any other first character leaves the model unset. The length check
            // guards the [0] index.
            if (metric == DLinkSerialDevice.Metrics.TxFrequency && newValue.Length > 0)
            {
                string val = Device[DLinkSerialDevice.Metrics.Model];
                if (string.IsNullOrEmpty(val) || val == Messages.NotSupportedMessage)
                {
                    if (newValue[0] == '9')
                        Device.SetValue(DLinkSerialDevice.Metrics.Model,
                            GlobalConstants.IPEthernettModel, null);
                    if (newValue[0] == '2')
                        Device.SetValue(DLinkSerialDevice.Metrics.Model,
                            GlobalConstants.PDx2400Model, null);

                }
            }
            return newValue;
        }

        protected virtual void WriteSerialMetric(DeviceMetric metric, string value)
        {
            // WriteCommand takes precedence; metrics without one are written with their read
            // Command.
            var serialMetric = (SerialMetric)metric;
            string writeCommand = serialMetric.WriteCommand ?? serialMetric.Command;
            string newValue = value;

            // The value is a comma-separated gateway, address and mask triple with each piece
            // trimmed; missing pieces come back null from ElementAtOrDefault and are skipped, so
            // "a, b" writes only the gateway and the address.
            if (writeCommand == "~WIP")
            { // (IP_Gateway=10.71.66.39,IP_Address=10.71.66.40,IP_Mask=255.255.255.0) 
                IEnumerable<string> ips = newValue.Split(',').Select(s => s.Trim());
                ExecuteWrite(ips.ElementAtOrDefault(0), ips.ElementAtOrDefault(1), ips.ElementAtOrDefault(2));
            }
            else
            {
                // After the two replacements, a value matching Cpattern1 is treated as a list of
                // KEY=VALUE settings, and each setting is sent under its own key; any other value
                // is sent whole under writeCommand.
                newValue = newValue.Replace(SerialDeviceHelper.Pattern3, SerialDeviceHelper.Pattern4).Replace(SerialDeviceHelper.Pattern5, SerialDeviceHelper.Pattern6);
                if (Regex.IsMatch(newValue, SerialDeviceHelper.Cpattern1))
                { // (WZA=ZONE1,WZB=ZONE2,WZC=ZONE3)
                    ExecuteWrite(writeCommand, newValue.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                }
                else
                {
                    ExecuteWrite(writeCommand, newValue);
                }
            }
        }

        /// <summary>
        /// Sends up to three writes, in the order gateway, address, mask, each only when its part
        /// is non-empty; the gateway goes out under "~WIP" itself. Each write can throw, and writes
        /// already sent are not undone.
        /// </summary>
        private void ExecuteWrite(string ipGateway, string ipAddress, string ipMask)
        {
            if (!String.IsNullOrEmpty(ipGateway))
                ExecuteWrite("~WIP", ipGateway);
            if (!String.IsNullOrEmpty(ipAddress))
                ExecuteWrite(SerialDeviceHelper.CommandIP_Address, ipAddress);
            if (!String.IsNullOrEmpty(ipMask))
                ExecuteWrite(SerialDeviceHelper.CommandIP_Mask, ipMask);
        }

        /// <summary>
        /// Sends CallScmd and reads for up to 2000 ms; a reply shorter than 200 characters counts
        /// as no dump and caches nothing. Otherwise the reply is split into blocks on Pattern7 and
        /// blank blocks are dropped. Each block is split once at its first line delimiter: the
        /// trimmed first part becomes the key, and the whole block is stored as the value, so
        /// ReadSerialMetric later parses it like a live reply. Blocks with no second part are
        /// skipped, and a repeated key overwrites the earlier block.
        /// </summary>
        private bool CacheSetupData()
        {
            _device.SendCommand(SerialDeviceHelper.CallScmd);
            string reply = _device.Read(2000);
            if (reply.Length < 200) // no set data sent back?
                return false;

            foreach (string kvp in Regex.Split(reply, SerialDeviceHelper.Pattern7, RegexOptions.Multiline)
                .Select(s => s.Trim()).Where(s => s != string.Empty).ToList())
            {
                string[] token = kvp.Split(SerialDeviceHelper.NewLineDelimiters, 2, StringSplitOptions.RemoveEmptyEntries);
                if (token.Length == 2)
                    _cache[token[0].Trim()] = kvp;
            }
            return true;
        }

        /// <summary>
        /// A cache hit returns the stored block with no serial traffic; a miss sends the command
        /// and returns whatever arrives within 2000 ms.
        /// </summary>
        private string ExecuteCommand(string command)
        {
            if (_cache.ContainsKey(command))
            {
                return _cache[command];
            }
            else
            {
                _device.SendCommand(command);
                return _device.Read(2000);
            }
        }

        /// <summary>
        /// The key is the text before the first '=' and the value the text after the last, so
        /// "A=B=C" writes A with value C, and a setting with no '=' uses the whole string as both
        /// key and value.
        /// </summary>
        private void ExecuteWrite(string command, IEnumerable<string> settings)
        {
            ExecuteWrite(
                settings.Select(
                    s => new KeyValuePair<string, string>(s.Split('=').First(), s.Split('=').Last())).ToList());
        }

        private void ExecuteWrite(List<KeyValuePair<String, String>> list)
        {
            foreach (var pair in list)
                ExecuteWrite(pair.Key, pair.Value);
        }

        private void ExecuteWrite(string command, string settings)
        {
            string writeCmd = command + "=" + settings;

            _device.SendCommand(writeCmd);
            // Trailing '>' characters and whitespace are stripped, and the reply is split at most
            // once at a line delimiter with empty entries dropped, so the second part holds
            // everything after the first line; a single-line reply fails the check below.
            string[] response = _device.Read(2000).TrimEnd('>').Trim().Split(SerialDeviceHelper.NewLineDelimiters, 2, StringSplitOptions.RemoveEmptyEntries);

            if (response.Length < 2)
                throw new Exception(SerialDeviceHelper.WriteException1);

            // The write counts as accepted only if the radio's reply is YES or Y. Anything else
            // throws and reports the reply.
            if (response[1].ToUpper() != SerialDeviceHelper.Yes &&
                response[1].ToUpper() != SerialDeviceHelper.Y)
                throw new Exception(string.Format(SerialDeviceHelper.WriteException2, response[1]));
        }

        /// <summary>
        /// The port settings come from the device's connection properties, with XON/XOFF flow
        /// control. Open throws if the port can't be opened. Discarding the input buffer keeps
        /// bytes received before this point from being read as the first reply.
        /// </summary>
        private SerialTerminalDevice CreateDevice()
        {
            var serialPort = new SerialPort(
                Device.ConnectionProperties.PortName,
                Device.ConnectionProperties.BaudRate,
                Device.ConnectionProperties.Parity,
                Device.ConnectionProperties.DataBits,
                Device.ConnectionProperties.StopBits);

            serialPort.Handshake = Handshake.XOnXOff;
            serialPort.Open();
            serialPort.DiscardInBuffer();

            return new SerialTerminalDevice(serialPort);
        }

        /// <summary>
        /// The reply to the zeroing command is discarded; after a 2 s wait the zone data is queried
        /// again. Both commands go through ExecuteCommand, so they need a prepared device and can
        /// be answered from the cache.
        /// </summary>
        public void ClearZoneData()
        {
            ExecuteCommand(SerialDeviceHelper.ZoneDataZeroQueryCmd);
            Thread.Sleep(2000);
            LoadZoneData();
        }

        public void LoadZoneData()
        {
            string response = ExecuteCommand(SerialDeviceHelper.ZoneDataQueryCmd);
            ProcessZoneData(response);
        }

        /// <summary>
        /// Each non-empty line is matched against ZoneDataRegex. The metric ID is built from the
        /// monitor name plus the rnet group when the remote flag is Y, otherwise plus Zero. Lines
        /// that don't match, and IDs that no metric of the device carries, are skipped.
        /// </summary>
        private void ProcessZoneData(string response)
        {
            Regex zoneData = new Regex(SerialDeviceHelper.ZoneDataRegex);
            foreach (var line in response.Split(SerialDeviceHelper.NewLineDelimiters, StringSplitOptions.RemoveEmptyEntries))
            {
                Match match = zoneData.Match(line);
                if (match.Success)
                {
                    var monitor = match.Groups[SerialDeviceHelper.Name].Value;
                    var rnet = match.Groups[SerialDeviceHelper.RNet].Value;
                    var remote = match.Groups[SerialDeviceHelper.Remote].Value;

                    string metricKey = string.Format(SerialDeviceHelper.ZoneDataMetricKey, monitor,
                        remote == SerialDeviceHelper.Y ? rnet : SerialDeviceHelper.Zero);
                    DeviceMetric metric = Device.AllMetrics.FirstOrDefault(m => m.ID == metricKey);
                    if (metric != null)
                        CacheResultValue(metric, match.Groups[SerialDeviceHelper.Value].Value);
                }
            }
        }
    }
}
