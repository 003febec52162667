using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class FloatScaleMapper : IValueMapper
    {
        public string ConvertToData(string formattedValue, MappingContext context)
        {
            throw new System.NotSupportedException();
        }

        public string FormatValue(string dataValue, MappingContext context)
        {
            float value;
            // A value that fails to parse leaves value at 0, so it shows as "0". Example: "2500"
            // becomes "2.5"; output uses the current culture.
            float.TryParse(dataValue, out value);
            return (value / 1000f).ToString();
        }
    }
}
