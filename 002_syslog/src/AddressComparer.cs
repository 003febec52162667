using System.Net;

/// <summary>Orders IPv4 addresses by their value as a 32-bit number (10.0.0.2 above 10.0.0.1).</summary>
public static class AddressComparer
{
    public static long ToNumber(IPAddress address)
    {
        return (long)IpAddressRange.ToNumber(address);
    }

    public static long LongValue(IPAddress address)
    {
        return ToNumber(address);
    }
}
