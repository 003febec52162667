/*
 * Drives narrowband radios over a DLink register session. PrepareExecution opens the session,
 * drains stale input, wakes non-master units and resets the per-session request flag.
 * CleanupExecution disposes the session, and reads and writes in between all use activeConnection.
 * Reads first cache NA for metrics the model cannot supply, then register reads are retried and
 * their hex converted by value type. Names starting "Device-" come from 24-character triplet
 * records after a one-time open command per session. sdRadioModeDetected, once set by register
 * 2481 answering, changes later NA caching and register 102 decoding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2 ;
using JALVATRA.RadioTools.Core.DLink;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Devices.v2.Impl;
using System.Text.RegularExpressions;
using System.Net;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public partial class NarrowbandDeviceController : DeviceController<NarrowbandDevice>
    {
        #region Fields

        /// <summary>
        /// Null outside a prepared session, and IsExecutionPrepared reports exactly that. Register
        /// reads and writes dereference it, so they must run between PrepareExecution and
        /// CleanupExecution.
        /// </summary>
        private DLinkDevice activeConnection = null;
        /// <summary>
        /// Set when register 2481 answers and cleared nowhere here, so it lasts for the
        /// controller's lifetime across sessions.
        /// </summary>
        private bool sdRadioModeDetected = false;
        /// <summary>
        /// Cleared in PrepareExecution, so the open command to register 1279 is sent at most once
        /// per session and is sent again after a reconnect.
        /// </summary>
        private bool configurationRequested = false;
        /// <summary>
        /// The number of attempts per register read. The constructor replaces the initial 1 with
        /// the configured value, and a value of 0 or less makes reads return null without
        /// contacting the radio.
        /// </summary>
        private int retryCount = 1;
        #endregion Fields

        #region Constructors

        public NarrowbandDeviceController(NarrowbandDevice device) : base(device)
        {
            retryCount = DefaultSettings.Instance.Narrowband.RetryCount;

            // DlinkMetric reads go to ReadDlinkMetric and composite metrics to
            // ReadCompositeMetric. DlinkMetric writes go to WriteDlinkMetric, which also handles
            // the owner name and message.
            AddMetricReader(typeof(DlinkMetric), m => ReadDlinkMetric(m), true);
            AddMetricReader(typeof(CompositeDeviceMetric), m => ReadCompositeMetric(m));

            AddMetricWriter(typeof(DlinkMetric), (m, v) => WriteDlinkMetric(m, v));
        }

        #endregion Constructors

        #region DlinkDevice

        public DLinkDevice GetActiveConnection()
        {
            return activeConnection;
        }

        public void SetActiveConnection(DLinkDevice connection)
        {
            // The previous session is replaced without being disposed, so whoever swaps sessions
            // owns the old one.
            activeConnection = connection;
        }

        #endregion DlinkDevice

        #region DeviceController

        public override void PrepareExecution()
        {
            base.PrepareExecution();

            LogHelper.Logger.Info("Opening session ...");

            activeConnection = DLinkDevice.Connect(Device.ConnectionProperties.IpAddress, Device.ConnectionProperties.IpPort, Device.ConnectionProperties.UnitID);
            activeConnection.ResponseTimeout = DefaultSettings.Instance.Narrowband.TcpReadTimeout;
            activeConnection.ThrowExceptions = false;

            //does a connection barely opened have data?
            if (activeConnection.UnderlyingTerminal.IsDataAvailable(500))
            {
                // Discards bytes already waiting on a just-opened terminal so they are not read as
                // the reply to the first request.
                activeConnection.UnderlyingTerminal.Read(500);
            }

            if (!Device.IsMaster())
            {
                LogHelper.Logger.Info("Opening SU...");
                // The callback lets a cancel request end the wakeup early instead of waiting for
                // it to finish.
                activeConnection.WakeupPrecise(44, 500, 655350, true, () => CancelRequested);
            }

            configurationRequested = false;
        }

        public override void CleanupExecution()
        {
            if (activeConnection != null)
            {
                LogHelper.Logger.Info("Closing SU...");
                // Nulling the field after disposal makes IsExecutionPrepared false and lets a
                // later PrepareExecution open a fresh session.
                activeConnection.Dispose();
                activeConnection = null;
            }
        }

        public override bool IsExecutionPrepared()
        {
            return activeConnection != null;
        }

        protected override bool InternalTestConnection(out string message)
        {
            try
            {
                DLinkMessage reply = activeConnection.Get(104);
                if (reply.MessageType != DLinkMessage.TYPE_SUCCESS)
                {
                    message = "Error fetching unit's device type: " + reply.MessageType;
                    return false;
                }

                // The reply hex is read as a number and printed in decimal, and its last four
                // digits must equal UnitID. For example, a value of 12345 gives "2345", which
                // passes only for UnitID 2345. Fewer than four digits make Substring throw, and
                // that message is returned through the catch.
                string deviceID = Hex.ConvertToInt64(reply.HexData).ToString();
                // For UnitID 65279 the type check is skipped and any successful reply counts.
                if (Device.ConnectionProperties.UnitID != 65279)
                {
                    int deviceId = int.Parse(deviceID.Substring(deviceID.Length - 4));
                    if (Device.ConnectionProperties.UnitID != deviceId)
                    {
                        message = string.Format("Device {0} does not match type {1}.", Device.ConnectionProperties.UnitID, deviceId);
                        return false;
                    }
                }

                message = "Connection was successful.";
                return true;
            }
            catch (Exception e)
            {
                message = e.Message;
                return false;
            }
        }

        protected override IEnumerable<ReadMetricResult> InternalReadMetricValues(IEnumerable<ReadMetricRequest> targetMetrics)
        {
			// Caches NA for metrics this model does not expose before the base read runs, so those
			// metrics already hold a value when the batch is processed.
			if (Device.IsTransNETModel()) {
				//user cannot ask for these registers
				CacheResultValue(NarrowbandDevice.Metrics.Summary.HardwareRevision, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Summary.MACAddress, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Summary.DiagMessageGap, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Summary.UpTime, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Configuration.IpAddress, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Configuration.DHCPSetting, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Configuration.SeamlessTimer, Constants.Messages.NA);
				// RSSI is blanked only on TransNET masters, while SNR is blanked for every
				// TransNET unit.
				if(Device.IsMaster())
					CacheResultValue(NarrowbandDevice.Metrics.Performance.RSSI, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.SNR, Constants.Messages.NA);
			}
			// Zone counters are blanked for every specified model other than TransNET.
			if (Device.IsModelSpecified() && !Device.IsTransNETModel()) {
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_1_Tx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_1_Rx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_1_Error, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_2_Tx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_2_Rx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_2_Error, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_3_Tx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_3_Rx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_3_Error, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_4_Tx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_4_Rx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_4_Error, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_5_Tx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_5_Rx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_5_Error, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_6_Tx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_6_Rx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_6_Error, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_7_Tx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_7_Rx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_7_Error, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_8_Tx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_8_Rx, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Performance.Zone_8_Error, Constants.Messages.NA);
			}

			// The flag is read before this batch's 2481 probe below, so it reflects only what
			// earlier batches found.
			if (Device.IsModelSpecified() && !Device.IsSDModel() && !sdRadioModeDetected) {
				CacheResultValue(NarrowbandDevice.Metrics.Summary.ActiveImage, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Summary.FWPackage_1, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Summary.FWPackage_2, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Configuration.AFC, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Configuration.RXATTN, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Configuration.MACRetries, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Configuration.Bridging, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Configuration.SDRadioMode, Constants.Messages.NA);
				CacheResultValue(NarrowbandDevice.Metrics.Configuration.ModemType, Constants.Messages.NA);
			}
            // Register 2481 is probed only when the batch asks for the model, radio type or radio
            // mode. An answer marks SD mode and caches SDRadioMode formatted through its metadata
            // mapper, or the default mapper when metadata has none.
            if (new DeviceMetric[] { NarrowbandDevice.Metrics.Summary.DeviceModel, 
                NarrowbandDevice.Metrics.Configuration.RadioType, 
                NarrowbandDevice.Metrics.Configuration.RadioMode }.Any(m => targetMetrics.Any(r => r.Metric == m)))
            {
                string reply = ReadRegister(2481);
                if (!NarrowbandDevice.IsNoResult(reply))
                {
                    sdRadioModeDetected = true;
                    var metadata = GenericDevice.GetMetricMetadata(NarrowbandDevice.Metrics.Configuration.SDRadioMode);
                    string value1 = (metadata.ValueMapper ?? GetDefaultValueMapper(NarrowbandDevice.Metrics.Configuration.SDRadioMode, metadata)).FormatValue(ConvertHexToValue(reply, NarrowbandDevice.Metrics.Configuration.SDRadioMode.ValueType), new Mappers.MappingContext(Device));
                    CacheResultValue(NarrowbandDevice.Metrics.Configuration.SDRadioMode, value1);
                }
            }
            if (Device.IsModelSpecified() && Device.IsTransNETModel() && Device.IsMaster())
            {
                CacheResultValue(NarrowbandDevice.Metrics.Performance.RSSI, Constants.Messages.NA);
            }
            return base.InternalReadMetricValues(targetMetrics);
        }

        protected override Mappers.IValueMapper GetValueMapper(DeviceMetric metric, Metadata.MetricMetadata metadata)
        {
            DlinkMetric dlinkMetric = metric as DlinkMetric;
            if (dlinkMetric != null)
            {
                if (Device.IsTransNETModel() && dlinkMetric.RegisterNumber == DLinkRegisters.Voltage)
                    return new ScaledDecimalMapper();
                if (Device.IsSDModel() && dlinkMetric == NarrowbandDevice.Metrics.Configuration.RadioMode)
                    return new ThreeEntryCodeMapper();
            }
            return base.GetValueMapper(metric, metadata);
        }

        private IEnumerable<ReadMetricResult> ReadCompositeMetric(ReadMetricRequest request)
        {
            // The route table is read only when the cached SDRadioMode text is exactly "No";
            // otherwise the result is an empty array.
            if (request.Metric == NarrowbandDevice.Metrics.Performance.MACRoutes && Device.MetricValues.GetMetricValue(NarrowbandDevice.Metrics.Configuration.SDRadioMode) == "No")
            {
                return ReadMacRouteTable();
            }

            return new ReadMetricResult[] { };
        }

        private string ReadCompositeMetricValues(DeviceMetric metric)
        {
            // The index comes from the metric name. For example, "Device-2 Serial Device # 5 Time"
            // gives 5, which means register 1285. A name that does not match leaves the group
            // empty, and int.Parse then throws.
            var m = Regex.Match(metric.Name, @"Device-\d+ \w+ Device # (?<index>\d+).*");
            var registerIndex = int.Parse(m.Groups["index"].Value);
            var values = ReadRegisterTriplet(registerIndex);
            // One register read fills all three related metrics in the cache. The requested metric
            // must be one of the three, or the indexer throws, and First throws if no metric has a
            // built name.
            var metricCache = new Dictionary<DeviceMetric, string>
            {
                { Device.AllMetrics.First(t => t.Name == "Device Serial" + NarrowbandDevice.MacForwardingTableMetricName[0].ToString()), values[0] },
                { Device.AllMetrics.First(t => t.Name == "Device Serial" + NarrowbandDevice.MacForwardingTableMetricName[1].ToString()), values[1] },
                { Device.AllMetrics.First(t => t.Name == "Device Serial" + NarrowbandDevice.MacForwardingTableMetricName[2].ToString()), values[2] },
            };
            foreach (var cachedMetric in metricCache.Keys) CacheResultValue(cachedMetric, metricCache[cachedMetric]);
            return metricCache[metric];
        }

        private string[] ReadRegisterTriplet(int number)
        {
            var address = 1280 + number;
            long timestamp = 0, switchSource = 0, switchDestination = 0;
            // This read uses a single attempt whatever retryCount is, and a missing or malformed
            // record yields three NA values.
            var record = ReadRegisterWithRetries(address, 1);
            if (NarrowbandDevice.IsNoResult(record) || !TryParseRegisterTriplet(record, out timestamp, out switchSource, out switchDestination))
            {
                return Enumerable.Repeat(Constants.Messages.NA, 3).ToArray();
            }
            return new[] { timestamp.ToString(), switchSource.ToString(), switchDestination.ToString() };
        }

        private bool TryParseRegisterTriplet(string record, out long timestamp, out long switchSource, out long switchDestination)
        {
            timestamp = 0;
            switchSource = 0;
            switchDestination = 0;
            // The record must hold exactly 24 hex characters, split into three 8-character fields.
            // For example, "0000000A0000000100000002" gives 10, 1 and 2.
            if (record.Length != 24) return false;
            timestamp = Hex.ConvertToInt64(record.Substring(0, 8));
            switchSource = Hex.ConvertToInt64(record.Substring(8, 8));
            switchDestination = Hex.ConvertToInt64(record.Substring(16, 8));
            return true;
        }

        protected virtual string ReadDlinkMetric(DeviceMetric metric)
        {
            var dlinkMetric = metric as DlinkMetric;
            if (dlinkMetric == null) return null;

            int registerNumber = dlinkMetric.RegisterNumber;
            // for Register 97, TransNET uses V1.3 register (1296) for V1.4 (TCP Port).
            if (Device.IsTransNETModel() && registerNumber == DLinkRegisters.Voltage) registerNumber = DLinkRegisters.Voltage_TransNETs;
            if (Device.IsSDModel() && dlinkMetric == NarrowbandDevice.Metrics.Configuration.RadioMode) registerNumber = 2496;
            if (registerNumber == DLinkRegisters.OwnerInfo)
            {
                // Each owner text comes in two 16-character halves, and the second half is
                // appended only when the first is full. A 10-character name uses ownerInfo[0]
                // alone. Both name and message are cached from this one read, and the name is
                // returned.
                var ownerInfo = NarrowbandHelper.ReadOwnerInfo(activeConnection, retryCount);
                string ownerNameStart = Hex.ConvertToString(ownerInfo[0].HexData);
                string ownerNameEnd = string.Empty;
                if (ownerNameStart.Length == 16)
                    ownerNameEnd = Hex.ConvertToString(ownerInfo[1].HexData);
                string ownerMessageStart = Hex.ConvertToString(ownerInfo[2].HexData);
                string ownerMessageEnd = string.Empty;
                if (ownerMessageStart.Length == 16)
                    ownerMessageEnd = Hex.ConvertToString(ownerInfo[3].HexData);

                string ownerName = ownerNameStart + ownerNameEnd;
                string ownerMessage = ownerMessageStart + ownerMessageEnd;
                CacheResultValue(NarrowbandDevice.Metrics.Configuration.OwnerName, ownerName, null);
                CacheResultValue(NarrowbandDevice.Metrics.Configuration.OwnerMessage, ownerMessage, null);

                return ownerName;
            }
            string reply1 = ReadRegister(registerNumber);
            bool error = NarrowbandDevice.IsNoResult(reply1);
            if (error)
            {
                // When the register gives no result, register 2358 falls back to the configured
                // UnitID. Register 106 is read once more, and any other register returns null.
                if (dlinkMetric.RegisterNumber == 2358)
                {
                    return Device.ConnectionProperties.UnitID.ToString();
                }
                else if (dlinkMetric.RegisterNumber == 106)
                {
                    reply1 = ReadRegister(registerNumber);
                    error = NarrowbandDevice.IsNoResult(reply1);
                }
               
                if(error)
                    return null;
            }

            string result = ConvertHexToValue(reply1, dlinkMetric.ValueType);
            // Once SD mode has been seen, register 102's converted value is translated by
            // RawToSDRadioType.
            if (registerNumber == 102 && sdRadioModeDetected)
                result = NarrowbandHelper.RawToSDRadioType(result);
            return result;
        }

		protected override WriteMetricResult InternalWriteMetricData(DeviceMetric targetMetric, string value, WriteMetricSettings settings)
		{
			WriteMetricResult result = base.InternalWriteMetricData(targetMetric, value, settings);

			// A successful IP address write reopens the session. PrepareExecution reads
			// Device.ConnectionProperties again, wakes the unit again and clears
			// configurationRequested.
			if (result != null && result.Success && result.Metric == NarrowbandDevice.Metrics.Configuration.IpAddress) {
				//change to a new ip address means change the session
				CleanupExecution();
				PrepareExecution();
				
			}

			return result;
		}
        
        protected override string ReadCustomMetric(DeviceMetric metric)
        {
            // Names starting "Device-" are MAC forwarding entries. Non-TransNET units get NA
            // without any radio traffic.
            if (metric.Name.StartsWith("Device-"))
            {
                if (!Device.IsTransNETModel())
                {
                    return Messages.NA;
                }

				if (!configurationRequested) {
					// The flag stays false on failure, so the next "Device-" read in this session
					// tries the open command again.
					if (!activeConnection.Put(1279, NarrowbandDevice.OPEN_SNMP_CODE)) {
                    	__logger.Warn(NarrowbandDevice.SNMP_NOT_ENABLED);
						return Messages.NA;
					}

					configurationRequested = true;
				}

                return ReadCompositeMetricValues(metric);
            }
            else
            {
                return base.ReadCustomMetric(metric);
            }
        }

        protected virtual void WriteDlinkMetric(DeviceMetric metric, string value)
        {
            if (metric == NarrowbandDevice.Metrics.Configuration.OwnerName ||
                metric == NarrowbandDevice.Metrics.Configuration.OwnerMessage)
            {
                // Owner name and message go through the helper, which uses the session and retry
                // count. The register-based path below is skipped for them.
                var ownerInfoType = metric == NarrowbandDevice.Metrics.Configuration.OwnerName ? NarrowbandHelper.OwnerInfoType.Name : NarrowbandHelper.OwnerInfoType.Message;
                NarrowbandHelper.WriteOwnerInfo(activeConnection, value, ownerInfoType, retryCount);
                return;
            }

            // The cast assumes a DlinkMetric, which is the only type this writer is registered
            // for.
            var dlinkMetric = (DlinkMetric)metric;
            var hexData = ConvertValueToHex(value, dlinkMetric.ValueType);
            
            int registerNumber = dlinkMetric.RegisterNumber;
            if (metric == NarrowbandDevice.Metrics.Configuration.IpAddress)
                registerNumber = 2339;

            if (metric == NarrowbandDevice.Metrics.Configuration.RadioMode && Device.IsSDModel())
                registerNumber = 2496;

            //use buffered puts for certain registers
            int bufferedCommand = -1;
            // These three metrics are written by buffered command code rather than by register, so
            // any register override is ignored for them.
            if (metric == NarrowbandDevice.Metrics.Configuration.NetworkAddress)
                bufferedCommand = 2;
            if (metric == NarrowbandDevice.Metrics.Configuration.SDRadioMode)
                bufferedCommand = 6;
            if (metric == NarrowbandDevice.Metrics.Configuration.ModemType)
                bufferedCommand = 7;

            bool success = (bufferedCommand != -1 ? activeConnection.PutBufferedCommand(bufferedCommand, hexData) : activeConnection.Put(registerNumber, hexData));
            if (!success)
            {
                // Failure throws instead of returning, so the caller's write handling sees an
                // exception.
                throw new Exception("Write metric data failed.");
            }
            return;
        }

        #endregion DeviceController

        #region helpers

        private string ReadRegister(int registerNumber)
        {
            return ReadRegisterWithRetries(registerNumber, retryCount);
        }

        /// <summary>
        /// Tries up to retryCount times. The first success stops the loop, while each exception is
        /// traced and the loop continues. If every attempt fails, the last exception is rethrown.
        /// With 3 tries, failing twice and then succeeding returns the third reply, and three
        /// failures throw the third error.
        /// </summary>
        private string ReadRegisterWithRetries(int registerNumber, int retryCount)
        {
            Exception err = null;
            string result = null;
            int times = retryCount;
            while (times-- > 0)
            {
                try
                {
                    result = activeConnection.GetValue(registerNumber);
                    err = null;
                }
                catch (Exception e)
                {
                    err = e;
                    LogHelper.Logger.Trace(e, "An error occured while fetching register number (decimal): '{0}'.", registerNumber.ToString());
                    continue;
                }
                break;
            };
            if (err != null) throw err;
            return result;
        }

        /// <summary>
        /// Int8 and Int16 share one conversion, so width comes only from the hex length. Unknown
        /// types throw.
        /// </summary>
        public static string ConvertHexToValue(string hexValue, NarrowbandValueType valueType)
        {
            switch (valueType)
            {
                case NarrowbandValueType.Hex :
                    return hexValue;
                case NarrowbandValueType.String:
                    return Hex.ConvertToString(hexValue);
                case NarrowbandValueType.Int8:
                    return Hex.ConvertToInt(hexValue).ToString();
                case NarrowbandValueType.Int16:
                    return Hex.ConvertToInt(hexValue).ToString();
                case NarrowbandValueType.Int32:
                    return Hex.ConvertToInt64(hexValue).ToString();
                case NarrowbandValueType.IPAddress:
                    return Hex.ConvertToIpAddress(hexValue);
                case NarrowbandValueType.MACAddress:
                    return FormatMacAddress(hexValue);
                default:
                    throw new Exception(string.Format("Do not support convert {0} to Hex.", valueType));
            }
        }

        /// <summary>
        /// Integers are encoded at 1, 2 or 4 bytes, and all are parsed as int, so non-numeric or
        /// out-of-range text throws. IPAddress and MACAddress values cannot be written through this
        /// method.
        /// </summary>
        public static string ConvertValueToHex(string value, NarrowbandValueType valueType)
        {
            switch (valueType)
            {
                case NarrowbandValueType.Hex:
                    return value;
                case NarrowbandValueType.String:
                    return Hex.ConvertStringToHex(value);
                case NarrowbandValueType.Int8:
                    return Hex.ConvertIntToHex(int.Parse(value), 1);
                case NarrowbandValueType.Int16:
                    return Hex.ConvertIntToHex(int.Parse(value), 2);
                case NarrowbandValueType.Int32:
                    return Hex.ConvertIntToHex(int.Parse(value), 4);
                default:
                    throw new Exception(string.Format("Do not support convert {0} to Hex.", valueType));
            }
        }

        private static string FormatMacAddress(string hex)
        {
            // A colon is placed after every second character and the trailing one is trimmed, so
            // "001122AABBCC" becomes "00:11:22:AA:BB:CC". Any length other than 12 gives NA.
            if (hex.Length != 12) return Messages.NA;
            return string.Join(string.Empty, hex.Select((i, j) => (j + 1) % 2 == 0 ? i + ":" : i.ToString()).ToArray()).Trim(':');
        }

        #endregion helpers
    }
}
