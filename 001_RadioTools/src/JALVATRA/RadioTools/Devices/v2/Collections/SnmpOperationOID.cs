/*
 * Holds one SNMP object's definition and current reading: the ids it points to, the value read as
 * text, its name, type, access, description, display name, integer-keyed enumeration labels and
 * value meaning. Every property is a plain get/set pair over its backing field with no validation,
 * so any of them may be null or default until assigned.
 */
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices.v2.Collections
{
    public class SnmpOperationOID
    {
        // This property points to the OID Definition
        private string _dataDefinitionId;
        /// <summary>
        /// Kept separately from the definition id; nothing in this class ties the two together.
        /// </summary>
        private string _dataId;

        // This property points to the OID Value that is read
        private string _value;
        private string _name;

        /// <summary>
        /// Stored as free text, not checked against any list of types.
        /// </summary>
        private string _type;
        private SnmpAccessType _accessType;

        private string _description;
        private string _displayName;

        /// <summary>
        /// Null until set; nothing here fills it, so callers must check it before looking up an
        /// integer value.
        /// </summary>
        private Dictionary<int, string> _enumValues;

        /// <summary>
        ///     Represent the meaning of the Metric value
        /// </summary>
        private MetricValueMeaning _valueMeaning;

        public string DataDefinitionId
        {
            get { return _dataDefinitionId; }
            set { _dataDefinitionId = value; }
        }

        public string DataId
        {
            get { return _dataId; }
            set { _dataId = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public SnmpAccessType AccessType
        {
            get { return _accessType; }
            set { _accessType = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public Dictionary<int, string> EnumValues
        {
            get { return _enumValues; }
            set { _enumValues = value; }
        }

        public MetricValueMeaning ValueMeaning
        {
            get { return _valueMeaning; }
            set { _valueMeaning = value; }
        }
    }
}
