/*
 * Turns raw device setting strings, mostly shaped enable=<code>, into the texts shown for them,
 * and holds a few small records used alongside. Most classes are Mappers.ValueMapper subclasses
 * whose constructor only hands a fixed key-to-text dictionary to the base class. The same code,
 * such as enable=Y, reads as Yes, Enabled, Routed or DHCP depending on the mapper, so the mapper
 * chosen for a field sets its meaning. TrailingCodeFormatter and HexIntegerFormatter implement
 * IValueMapper directly and compute their text instead. TagAttribute, MetricBinding and
 * UiPageState only hold values, and each mapper builds its own dictionary, so instances share no
 * state.
 */
using System;
using System.Collections.Generic;
using Constants = JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Utilities;
using Mappers = JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Besides the four single-letter codes, enable=Y/N maps to an empty string, and the final pair
/// takes both its key and its text from StringTable.ToOid when the constructor runs. If any two
/// keys here were equal, the Dictionary initializer would throw ArgumentException as the mapper is
/// created.
/// </summary>
internal sealed class StatusCodeMapper3 : Mappers.ValueMapper {
	public StatusCodeMapper3() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Messages.N_ } ,
			{ "enable=Y", Constants.Messages.Y_ },
			{ "enable=R", Constants.Messages.R_ },
			{ "enable=T", Constants.Messages.T_ },
			{ "enable=Y/N", string.Empty },
			{ StringTable.ToOid(199489666), StringTable.ToOid(199362255) },
		}) {
    }
}
/// <summary>
/// Two keys break the plain enable=&lt;code&gt; shape: enable=11n only contains a space, and
/// another begins with 802.11n before enable=off. Off, auto and on use shared message constants,
/// while the two 11n cases use HT503-specific values.
/// </summary>
internal sealed class ErrorCodeMapper3 : Mappers.ValueMapper {
	public ErrorCodeMapper3() : base(
		new Dictionary<string, string> {
			{ "enable=off", Constants.Messages.OFF },
			{ "enable=auto", Constants.Messages.Auto },
			{ "enable=11n only", Constants.HT503.MessageValues.IEEE_802_11n },
			{ "802.11n enable=off", Constants.HT503.MessageValues._11n_disabled },
			{ "enable=on", Constants.Messages.ON },
		}) {
    }
}
/// <summary>
/// Uses the same four codes as StatusCodeMapper3 but reads them as Yes/No and Routed/Transparent,
/// and has no enable=Y/N entry.
/// </summary>
internal sealed class ModeNameMapper : Mappers.ValueMapper {
	public ModeNameMapper() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Messages.No },
			{ "enable=Y", Constants.Messages.Yes },
			{ "enable=R", Constants.Standard.Routed },
			{ "enable=T", Constants.Standard.Transparent },
		}) {
    }
}
/// <summary>
/// Produces display text by editing the string rather than by table lookup, so any enable= value
/// gets a text, including codes that no dictionary in this file lists.
/// </summary>
internal sealed class TrailingCodeFormatter : Mappers.IValueMapper {
	public TrailingCodeFormatter() {
    }
	/// <summary>
	/// Replace removes every occurrence of enable=, not just a leading one, and TrimStart then
	/// drops leading whitespace. So " enable=Y" becomes " Y" and then "Y", and "802.11n enable=off"
	/// becomes "802.11n off". A null data throws NullReferenceException at the Replace call.
	/// </summary>
	public string FormatValue(string data, MappingContext context) {
		return data
			.Replace("enable=", string.Empty)
			.TrimStart();
	}
	/// <summary>
	/// Returns the display text unchanged, so a value shown as Y comes back as Y, without the
	/// enable= prefix that FormatValue removed.
	/// </summary>
	public string ConvertToData(string displayValue, MappingContext context) {
		return displayValue;
	}
}
/// <summary>
/// Extends the Disabled/Enabled/Routed/Transparent set with enable=Y/N read as Automatic and
/// enable=S read as Server.
/// </summary>
internal sealed class ChannelCodeMapper2 : Mappers.ValueMapper {
	public ChannelCodeMapper2() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Messages.Disabled },
			{ "enable=Y", Constants.Messages.Enabled },
			{ "enable=R", Constants.Standard.Routed },
			{ "enable=T", Constants.Standard.Transparent },
			{ "enable=Y/N", Constants.Standard.Automatic },
			{ "enable=S", Constants.Messages.Server },
		}) {
    }
}
/// <summary>
/// Keeps only the Disabled, Enabled and Automatic cases of ChannelCodeMapper2, so R, T and S have
/// no entry here.
/// </summary>
internal sealed class ShortCodeMapper : Mappers.ValueMapper {
	public ShortCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Messages.Disabled },
			{ "enable=Y", Constants.Messages.Enabled },
			{ "enable=Y/N", Constants.Standard.Automatic },
		}) {
    }
}
/// <summary>
/// Unlike the other mappers, this one passes a second argument to the base constructor: the same
/// unchanged message that enable=R maps to. enable=N and enable=Y read as Local and DHCP.
/// </summary>
internal sealed class FallbackValueMapper : Mappers.ValueMapper {
	public FallbackValueMapper() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Messages.Local },
			{ "enable=Y", Constants.Messages.DHCP },
			{ "enable=R", Constants.Messages.unchanged },
		}, Constants.Messages.unchanged) {
    }
}
/// <summary>
/// Uses the T, Y and R codes with no enable=N entry, so N has no text in this mapper's table.
/// </summary>
internal sealed class UnitCodeMapper : Mappers.ValueMapper {
	public UnitCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Messages.Standard },
			{ "enable=Y", Constants.Messages.BACnetRouter },
			{ "enable=R", Constants.Messages.Echo },
		}) {
    }
}
/// <summary>
/// The third pair is built from StringTable.ToOid. Its key id is the same one SensorCodeMapper uses
/// for its third key, but each mapper pairs it with a different text id.
/// </summary>
internal sealed class LevelCodeMapper2 : Mappers.ValueMapper {
	public LevelCodeMapper2() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Messages.Standard },
			{ "enable=Y", Constants.Messages.Fixed },
			{ StringTable.ToOid(199489690), StringTable.ToOid(199362959) },
		}) {
    }
}
/// <summary>
/// A two-entry table: codes other than enable=T and enable=Y have no entry here.
/// </summary>
internal sealed class ShortStatusMapper : Mappers.ValueMapper {
	public ShortStatusMapper() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Standard.GatewayMode},
			{ "enable=Y", Constants.Standard.Tunneling  },
		}) {
    }
}
/// <summary>
/// Shares UnitCodeMapper's reading of enable=T as Standard, but reads Y and N as Enabled and
/// Disabled.
/// </summary>
internal sealed class FlagCodeMapper : Mappers.ValueMapper {
	public FlagCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Messages.Standard },
			{ "enable=Y", Constants.Messages.Enabled },
			{ "enable=N", Constants.Messages.Disabled },
		}) {
    }
}
/// <summary>
/// Follows LevelCodeMapper2's layout: T and Y map to Passive and Active, and the third pair reuses
/// that mapper's ToOid key id with its own text id.
/// </summary>
internal sealed class SensorCodeMapper : Mappers.ValueMapper {
	public SensorCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Messages.Passive },
			{ "enable=Y", Constants.Messages.Active },
			{ StringTable.ToOid(199489690), StringTable.ToOid(199354080) },
		}) {
    }
}
/// <summary>
/// Here enable=Y, not enable=R, reads as Routed, unlike ChannelCodeMapper2. The O1C to O2D codes
/// map to HT503 constants of the same names.
/// </summary>
internal sealed class ExtendedCodeMapper : Mappers.ValueMapper {
	public ExtendedCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Standard.Transparent },
			{ "enable=Y", Constants.Standard.Routed },
			{ "enable=N", Constants.Messages.Disabled },
			{ "enable=O1C", Constants.HT503.MessageValues.O1C },
			{ "enable=O1D", Constants.HT503.MessageValues.O1D },
			{ "enable=O2C", Constants.HT503.MessageValues.O2C },
			{ "enable=O2D", Constants.HT503.MessageValues.O2D },
		}) {
    }
}
/// <summary>
/// Shares the T, Y and N codes with ExtendedCodeMapper but reads N as Off, and reads O1C to O4D as
/// Only_N1, N2, P3 and P4 closed or open texts. O5C through O11D use constants of their own names,
/// and enable=ALL maps to All. The remaining pairs take both key and text from StringTable.ToOid,
/// so every one of those calls runs each time a mapper is created. Any two keys resolving to the
/// same string would make the Dictionary initializer throw ArgumentException.
/// </summary>
internal sealed class LargeCodeTableMapper : Mappers.ValueMapper {
	public LargeCodeTableMapper() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Standard.Transparent },
			{ "enable=Y", Constants.Standard.Routed },
			{ "enable=N", Constants.Messages.Off },
			{ "enable=O1C", Constants.HT503.MessageValues.Only_N1_Closed },
			{ "enable=O1D", Constants.HT503.MessageValues.Only_N1_Open},
			{ "enable=O2C", Constants.HT503.MessageValues.Only_N2_Closed },
			{ "enable=O2D", Constants.HT503.MessageValues.Only_N2_Open },
			{ "enable=O3C", Constants.HT503.MessageValues.Only_P3_Closed },
			{ "enable=O3D", Constants.HT503.MessageValues.Only_P3_Open },
			{ "enable=O4C", Constants.HT503.MessageValues.Only_P4_Closed },
			{ "enable=O4D", Constants.HT503.MessageValues.Only_P4_Open },
			{ "enable=O5C", Constants.HT503.MessageValues.O5C },
			{ "enable=O5D", Constants.HT503.MessageValues.O5D },
			{ "enable=O6C", Constants.HT503.MessageValues.O6C },
			{ "enable=O6D", Constants.HT503.MessageValues.O6D },
			{ "enable=O7C", Constants.HT503.MessageValues.O7C },
			{ "enable=O7D", Constants.HT503.MessageValues.O7D },
			{ "enable=O8C", Constants.HT503.MessageValues.O8C },
			{ "enable=O8D", Constants.HT503.MessageValues.O8D },
			{ "enable=O9C", Constants.HT503.MessageValues.O9C },
			{ "enable=O9D", Constants.HT503.MessageValues.O9D },
			{ "enable=O10C", Constants.HT503.MessageValues.O10C },
			{ "enable=O10D", Constants.HT503.MessageValues.O10D },
			{ "enable=O11C", Constants.HT503.MessageValues.O11C },
			{ "enable=O11D", Constants.HT503.MessageValues.O11D },
			{ "enable=ALL", Constants.Messages.All},
			{ StringTable.ToOid(199361146), StringTable.ToOid(199372873) },
			{ StringTable.ToOid(199361115), StringTable.ToOid(199364100) },
			{ StringTable.ToOid(199364024), StringTable.ToOid(199372866) },
			{ StringTable.ToOid(199363992), StringTable.ToOid(199373750) },
			{ StringTable.ToOid(199364088), StringTable.ToOid(199373736) },
			{ StringTable.ToOid(199364056), StringTable.ToOid(199373730) },
			{ StringTable.ToOid(199364032), StringTable.ToOid(199364262) },
			{ StringTable.ToOid(199363878), StringTable.ToOid(199373709) },
			{ StringTable.ToOid(199363847), StringTable.ToOid(199373702) },
			{ StringTable.ToOid(199363941), StringTable.ToOid(199373813) },
			{ StringTable.ToOid(199363915), StringTable.ToOid(199373796) },
			{ StringTable.ToOid(199363752), StringTable.ToOid(199373790) },
			{ StringTable.ToOid(199363726), StringTable.ToOid(199373773) },
			{ StringTable.ToOid(199363823), StringTable.ToOid(199373761) },
			{ StringTable.ToOid(199462787), StringTable.ToOid(199373620) },
			{ StringTable.ToOid(199462861), StringTable.ToOid(199373606) },
			{ StringTable.ToOid(199365563), StringTable.ToOid(199373590) },
			{ StringTable.ToOid(199365526), StringTable.ToOid(199373572) },
			{ StringTable.ToOid(199365608), StringTable.ToOid(199373676) },
			{ StringTable.ToOid(199365415), StringTable.ToOid(199373670) },
			{ StringTable.ToOid(199365465), StringTable.ToOid(199373659) },
			{ StringTable.ToOid(199365295), StringTable.ToOid(199373647) },
			{ StringTable.ToOid(199365368), StringTable.ToOid(199373635) },
			{ StringTable.ToOid(199365326), StringTable.ToOid(199373492) },
			{ StringTable.ToOid(199365147), StringTable.ToOid(199373476) },
			{ StringTable.ToOid(199365218), StringTable.ToOid(199373466) },
			{ StringTable.ToOid(199371966), StringTable.ToOid(199373451) },
			{ StringTable.ToOid(199371936), StringTable.ToOid(199373557) },
			{ StringTable.ToOid(199371919), StringTable.ToOid(199373539) },
			{ StringTable.ToOid(199372020), StringTable.ToOid(199373523) },
			{ StringTable.ToOid(199372003), StringTable.ToOid(199373372) },
			{ StringTable.ToOid(199371983), StringTable.ToOid(199373355) },
			{ StringTable.ToOid(199371829), StringTable.ToOid(199373326) },
			{ StringTable.ToOid(199371810), StringTable.ToOid(199373433) },
			{ StringTable.ToOid(199371787), StringTable.ToOid(199373416) },
			{ StringTable.ToOid(199371894), StringTable.ToOid(199373406) },
			{ StringTable.ToOid(199373390), StringTable.ToOid(199373377) },
			{ StringTable.ToOid(199374727), StringTable.ToOid(199376314) },
			{ StringTable.ToOid(199374823), StringTable.ToOid(199376300) },
			{ StringTable.ToOid(199376294), StringTable.ToOid(199376281) },
			{ StringTable.ToOid(199376265), StringTable.ToOid(199376256) },
			{ StringTable.ToOid(199376368), StringTable.ToOid(199376363) },
			{ StringTable.ToOid(199376348), StringTable.ToOid(199376343) },
			{ StringTable.ToOid(199376321), StringTable.ToOid(199376184) },
			{ StringTable.ToOid(199461572), StringTable.ToOid(199376174) },
			{ StringTable.ToOid(199461398), StringTable.ToOid(199376158) },
			{ StringTable.ToOid(199376138), StringTable.ToOid(199376253) },
			{ StringTable.ToOid(199376241), StringTable.ToOid(199376232) },
			{ StringTable.ToOid(199376221), StringTable.ToOid(199376212) },
			{ StringTable.ToOid(199376200), StringTable.ToOid(199376195) },
			{ StringTable.ToOid(199376055), StringTable.ToOid(199376046) },
			{ StringTable.ToOid(199376035), StringTable.ToOid(199376026) },
			{ StringTable.ToOid(199376011), StringTable.ToOid(199376002) },
			{ StringTable.ToOid(199376119), StringTable.ToOid(199376110) },
			{ StringTable.ToOid(199376089), StringTable.ToOid(199376080) },
			{ StringTable.ToOid(199376074), StringTable.ToOid(199375933) },
			{ StringTable.ToOid(199375917), StringTable.ToOid(199375908) },
			{ StringTable.ToOid(199375902), StringTable.ToOid(199362971) },
			{ StringTable.ToOid(199375889), StringTable.ToOid(199375880) },
			{ StringTable.ToOid(199375874), StringTable.ToOid(199375989) },
			{ StringTable.ToOid(199375975), StringTable.ToOid(199375966) },
			{ StringTable.ToOid(199375954), StringTable.ToOid(199375941) },
			{ StringTable.ToOid(199376830), StringTable.ToOid(199376817) },
			{ StringTable.ToOid(199376806), StringTable.ToOid(199376793) },
			{ StringTable.ToOid(199460512), StringTable.ToOid(199376783) },
			{ StringTable.ToOid(199376893), StringTable.ToOid(199376884) },
			{ StringTable.ToOid(199376864), StringTable.ToOid(199376859) },
			{ StringTable.ToOid(199376844), StringTable.ToOid(199376839) },
			{ StringTable.ToOid(199376696), StringTable.ToOid(199376691) },
			{ StringTable.ToOid(199376679), StringTable.ToOid(199376670) },
			{ StringTable.ToOid(199376659), StringTable.ToOid(199376650) },
			{ StringTable.ToOid(199376767), StringTable.ToOid(199376758) },
			{ StringTable.ToOid(199376732), StringTable.ToOid(199376727) },
			{ StringTable.ToOid(199368110), StringTable.ToOid(199376709) },
			{ StringTable.ToOid(199376571), StringTable.ToOid(199376557) },
			{ StringTable.ToOid(199376546), StringTable.ToOid(199376532) },
			{ StringTable.ToOid(199376517), StringTable.ToOid(199376639) },
			{ StringTable.ToOid(199376622), StringTable.ToOid(199376608) },
			{ StringTable.ToOid(199376594), StringTable.ToOid(199376580) },
			{ StringTable.ToOid(199376443), StringTable.ToOid(199376429) },
			{ StringTable.ToOid(199376419), StringTable.ToOid(199376405) },
			{ StringTable.ToOid(199376392), StringTable.ToOid(199376386) },
			{ StringTable.ToOid(199376485), StringTable.ToOid(199376479) },
			{ StringTable.ToOid(199368188), StringTable.ToOid(199376462) },
			{ StringTable.ToOid(199368142), StringTable.ToOid(199375289) },
			{ StringTable.ToOid(199367960), StringTable.ToOid(199375274) },
			{ StringTable.ToOid(199368039), StringTable.ToOid(199375251) },
			{ StringTable.ToOid(199375237), StringTable.ToOid(199375359) },
			{ StringTable.ToOid(199375343), StringTable.ToOid(199375329) },
			{ StringTable.ToOid(199375309), StringTable.ToOid(199375303) },
			{ StringTable.ToOid(199375160), StringTable.ToOid(199375154) },
			{ StringTable.ToOid(199375128), StringTable.ToOid(199375122) },
			{ StringTable.ToOid(199375111), StringTable.ToOid(199375225) },
			{ StringTable.ToOid(199367858), StringTable.ToOid(199375218) },
			{ StringTable.ToOid(199367810), StringTable.ToOid(199375204) },
			{ StringTable.ToOid(199375195), StringTable.ToOid(199375181) },
			{ StringTable.ToOid(199375038), StringTable.ToOid(199375024) },
			{ StringTable.ToOid(199375011), StringTable.ToOid(199374997) },
			{ StringTable.ToOid(199374980), StringTable.ToOid(199375102) },
			{ StringTable.ToOid(199375091), StringTable.ToOid(199465746) },
			{ StringTable.ToOid(199375077), StringTable.ToOid(199375071) },
			{ StringTable.ToOid(199375047), StringTable.ToOid(199374905) },
			{ StringTable.ToOid(199374883), StringTable.ToOid(199374869) },
			{ StringTable.ToOid(199367890), StringTable.ToOid(199374973) },
			{ StringTable.ToOid(199367711), StringTable.ToOid(199374958) },
			{ StringTable.ToOid(199367784), StringTable.ToOid(199374941) },
			{ StringTable.ToOid(199374928), StringTable.ToOid(199374922) },
			{ StringTable.ToOid(199375804), StringTable.ToOid(199375798) },
			{ StringTable.ToOid(199375772), StringTable.ToOid(199375766) },
			{ StringTable.ToOid(199375749), StringTable.ToOid(199375871) },
			{ StringTable.ToOid(199375852), StringTable.ToOid(199375846) },
			{ StringTable.ToOid(199375830), StringTable.ToOid(199375816) },
			{ StringTable.ToOid(199375665), StringTable.ToOid(199375659) },
			{ StringTable.ToOid(199368629), StringTable.ToOid(199375633) },
			{ StringTable.ToOid(199368585), StringTable.ToOid(199375627) },
			{ StringTable.ToOid(199368674), StringTable.ToOid(199375741) },
			{ StringTable.ToOid(199368506), StringTable.ToOid(199375725) },
			{ StringTable.ToOid(199375713), StringTable.ToOid(199375707) },
			{ StringTable.ToOid(199368457), StringTable.ToOid(199375688) },
			{ StringTable.ToOid(199375551), StringTable.ToOid(199375537) },
			{ StringTable.ToOid(199375516), StringTable.ToOid(199375510) },
			{ StringTable.ToOid(199375615), StringTable.ToOid(199375601) },
			{ StringTable.ToOid(199375580), StringTable.ToOid(199375574) },
			{ StringTable.ToOid(199368546), StringTable.ToOid(199375553) },
			{ StringTable.ToOid(199368366), StringTable.ToOid(199375408) },
			{ StringTable.ToOid(199368442), StringTable.ToOid(199375402) },
			{ StringTable.ToOid(199368390), StringTable.ToOid(199375383) },
			{ StringTable.ToOid(199368210), StringTable.ToOid(199375481) },
			{ StringTable.ToOid(199368282), StringTable.ToOid(199375474) },
			{ StringTable.ToOid(199367074), StringTable.ToOid(199375454) },
			{ StringTable.ToOid(199375433), StringTable.ToOid(199375427) },
			{ StringTable.ToOid(199345577), StringTable.ToOid(199345571) },
			{ StringTable.ToOid(199345555), StringTable.ToOid(199345541) },
			{ StringTable.ToOid(199367146), StringTable.ToOid(199345659) },
			{ StringTable.ToOid(199478296), StringTable.ToOid(199345645) },
			{ StringTable.ToOid(199366924), StringTable.ToOid(199345625) },
			{ StringTable.ToOid(199345603), StringTable.ToOid(199345461) },
			{ StringTable.ToOid(199345440), StringTable.ToOid(199345434) },
			{ StringTable.ToOid(199345409), StringTable.ToOid(199345531) },
			{ StringTable.ToOid(199345515), StringTable.ToOid(199345501) },
			{ StringTable.ToOid(199345494), StringTable.ToOid(199345480) },
			{ StringTable.ToOid(199345336), StringTable.ToOid(199345330) },
			{ StringTable.ToOid(199345318), StringTable.ToOid(199345304) },
			{ StringTable.ToOid(199367006), StringTable.ToOid(199345292) },
			{ StringTable.ToOid(199366825), StringTable.ToOid(199345283) },
			{ StringTable.ToOid(199345397), StringTable.ToOid(199345391) },
			{ StringTable.ToOid(199366904), StringTable.ToOid(199345372) },
			{ StringTable.ToOid(199345356), StringTable.ToOid(199345350) },
			{ StringTable.ToOid(199345208), StringTable.ToOid(199345202) },
			{ StringTable.ToOid(199366857), StringTable.ToOid(199345191) },
			{ StringTable.ToOid(199345179), StringTable.ToOid(199345165) },
			{ StringTable.ToOid(199345154), StringTable.ToOid(199345268) },
			{ StringTable.ToOid(199345253), StringTable.ToOid(199345247) },
			{ StringTable.ToOid(199366686), StringTable.ToOid(199345232) },
			{ StringTable.ToOid(199366757), StringTable.ToOid(199346097) },
			{ StringTable.ToOid(199346064), StringTable.ToOid(199346058) },
			{ StringTable.ToOid(199367600), StringTable.ToOid(199346155) },
			{ StringTable.ToOid(199346139), StringTable.ToOid(199346125) },
			{ StringTable.ToOid(199345983), StringTable.ToOid(199345969) },
			{ StringTable.ToOid(199345946), StringTable.ToOid(199345932) },
			{ StringTable.ToOid(199346024), StringTable.ToOid(199346018) },
			{ StringTable.ToOid(199346007), StringTable.ToOid(199345993) },
			{ StringTable.ToOid(199345854), StringTable.ToOid(199345840) },
			{ StringTable.ToOid(199345825), StringTable.ToOid(199345819) },
			{ StringTable.ToOid(199345805), StringTable.ToOid(199345799) },
			{ StringTable.ToOid(199345913), StringTable.ToOid(199345907) },
			{ StringTable.ToOid(199367552), StringTable.ToOid(199345888) },
			{ StringTable.ToOid(199367635), StringTable.ToOid(199345874) },
			{ StringTable.ToOid(199367458), StringTable.ToOid(199345724) },
			{ StringTable.ToOid(199367542), StringTable.ToOid(199345707) },
			{ StringTable.ToOid(199367488), StringTable.ToOid(199345680) },
			{ StringTable.ToOid(199345670), StringTable.ToOid(199345784) },
			{ StringTable.ToOid(199345767), StringTable.ToOid(199345753) },
			{ StringTable.ToOid(199371487), StringTable.ToOid(199345736) },
			{ StringTable.ToOid(199344575), StringTable.ToOid(199344561) },
			{ StringTable.ToOid(199344549), StringTable.ToOid(199344543) },
			{ StringTable.ToOid(199344527), StringTable.ToOid(199344513) },
			{ StringTable.ToOid(199344629), StringTable.ToOid(199344623) },
			{ StringTable.ToOid(199344610), StringTable.ToOid(199344596) },
			{ StringTable.ToOid(199344437), StringTable.ToOid(199344431) },
			{ StringTable.ToOid(199344418), StringTable.ToOid(199344404) },
			{ StringTable.ToOid(199344395), StringTable.ToOid(199344509) },
			{ StringTable.ToOid(199344496), StringTable.ToOid(199362194) },
			{ StringTable.ToOid(199344490), StringTable.ToOid(199344476) },
			{ StringTable.ToOid(199344460), StringTable.ToOid(199344454) },
			{ StringTable.ToOid(199344305), StringTable.ToOid(199344299) },
			{ StringTable.ToOid(199344276), StringTable.ToOid(199344270) },
			{ StringTable.ToOid(199344383), StringTable.ToOid(199344369) },
			{ StringTable.ToOid(199344349), StringTable.ToOid(199344343) },
			{ StringTable.ToOid(199344327), StringTable.ToOid(199344185) },
			{ StringTable.ToOid(199344179), StringTable.ToOid(199344165) },
			{ StringTable.ToOid(199344145), StringTable.ToOid(199344139) },
			{ StringTable.ToOid(199344247), StringTable.ToOid(199344233) },
			{ StringTable.ToOid(199478995), StringTable.ToOid(199344211) },
			{ StringTable.ToOid(199344193), StringTable.ToOid(199345083) },
			{ StringTable.ToOid(199345069), StringTable.ToOid(199345063) },
			{ StringTable.ToOid(199345040), StringTable.ToOid(199345034) },
			{ StringTable.ToOid(199345136), StringTable.ToOid(199345130) },
			{ StringTable.ToOid(199345115), StringTable.ToOid(199345101) },
			{ StringTable.ToOid(199345095), StringTable.ToOid(199344953) },
			{ StringTable.ToOid(199344947), StringTable.ToOid(199344933) },
			{ StringTable.ToOid(199344927), StringTable.ToOid(199344913) },
			{ StringTable.ToOid(199344898), StringTable.ToOid(199345012) },
			{ StringTable.ToOid(199367404), StringTable.ToOid(199344981) },
			{ StringTable.ToOid(199367230), StringTable.ToOid(199344969) },
			{ StringTable.ToOid(199367176), StringTable.ToOid(199344816) },
			{ StringTable.ToOid(199367258), StringTable.ToOid(199344789) },
			{ StringTable.ToOid(199370148), StringTable.ToOid(199344893) },
			{ StringTable.ToOid(199370230), StringTable.ToOid(199344883) },
			{ StringTable.ToOid(199370176), StringTable.ToOid(199344866) },
			{ StringTable.ToOid(199370002), StringTable.ToOid(199344847) },
			{ StringTable.ToOid(199344699), StringTable.ToOid(199344685) },
			{ StringTable.ToOid(199344669), StringTable.ToOid(199344663) },
			{ StringTable.ToOid(199344642), StringTable.ToOid(199344756) },
			{ StringTable.ToOid(199370076), StringTable.ToOid(199344747) },
			{ StringTable.ToOid(199369900), StringTable.ToOid(199344730) },
			{ StringTable.ToOid(199369980), StringTable.ToOid(199344712) },
			{ StringTable.ToOid(199369932), StringTable.ToOid(199347647) },
			{ StringTable.ToOid(199369756), StringTable.ToOid(199347629) },
			{ StringTable.ToOid(199369836), StringTable.ToOid(199347618) },
			{ StringTable.ToOid(199370684), StringTable.ToOid(199347603) },
			{ StringTable.ToOid(199370636), StringTable.ToOid(199347588) },
			{ StringTable.ToOid(199347710), StringTable.ToOid(199347696) },
			{ StringTable.ToOid(199347687), StringTable.ToOid(199347673) },
			{ StringTable.ToOid(199347666), StringTable.ToOid(199347652) },
			{ StringTable.ToOid(199347512), StringTable.ToOid(199347506) },
			{ StringTable.ToOid(199347477), StringTable.ToOid(199347471) },
			{ StringTable.ToOid(199347578), StringTable.ToOid(199347564) },
			{ StringTable.ToOid(199347536), StringTable.ToOid(199481725) },
			{ StringTable.ToOid(199347530), StringTable.ToOid(199347388) },
			{ StringTable.ToOid(199347362), StringTable.ToOid(199347348) },
			{ StringTable.ToOid(199347448), StringTable.ToOid(199347442) },
			{ StringTable.ToOid(199347419), StringTable.ToOid(199347405) },
			{ StringTable.ToOid(199347260), StringTable.ToOid(199347254) },
			{ StringTable.ToOid(199347237), StringTable.ToOid(199347231) },
			{ StringTable.ToOid(199347218), StringTable.ToOid(199347204) },
		}) {
    }
}
/// <summary>
/// The codes T, Y and N map to Off, On and One, taken from Constants.Standard rather than
/// Constants.Messages.
/// </summary>
internal sealed class ModeCodeMapper2 : Mappers.ValueMapper {
	public ModeCodeMapper2() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Standard.Off },
			{ "enable=Y", Constants.Standard.On },
			{ "enable=N" , Constants.Standard.One },
		}) {
    }
}
/// <summary>
/// All keys and texts come from StringTable.ToOid. These key ids recur in PowerCodeMapper2,
/// BandCodeMapper2 and RegionCodeMapper2, each time with other texts, so what a key means depends
/// on the mapper.
/// </summary>
internal sealed class ToneCodeMapper2 : Mappers.ValueMapper {
	public ToneCodeMapper2() : base(
		new Dictionary<string, string> {
			{ StringTable.ToOid(199465134), StringTable.ToOid(199371001) },
			{ StringTable.ToOid(199489698), StringTable.ToOid(199363061) },
			{ StringTable.ToOid(199489690), StringTable.ToOid(199353943) },
		}) {
    }
}
/// <summary>
/// Its three keys are the first three of BandCodeMapper2's five, paired with different text ids.
/// </summary>
internal sealed class PowerCodeMapper2 : Mappers.ValueMapper {
	public PowerCodeMapper2() : base(
		new Dictionary<string, string> {
			{ StringTable.ToOid(199489698), StringTable.ToOid(199366115) },
			{ StringTable.ToOid(199489690), StringTable.ToOid(199366100) },
			{ StringTable.ToOid(199489682), StringTable.ToOid(199366094) },
		}) {
    }
}
/// <summary>
/// Its five keys also appear, in the same order, as entries two to six of RegionCodeMapper2.
/// </summary>
internal sealed class BandCodeMapper2 : Mappers.ValueMapper {
	public BandCodeMapper2() : base(
		new Dictionary<string, string> {
			{ StringTable.ToOid(199489698), StringTable.ToOid(199348202) },
			{ StringTable.ToOid(199489690), StringTable.ToOid(199348184) },
			{ StringTable.ToOid(199489682), StringTable.ToOid(199348169) },
			{ StringTable.ToOid(199489674), StringTable.ToOid(199348030) },
			{ StringTable.ToOid(199489666), StringTable.ToOid(199348015) },
		}) {
    }
}
/// <summary>
/// All twelve pairs are resolved through StringTable.ToOid in the constructor. A lookup that
/// throws, or one that yields a duplicate key, therefore surfaces when the mapper is instantiated
/// rather than when a value is mapped.
/// </summary>
internal sealed class RegionCodeMapper2 : Mappers.ValueMapper {
	public RegionCodeMapper2() : base(
		new Dictionary<string, string> {
			{ StringTable.ToOid(199465134), StringTable.ToOid(199363677) },
			{ StringTable.ToOid(199489698), StringTable.ToOid(199351478) },
			{ StringTable.ToOid(199489690), StringTable.ToOid(199351463) },
			{ StringTable.ToOid(199489682), StringTable.ToOid(199351444) },
			{ StringTable.ToOid(199489674), StringTable.ToOid(199351429) },
			{ StringTable.ToOid(199489666), StringTable.ToOid(199351546) },
			{ StringTable.ToOid(199489786), StringTable.ToOid(199351531) },
			{ StringTable.ToOid(199489778), StringTable.ToOid(199351512) },
			{ StringTable.ToOid(199489770), StringTable.ToOid(199351497) },
			{ StringTable.ToOid(199465984), StringTable.ToOid(199351358) },
			{ StringTable.ToOid(199490076), StringTable.ToOid(199351343) },
			{ StringTable.ToOid(199490058), StringTable.ToOid(199351324) },
		}) {
    }
}
/// <summary>
/// Allowed on classes only and more than once per class, so a single class can carry several tags.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
internal sealed class TagAttribute : System.Attribute {
	private string tag;
	/// <summary>
	/// Rejects a null id with ArgumentNullException before storing it; an empty or blank id is
	/// accepted as given.
	/// </summary>
	public TagAttribute(string id) {
		this.SetTag(id ?? throw new ArgumentNullException(nameof(id)));
	}
	/// <summary>
	/// Returns the id passed to the constructor. The setter is private, so the tag cannot change
	/// after the attribute is built.
	/// </summary>
	public string Tag() { return tag; }
	private void SetTag(string value) { this.tag = value; }
}
/// <summary>
/// Each of the five codes N, Y, R, T and O maps to a different L2/LR message.
/// </summary>
internal sealed class SquelchCodeMapper2 : Mappers.ValueMapper {
	public SquelchCodeMapper2() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Messages.L2MKW },
			{ "enable=Y", Constants.Messages.L2R },
			{ "enable=R", Constants.Messages.L2MKW_L2R },
			{ "enable=T", Constants.Messages.L2MKW_NoEcho },
			{ "enable=O", Constants.Messages.LR },
		}) {
    }
}
/// <summary>
/// Off comes from Constants.Standard, while the two military texts come from Constants.Messages.
/// </summary>
internal sealed class ScanCodeMapper : Mappers.ValueMapper {
	public ScanCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Standard.Off },
			{ "enable=Y", Constants.Messages.Active_Military },
			{ "enable=R", Constants.Messages.Passive_Military },
		}) {
    }
}
/// <summary>
/// Maps codes to column-header texts from Constants.Tables rather than to message values, then adds
/// six ToOid-built pairs. Five of those key ids recur in TimeoutCodeMapper2 with different texts.
/// </summary>
internal sealed class SettingCodeMapper : Mappers.ValueMapper {
	public SettingCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Tables.ColumnHeaders.Standard_v1_0 },
			{ "enable=Y", Constants.Tables.ColumnHeaders.Device_Address },
			{ "enable=R", Constants.Tables.ColumnHeaders.OID_v2 },
			{ "enable=T", Constants.Tables.ColumnHeaders.Prop_ID_v3 },
			{ "enable=O", Constants.Tables.ColumnHeaders.BACnet_v2 },
			{ "enable=G", Constants.Tables.ColumnHeaders.OID_v2_with_Suffix },
			{ "enable=H", Constants.Tables.ColumnHeaders.OID_with_Two_Suffix },
			{ StringTable.ToOid(199489778), StringTable.ToOid(199350753) },
			{ StringTable.ToOid(199489770), StringTable.ToOid(199350746) },
			{ StringTable.ToOid(199465984), StringTable.ToOid(199350735) },
			{ StringTable.ToOid(199490076), StringTable.ToOid(199350720) },
			{ StringTable.ToOid(199490058), StringTable.ToOid(199350581) },
			{ StringTable.ToOid(199490160), StringTable.ToOid(199350574) },
		}) {
    }
}
/// <summary>
/// Uses the same four Auto/Manual Normally Closed/Open texts as TimeoutCodeMapper2, but on codes N,
/// Y, R and T; TimeoutCodeMapper2 shifts them to Y, R, T and O.
/// </summary>
internal sealed class StepCodeMapper : Mappers.ValueMapper {
	public StepCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.HT503.MessageValues.Auto_Normally_Closed},
			{ "enable=Y", Constants.HT503.MessageValues.Auto_Normally_Open},
			{ "enable=R", Constants.HT503.MessageValues.Manual_Normally_Closed},
			{ "enable=T", Constants.HT503.MessageValues.Manual_Normally_Open},
			{ "enable=Y/N", Constants.Standard.Automatic},
		}) {
    }
}
/// <summary>
/// Combines Off, the four Auto/Manual texts, three autodetect choices on codes A, V and B, and five
/// ToOid-built pairs.
/// </summary>
internal sealed class TimeoutCodeMapper2 : Mappers.ValueMapper {
	public TimeoutCodeMapper2() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Standard.Off },
			{ "enable=Y", Constants.HT503.MessageValues.Auto_Normally_Closed },
			{ "enable=R", Constants.HT503.MessageValues.Auto_Normally_Open },
			{ "enable=T", Constants.HT503.MessageValues.Manual_Normally_Closed },
			{ "enable=O", Constants.HT503.MessageValues.Manual_Normally_Open },
			{ "enable=A", Constants.Standard.Automatic },
			{ "enable=V", Constants.Standard.Velleman_Autodetect },
			{ "enable=B", Constants.Standard.Energenie_Autodetect },
			{ StringTable.ToOid(199489770), StringTable.ToOid(199346443) },
			{ StringTable.ToOid(199465984), StringTable.ToOid(199346554) },
			{ StringTable.ToOid(199490076), StringTable.ToOid(199346535) },
			{ StringTable.ToOid(199490058), StringTable.ToOid(199346514) },
			{ StringTable.ToOid(199490160), StringTable.ToOid(199346499) },
		}) {
    }
}
/// <summary>
/// Maps O to Port_8082, and maps T to the same LR message that SquelchCodeMapper2 uses for O.
/// </summary>
internal sealed class OffsetCodeMapper : Mappers.ValueMapper {
	public OffsetCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Messages.Echo_Disabled},
			{ "enable=Y", Constants.Messages.Echo_Enabled},
			{ "enable=R", Constants.Messages.Echo_plus_LR},
			{ "enable=T", Constants.Messages.LR},
			{ "enable=O", Constants.Messages.Port_8082},
		}) {
    }
}
/// <summary>
/// Only enable=T and enable=Y are mapped, to the Modbus RTU and Modbus TCP texts.
/// </summary>
internal sealed class PairCodeMapper : Mappers.ValueMapper {
	public PairCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Standard.Modbus_RTU},
			{ "enable=Y", Constants.Standard.Modbus_TCP },
		}) {
    }
}
/// <summary>
/// Mixes interface-mode texts for T, Y and R with Off for N and three open-state texts for O, F and
/// G.
/// </summary>
internal sealed class CtcssCodeMapper : Mappers.ValueMapper {
	public CtcssCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Messages.UART_Mode},
			{ "enable=Y", Constants.Messages.OW_Mode},
			{ "enable=R", Constants.Messages.I2C_Mode},
			{ "enable=N", Constants.Messages.Off},
			{ "enable=O", Constants.Messages.Only_N2_Open},
			{ "enable=F", Constants.Messages.Only_N4_Open},
			{ "enable=G", Constants.Messages.N2_N4_Open},
		}) {
    }
}
/// <summary>
/// Three codes, T, N and Y, give the serial tunnel texts, and there is no R entry.
/// </summary>
internal sealed class VoiceCodeMapper : Mappers.ValueMapper {
	public VoiceCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=T", Constants.Messages.Transparent_TCP },
			{ "enable=N", Constants.Messages.RFC2217_Com_Port },
			{ "enable=Y", Constants.Messages.RS485_Tunnel_Server },
		}) {
    }
}
/// <summary>
/// Binds a DeviceMetric to a label and to a formatter that takes a string and a string array. All
/// three are set once in the constructor, and the setters are private, so a binding never changes
/// after it is created.
/// </summary>
internal sealed class MetricBinding {
	private DeviceMetric metric;
	private string label;
	private Func<string, string[], string> formatter;
	/// <summary>
	/// No argument is checked, so a null metric, label or formatter is stored exactly as given.
	/// </summary>
	public MetricBinding(DeviceMetric metric, string label, Func<string, string[], string> formatter) {
		this.SetMetric(metric);
		this.SetLabel(label);
		this.SetFormatter(formatter);
	}
	public DeviceMetric Metric() { return metric; }
	private void SetMetric(DeviceMetric value) { this.metric = value; }
	public string Label() { return label; }
	private void SetLabel(string value) { this.label = value; }
	/// <summary>
	/// Returns the delegate itself; callers invoke it with a string and a string array to get a
	/// string back.
	/// </summary>
	public Func<string, string[], string> Formatter() { return formatter; }
	private void SetFormatter(Func<string, string[], string> value) { this.formatter = value; }
}
/// <summary>
/// Holds a single entry: enable=N maps to GlobalML205.
/// </summary>
internal sealed class SingleCodeMapper : Mappers.ValueMapper {
	public SingleCodeMapper() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.HT503.MessageValues.GlobalML205  },
		}) {
    }
}
/// <summary>
/// Maps N to Off and Y to Modbus TCP, reusing the same Modbus_TCP constant as PairCodeMapper.
/// </summary>
internal sealed class DuplexCodeMapper2 : Mappers.ValueMapper {
	public DuplexCodeMapper2() : base(
		new Dictionary<string, string> {
			{ "enable=N", Constants.Standard.Off },
			{ "enable=Y", Constants.Standard.Modbus_TCP},
		}) {
    }
}
/// <summary>
/// Reads a fixed-width field: data that is not exactly eight characters long gets the NA message
/// instead of a number.
/// </summary>
internal sealed class HexIntegerFormatter : Mappers.IValueMapper {
	public HexIntegerFormatter() {
    }
	public string FormatValue(string data, MappingContext context) {
		// This length check also keeps the Substring below within range. A null data throws
		// NullReferenceException here.
		if (data.Length != 8) {
			return Constants.Messages.NA;
		}
		// Only the last four characters are used. For "00001234" the substring is "1234", which is
		// passed to Hex.ConvertToInt and the result rendered with ToString; the first four
		// characters are ignored.
		return Hex.ConvertToInt(data.Substring(4)).ToString();
	}
	/// <summary>
	/// The field can only be read in this direction: any attempt to turn a shown value back into
	/// device data throws NotSupportedException.
	/// </summary>
	public string ConvertToData(string displayValue, MappingContext context) {
		throw new NotSupportedException();
	}
}
/// <summary>
/// A mutable holder for one UI page's text, page, index, label, prefix and SnmpOperationBatch. Each
/// field has its own setter, they may be called in any order, and no value is validated.
/// </summary>
internal sealed class UiPageState {
	private string text;
	private UIPage page;
	private int index;
	private string label;
	private string prefix;
	private SnmpOperationBatch handler;
	/// <summary>
	/// Leaves every field at its default: null strings and handler, index 0, and the page at
	/// default(UIPage). Vendors and Devices stay null until assigned.
	/// </summary>
	public UiPageState() { }
	public string Text() {
		return this.text;
	}
	public void SetText(string value) {
		this.text = value;
	}
	public UIPage Page() {
		return this.page;
	}
	public void SetPage(UIPage value) {
		this.page = value;
	}
	public int Index() {
		return this.index;
	}
	public void SetIndex(int value) {
		this.index = value;
	}
	public string Label() {
		return this.label;
	}
	public void SetLabel(string value) {
		this.label = value;
	}
	public string Prefix() {
		return this.prefix;
	}
	public void SetPrefix(string value) {
		this.prefix = value;
	}
	public SnmpOperationBatch Handler() {
		return this.handler;
	}
	/// <summary>
	/// The vendors and device models the page applies to.
	/// </summary>
	public List<PageVendor> Vendors { get; set; }
	/// <summary>
	/// Like Vendors, this settable list starts as null, so it must be assigned before anything is
	/// added to it.
	/// </summary>
	public List<PageDevice> Devices { get; set; }
	public void SetHandler(SnmpOperationBatch value) {
		this.handler = value;
	}
	/// <summary>
	/// When the page is unset and the text is not blank, the name comes from the text with the prefix
	/// removed. Otherwise it is the enum member name of the page.
	/// </summary>
	public string GetDisplayName() {
		// Both conditions matter. Any page other than Unset always uses its enum name, and a null
		// or blank text falls through to the enum name even when the page is Unset.
		if (this.Page() == UIPage.Unset && !string.IsNullOrWhiteSpace(this.Text())) {
			// Replace removes every occurrence of the prefix, not only a leading one: text
			// "PageMain" with prefix "Page" gives "Main". Prefix must be non-null and non-empty on
			// this path, since string.Replace throws for a null or empty old value.
			return this.Text().Replace(Prefix(), string.Empty);
		}
		// For an Unset page with blank text this returns "Unset". For a value that is not a
		// defined UIPage member, Enum.GetName returns null.
		return Enum.GetName(typeof(UIPage), this.Page());
	}
}
