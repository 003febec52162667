using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class SuffixStripMapper : IValueMapper
    {
        public string FormatValue(string dataValue, MappingContext context)
        {
            // One-way: removes a fixed suffix and trims; writing back is unsupported.
            return dataValue.Replace(StringTable.ToOid(199476862), string.Empty).Trim();
        }

        public string ConvertToData(string formattedValue, MappingContext context)
        {
            throw new System.NotSupportedException();
        }
    }
}
