/*
 * SNMP value types numbered 0 to 8; Unknown is 9, so it is not the zero default.
 */
namespace JALVATRA.RadioTools.Common
{
    public enum SnmpValueType
    {
        Counter32 = 0,
        Counter64 = 1,
        Gauge32 = 2,
        Integer32 = 3,
        IPAddress = 4,
        ObjectIdentifier = 5,
        OctetString = 6,
        BinaryString = 7,
        TimeTicks = 8,
        Unknown = 9
    }
}
