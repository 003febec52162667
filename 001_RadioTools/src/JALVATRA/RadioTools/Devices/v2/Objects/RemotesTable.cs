/*
 * Holds a list of remote-station entries and converts it to and from a flat text form in which
 * each entry's fields appear in a fixed positional order. Serialize writes every entry through
 * SerializeEntry and wraps it. Deserialize splits the text, strips the wrapping, rebuilds entries
 * through DeserializeEntry and replaces the current list. Both directions use _entryFields, which
 * maps each position to a property of Entry.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public partial class RemotesTable : ITextSerializable
    {
        public RemotesTable() : this(new Entry[0])
        {
        }

        public RemotesTable(IEnumerable<Entry> entries)
        {
            // ToList copies the given sequence, so later changes to the caller's collection do not
            // affect this table.
            _entries = entries.ToList();
        }
        
        public IEnumerable<Entry> Entries
        {
            get { return _entries; }
        }
        
        #region Serialization

        public class Entry
        {
            public string Name { get; set; }
            public string IpAddress { get; set; }
            public string MACAddress { get; set; }
            public string Status { get; set; }
            public string TTL { get; set; }
            public string TxBytes { get; set; }
            public string RxBytes { get; set; }
            public string TxErrors { get; set; }
            public string RxErrors { get; set; }
            public string TxDropped { get; set; }
            public string RxDropped { get; set; }
            public string TxRetries { get; set; }
            public string TxBitrate { get; set; }
            public string RSSI { get; set; }
            public string Authenticated { get; set; }
            public string Authorized { get; set; }
            public string Inactive { get; set; }
        }

        /// <summary>
        /// Positions 0 to 16 define the text order. Each lambda builds an expression over one
        /// property of the given entry, which AssignValue and GetValue use to write or read it.
        /// </summary>
        private static Dictionary<int, Func<Entry, System.Linq.Expressions.Expression<Func<string>>>> _entryFields = new Dictionary<int, Func<Entry, System.Linq.Expressions.Expression<Func<string>>>>()
        {
            {0, (e) => () => e.Name},
            {1, (e) => () => e.IpAddress},
            {2, (e) => () => e.MACAddress},
            {3, (e) => () => e.Status},
            {4, (e) => () => e.TTL},
            {5, (e) => () => e.TxBytes},
            {6, (e) => () => e.RxBytes},
            {7, (e) => () => e.TxErrors},
            {8, (e) => () => e.RxErrors},
            {9, (e) => () => e.TxDropped},
            {10, (e) => () => e.RxDropped},
            {11, (e) => () => e.TxRetries},
            {12, (e) => () => e.TxBitrate},
            {13, (e) => () => e.RSSI},
            {14, (e) => () => e.Authenticated},
            {15, (e) => () => e.Authorized},
            {16, (e) => () => e.Inactive}
        };

        // Fields of an entry are separated by ';', entries by ','; each entry is wrapped in quotes.
        private const string DELIMITER_FIELD = ";";
        /// <summary>
        /// The same single quote character is written on both sides of each entry.
        /// </summary>
        private const string DELIMITER_ENTRY = "\"";
        private const string DELIMTER_ENTRIES = ",";

        List<Entry> _entries;

        public string Serialize()
        {
            var out_ = new List<string>();

            foreach (var entry in _entries)
            {
                var inner = SerializeEntry(entry);

                var entry_ = DELIMITER_ENTRY + inner + DELIMITER_ENTRY;

                out_.Add(entry_);
            }

            return String.Join(DELIMTER_ENTRIES, out_);
        }

        public void Deserialize(string data)
        {
            // Previously held entries are discarded, even when data holds no valid entry.
            _entries = new List<Entry>();

            // Segments are trimmed and their wrapping DELIMITER_ENTRY text is removed, so
            // DeserializeEntry splits only the inner text; a blank or short segment yields fewer
            // than three fields and is dropped.
            var entries_ = data.Split(new string[] { DELIMTER_ENTRIES }, StringSplitOptions.None).Select((e) => StripEntryDelimiters(e.Trim())).ToArray();
            for (int i = 0; i < entries_.Length; i++)
            {
                // Segments that DeserializeEntry rejects are skipped, so malformed entries shrink
                // the list without raising an error.
                Entry entry = DeserializeEntry(entries_[i]);

                if (entry != null)
                {
                    _entries.Add(entry);
                }
            }
        }

        /// <summary>
        /// Removes at most one delimiter from each end: a quoted a;b;c becomes a;b;c, and text
        /// without quotes passes through unchanged.
        /// </summary>
        private static string StripEntryDelimiters(string v)
        {
            var delimiter = DELIMITER_ENTRY.ToString();
            if (delimiter.Length > 0 && v.StartsWith(delimiter, StringComparison.Ordinal))
            {
                v = v.Substring(delimiter.Length);
            }
            if (delimiter.Length > 0 && v.EndsWith(delimiter, StringComparison.Ordinal))
            {
                v = v.Substring(0, v.Length - delimiter.Length);
            }
            return v;
        }

        private Entry DeserializeEntry(string v)
        {
            // Splits on ';' with no escaping, so a value containing ';' shifts every later field
            // by one position.
            var fields = v.Split(';').ToList();

            if (fields.Count < 3)
            {
                return null;
            }

            if (fields.Count == 3)
            {
                fields.Insert(0, String.Empty);
            }

            Entry entry = new Entry();

            // Fields past position 16 have no mapping and are ignored; properties with no field
            // keep null.
            for (int fieldNumber = 0; fieldNumber < fields.Count; fieldNumber++)
            {
                if (_entryFields.ContainsKey(fieldNumber))
                {
                    _entryFields[fieldNumber](entry).AssignValue(fields[fieldNumber]);
                }
            }

            return entry;
        }

        private string SerializeEntry(Entry v)
        {
            var out_ = new List<string>();

            // Writes one field per position up to the largest key, 17 in all, so a gap in the keys
            // would give an empty field there.
            for (int fieldNumber = 0; fieldNumber < _entryFields.Keys.Max() + 1; fieldNumber++)
            {
                string fieldValue = null;

                if (_entryFields.ContainsKey(fieldNumber))
                {
                    fieldValue = _entryFields[fieldNumber](v).GetValue(v);
                }

                // Null properties are written as empty text, so after a round trip they come back
                // as empty strings instead of null.
                out_.Add(fieldValue ?? String.Empty);
            }

            return String.Join(DELIMITER_FIELD, out_);
        }

        #endregion
    }
}
