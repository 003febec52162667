/*
 * Managed form of the native SSID struct: a length plus a fixed 32-byte buffer; ToString decodes
 * the first SSIDLength bytes as ASCII.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace JALVATRA.RadioTools.WLAN
{
    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/windows/desktop/ms706574(v=vs.85).aspx
    /// </summary>
    public struct DOT11_SSID
    {
        public uint SSIDLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] SSID;
        public override string ToString() => Encoding.ASCII.GetString(this.SSID, 0, (int)this.SSIDLength);
    }
}
