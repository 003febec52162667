using System.Net;

/// <summary>Orders IPv4 addresses by their value as a 32-bit number (10.0.0.2 above 10.0.0.1).</summary>
public static class AddressComparer
{
    public static long ToNumber(IPAddress address)
    {
        byte[] bytes = address.GetAddressBytes();
        return ((long)bytes[0] << 24) | ((long)bytes[1] << 16) | ((long)bytes[2] << 8) | bytes[3];
    }

    public static long LongValue(IPAddress address)
    {
        return ToNumber(address);
    }
}
