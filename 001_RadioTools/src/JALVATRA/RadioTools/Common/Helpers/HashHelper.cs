using System.Text;

namespace JALVATRA.RadioTools.Common.Helpers
{
    /// <summary>
    /// Text to and from the raw bytes of an SNMP octet string, one byte per character.
    /// </summary>
    public static class HashHelper
    {
        private static readonly Encoding ByteText = Encoding.GetEncoding(28591);

        /// <summary>
        /// Zero bytes that pad the value are dropped from the end.
        /// </summary>
        public static string ToString(byte[] data)
        {
            return data == null ? null : ByteText.GetString(data).TrimEnd('\0');
        }

        public static byte[] ToBytes(string text)
        {
            return ByteText.GetBytes(text);
        }
    }
}
