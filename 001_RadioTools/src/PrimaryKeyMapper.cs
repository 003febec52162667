/*
 * Maps the device readings cg01=ON and cg01=OFF to the display words On and Off.
 */
using System.Collections.Generic;
using Mappers = JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class PrimaryKeyMapper : Mappers.ValueMapper {
	public PrimaryKeyMapper() : base(
		new Dictionary<string, string> {
			{ "cg01=ON", "On" },
			{ "cg01=OFF", "Off" },
		}) {
    }
}
