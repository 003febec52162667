using System;
using System.IO.Ports;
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
                // Removes six characters, which covers the space before "OK" as well. For example,
                // "value=5 fault=0 OK" becomes "value=5 fault=0" and is then shortened further
                // below.
                rawResponse = rawResponse.Substring(0, rawResponse.Length - 6);
            }

            // Strip off the "fault=0" if it's been passed here.
            if (rawResponse.EndsWith("=0"))
            {
                // Removes three characters so that the "fault=0" check above leaves only "value=5
                // fault" for the next step. That text still splits on the first separator, giving
                // "5 fault" after trimming.
                rawResponse = rawResponse.Substring(0, rawResponse.Length - 3);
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
