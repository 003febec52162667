/*
 * Holds one interface row as plain strings. Each property reads or writes its own field, with no
 * parsing or checks. IfTable reads the first ten of these properties in a fixed order to turn an
 * entry into serialized columns.
 */
namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class IfEntry
    {
        /// <summary>
        /// The constructor assigns nothing, so every field and auto-property starts as null until a
        /// caller sets it. Counters such as octets and errors stay as text here and are never
        /// converted to numbers.
        /// </summary>
        private string _ifIndex;
        private string _ifDescr;
        private string _ifSpeed;
        private string _ifPhysAddress;
        private string _ifAdminStatus;
        private string _ifOperStatus;
        private string _ifInOctets;
        private string _ifInErrors;
        private string _ifOutOctets;
        private string _ifOutErrors;

        public IfEntry()
        {
        }

        public string IfIndex { get => _ifIndex; set => _ifIndex = value; }
        public string IfDescr { get => _ifDescr; set => _ifDescr = value; }
        public string IfSpeed { get => _ifSpeed; set => _ifSpeed = value; }
        public string IfPhysAddress { get => _ifPhysAddress; set => _ifPhysAddress = value; }
        public string IfAdminStatus { get => _ifAdminStatus; set => _ifAdminStatus = value; }
        public string IfOperStatus { get => _ifOperStatus; set => _ifOperStatus = value; }
        public string IfInOctets { get => _ifInOctets; set => _ifInOctets = value; }
        public string IfInErrors { get => _ifInErrors; set => _ifInErrors = value; }
        public string IfOutOctets { get => _ifOutOctets; set => _ifOutOctets = value; }
        public string IfOutErrors { get => _ifOutErrors; set => _ifOutErrors = value; }

        // Further ifTable columns, read but not serialized.
        public string Type { get; set; }
        public string LastChange { get; set; }
        public string InBroadcastPkts { get; set; }
        public string Mtu { get; set; }
    }
}
