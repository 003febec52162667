/*
 * SNMP request kinds: Get is 0 and GetNext is 1.
 */
namespace JALVATRA.RadioTools.Common
{
    public enum SnmpCommand
    {
        Get = 0,
        GetNext = 1
    }
}
