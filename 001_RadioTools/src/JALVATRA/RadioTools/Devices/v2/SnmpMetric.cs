using System;
using System.Collections.Generic;

using JALVATRA.RadioTools.Common;

namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// An SNMP-backed metric with its OID, value type and command; the value type may be changed
    /// later through ISnmpValueWriter.
    /// </summary>
    public class SnmpMetric : DeviceMetric, ISnmpValueWriter
    {
        /// <summary>
        /// The OID definition.
        /// </summary>
        public string OID { get; set; }

        /// <summary>
        /// A list of additional OIDs. Only used more hardware supporting correct OIDs and broken OIDS in various firmware builds or versions.
        /// </summary>
        public List<string> AdditionalOIDList { get; private set; }

        /// <summary>
        /// The SNMP value type.
        /// </summary>
        /// <seealso cref="JALVATRA.RadioTools.Common.SnmpValueType"/>
        public SnmpValueType ValueType { get; private set; }

        /// <summary>
        /// The SNMP command.
        /// </summary>
        /// <seealso cref="JALVATRA.RadioTools.Common.SnmpCommand"/>
        public SnmpCommand Command { get; private set; }

        public SnmpMetric(string name, string oid, SnmpValueType valueType, SnmpCommand command, IEnumerable<string> additionalOIDs)
            : base(name)
        {
            OID = oid;
            ValueType = valueType;
            Command = command;
            // Always a list, never null, even when no additional OIDs are given.
            AdditionalOIDList = new List<string>();
            if (additionalOIDs != null)
            {
                AdditionalOIDList.AddRange(additionalOIDs);
            }
        }

        public SnmpMetric(string name, string oid, SnmpValueType valueType, SnmpCommand command) :
            this(name, oid, valueType, command, null)
        {
        }

        public SnmpMetric(string name, string oid, SnmpValueType valueType) :
            this(name, oid, valueType, SnmpCommand.Get, null)
        {
        }

        /// <summary>
        /// Defaults to an octet string value when only the command is given.
        /// </summary>
        public SnmpMetric(string name, string oid, SnmpCommand command) :
            this(name, oid, SnmpValueType.OctetString, command, null)
        {
        }

        /// <summary>
        /// Defaults to an octet string read with Get.
        /// </summary>
        public SnmpMetric(string name, string oid) :
            this(name, oid, SnmpValueType.OctetString, SnmpCommand.Get, null)
        {
        }

        /// <summary>
        /// A table column or value named by its OID, read as an octet string with Get.
        /// </summary>
        public SnmpMetric(string oid) :
            this(oid, oid)
        {
        }

        void ISnmpValueWriter.SetValueType(SnmpValueType valueType)
        {
            ValueType = valueType;
        }
    }
}
