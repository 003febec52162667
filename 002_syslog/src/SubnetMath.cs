using System;
using System.Net;
using System.Net.Sockets;

/// <summary>IPv4 subnet masks and their prefix lengths (255.255.255.0 and 24).</summary>
internal static class SubnetMath
{
    public static IPAddress MaskFromPrefixLength(int prefixLength)
    {
        if (prefixLength < 0 || prefixLength > 32)
        {
            throw new ArgumentOutOfRangeException(nameof(prefixLength));
        }
        uint mask = prefixLength == 0 ? 0 : uint.MaxValue << (32 - prefixLength);
        return IpAddressRange.FromNumber(AddressFamily.InterNetwork, mask);
    }

    /// <summary>Counts the leading one bits; a mask whose ones are not contiguous is refused.</summary>
    public static int PrefixLengthFromMask(string mask)
    {
        uint value = (uint)AddressComparer.ToNumber(IPAddress.Parse(mask));
        int length = 0;
        while (length < 32 && (value & (0x80000000u >> length)) != 0)
        {
            length++;
        }
        if (value != (uint)AddressComparer.ToNumber(MaskFromPrefixLength(length)))
        {
            throw new FormatException("Invalid subnet mask: " + mask);
        }
        return length;
    }
}
