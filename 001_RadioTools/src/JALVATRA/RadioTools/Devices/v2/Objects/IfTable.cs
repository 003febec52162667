/*
 * Maps IfEntry rows onto numbered serialization slots 0 to 9 for the SerializeableTable base. Each
 * slot holds one backing-field property, in the order IfEntry declares them.
 */
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class IfTable : SerializeableTable<IfEntry>
    {
        public IfTable()
        {
        }

        public IfTable(IEnumerable<IfEntry> entries) : base(entries)
        {
        }

        protected override void Initialize()
        {
            // For a given entry, each registration returns a getter that reads the property only
            // when it runs, so a value changed after registration still appears in the output.
            RegisterSerializeableProperty(0, (e) => () => e.IfIndex);
            RegisterSerializeableProperty(1, (e) => () => e.IfDescr);
            RegisterSerializeableProperty(2, (e) => () => e.IfSpeed);
            RegisterSerializeableProperty(3, (e) => () => e.IfPhysAddress);
            RegisterSerializeableProperty(4, (e) => () => e.IfAdminStatus);
            RegisterSerializeableProperty(5, (e) => () => e.IfOperStatus);
            RegisterSerializeableProperty(6, (e) => () => e.IfInOctets);
            RegisterSerializeableProperty(7, (e) => () => e.IfInErrors);
            RegisterSerializeableProperty(8, (e) => () => e.IfOutOctets);
            RegisterSerializeableProperty(9, (e) => () => e.IfOutErrors);
        }
    }
}
