/*
 * Base for tables whose entries travel as text. A subclass's Initialize maps column positions to
 * property expressions. Serialize walks every entry and joins its mapped values. Deserialize
 * replaces all entries by splitting the text and assigning values back through the same map. The
 * constructor runs Initialize, so the map is fixed before either direction is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public abstract class SerializeableTable<T> : ITextSerializable
        where T : new()
    {
        /// <summary>
        /// Keyed by column position. Each selector turns an entry into an expression over one of
        /// its properties, which AssignValue and GetValue use to write or read that property.
        /// </summary>
        private Dictionary<int, Func<T, System.Linq.Expressions.Expression<Func<string>>>> serializeableProperties;
        private List<T> entries;

        protected abstract void Initialize();

        public SerializeableTable()
            : this(new List<T>())
        { }

        public SerializeableTable(IEnumerable<T> entries)
        {
            this.serializeableProperties = new Dictionary<int, Func<T, System.Linq.Expressions.Expression<Func<string>>>>();
            this.entries = entries.ToList();
            this.Initialize();
        }

        public IEnumerable<T> Entries
        {
            get { return this.entries; }
        }

        protected void RegisterSerializeableProperty(int index, Func<T, System.Linq.Expressions.Expression<Func<string>>> selector)
        {
            this.serializeableProperties.Add(index, selector);
        }

        /// <summary>
        /// Clears the current entries first, so an empty string leaves the table empty. Null is not
        /// handled and fails at data.Length.
        /// </summary>
        public void Deserialize(string data)
        {
            this.entries = new List<T>();

            if (data.Length == 0)
            {
                return;
            }

            // Rows split on ',' and fields on ';' with no escaping, so a value containing either
            // character lands in the wrong fields when read back.
            var entries = data.Split(new string[] { "," }, StringSplitOptions.None).Select(v => v.TrimStart(new char[] { '[' })
                                                                                                  .TrimEnd(new char[] { ']' })).ToArray();

            for (int i = 0; i < entries.Length; i++)
            {
                var entry = this.DeserializeEntry(entries[i]);
                if (entry != null)
                {
                    this.entries.Add(entry);
                }
            }
        }

        public string Serialize()
        {
            var entries = new List<string>();

            foreach (var entry in this.entries)
            {
                var serializedEntry = this.SerializeEntry(entry);
                var serializeableEntry = "[" + serializedEntry + "]";
                entries.Add(serializeableEntry);
            }

            return string.Join(",", entries);
        }

        private T DeserializeEntry(string s)
        {
            // Fields beyond the registered positions are ignored, and missing trailing fields
            // leave those properties at their defaults. For example, "a;b" on a five-column table
            // sets only positions 0 and 1.
            var values = s.Split(new char[] { ';' }).ToList();
            var entry = new T();
            for (int i = 0; i < values.Count; i++)
            {
                if (this.serializeableProperties.ContainsKey(i))
                {
                    this.serializeableProperties[i].Invoke(entry).AssignValue(values[i]);
                }
            }

            return entry;
        }

        private string SerializeEntry(T entry)
        {
            var values = new List<string>();
            // Writes every position up to the highest registered one, filling gaps and null values
            // with empty strings, so keys 0, 1 and 3 give "v0;v1;;v3". With nothing registered,
            // Max throws.
            for (int i = 0; i < this.serializeableProperties.Keys.Max() + 1; i++)
            {
                string value = null;
                if (this.serializeableProperties.ContainsKey(i))
                {
                    value = this.serializeableProperties[i].Invoke(entry).GetValue(entry);
                }
                values.Add(value ?? String.Empty);
            }

            return string.Join(";", values);
        }
    }
}
