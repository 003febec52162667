using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// Dual-stack IP Address/Range
/// </summary>
public sealed class IpAddressRange
{
    // FIELDS
    private IPAddress _startIP;
    private IPAddress _endIP;


    // METHODS - PREFIX
    /// <summary>
    /// Initialize the range
    /// </summary>
    /// <param name="startAddress">The IP address specifying the first number in the range</param>
    /// <param name="endAddress">The IP address specifying the last number in the range</param>
    public IpAddressRange(IPAddress startAddress, IPAddress endAddress)
    {
        // SetRange throws when the start converts to a larger number than the end, so a reversed
        // pair never gets built.
        this.SetRange(startAddress, endAddress);
    }

    /// <summary>
    /// Initialize the range
    /// </summary>
    /// <param name="startAddress">The first IP address in the range</param>
    /// <param name="prefixLength">The prefix length to add</param>
    public IpAddressRange(IPAddress startAddress, int prefixLength)
    {
        // The start address is kept as given and is not masked down to the network address, so
        // only the end follows from the prefix.
        this.SetPrefixLength(startAddress, prefixLength);  // set the range
    }

    // METHOD - RANGE
    /// <summary>
    /// Get the starting IP address of the range
    /// </summary>
    /// <returns>The starting IP address of the range</returns>
    public IPAddress GetFirstAddress()
    {
        return this._startIP;
    }

    /// <summary>
    /// Get the ending IP address of the range
    /// </summary>
    /// <returns>The ending IP address of the range</returns>
    public IPAddress GetLastAddress()
    {
        return this._endIP;
    }

    /// <summary>
    /// Get the span between the starting and the ending IP address of the range
    /// </summary>
    /// <returns>The span between both addresses</returns>
    public ulong GetAddressSpan()
    {
        return IpAddressRange.ToNumber(this._endIP) - IpAddressRange.ToNumber(this._startIP);
    }

    /// <summary>
    /// Get the next IP address of the specific IP address 
    /// </summary>
    /// <param name="ipAddress">The IP address to calculate the next IP address</param>
    /// <returns>The next IP address, null if it's the ending IP address</returns>
    public IPAddress GetNextAddress(IPAddress ipAddress)
    {
        // A null input gives null, the same result as reaching the end of the range.
        if (ipAddress != null)
        {
            ulong totalCount = IpAddressRange.ToNumber(ipAddress);

            // The end address stops iteration, so walking from the start with this method visits
            // every address once and then returns null.
            if (totalCount == IpAddressRange.ToNumber(this._endIP))
            {
                return null;
            }

            // The family of the input decides whether the number is written back as 4 or 16 bytes.
            return IpAddressRange.FromNumber(ipAddress.AddressFamily, totalCount + 1);
        }

        return null;
    }

    /// <summary>
    /// Get the distance between two addresses
    /// </summary>
    /// <param name="startAddress">The start address</param>
    /// <param name="endAddress">The end address</param>
    /// <returns>The distance</returns>
    public long GetDistance(IPAddress startAddress, IPAddress endAddress)
    {
        return (long)(IpAddressRange.ToNumber(startAddress) - IpAddressRange.ToNumber(endAddress));
    }

    /// <summary>
    /// Get the index of the specific IP address.
    /// </summary>
    /// <param name="ipAddress">The IP address to get its index</param>
    /// <returns>The index number, 0 if it's the start IP address</returns>
    public ulong GetOffset(IPAddress ipAddress)
    {
        return IpAddressRange.ToNumber(ipAddress) - IpAddressRange.ToNumber(this._startIP);
    }

    // METHODS - IP
    /// <summary>
    /// Set the IP address range.
    /// </summary>
    /// <param name="startAddress">The starting IP address</param>
    /// <param name="endAddress">The ending IP address</param>
    /// <exception cref="ArgumentException">The endAddress is smaller than the startAddress, causing the range to be NULL or invalid</exception>
    public void SetRange(IPAddress startAddress, IPAddress endAddress)
    {
        // Equal start and end is accepted and makes a one-address range.
        if (IpAddressRange.ToNumber(startAddress) > IpAddressRange.ToNumber(endAddress))
        {
            throw new ArgumentException("End address cannot be greater than start address");
        }

        // Both fields are assigned only after the check passes, so a failed call leaves the
        // previous range in place.
        this._startIP = startAddress;
        this._endIP = endAddress;
    }

    /// <summary>
    /// Set the range by IP address & prefix length, the address will serve as start address and added prefix will be end address
    /// </summary>
    /// <param name="startAddress">The IP address to be added prefix length</param>
    /// <param name="prefixLength">The prefix length to add</param>
    public void SetPrefixLength(IPAddress startAddress, int prefixLength)
    {
        // This width decides both the allowed prefix range and how many host bits get set.
        int totalBits = (startAddress.AddressFamily == AddressFamily.InterNetwork) ? 32 : 64;     // total bits (IPv4 is 32 bits, otherwise 64 bits)

        // check prefix length
        if (prefixLength < 1 || prefixLength > totalBits - 1)
        {
            // Keeping the prefix between 1 and totalBits - 1 keeps the shift below 64, so 1UL << n
            // stays well defined.
            throw new ArgumentOutOfRangeException("Prefix length must be in 1 ~ 31");
        }

        ulong bits = IpAddressRange.ToNumber(startAddress);       // convert IP address to number
        ulong endBits = bits | ((1UL << (totalBits - prefixLength)) - 1);        // end IP conversion
        this.SetRange(startAddress, IpAddressRange.FromNumber(startAddress.AddressFamily, endBits));   // set IP range
    }

    /// <summary>
    /// Convert IP address to number (big endian)
    /// </summary>
    /// <param name="ipAddress">The IP address to convert</param>
    /// <returns>The number</returns>
    public static ulong ToNumber(IPAddress ipAddress)
    {
        byte[] bytes = ipAddress.GetAddressBytes();
        // An IPv6 address is represented by its upper 64 bits (the network part).
        if (bytes.Length == 16) Array.Resize(ref bytes, 8);
        Array.Reverse(bytes);
        if (bytes.Length != 8)
        {
            // A 4-byte IPv4 address fills a UInt32 exactly and is widened to ulong.
            return (ulong)BitConverter.ToUInt32(bytes, 0);
        }
        else
        {
            return BitConverter.ToUInt64(bytes, 0);
        }
    }

    /// <summary>
    /// Convert number (big endian) to IP address
    /// </summary>
    /// <param name="addressFamily">The IP address family</param>
    /// <param name="number">The number to convert</param>
    /// <returns>The IP address</returns>
    public static IPAddress FromNumber(AddressFamily addressFamily, ulong number)
    {
        // IPv4 takes only the low 32 bits of the number, so this must mirror ToNumber for the
        // round trip to hold.
        byte[] bytes = (addressFamily == AddressFamily.InterNetwork) ? BitConverter.GetBytes((UInt32)number) : BitConverter.GetBytes(number);
        // The bytes are reversed back to network order, because the IPAddress constructor expects
        // big-endian bytes.
        Array.Reverse(bytes);
        // IPv6 takes the number as its upper 64 bits, with the lower 64 bits left at zero.
        if (addressFamily == AddressFamily.InterNetworkV6) Array.Resize(ref bytes, 16);

        return new IPAddress(bytes);
    }
}
