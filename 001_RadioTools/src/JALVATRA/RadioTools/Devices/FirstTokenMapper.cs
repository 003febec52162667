/*
 * Reduces a status text to the part before its first opening parenthesis and offers a fixed list
 * of nine status values for both data and display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class FirstTokenMapper : IValueMapper, IEnumerationMapper
    {
        public string FormatValue(string dataValue, MappingContext context)
        {
            // Empty pieces are dropped, so "critical (2)" gives critical but "(x)" gives x); empty
            // input gives empty text, and null throws.
            return (dataValue.Split(new []
            {
                "("
            }, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(0) ?? string.Empty).Trim();
        }

        public string ConvertToData(string formattedValue, MappingContext context)
        {
            // Returns the value unchanged, so the stripped part is not restored.
            return formattedValue;
        }

        public IEnumerable<string> GetAcceptableDataValues(MappingContext context)
        {
            return new []
            {
                "idle",
                "warning1",
                "warning2",
                "critical",
                "unknown",
                "nonrecoverable",
                "notPresent",
                "underRepair",
                "linkTest"
            };
        }

        /// <summary>
        /// Same nine values as the acceptable data values; a fresh array is returned on each call.
        /// </summary>
        public IEnumerable<string> GetPossibleFormattedValues(MappingContext context)
        {
            return new []
            {
                "idle",
                "warning1",
                "warning2",
                "critical",
                "unknown",
                "nonrecoverable",
                "notPresent",
                "underRepair",
                "linkTest"
            };
        }
    }
}
