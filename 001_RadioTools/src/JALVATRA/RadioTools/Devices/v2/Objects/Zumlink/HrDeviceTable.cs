/*
 * Defines two row types whose fields are all strings, and a SerializeableTable subclass for each
 * that registers which properties are serialized and at what position. Each Initialize registers
 * positions starting at 0, one per property. Each registration uses a lambda that takes a row and
 * returns a getter bound to that row's property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Zumlink
{
    public class ProcessorEntry
    {
        public string Index { set; get; }

        public string FrwID { set; get; }

        public string Load { set; get; }

    }

    public class ProcessorTable : SerializeableTable<ProcessorEntry>
    {
        public ProcessorTable()
        {

        }

        /// <summary>
        /// Passes the given rows straight to the base table; the parameterless constructor passes
        /// none.
        /// </summary>
        public ProcessorTable(IEnumerable<ProcessorEntry> entries) : base(entries) { }

        protected override void Initialize()
        {
            // The explicit number assigns the position, not the call order: Index is 0, FrwID is
            // 1, Load is 2.
            RegisterSerializeableProperty(0, c => () => c.Index);
            RegisterSerializeableProperty(1, c => () => c.FrwID);
            RegisterSerializeableProperty(2, c => () => c.Load);
        }

    }

    public class StorageEntry
    {
        public string Index { set; get; }

        public string Descr { set; get; }

        public string AllocationUnits { set; get; }

        public string Size { set; get; }

        public string Used { set; get; }
    }

    public class StorageTable : SerializeableTable<StorageEntry>
    {
        public StorageTable()
        {

        }

        public StorageTable(IEnumerable<StorageEntry> entries) : base(entries) { }

        protected override void Initialize()
        {
            // Storage rows use five positions, 0 through 4. Size and Used are strings, so any
            // arithmetic on them needs parsing first.
            RegisterSerializeableProperty(0, c => () => c.Index);
            RegisterSerializeableProperty(1, c => () => c.Descr);
            RegisterSerializeableProperty(2, c => () => c.AllocationUnits);
            RegisterSerializeableProperty(3, c => () => c.Size);
            RegisterSerializeableProperty(4, c => () => c.Used);
        }

    }
}
