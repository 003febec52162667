/*
 * Formats for display only: the exact, case-sensitive text true becomes yes, everything else
 * passes unchanged, and ConvertToData always throws NotSupportedException.
 */
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class EmptyValueMapper : IValueMapper
    {
        public string FormatValue(string dataValue, MappingContext context)
        {
            if (!(dataValue == "true"))
            {
                return dataValue;
            }

            return "yes";
        }

        public string ConvertToData(string formattedValue, MappingContext context)
        {
            throw new System.NotSupportedException();
        }
    }
}
