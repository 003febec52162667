/*
 * Value formats numbered 0 to 6, from raw hex through integers to text and addresses.
 */
namespace JALVATRA.RadioTools.Common
{
    public enum NarrowbandValueType
    {
        Hex = 0,
        Int8 = 1,
        Int16 = 2,
        Int32 = 3,
        String = 4,
        IPAddress = 5,
        MACAddress = 6
    }
}
