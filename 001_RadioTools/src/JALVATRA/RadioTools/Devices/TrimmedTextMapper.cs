/*
 * Deletes every occurrence of two fixed prefixes, each ending in two spaces, then leading
 * whitespace only; ConvertToData returns text unchanged, so removed prefixes are not restored.
 */
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class TrimmedTextMapper : IValueMapper
    {
        public string FormatValue(string dataValue, MappingContext context)
        {
            return dataValue.Replace("Raw Sound  ", string.Empty).Replace("Percentage Sound  ", string.Empty).TrimStart(new char[0]);
        }

        public string ConvertToData(string formattedValue, MappingContext context)
        {
            return formattedValue;
        }
    }
}
