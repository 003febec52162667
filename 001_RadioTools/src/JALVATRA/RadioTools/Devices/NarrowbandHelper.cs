/*
 * Helpers for a narrowband radio reached two ways: by register reads and writes through a
 * DLinkDevice, and by a text terminal (ITerminalDevice) driven with keystrokes and screen-text
 * matching. Poll walks a register list with retries and a shared failure limit. The owner-info
 * pair writes and reads register 352 in fixed-size chunks. Small formatters build hex payloads,
 * and model text is mapped to a NarrowbandModel and a modem-code table. EnterDiagnostics and
 * EnterMenu chain the private terminal helpers, each of which sends input, sleeps a fixed time and
 * then reads the screen, so their timing depends on those waits.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Core.DLink;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices
{
    /// <summary>
    /// Class with NarrowbandDevice static helpers methods
    /// </summary>
	public static class NarrowbandHelper
	{
        /// <summary>
        /// Provides DLink register Polling in foreach loop.
        /// Iterative method returns one register at a time
        /// </summary>
        /// <param name="dlink">DLink device to be used for polling</param>
        /// <param name="registers">List of registers to be polled</param>
        /// <param name="pollOptions">Polling options</param>
        /// <param name="retryCount">Number of retry attempts for each regsister</param>
        /// <returns>List of messages responded to Register query</returns>
        public static IEnumerable<RegisterResponse> Poll(DLinkDevice dlink, IList<int> registers, PollOptions pollOptions, int maxFailedRegisters, int retryCount)
        {
            // Counts registers that used up every attempt on timeouts. Because the check below
            // tests for equality, a limit of 0 or less never triggers the abort.
            int failedRegisters = 0;
            // Register results for reusing in Polling operation
            Dictionary<int, Exception> results = new Dictionary<int, Exception>();

            // Poll extended registers to update contents for register couplers (104)
            if (pollOptions.HasFlag(PollOptions.PollTransNET_Voltage))
            {
                // Both registers are polled once, before the main loop, and only when the flag is
                // set. Their replies are not returned to the caller. Because Poll is an iterator,
                // this happens only when enumeration starts, not when Poll is called.
                dlink.Poll(311);
                dlink.Poll(312);
            }

            // Registers are handled in list order, and at most one response is yielded per
            // register. The results dictionary maps a register to null once it has been handled,
            // or to the last exception while it is still being retried.
            foreach (var register in registers)
            {
                // Map of obsoleted registers
                switch (register)
                {
                    // A `continue` inside a switch applies to the enclosing foreach, so these
                    // registers are skipped with no poll and no yielded response.
                    case 80:  // pool86 configuration register’
                    case 82:  // ’pool130 configuration register’
                    case 86: // ’TFTP Network configuration’
                    case 89: // ’TFTP Command’
                    case 96 :  // ’Power Saver setting’
                    case 97:  // ’SNR Squelch Thresh’
                    case 98:  // ’RSSI Squelch Thresh’
                    case 99:  // ’Reserved’
                    case 112: // ’Port 0 Settings’
                    case 113: // ’Port 1 Settings’
                    case 114: // ’Port 2 Settings’
                    case 115: // ’Port 3 Settings’
                    case 200: // ’CALIBRATION STATE / SELtalk ADDRESS’
                    case 201: // ’TX POWER’’
                    case 202: // ’TX STATUS’
                    case 203: // ’Tx Frequency Compensation’
                    case 204: // ’Rx Frequency Compensation’
                    case 205: // ’Rx Manual Fine Gain Control’
                    case 207: // ’Rx Automatic Gain Control’
                    case 209: // ’Rx RSSI Offset and Under-Range’
                    case 210: // ’Rx RSSI Low-Range Reading / Noise Floor’
                    case 211: // ’Rx RSSI High-Range Reading’
                    case 212: // ’Rx RSSI High-Range Slope and Over-Range’
                    case 213: // ’Rx THD’
                    case 216: // ’Rx SNR Calibration’
                    case 218: // ’Tx PWR Calibration (Low-Power)’
                    case 219: // ’Tx PWR Calibration (Medium-Power)’
                    case 220: // ’Tx PWR Calibration (High-Power)’
                    case 221: // ’Tx PWR Calibration (UltraHigh-Power)’
                    case 222: // ’Special Calibration Functions’
                    case 300: // ’FIPS 140 / FIPS 197 Encipher/Decipher’
                    case 303: // ’Encipher Status / Challenge Response’
                    case 306: // ’Programmable Switched Voltage Source (PSVS) A Configuration’
                    case 307: // ’Programmable Switched Voltage Source (PSVS) A Start Time’
                    case 308: // ’Programmable Switched Voltage Source (PSVS) A Stop Time’
                    case 310: // ’2182 Analog PTT Logic Voltage’
                    case 314: // ’Programmable Baud Rate/Mode for FSK and External Modems’
                    case 316: // ’DSP CON’
                    case 317: // ’DSP COR’
                    case 318: // ’COR’
                    case 319: // ’CAS’
                    case 320: // ’Volume/Mute Control’
                    case 321: // ’Low-Pass (300 Bd) Filter’
                    case 322: // ’CW Decoder’
                    case 351: // ’Modem enable (?SH ONLY ?)’
                        continue;
                }

                // If retryCount is 0 or less, this loop body never runs, so nothing is yielded for
                // the register and no failure is counted.
                for (int attempt = 0; attempt < retryCount; attempt++)
                {
                    List<DLinkMessage> messages = null;
                    Exception currentResult;
                    // A null entry means the register was already handled. A duplicate in the list
                    // therefore skips every attempt and yields nothing a second time.
                    if (results.TryGetValue(register, out currentResult) && currentResult == null) continue;

                    int serialNumberTxCount;
                    int serialNumberRxCount;
                    RegisterResponse response;
                    // C# forbids `yield return` inside a try that has a catch, so the response is
                    // built here and yielded after the try. The outer catch also wraps anything
                    // thrown from the inner catch blocks, including the too-many-failures
                    // exception. The caller therefore sees that message inside "Problem occurred
                    // during register polling!".
                    try
                    {
                        try
                        {
                            // Normal flow
                            messages = dlink.Poll(register, out serialNumberTxCount, out serialNumberRxCount, out currentResult);
                            // On the normal path the response carries the polled messages and no
                            // error.
                            response = new RegisterResponse(register, messages);
                        }
                        catch (TimeoutException e)
                        {
                            // A timeout is remembered and, except on the final attempt, the loop
                            // moves on to another attempt without yielding anything.
                            results[register] = e;
                            currentResult = e;

                            // With a retryCount of 3, attempts 0 and 1 retry and attempt 2 is
                            // final.
                            if (attempt != retryCount - 1)
                                continue;

                            // Max attempts reached!
                            failedRegisters++;
                            // With a maxFailedRegisters of 2, the second register whose attempts
                            // all time out aborts the whole enumeration. The first such register
                            // is still yielded with its error.
                            if (failedRegisters == maxFailedRegisters)
                            {
                                const string exceptionMsg = "Too many registers failed (Timeout);" +
                                                            "A timeout can mean there is no DLink device, " +
                                                            "or the device is operating with higher latency!";
                                throw new Exception(exceptionMsg);
                            }

                            results[register] = currentResult;
                            // Messages is null here because Poll threw before assigning it, so the
                            // caller gets only the register number and the timeout.
                            response = new RegisterResponse(register, messages, currentResult);
                        }
                        catch (Exception e)
                        {
                            // Exceptions other than timeouts are not retried. The first failure is
                            // yielded at once as an error response.
                            results[register] = e;
                            currentResult = e;
                            response = new RegisterResponse(register, messages, currentResult);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Problem occurred during register polling! (" + e.Message + ")");
                    }

                    // Execution pauses here until the caller asks for the next item. If the caller
                    // stops enumerating, the lines below never run for this register.
                    yield return response;

                    // The register is marked handled whether the yielded response holds messages
                    // or an error.
                    results[register] = null;
                    break;
                }
            } // foreach
        }

        /// <summary>
        /// Writes up to 28 characters in two chunks to the owner-info register. Each chunk payload
        /// is the type digit ("1" for Message, "0" otherwise), then a two-digit hex offset, then
        /// the hex of the characters. For a 20-character Message, the first Put sends "10" plus the
        /// hex of characters 0–13, and the second sends "1" + "0E" plus the hex of characters
        /// 14–19. Characters past 28 are not written.
        /// </summary>
        public static void WriteOwnerInfo(DLinkDevice device, string value, OwnerInfoType infoType, int tryCount)
        {
            const int nameLength = 14;
            string id = infoType == OwnerInfoType.Message ? "1" : "0";
            // The retry counter is decremented before the body runs, so tryCount 0 writes nothing
            // and throws nothing. With tryCount 3, the third failure leaves it at 0 and the
            // exception is rethrown. A retry rewrites the first chunk even if only the second Put
            // failed.
            while (tryCount-- > 0)
            {
                try
                {
                    // Write the first 14 chars of value to register 352
                    device.Put(DLinkRegisters.OwnerInfo, id + "0" + Hex.ConvertStringToHex(value.Substring(0, Math.Min(nameLength, value.Length))));

                    // Write up to 14 following chars of value to register 352
                    if (value.Length > nameLength)
                    {
                        device.Put(DLinkRegisters.OwnerInfo, id + nameLength.ToString("X2") + Hex.ConvertStringToHex(value.Substring(nameLength, Math.Min(nameLength, value.Length - nameLength))));
                    }
                    break;
                }
                catch (Exception)
                {
                    if (tryCount <= 0) throw;
                }
            }
        }

        /// <summary>
        /// Reads the owner info as four Put/Get pairs, in this order: name part 1, name part 2,
        /// message part 1, message part 2. Each Put writes a selector to register 352 and the
        /// following Get returns that part. Only timeouts lead to another attempt. A failed Put or
        /// a reply that is not a success throws at once.
        /// </summary>
        public static List<DLinkMessage> ReadOwnerInfo(DLinkDevice dlink, int tryCount)
        {
            // Prevent unnessary compiler warning
            Exception exception = null;

            while (tryCount-- > 0)
            {
                try
                {
                    List<DLinkMessage> result = new List<DLinkMessage>();

                    // Read Friendly Name 1st part
                    if (!dlink.Put(DLinkRegisters.OwnerInfo, "45"))
                        throw new Exception("Failed to put 352");

                    DLinkMessage message = dlink.Get(DLinkRegisters.OwnerInfo);
                    // Any reply other than a success aborts the read and, not being a timeout,
                    // is not retried.
                    if (message.MessageType != DLinkMessage.TYPE_SUCCESS)
                        throw new Exception("Unexpected response!");
                    // The returned list always holds exactly four messages in the fixed order
                    // above, or the method throws.
                    result.Add(message);

                    // Read Friendly Name 2nd part
                    if (!dlink.Put(DLinkRegisters.OwnerInfo, "-7"))
                        throw new Exception("Failed to put 352");

                    message = dlink.Get(DLinkRegisters.OwnerInfo);
                    if (message.MessageType != DLinkMessage.TYPE_SUCCESS)
                        throw new Exception("Unexpected response!");
                    result.Add(message);

                    // Read message 1st part
                    if (!dlink.Put(DLinkRegisters.OwnerInfo, "46"))
                        throw new Exception("Failed to put 352");

                    message = dlink.Get(DLinkRegisters.OwnerInfo);
                    if (message.MessageType != DLinkMessage.TYPE_SUCCESS)
                        throw new Exception("Unexpected response!");
                    result.Add(message);

                    // Read message 2nd part
                    if (!dlink.Put(DLinkRegisters.OwnerInfo, "-8"))
                        throw new Exception("Failed to put 352");

                    message = dlink.Get(DLinkRegisters.OwnerInfo);
                    if (message.MessageType != DLinkMessage.TYPE_SUCCESS)
                        throw new Exception("Unexpected response!");
                    result.Add(message);

                    return result;
                }
                catch (TimeoutException e)
                {
                    exception = e;
                }
            }

            // Reached only after every attempt timed out. The last TimeoutException is rethrown.
            throw exception;
        }

        public static string IPConfigurationToHex(string ipAddress, string subnetMask, string defaultGateway)
        {
            // The three addresses are concatenated in a fixed order: address, then mask, then
            // gateway. Each is converted by Hex.ConvertIpAddressToHex.
            return Hex.ConvertIpAddressToHex(ipAddress) + Hex.ConvertIpAddressToHex(subnetMask) + Hex.ConvertIpAddressToHex(defaultGateway);
        }

        /// <summary>
        /// Builds the payload as eight hex digits of baud rate, two hex digits of data bits, then
        /// one parity digit and one stop-bits digit. For example, 9600, 8, None, One gives
        /// "00002580" + "08" + "0" + "1" = "000025800801". Mark and Space parity also give "0". Any
        /// stop-bits value other than Two gives "1".
        /// </summary>
        public static string BaudRateAttributesToHex(int baudRate, int dataBits, Parity parity, StopBits stopBits)
		{
            string parityAttribute = "0";
            if (parity == Parity.Even) parityAttribute = "1";
            if (parity == Parity.Odd) parityAttribute = "2";

            string stopBitsAttribute = "1";
            if (stopBits == StopBits.Two) stopBitsAttribute = "2";

            return baudRate.ToString("X8") + dataBits.ToString("X2") + parityAttribute + stopBitsAttribute;
        }

		/// <summary>
		/// Codes 0–2 get names, and any other mode comes back as its decimal number.
		/// </summary>
		public static string RadioModeToString(int mode)
		{
			switch (mode)
			{
				case 0:
					return "2-wire Transmit";
				case 1:
					return "2-wire Receive";
				case 2:
					return "4-wire PTT/COR";
				default:
					return mode.ToString();
			}
		}

        #region DetectModel method definition
        /// <summary>
        /// The order of checks matters. Text starting with "SD" or "JS", or ending with "MODEL", is
        /// classed as SDx before the regex runs. Otherwise the first lowercase "x" followed by
        /// three digits anywhere in the text decides the model. "Ax810-B" gives x810, but
        /// "x123x710" matches "123" first and gives Unknown. The comparisons are case-sensitive, so
        /// "X710" is Unknown.
        /// </summary>
        public static NarrowbandModel DetectModel(string modelText)
        {
            // the code below is still to detect old SDx's (200/400/500)
            if (modelText.StartsWith("SD") || modelText.StartsWith("JS"))
            {
                return NarrowbandModel.SDx;
            }
            if (modelText.EndsWith("MODEL"))
            {
                return NarrowbandModel.SDx;
            }

            var regex = new Regex("x(?<model>\\d{3}).*");
            Match modelMatch = regex.Match(modelText);

            if (!modelMatch.Success)
            {
                return NarrowbandModel.Unknown;
            }

            switch (modelMatch.Groups["model"].Value)
            {
                case "710":
                    return NarrowbandModel.x710;
                case "790":
                    return NarrowbandModel.x790;
                case "810":
                    return NarrowbandModel.x810;
            }

            return NarrowbandModel.Unknown;
        }
        #endregion

        /// <summary>
        /// Holds one register's outcome. The setters are private, so values are fixed at
        /// construction. A null Error marks success. Messages is null when the poll threw before
        /// returning.
        /// </summary>
        public class RegisterResponse
        {
            private int registerNo;
            private List<DLinkMessage> responseMessages;
            private Exception responseError;

            public int RegisterNumber
            {
                get { return registerNo; }
            }

            private void SetRegisterNumber(int value)
            {
                registerNo = value;
            }

            public List<DLinkMessage> Messages
            {
                get { return responseMessages; }
            }

            private void SetMessages(List<DLinkMessage> value)
            {
                responseMessages = value;
            }

            public Exception Error
            {
                get { return responseError; }
            }

            private void SetError(Exception value)
            {
                responseError = value;
            }

            public RegisterResponse(int registerNumber, List<DLinkMessage> messages, Exception error = null)
            {
                SetRegisterNumber(registerNumber);
                SetMessages(messages);
                SetError(error);
            }
        }

        /// <summary>
        /// Only x710 and SDx have their own tables. Every other model, including Unknown, gets
        /// GenericMap. Keys are the device's decimal code strings and values are modem names. The
        /// same name has different codes per table; for example, "Int" is 20 in the generic table,
        /// 9 on x710 and 7 on SDx. The returned dictionaries are the shared static instances, so
        /// changing one affects every caller.
        /// </summary>
        public static Dictionary<string, string> GetSupportedModemTypesMap(NarrowbandModel model, string modelText)
        {
            if (model == NarrowbandModel.x710)
            {
                return SupportedModem.Model710Map;
            }
            if (model == NarrowbandModel.SDx)
            {
                return SupportedModem.SDx;
            }
            return SupportedModem.GenericMap;
        }

        /// <summary>
        /// When the pattern matches and the text does not already contain "SD" (case-sensitive),
        /// the result is "SD" plus only the matched part, and any surrounding text is dropped.
        /// Otherwise the input is returned unchanged.
        /// </summary>
        public static string RawToSDRadioType(string radioType)
        {
            Match match = Regex.Match(radioType, "<radio type pattern>");
            if (match.Success && !radioType.Contains("SD"))
            {
                return "SD" + match.Value;
            }
            return radioType;
        }

        /// <summary>
        /// Container, containging mnenonics of modem types supported by different radio models,
        /// mapped to short codes accepted by device, in form of dictionary objects
        /// </summary>
        public static class SupportedModem
        {
            /// <summary>
            /// Modems supported by generic x700s
            /// </summary>
            public static readonly Dictionary<string, string> GenericMap = new Dictionary<string, string>
            {
                {"0", "2Base_4800"},
                {"1", "2Base_9600"},
                {"2", "CC_19200"},
                {"3", "CC_38400"},
                {"4", "CC_57600"},
                {"5", "CC_76800"},
                {"6", "CC_115200"},
                {"7", "SP_76800"},
                {"8", "SP_115200"},
                {"9", "SP_153600"},
                {"10", "DC_19200"},
                {"11", "DC_38400"},
                {"12", "DC_31250"},
                {"13", "DC_61250"},
                {"14", "MP_76800"},
                {"15", "MP_115200"},
                {"16", "MP_153600"},
                {"17", "Transnet"},
                {"18", "P25_4800"},
                {"19", "P25_9600"},
                {"20", "Int"}
            };

            /// <summary>
            /// Modems supported by JALVATRA.x710
            /// </summary>
            public static readonly Dictionary<string, string> Model710Map = new Dictionary<string, string>
            {
                {"0", "2Base_4800"},
                {"1", "2Base_9600"},
                {"2", "CC_19200"},
                {"3", "CC_38400"},
                {"4", "CC_76800"},
                {"5", "CC_115200"},
                {"6", "SP_76800"},
                {"7", "SP_153600"},
                {"8", "DC_38400"},
                {"9", "Int"}
            };

            /// <summary>
            /// Modems supported by JALVATRA.SDx
            /// </summary>
            public static readonly Dictionary<string, string> SDx = new Dictionary<string, string>
            {
                {"0", "DC_38400"},
                {"1", "CC_76800"},
                {"2", "CC_19200"},
                {"3", "2Base_9600"},
                {"4", "SP_76800"},
                {"5", "CC_57600"},
                {"6", "2Base_4800"},
                {"7", "Int"},
                {"8", "CC_115200"},
                {"9", "CC_38400"},
                {"10", "SP_153600"},
                {"11", "DC_19200"},
                {"12", "MP_76800"},
                {"13", "DC_31250"},
                {"14", "SP_115200"},
                {"15", "Transnet"},
                {"20", "X.25"},
                {"21", "DC_61250"}
            };
        }

        /// <summary>
        /// In WriteOwnerInfo, Message selects type digit "1" and every other value selects "0".
        /// </summary>
        public enum OwnerInfoType
        {
            Name = 0,
            Message = 1
        }

        /// <summary>
        /// Poll tests this with HasFlag, and only PollTransNET_Voltage changes its behaviour.
        /// </summary>
        [Flags]
        public enum PollOptions
        {
            None = 0,
            PollTransNET_Voltage = 1
        }

        /// <summary>
        /// First it probes the screen up to eight times. An already visible diagnostic prompt
        /// returns true at once. If a login prompt appears, the callback supplies credentials and a
        /// failed login stops here. If the callback returns false, login is skipped and menu entry
        /// is still attempted. ForceMenuEntry then tries to reach the diagnostic prompt. With
        /// throwExceptions false, each failure returns false instead of throwing.
        /// </summary>
        public static bool EnterDiagnostics(ITerminalDevice device, bool throwExceptions = true, LoginRequiredDelegate loginRequired = null)
        {
            string response = ReadPromptWithRetries(device, 0x08);

            // ReadPromptWithRetries returns null when no data ever arrived, and IsNullOrEmpty
            // covers that as well as an empty read.
            if (String.IsNullOrEmpty(response))
            {
                if (throwExceptions) throw new Exception("Device unresponsive!");
                return false;
            }

            if (IsPromptMatch(response))
            {
                return true;
            }

            // IsLoginPrompt sends its own probe and reads a fresh screen, so the response read
            // above is not used for this check.
            if (IsLoginPrompt(device))
            {
                if (loginRequired == null)
                {
                    if (throwExceptions) throw new Exception("Diagnostic mode requires logging in device!");
                    return false;
                }

                string username = String.Empty;
                string password = String.Empty;
                if (loginRequired(ref username, ref password))
                {
                    if (!TryLogin(device, username, password, throwExceptions))
                    {
                        if (throwExceptions)
                            throw new Exception("Unable to log in into the device. Invalid username or password!");
                        return false;
                    }
                }
            }

            if (ForceMenuEntry(device, throwExceptions))
            {
                return true;
            }

            if (throwExceptions) throw new Exception("Unable to enter diagnostic mode!");
            return false;
        }

        /// <summary>
        /// Unlike EnterDiagnostics, the login check here uses the most recent response instead of
        /// sending a new probe. After login, it sends the probe sequence once more and succeeds
        /// only if a setup screen appears.
        /// </summary>
        public static bool EnterMenu(ITerminalDevice device, bool throwExceptions = true, LoginRequiredDelegate loginRequired = null)
        {
            string response = ReadPromptWithRetries(device, 0x08);

            if (String.IsNullOrEmpty(response))
            {
                if (throwExceptions) throw new Exception("Device unresponsive!");
                return false;
            }

            if (IsPromptMatch(response))
            {
                // An already visible prompt is followed by an empty command. If the screen then
                // shows the Menu/Diag question, "YbY" is sent as the reply before continuing.
                device.SendCommand("");
                Thread.Sleep(200);
                response = device.Read();

                if (response.Contains("Menu/Diag Screen?"))
                {
                    device.SendSymbols("YbY");
                    Thread.Sleep(200);
                    response = device.Read();
                }
            }

            if (IsLoginRequired(response))
            {
                if (loginRequired == null)
                {
                    if (throwExceptions) throw new Exception("Menu mode requires logging in device!");
                    return false;
                }

                string username = String.Empty;
                string password = String.Empty;
                if (loginRequired(ref username, ref password))
                {
                    if (!TryLogin(device, username, password, throwExceptions))
                    {
                        if (throwExceptions)
                            throw new Exception("Unable to log in into the device. Invalid username or password!");
                        return false;
                    }
                }
            }

            device.SendCommand("\x1b[1~");
            Thread.Sleep(200);
            response = device.Read();

            // After the setup screen is seen, Escape is sent six times with 50 ms gaps. True is
            // returned without checking the screen that results.
            if (IsSetupScreen(response))
            {
                // go back
                device.SendSymbols("\x1b");
                Thread.Sleep(50);
                response = device.Read();

                // go back
                device.SendSymbols("\x1b");
                Thread.Sleep(50);
                response = device.Read();

                // go back
                device.SendSymbols("\x1b");
                Thread.Sleep(50);
                response = device.Read();

                // go back
                device.SendSymbols("\x1b");
                Thread.Sleep(50);
                response = device.Read();

                // go back
                device.SendSymbols("\x1b");
                Thread.Sleep(50);
                response = device.Read();

                // go back
                device.SendSymbols("\x1b");
                Thread.Sleep(50);
                response = device.Read();

                return true;
            }

            if (throwExceptions) throw new Exception("Unable to enter menu mode!");
            return false;
        }

        /// <summary>
        /// Each attempt sends the probe, waits 500 ms and returns the first available read. A
        /// retryCount of 8 means up to 8 probes and about 4 seconds of waiting before null is
        /// returned.
        /// </summary>
        private static string ReadPromptWithRetries(ITerminalDevice device, int retryCount)
        {
            while (retryCount-- > 0)
            {
                device.SendCommand("\x1b[1~");
                Thread.Sleep(500);
                if (device.IsDataAvailable())
                {
                    return device.Read();
                }
            }

            return null;
        }

        /// <summary>
        /// If the first probe shows a setup screen, the method sends the probe again, then six
        /// "YbY" groups, then "M" and "YbY". It answers "0" if the Menu/Diag question is shown.
        /// Success is judged only by IsPromptMatch on the last response read. If no setup screen
        /// appeared, the first read is judged directly.
        /// </summary>
        private static bool ForceMenuEntry(ITerminalDevice device, bool throwExceptions)
        {
            device.SendCommand("\x1b[1~");
            Thread.Sleep(200);
            string response = device.Read();

            if (IsSetupScreen(response))
            {
                device.SendCommand("\x1b[1~");
                Thread.Sleep(200);
                device.Read();

                device.SendSymbols("YbY");
                Thread.Sleep(50);
                device.SendSymbols("YbY");
                Thread.Sleep(50);
                device.SendSymbols("YbY");
                Thread.Sleep(50);
                device.SendSymbols("YbY");
                Thread.Sleep(50);
                device.SendSymbols("YbY");
                Thread.Sleep(50);
                device.SendSymbols("YbY");
                Thread.Sleep(50);

                response = device.Read();

                device.SendSymbols("M");
                Thread.Sleep(50);
                device.SendSymbols("YbY");
                Thread.Sleep(50);
                response = device.Read();

                if (response.Contains("Menu/Diag Screen?"))
                {
                    device.SendCommand("0");
                    Thread.Sleep(200);
                    response = device.Read();
                }
            }

            if (IsPromptMatch(response))
            {
                return true;
            }

            if (throwExceptions) throw new Exception("Can't enter diagnostic mode! Unexpected response!");
            return false;
        }

        private static bool IsPromptMatch(string response)
        {
            // Multiline makes ^ and $ match at each line, so any line that begins with "ESC:" or
            // with "ESC", whitespace, "to", whitespace, "Exit" counts. A trailing \r is absorbed
            // by .* because . excludes only \n. Matching is case-sensitive.
            return Regex.IsMatch(response, @"^(ESC:|ESC\s+to\s+Exit).*$", RegexOptions.Multiline);
        }

        private static bool IsSetupScreen(string response)
        {
            // Either marker alone is enough to treat the screen as a setup screen.
            if (response.Contains("---MENU---") || response.Contains("Menu/Diag Screen?"))
                return true;
            return false;
        }

        private static bool IsLoginRequired(string response)
        {
            // This is a case-sensitive substring test, whereas TryLogin compares prompts ignoring
            // case.
            if (response.Contains("ENTER PASSWORD (? for help)"))
                return true;
            return false;
        }

        /// <summary>
        /// Sends a fresh probe and waits 500 ms. If no data arrives, it returns false without
        /// reading.
        /// </summary>
        private static bool IsLoginPrompt(ITerminalDevice device)
        {
            device.SendCommand("\x1b[1~");
            Thread.Sleep(500);

            return device.IsDataAvailable() && IsLoginRequired(device.Read());
        }


        /// <summary>
        /// The username must bring up the PIN prompt, otherwise the login fails. After the password
        /// is sent, only a reappearing password prompt counts as failure. Any other reply,
        /// including an empty one, is treated as success.
        /// </summary>
        private static bool TryLogin(ITerminalDevice device, string username, string password, bool throwExceptions)
        {
            device.SendCommand(username);
            Thread.Sleep(500);
            if (device.Read().IndexOf("ENTER PIN (? for help)", StringComparison.OrdinalIgnoreCase) == -1)
            {
                if (throwExceptions) throw new Exception("Invalid username!");
                return false;
            }

            device.SendCommand(password);
            Thread.Sleep(500);
            if (device.Read().IndexOf("ENTER PASSWORD (? for help)", StringComparison.OrdinalIgnoreCase) != -1)
            {
                if (throwExceptions) throw new Exception("Invalid password!");
                return false;
            }

            return true;
        }
    }
}
