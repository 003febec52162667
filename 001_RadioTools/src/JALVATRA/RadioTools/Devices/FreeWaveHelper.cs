using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices
{
    /// <summary>
    /// FreeWave functions
    /// </summary>
    public static class FreeWaveHelper
    {
        /// <summary>
        /// Convert the specified value if it has a hex encoded ASCII string
        /// </summary>
        /// <param name="value">Value possibly containing a hex-encoded ASCII string</param>
        /// <returns>The specified value with a converted ASCII string</returns>
        public static string CheckForHexEncodedString(string value)
        {
            // e.g. data value's of "VALUE:  0x527F"
            if (Regex.IsMatch(value, @"VALUE:\s+0x") ||
                Regex.IsMatch(value, @"VALUE\s+0x"))
            {
                // The "VALUE: 0x" prefix is stripped with any spacing the test above accepts.
                // Zero bytes are dropped before decoding, so
                // padding in the value does not reach the text.
                var newValue = Hex.ConvertToBytes(Regex.Replace(value, @"VALUE:?\s+0x", String.Empty)).Where(b => b != 0x00).ToArray();
                return Encoding.ASCII.GetString(newValue);
            }

            // Values without the hex marker are passed back unchanged.
            return value;
        }
    }
}
