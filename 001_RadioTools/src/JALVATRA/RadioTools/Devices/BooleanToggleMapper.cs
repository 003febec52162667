/*
 * Maps between two data codes and two display strings, all taken from the string table, and names
 * those two codes as its toggle values; its enumeration methods are not supported.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class BooleanToggleMapper : IValueMapper, IEnumerationMapper
    {
        public string FormatValue(string dataValue, MappingContext context)
        {
            // Only an exact match after trimming reaches the final return; every other input,
            // empty included, gets the alternative text, and a null input throws from Trim.
            if (!(dataValue.Trim() == StringTable.ToOid(199465134)))
            {
                return StringTable.ToOid(199366083);
            }

            return StringTable.ToOid(199365943);
        }

        public string ConvertToData(string formattedValue, MappingContext context)
        {
            // The comparison ignores case; a null or unmatched input falls through to the second
            // data code.
            if (!StringTable.ToOid(199460709).Equals(formattedValue, StringComparison.OrdinalIgnoreCase))
            {
                return StringTable.ToOid(199489698);
            }

            return StringTable.ToOid(199465134);
        }

        /// <summary>
        /// Returns the same two codes that ConvertToData can produce.
        /// </summary>
        public IEnumerable<string> GetToggleValues()
        {
            return new List<string>
            {
                StringTable.ToOid(199465134),
                StringTable.ToOid(199489698)
            };
        }

        public IEnumerable<string> GetAcceptableDataValues(MappingContext context)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<string> GetPossibleFormattedValues(MappingContext context)
        {
            throw new NotSupportedException();
        }
    }
}
