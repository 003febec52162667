/*
 * Lets a caller set which SNMP value type a writer uses.
 */
using JALVATRA.RadioTools.Common;

internal interface ISnmpValueWriter
{
    void SetValueType(SnmpValueType valueType);
}
