using JALVATRA.RadioTools.Devices.v2.Definitions;
using NLog;
using System.ComponentModel;
using System.Xml.Serialization;

namespace JALVATRA.RadioTools.Devices.v2.Collections
{
    public enum SnmpOperationType
    {
        /// <summary>
        /// Get, GetNext and Table take the implicit values 0, 1 and 2, so inserting a member shifts
        /// every later value.
        /// </summary>
        Get,
        GetNext,
        Table
    }

    /// <summary>
    /// Indicates the SNMP access value for an SNMP based metric.
    /// </summary>
    /// <remarks>
    /// The SnmpAccess value is only considered when the group type is set to
    /// 'Snmp'.  In earlier designs of this class the information about
    /// SnmpAccess was maintained within a derived class used to manage SNMP
    /// metric definitions.  This enumeration value is maintained here to
    /// assist in managing those differences.
    /// </remarks>
    public enum SnmpAccessType
    {
        /// <summary>
        /// Unspecified is the zero value, so a field of this type that is never assigned reads as
        /// Unspecified.
        /// </summary>
        Unspecified,
        NotAccessible,
        AccessibleForNotify,
        ReadOnly,
        ReadWrite,
        ReadCreate
    }
}
