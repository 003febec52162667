/*
 * Translates raw codes to display labels through a dictionary copy, and labels back to codes by
 * searching the dictionary's values. A code that is not in the dictionary formats as the default
 * text. A label that is not in it converts to null.
 */
using JALVATRA.RadioTools.Constants;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Mappers
{
    public class ValueMapper : IValueMapper, IEnumerationMapper
    {
        private System.String defaultValue;
        private System.Collections.Generic.Dictionary<System.String, System.String> mappings;

        public ValueMapper(Dictionary<string, string> mappings) :
            this(mappings, Constants.Messages.NA)
        { }

        public ValueMapper(Dictionary<string, string> mappings, string defaultValue)
        {
            // Copies into a case-insensitive dictionary. If the caller's keys differ only by case,
            // such as "a" and "A", the copy throws ArgumentException. Later changes to the
            // caller's dictionary do not reach this copy.
            this.mappings = new Dictionary<string, string>(mappings, StringComparer.OrdinalIgnoreCase);
            this.defaultValue = defaultValue;
        }

        protected String DefaultValue
        {
            get { return defaultValue; }
        }

        protected Dictionary<String, String> Mappings
        {
            get { return mappings; }
        }

        public String FormatValue(String data, MappingContext context)
        {
            // With a null data argument, Dictionary.ContainsKey throws ArgumentNullException
            // rather than returning the default.
            if (!Mappings.ContainsKey(data)) // INFO: StringComparer.OrdinalIgnoreCase used in constructor
            {
                return DefaultValue;
            }
            else
            {
                return Mappings[data];
            }
        }

        /// <summary>
        /// Unlike the key lookup, label matching is case-sensitive. If several codes share a label,
        /// the first one enumerated is returned.
        /// </summary>
        public String ConvertToData(String value, MappingContext context)
        {
            if (!Mappings.ContainsValue(value))
            {
                return null;
            }

            return Mappings.First(kv => kv.Value == value).Key;
        }


        public IEnumerable<string> GetAcceptableDataValues(MappingContext context)
        {
            return Mappings.Keys.ToList();
        }

        public IEnumerable<string> GetPossibleFormattedValues(MappingContext context)
        {
            return Mappings.Values.ToList();
        }
    }

}
