/*
 * Flags for SNMP value conversion; None is 0 and HexadecimalValue is 1.
 */
using System;

namespace JALVATRA.RadioTools.Common
{
    [Flags]
    public enum SnmpConversionOptions
    {
        None = 0,
        HexadecimalValue = 1
    }
}
