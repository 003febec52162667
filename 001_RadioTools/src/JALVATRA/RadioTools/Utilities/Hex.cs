using System;
using System.Globalization;
using System.Net;
using System.Text;

namespace JALVATRA.RadioTools.Utilities
{
    /// <summary>
    /// Conversions between values and their hexadecimal text, as radios send and expect them:
    /// uppercase digits, most significant byte first. Text that is not hexadecimal throws
    /// FormatException.
    /// </summary>
    public static class Hex
    {
        // One byte per character, so every byte value 0-255 survives a round trip.
        private static readonly Encoding ByteText = Encoding.GetEncoding(28591);

        public static int ConvertToInt(string hex)
        {
            return (int)ConvertToInt64(hex);
        }

        public static long ConvertToInt64(string hex)
        {
            return long.Parse(hex.Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the value as exactly byteCount bytes: "ConvertIntToHex(255, 2)" gives "00FF"; a
        /// negative value gives its two's complement, e.g. -1 with one byte gives "FF".
        /// </summary>
        public static string ConvertIntToHex(long value, int byteCount)
        {
            if (byteCount < 8)
            {
                value &= (1L << (8 * byteCount)) - 1;
            }
            return value.ToString("X" + (2 * byteCount).ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        public static byte[] ConvertToBytes(string hex)
        {
            var digits = new StringBuilder();
            foreach (char c in hex)
            {
                if (!char.IsWhiteSpace(c))
                {
                    digits.Append(c);
                }
            }
            if (digits.Length % 2 != 0)
            {
                throw new FormatException("Hexadecimal text needs two digits per byte: " + hex);
            }

            var bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(digits.ToString(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            return bytes;
        }

        public static string ConvertBytesToHex(byte[] bytes, string separator)
        {
            var parts = new string[bytes.Length];
            for (int i = 0; i < bytes.Length; i++)
            {
                parts[i] = bytes[i].ToString("X2", CultureInfo.InvariantCulture);
            }
            return string.Join(separator ?? string.Empty, parts);
        }

        /// <summary>
        /// Decodes text stored one byte per character; the zero bytes that pad a fixed-size field
        /// are dropped from the end.
        /// </summary>
        public static string ConvertToString(string hex)
        {
            return ByteText.GetString(ConvertToBytes(hex)).TrimEnd('\0');
        }

        public static string ConvertStringToHex(string text)
        {
            return ConvertBytesToHex(ByteText.GetBytes(text), string.Empty);
        }

        /// <summary>
        /// "C0A80001" gives "192.168.0.1".
        /// </summary>
        public static string ConvertToIpAddress(string hex)
        {
            byte[] bytes = ConvertToBytes(hex);
            if (bytes.Length != 4)
            {
                throw new FormatException("An IPv4 address takes four bytes: " + hex);
            }
            return new IPAddress(bytes).ToString();
        }

        public static string ConvertIpAddressToHex(string ipAddress)
        {
            if (!DataValidation.IsValidIP(ipAddress))
            {
                throw new FormatException("Not an IPv4 address: " + ipAddress);
            }
            return ConvertBytesToHex(IPAddress.Parse(ipAddress).GetAddressBytes(), string.Empty);
        }

        /// <summary>
        /// The text holds the IEEE 754 bits of a single, most significant byte first: "41200000"
        /// gives 10.
        /// </summary>
        public static float ConvertToFloat(string hex)
        {
            return ConvertToFloat(ConvertToBytes(hex), 0, true);
        }

        public static string ConvertFloatToHex(float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return ConvertBytesToHex(bytes, string.Empty);
        }

        /// <summary>
        /// Reads the four bytes of a single at offset, in network order when bigEndian is set.
        /// </summary>
        public static float ConvertToFloat(byte[] data, int offset, bool bigEndian)
        {
            var bytes = new byte[4];
            Array.Copy(data, offset, bytes, 0, 4);
            if (bigEndian == BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return BitConverter.ToSingle(bytes, 0);
        }
    }
}
