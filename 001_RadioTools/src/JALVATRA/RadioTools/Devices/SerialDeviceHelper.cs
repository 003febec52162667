using System;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;

using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices
{
    public static partial class SerialDeviceHelper
    {
        /// <summary>
        /// The attributes SerialSettingsToAttributes writes, e.g. "9600,8none1".
        /// </summary>
        private const string SerialAttributeRegex = @"^(?<Baud>\d+),(?<Bits>\d)(?<Parity>none|odd|even|mark|space)(?<Stop>1\.5|0|1|2)$";

        /// <summary>
        /// Separates a name from its value in a line of the unit's IPCONFIG answer.
        /// </summary>
        private const string END_KEY = "=";

        #region Diagnostics mode (SerialDeviceController)
        // A command is its name and CR; the unit answers with the name, then "value=VALUE fault=00 OK"
        // on the next line (GetResponseValue cuts " OK" and a zero fault field). A write
        // "NAME=VALUE" is answered with its echo, then YES (or Y) and the prompt '>'. The setup dump
        // (CallScmd) holds one name and value pair per setting, the pairs separated by blank lines.
        // The zone table (ZoneDataQueryCmd) has one line per counter: "Tx|Rx|Error NETWORK Y|N
        // COUNT", Y for a remote network.

        public const string CallScmd = "SCMD";
        public const string CommandIP_Address = "IPAD";
        public const string CommandIP_Mask = "IPMK";
        public const string ZoneDataQueryCmd = "ZONE";
        public const string ZoneDataZeroQueryCmd = "ZONECLR";

        /// <summary>The zone counter metrics (DLinkSerialDevice.Metrics.Zone_N_*) by id.</summary>
        public static readonly string[] ZoneCommands = new[] { 1, 2, 3, 4, 5, 6, 7, 8 }
            .SelectMany(n => new[] { "Tx", "Rx", "Error" }.Select(counter => "Zone_" + n + "_" + counter)).ToArray();

        public const string ZoneDataRegex = @"^\s*(?<Name>Tx|Rx|Error)\s+(?<RNet>\d+)\s+(?<Remote>[YN])\s+(?<Value>\d+)\s*$";
        public const string Name = "Name";
        public const string RNet = "RNet";
        public const string Remote = "Remote";
        public const string Value = "Value";
        /// <summary>Metric id of a zone counter: {0} the counter, {1} the network (Zero when local).</summary>
        public const string ZoneDataMetricKey = "Zone_{1}_{0}";
        public const string Zero = "0";

        public static readonly string[] NewLineDelimiters = { "\r\n", "\r", "\n" };
        /// <summary>A " fault" left at the end of a reply's value.</summary>
        public const string Pattern1 = @"\s*fault$";
        /// <summary>Put before a command name to remove its echo (with or without the '!').</summary>
        public const string Pattern2 = "!?";
        // A value is written on one line.
        public const string Pattern3 = "\r";
        public const string Pattern4 = "";
        public const string Pattern5 = "\n";
        public const string Pattern6 = "";
        /// <summary>Blank lines between the pairs of the setup dump.</summary>
        public const string Pattern7 = @"^\s*?$";
        /// <summary>A value made of KEY=VALUE settings, e.g. "WZA=ZONE1,WZB=ZONE2".</summary>
        public const string Cpattern1 = @"^\w+=[^,]*(,\w+=[^,]*)+$";
        // Markers of an accepted write in the reply.
        public const string Yes = "YES";
        public const string Y = "Y";

        public static readonly string LogMsg1 = StringTable.ToOid(199608001);
        public static readonly string LogMsg2 = StringTable.ToOid(199608002);
        public static readonly string LogMsg3 = StringTable.ToOid(199608003);
        public static readonly string LogMsg6 = StringTable.ToOid(199608006);
        public static readonly string LogMsg7 = StringTable.ToOid(199608007);
        public static readonly string CantEnterDiagnostics = StringTable.ToOid(199608010);
        public static readonly string WriteException1 = StringTable.ToOid(199608011);
        /// <summary>Formatted with the unit's reply.</summary>
        public static readonly string WriteException2 = StringTable.ToOid(199608012) + ": {0}";
        #endregion

        /// <summary>
        /// Matching is case-sensitive. Unknown strings, including "None", map to Parity.None.
        /// </summary>
        public static Parity StringToParity(string value)
        {
            switch (value)
            {
                case "none":
                    return Parity.None;
                case "odd":
                    return Parity.Odd;
                case "even":
                    return Parity.Even;
                case "mark":
                    return Parity.Mark;
                case "space":
                    return Parity.Space;
                default:
                    return Parity.None;
            }
        }

        /// <summary>
        /// Produces the lowercase names that StringToParity accepts, so each value survives a round
        /// trip.
        /// </summary>
        public static string ParityToString(Parity value)
        {
            switch (value)
            {
                case Parity.None:
                    return "none";
                case Parity.Odd:
                    return "odd";
                case Parity.Even:
                    return "even";
                case Parity.Mark:
                    return "mark";
                case Parity.Space:
                    return "space";
                default:
                    return "none";
            }
        }

        /// <summary>
        /// Any string other than "1", "2" or "1.5" maps to StopBits.None.
        /// </summary>
        public static StopBits StringToStopBits(string value)
        {
            switch (value)
            {
                case "0":
                    return StopBits.None;
                case "1":
                    return StopBits.One;
                case "2":
                    return StopBits.Two;
                case "1.5":
                    return StopBits.OnePointFive;
                default:
                    return StopBits.None;
            }
        }

        public static string StopBitsToString(StopBits value)
        {
            switch (value)
            {
                case StopBits.None:
                    return "0";
                case StopBits.One:
                    return "1";
                case StopBits.Two:
                    return "2";
                case StopBits.OnePointFive:
                    return "1.5";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Returns a single value from a string.  
        /// </summary>
        /// <example>
        /// The strin "key=value" will return "value"
        /// </example>
        /// <param name="rawResponse">The raw value returned from the unit.</param>
        public static string GetResponseValue(string rawResponse)
        {
            // Unit respones are prefixed with "value=x" and suffixed with "fault=0 OK"
            // Strip off the "OK" if it's been passed here.
            if (rawResponse.EndsWith(" OK"))
            {
                // Removes three characters, which covers the space before "OK" as well. For example,
                // "value=5 fault=0 OK" becomes "value=5 fault=0" and is then shortened further
                // below.
                rawResponse = rawResponse.Substring(0, rawResponse.Length - 3);
            }

            // Strip off the "fault=0" (or "fault=00") if it's been passed here.
            if (rawResponse.EndsWith(" fault=0") || rawResponse.EndsWith(" fault=00"))
            {
                // Removes the fault field so that only "value=5" is left for the next step. That
                // text splits on the first separator, giving "5" after trimming.
                rawResponse = rawResponse.Substring(0, rawResponse.LastIndexOf(" fault=", StringComparison.Ordinal));
            }

            // Now strip off the prefixed key
            string[] tokens = rawResponse.Split(new[] { "<br>", "<br/>", "=" }, 2, StringSplitOptions.None);

            // Returns null when the text has no separator.
            if (tokens.Length != 2) { return null; }

            return tokens[1].Trim();
        }

        public static string SerialSettingsToAttributes(int baudRate, int dataBits, Parity parity, StopBits stopBits)
        {
            // Dataparity and stop bits are joined with no separator. For example, 9600 baud, 8
            // data bits, no parity and one stop bit give "9600,8none1".
            return baudRate.ToString() + "," + dataBits.ToString() + ParityToString(parity) + StopBitsToString(stopBits);
        }

        /// <summary>
        /// Throws when the attributes do not match SerialAttributeRegex, because GetAttributeMatch
        /// is called with throwOnNoMatch set to true.
        /// </summary>
        public static int GetBaudRateFromAttributes(string attributes)
        {
            Match attribMatch = GetAttributeMatch(attributes);
            return int.Parse(attribMatch.Groups["Baud"].Value);
        }

        public static int GetDataBitsFromAttributes(string attributes)
        {
            Match attribMatch = GetAttributeMatch(attributes);
            return int.Parse(attribMatch.Groups["Bits"].Value);
        }

        public static Parity GetParityFromAttributes(string attributes)
        {
            Match attribMatch = GetAttributeMatch(attributes);
            return StringToParity(attribMatch.Groups["Parity"].Value);
        }

        public static StopBits GetStopBitsFromAttributes(string attributes)
        {
            Match attribMatch = GetAttributeMatch(attributes);
            return StringToStopBits(attribMatch.Groups["Stop"].Value);
        }

        /// <summary>
        /// When throwOnNoMatch is false, a failed Match is returned, and its groups have empty
        /// values.
        /// </summary>
        private static Match GetAttributeMatch(string attributes, bool throwOnNoMatch = true)
        {
            Match m = Regex.Match(attributes, SerialAttributeRegex);
            if (!m.Success && throwOnNoMatch)
            {
                throw new Exception("Invalid serial attributes where supplied.");
            }
            return m;
        }


        /// <summary>
        /// An empty string, "NORESPONSE" and "NO RESPONSE" in any letter case count as no response.
        /// A null value throws.
        /// </summary>
        public static bool IsNoResponse(string value)
        {
            return (value.Equals("", StringComparison.OrdinalIgnoreCase) ||
                value.Equals("NORESPONSE", StringComparison.OrdinalIgnoreCase) || value.Equals("NO RESPONSE", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Reads the value that follows the "IPAddress" key, ending at END_KEY.
        /// </summary>
        public static string GetIpAddressFromIPCONFIG(string ipconfigResponse)
        {
            return Strings.GetValueFromString(ipconfigResponse, "IPAddress", END_KEY);
        }

        public static string GetSubnetFromIPCONFIG(string ipconfigResponse)
        {
            return Strings.GetValueFromString(ipconfigResponse, "Mask", END_KEY);
        }

        public static string GetDefaultGatewayFromIPCONFIG(string ipconfigResponse)
        {
            return Strings.GetValueFromString(ipconfigResponse, "Gateway", END_KEY);
        }

        public static string GetDHCPEnabledFromIPCONFIG(string ipconfigResponse)
        {
            return Strings.GetValueFromString(ipconfigResponse, "DHCP", END_KEY);
        }
    }
}
