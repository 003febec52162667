/*
 * SNMP versions; Ver1 and Ver2 are 0 and 1, and Ver3 is 3, with 2 left unused.
 */
namespace JALVATRA.RadioTools.Common
{
    public enum SnmpVersion
    {
        Ver1 = 0,
        Ver2 = 1,
        Ver3 = 3
    }
}
