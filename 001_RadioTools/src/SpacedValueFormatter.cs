/*
 * Strips every ND= from a raw value and trims leading whitespace; values written back pass through
 * unchanged.
 */
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class SpacedValueFormatter : IValueMapper {
	public SpacedValueFormatter() {
    }
	public string FormatValue(string data, MappingContext context) {
		return data
			.Replace("ND=", string.Empty)
			.TrimStart();
	}
	public string ConvertToData(string displayValue, MappingContext context) {
		return displayValue;
	}
}
