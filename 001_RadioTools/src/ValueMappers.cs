/*
 * Turns raw device readings into display text and back: each mapper offers FormatValue for the
 * display direction and ConvertToData for the reverse. Most mappers are fixed string tables handed
 * to the ValueMapper base. The rest compute their result by splitting, slicing, parsing or scaling
 * the input, and six of them throw NotSupportedException from ConvertToData. Every literal comes
 * from StringTable.ToOid, so tables, patterns and format strings are keyed by numeric entries.
 * Every mapper whose code is shown ignores the MappingContext it receives. The remaining types are
 * plain data carriers: metric groups, a JSON-bound OID group, SNMP operations and batches, a list
 * of metric bindings, and the field attribute carrying a metric key.
 */
global using MetricIndexAttribute = MetricAttribute;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Collections;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Constants = JALVATRA.RadioTools.Constants;

/// <summary>
/// A tree node of metrics: Values holds the entries at this level and NestedMetrics holds child
/// groups of the same type, so the depth has no fixed limit. None of the four fields is
/// initialized, so both lists stay null until a caller assigns them, and code walking the tree must
/// check for null before iterating.
/// </summary>
internal sealed class MetricGroup
{
	private string id;

	private string name;

	private List<MetricValue> values;

	private List<MetricGroup> nestedMetrics;

	public string Id
	{
		get
		{
			return this.id;
		}
		set
		{
			this.id = value;
		}
	}

	public string Name
	{
		get
		{
			return this.name;
		}
		set
		{
			this.name = value;
		}
	}

	public List<MetricValue> Values
	{
		get
		{
			return this.values;
		}
		set
		{
			this.values = value;
		}
	}

	public List<MetricGroup> NestedMetrics
	{
		get
		{
			return this.nestedMetrics;
		}
		set
		{
			this.nestedMetrics = value;
		}
	}

	public sealed class MetricValue
	{
		private string modifier;

		private string text;

		/// <summary>
		/// The only place both parts are set together; either one can be replaced later through its
		/// property.
		/// </summary>
		public MetricValue(string modifier, string value)
		{
			this.modifier = modifier;
			this.text = value;
		}

		public string Modifier
		{
			get
			{
				return this.modifier;
			}
			set
			{
				this.modifier = value;
			}
		}

		/// <summary>
		/// Exposes the text field under the name Value; the constructor's second argument lands
		/// here.
		/// </summary>
		public string Value
		{
			get
			{
				return this.text;
			}
			set
			{
				this.text = value;
			}
		}
	}
}
/// <summary>
/// Keeps only the text before the first comma: "12,34,56" gives "12", input with no comma comes
/// back whole, and "" stays "". It works one way only, since ConvertToData throws.
/// </summary>
internal sealed class FirstFieldMapper : IValueMapper
{
	public string FormatValue(string value, MappingContext context)
	{
		// Split always returns at least one element, so index 0 exists for any non-null string; a
		// null value throws NullReferenceException here.
		return value.Split(new char[1]
		{
			','
		})[0];
	}

	public string ConvertToData(string value, MappingContext context)
	{
		throw new NotSupportedException();
	}
}
/// <summary>
/// Like most table mappers in this file, it only hands a fixed dictionary to the ValueMapper base.
/// The collection initializer calls Dictionary.Add, so adding a key equal to an existing one throws
/// ArgumentException when the mapper is constructed. Its keys are the first four of the shared run
/// of StringTable keys that ModelNameMapper.GetAcceptableDataValues lists in order.
/// </summary>
internal sealed class StatusCodeMapper2 : ValueMapper
{
	public StatusCodeMapper2()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199478290)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199478273)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199477384)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199349639)
				}
			})
	{
	}
}
/// <summary>
/// A two-entry table using the first two keys of the shared run.
/// </summary>
internal sealed class ModeCodeMapper : ValueMapper
{
	public ModeCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199371335)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199371346)
				}
			})
	{
	}
}
/// <summary>
/// A shape for Newtonsoft.Json. The JsonProperty attributes bind the JSON keys "_class", "name" and
/// "oids" to these properties, so renaming a property leaves the JSON key unchanged, while editing
/// an attribute string changes which key fills it. A property whose key is absent from the JSON
/// stays null.
/// </summary>
internal sealed class OidGroup
{
	private string classType;

	private string displayName;

	private List<DataDefinitionEntry> oidItems;

	[JsonProperty("_class")]
	public string ClassType
	{
		get
		{
			return this.classType;
		}
		set
		{
			this.classType = value;
		}
	}

	[JsonProperty("name")]
	public string DisplayName
	{
		get
		{
			return this.displayName;
		}
		set
		{
			this.displayName = value;
		}
	}

	[JsonProperty("oids")]
	public List<DataDefinitionEntry> OidItems
	{
		get
		{
			return this.oidItems;
		}
		set
		{
			this.oidItems = value;
		}
	}
}
/// <summary>
/// Reports the complement to 100 of an integer reading: "30" becomes "70", "0" becomes "100", and
/// "130" becomes "-30", since nothing clamps the result. Text that int.TryParse rejects, such as
/// "12.5" or "", yields Constants.Messages.NA instead.
/// </summary>
internal sealed class RemainderPercentMapper : IValueMapper
{
	public string FormatValue(string value, MappingContext context)
	{
		int result;
		if (!int.TryParse(value, out result))
		{
			return Constants.Messages.NA;
		}
		return (100 - result).ToString();
	}

	public string ConvertToData(string value, MappingContext context)
	{
		throw new NotSupportedException();
	}
}
internal sealed class BandCodeMapper : ValueMapper
{
	public BandCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199349283)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199349270)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199349253)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199475583)
				}
			})
	{
	}
}
internal sealed class PowerCodeMapper : ValueMapper
{
	public PowerCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199350871)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199350856)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199350850)
				}
			})
	{
	}
}
internal sealed class HexRegexMapper : IValueMapper
{
	public string FormatValue(string value, MappingContext context)
	{
		// Works in four steps. The input goes through CheckForHexEncodedString, every occurrence
		// of one StringTable string is removed, a StringTable pattern is matched, and the named
		// group's text is trimmed. When the pattern does not match, Groups[name].Value is the
		// empty string, so the method returns "" rather than throwing.
		return Regex.Match(FreeWaveHelper.CheckForHexEncodedString(value).Replace(StringTable.ToOid(199371040), string.Empty), StringTable.ToOid(199371031)).Groups[StringTable.ToOid(199371120)].Value.Trim();
	}

	public string ConvertToData(string value, MappingContext context)
	{
		throw new NotSupportedException();
	}
}
/// <summary>
/// Its keys start at the second entry of the shared run and run through the sixth.
/// </summary>
internal sealed class ChannelCodeMapper : ValueMapper
{
	public ChannelCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199350263)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199350250)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199350238)
				},
				{
					StringTable.ToOid(199489674),
					StringTable.ToOid(199350224)
				},
				{
					StringTable.ToOid(199489666),
					StringTable.ToOid(199350218)
				}
			})
	{
	}
}
/// <summary>
/// Every key maps to the identical StringTable entry, so each of these five strings maps to itself.
/// </summary>
internal sealed class IdentityCodeMapper : ValueMapper
{
	public IdentityCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199350375),
					StringTable.ToOid(199350375)
				},
				{
					StringTable.ToOid(199350360),
					StringTable.ToOid(199350360)
				},
				{
					StringTable.ToOid(199350349),
					StringTable.ToOid(199350349)
				},
				{
					StringTable.ToOid(199350338),
					StringTable.ToOid(199350338)
				},
				{
					StringTable.ToOid(199351223),
					StringTable.ToOid(199351223)
				}
			})
	{
	}
}
/// <summary>
/// Shifts the decimal point one place in each direction: FormatValue turns "125" into 12.5 and
/// ConvertToData turns "12.5" into 125, each written with the same StringTable format string.
/// NumberStyles.AllowDecimalPoint alone admits only digits and one point, so a sign, a thousands
/// separator or surrounding spaces fail the parse, and the input is then returned untouched.
/// </summary>
internal sealed class DecimalTenthMapper : IValueMapper
{
	public string FormatValue(string value, MappingContext context)
	{
		if (!decimal.TryParse(value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var result))
		{
			return value;
		}
		return (result / new decimal(10)).ToString(StringTable.ToOid(199362200), CultureInfo.InvariantCulture);
	}

	public string ConvertToData(string value, MappingContext context)
	{
		if (!decimal.TryParse(value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var result))
		{
			return value;
		}
		return (result * new decimal(10)).ToString(StringTable.ToOid(199362200));
	}
}
/// <summary>
/// Pairs six raw values with six display values through matching if-chains. FormatValue and
/// ConvertToData walk the same six pairs in opposite directions, so a value produced by one method
/// comes back unchanged from the other. Any input outside the six passes through as is.
/// </summary>
internal sealed class ModelNameMapper : IValueMapper, IEnumerationMapper
{
	public string FormatValue(string value, MappingContext context)
	{
		// Example: the string for entry 199490076 formats to the string for entry 199478312, and
		// ConvertToData maps that string back to entry 199490076.
		if (value == StringTable.ToOid(199490076))
		{
			return StringTable.ToOid(199478312);
		}
		if (value == StringTable.ToOid(199490058))
		{
			return StringTable.ToOid(199459049);
		}
		if (value == StringTable.ToOid(199490160))
		{
			return StringTable.ToOid(199479230);
		}
		if (value == StringTable.ToOid(199490143))
		{
			return StringTable.ToOid(199478937);
		}
		if (value == StringTable.ToOid(199490117))
		{
			return StringTable.ToOid(199478342);
		}
		if (value == StringTable.ToOid(199460257))
		{
			return StringTable.ToOid(199477205);
		}
		return value;
	}

	public string ConvertToData(string value, MappingContext context)
	{
		if (value == StringTable.ToOid(199478312))
		{
			return StringTable.ToOid(199490076);
		}
		if (value == StringTable.ToOid(199459049))
		{
			return StringTable.ToOid(199490058);
		}
		if (value == StringTable.ToOid(199479230))
		{
			return StringTable.ToOid(199490160);
		}
		if (value == StringTable.ToOid(199478937))
		{
			return StringTable.ToOid(199490143);
		}
		if (value == StringTable.ToOid(199478342))
		{
			return StringTable.ToOid(199490117);
		}
		if (value == StringTable.ToOid(199477205))
		{
			return StringTable.ToOid(199460257);
		}
		return value;
	}

	/// <summary>
	/// Sixteen entries: the shared run of ten keys used by the table mappers, followed by the six
	/// raw values that FormatValue recognizes.
	/// </summary>
	public IEnumerable<string> GetAcceptableDataValues(MappingContext context)
	{
		return new string[16]
		{
			StringTable.ToOid(199465134),
			StringTable.ToOid(199489698),
			StringTable.ToOid(199489690),
			StringTable.ToOid(199489682),
			StringTable.ToOid(199489674),
			StringTable.ToOid(199489666),
			StringTable.ToOid(199489786),
			StringTable.ToOid(199489778),
			StringTable.ToOid(199489770),
			StringTable.ToOid(199465984),
			StringTable.ToOid(199490076),
			StringTable.ToOid(199490058),
			StringTable.ToOid(199490160),
			StringTable.ToOid(199490143),
			StringTable.ToOid(199490117),
			StringTable.ToOid(199460257)
		};
	}

	/// <summary>
	/// Same sixteen positions as GetAcceptableDataValues. The first ten are listed identically, and
	/// each of the last six is the display form of the raw value at the same index there.
	/// </summary>
	public IEnumerable<string> GetPossibleFormattedValues(MappingContext context)
	{
		return new string[16]
		{
			StringTable.ToOid(199465134),
			StringTable.ToOid(199489698),
			StringTable.ToOid(199489690),
			StringTable.ToOid(199489682),
			StringTable.ToOid(199489674),
			StringTable.ToOid(199489666),
			StringTable.ToOid(199489786),
			StringTable.ToOid(199489778),
			StringTable.ToOid(199489770),
			StringTable.ToOid(199465984),
			StringTable.ToOid(199478312),
			StringTable.ToOid(199459049),
			StringTable.ToOid(199479230),
			StringTable.ToOid(199478937),
			StringTable.ToOid(199478342),
			StringTable.ToOid(199477205)
		};
	}
}
/// <summary>
/// Three keys, run entries two through four.
/// </summary>
internal sealed class ErrorCodeMapper2 : ValueMapper
{
	public ErrorCodeMapper2()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199349979)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199349961)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199349822)
				}
			})
	{
	}
}
internal sealed class NarrowbandModelMapper : IValueMapper
{
	public string FormatValue(string value, MappingContext context)
	{
		// Only the exact NotSupportedMessage text short-circuits to NotSupported; any other text
		// goes through DetectModel.
		Constants.NarrowbandModel narrowbandModel = (value == Constants.Messages.NotSupportedMessage) ? Constants.NarrowbandModel.NotSupported : Constants.NarrowbandModel.Unknown;
		if (narrowbandModel == Constants.NarrowbandModel.Unknown)
		{
			narrowbandModel = NarrowbandHelper.DetectModel(value);
		}
		// Only an SDx result whose text also matches the StringTable pattern is rewritten, into a
		// StringTable prefix followed by the value's first character. Every other value, including
		// NotSupported, is returned as received.
		if (narrowbandModel == Constants.NarrowbandModel.SDx && Regex.IsMatch(value, StringTable.ToOid(199354173)))
		{
			return StringTable.ToOid(199478903) + value[0];
		}
		return value;
	}

	public string ConvertToData(string value, MappingContext context)
	{
		throw new NotSupportedException();
	}
}
/// <summary>
/// The largest table here, with 21 keys: all sixteen strings that ModelNameMapper accepts as data,
/// in the same order, followed by five keys of its own.
/// </summary>
internal sealed class ProductCodeMapper : ValueMapper
{
	public ProductCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199477041)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199360786)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199360769)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199360884)
				},
				{
					StringTable.ToOid(199489674),
					StringTable.ToOid(199360874)
				},
				{
					StringTable.ToOid(199489666),
					StringTable.ToOid(199360856)
				},
				{
					StringTable.ToOid(199489786),
					StringTable.ToOid(199360846)
				},
				{
					StringTable.ToOid(199489778),
					StringTable.ToOid(199360700)
				},
				{
					StringTable.ToOid(199489770),
					StringTable.ToOid(199360685)
				},
				{
					StringTable.ToOid(199465984),
					StringTable.ToOid(199360674)
				},
				{
					StringTable.ToOid(199490076),
					StringTable.ToOid(199360659)
				},
				{
					StringTable.ToOid(199490058),
					StringTable.ToOid(199360643)
				},
				{
					StringTable.ToOid(199490160),
					StringTable.ToOid(199360759)
				},
				{
					StringTable.ToOid(199490143),
					StringTable.ToOid(199360747)
				},
				{
					StringTable.ToOid(199490117),
					StringTable.ToOid(199360733)
				},
				{
					StringTable.ToOid(199460257),
					StringTable.ToOid(199360727)
				},
				{
					StringTable.ToOid(199360801),
					StringTable.ToOid(199360713)
				},
				{
					StringTable.ToOid(199360706),
					StringTable.ToOid(199360565)
				},
				{
					StringTable.ToOid(199360558),
					StringTable.ToOid(199360545)
				},
				{
					StringTable.ToOid(199360538),
					StringTable.ToOid(199360525)
				},
				{
					StringTable.ToOid(199475925),
					StringTable.ToOid(199360518)
				}
			})
	{
	}
}
/// <summary>
/// Seven keys taken non-contiguously from the shared run; the fourth, sixth, eighth, ninth and
/// tenth run entries are not keys here.
/// </summary>
internal sealed class RegionCodeMapper : ValueMapper
{
	public RegionCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199374243)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199374227)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199374213)
				},
				{
					StringTable.ToOid(199489674),
					StringTable.ToOid(199374320)
				},
				{
					StringTable.ToOid(199489786),
					StringTable.ToOid(199374308)
				},
				{
					StringTable.ToOid(199490076),
					StringTable.ToOid(199374291)
				},
				{
					StringTable.ToOid(199490058),
					StringTable.ToOid(199366022)
				}
			})
	{
	}
}
/// <summary>
/// Its first value is the same StringTable entry that ProductCodeMapper gives its first key and
/// that HexAddressMapper uses as its fallback label.
/// </summary>
internal sealed class TransmitCodeMapper : ValueMapper
{
	public TransmitCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199477041)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199348102)
				}
			})
	{
	}
}
/// <summary>
/// Its two values are the same entries that HexFlagMapper prints for the enabled and disabled
/// states.
/// </summary>
internal sealed class DuplexCodeMapper : ValueMapper
{
	public DuplexCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199371166)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199370716)
				}
			})
	{
	}
}
/// <summary>
/// Maps its first key to the same entry that BandwidthCodeMapper and PowerStateCodeMapper use for
/// that key.
/// </summary>
internal sealed class SquelchCodeMapper : ValueMapper
{
	public SquelchCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199362426)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199364226)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199364337)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199364324)
				}
			})
	{
	}
}
/// <summary>
/// Pairs the first run key with the seventh, skipping the five between them.
/// </summary>
internal sealed class ToneCodeMapper : ValueMapper
{
	public ToneCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199374773)
				},
				{
					StringTable.ToOid(199489786),
					StringTable.ToOid(199374762)
				}
			})
	{
	}
}
/// <summary>
/// Covers the first nine entries of the shared run in order, stopping before 199465984.
/// </summary>
internal sealed class BaudCodeMapper : ValueMapper
{
	public BaudCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199363677)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199348462)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199348544)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199348594)
				},
				{
					StringTable.ToOid(199489674),
					StringTable.ToOid(199348513)
				},
				{
					StringTable.ToOid(199489666),
					StringTable.ToOid(199348442)
				},
				{
					StringTable.ToOid(199489786),
					StringTable.ToOid(199348426)
				},
				{
					StringTable.ToOid(199489778),
					StringTable.ToOid(199348282)
				},
				{
					StringTable.ToOid(199489770),
					StringTable.ToOid(199348266)
				}
			})
	{
	}
}
internal sealed class TimeoutCodeMapper : ValueMapper
{
	public TimeoutCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199354020)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199354015)
				}
			})
	{
	}
}
/// <summary>
/// Uses run entries two through five.
/// </summary>
internal sealed class RetryCodeMapper : ValueMapper
{
	public RetryCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199362680)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199362671)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199362658)
				},
				{
					StringTable.ToOid(199489674),
					StringTable.ToOid(199362642)
				}
			})
	{
	}
}
/// <summary>
/// Its first value is the entry that BandCodeMapper maps its fourth key to.
/// </summary>
internal sealed class AddressCodeMapper : ValueMapper
{
	public AddressCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199475583)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199374461)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199374443)
				},
				{
					StringTable.ToOid(199489674),
					StringTable.ToOid(199374420)
				}
			})
	{
	}
}
internal sealed class ChannelSpacingCodeMapper : ValueMapper
{
	public ChannelSpacingCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199486023)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199351688)
				}
			})
	{
	}
}
internal sealed class GainCodeMapper : ValueMapper
{
	public GainCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199353889)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199353877)
				}
			})
	{
	}
}
/// <summary>
/// The only mapper in this file whose base call passes a second argument, a StringTable string,
/// besides the dictionary; what that argument does is decided in the ValueMapper constructor.
/// </summary>
internal sealed class PortCodeMapper : ValueMapper
{
	public PortCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199366053)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199366046)
				}
			}, StringTable.ToOid(199362626))
	{
	}
}
/// <summary>
/// Its third value is the same entry that SyncCodeMapper gives its first key.
/// </summary>
internal sealed class ThresholdCodeMapper : ValueMapper
{
	public ThresholdCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199348148)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199348137)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199370509)
				},
				{
					StringTable.ToOid(199489674),
					StringTable.ToOid(199348126)
				},
				{
					StringTable.ToOid(199489666),
					StringTable.ToOid(199348115)
				}
			})
	{
	}
}
internal sealed class LevelCodeMapper : ValueMapper
{
	public LevelCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199351647)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199351629)
				}
			})
	{
	}
}
/// <summary>
/// Can be put only on fields, and at most once per field. Also written [MetricIndex] (the global
/// alias at the top of this file).
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
internal sealed class MetricAttribute : Attribute
{
	/// <summary>
	/// The positional constructor argument, stored once through the private SetValue; there is no
	/// public setter, so GetValue returns what the attribute usage passed.
	/// </summary>
	private string value;

	/// <summary>
	/// These three flags default to false and are set with named arguments at the usage site, e.g.
	/// [Metric("x", IsRequired = true)].
	/// </summary>
	private bool isRequired;

	private bool isReadOnly;

	private bool isHidden;

	public bool IsRequired
	{
		get
		{
			return this.isRequired;
		}
		set
		{
			this.isRequired = value;
		}
	}

	public bool IsReadOnly
	{
		get
		{
			return this.isReadOnly;
		}
		set
		{
			this.isReadOnly = value;
		}
	}

	public bool IsHidden
	{
		get
		{
			return this.isHidden;
		}
		set
		{
			this.isHidden = value;
		}
	}

	public MetricAttribute(string value)
	{
		this.SetValue(value);
	}

	public string GetValue()
	{
		return this.value;
	}

	private void SetValue(string value)
	{
		this.value = value;
	}
}
internal sealed class ModulationCodeMapper : ValueMapper
{
	public ModulationCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199365775)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199365761)
				}
			})
	{
	}
}
internal sealed class EncryptionCodeMapper : ValueMapper
{
	public EncryptionCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199347871)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199347859)
				}
			})
	{
	}
}
internal sealed class PowerLevelCodeMapper : ValueMapper
{
	public PowerLevelCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199350175)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199350701)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199363606)
				}
			})
	{
	}
}
internal sealed class SyncCodeMapper : ValueMapper
{
	public SyncCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199370509)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199370496)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199370613)
				}
			})
	{
	}
}
/// <summary>
/// Seven keys, the first seven entries of the shared run in order.
/// </summary>
internal sealed class ErrorCorrectionCodeMapper : ValueMapper
{
	public ErrorCorrectionCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199491046)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199347763)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199347750)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199347739)
				},
				{
					StringTable.ToOid(199489674),
					StringTable.ToOid(199372433)
				},
				{
					StringTable.ToOid(199489666),
					StringTable.ToOid(199347724)
				},
				{
					StringTable.ToOid(199489786),
					StringTable.ToOid(199372457)
				}
			})
	{
	}
}
/// <summary>
/// Reads a 12-character code as four slices and prints them through a four-slot StringTable format.
/// ConvertToData parses that comma-separated form back into hex text.
/// </summary>
internal sealed class HexAddressMapper : IValueMapper
{
	public string FormatValue(string value, MappingContext context)
	{
		// Any other length, including empty, yields NA before slicing, which also keeps every
		// Substring call inside the string.
		if (value.Length != 12)
		{
			return Constants.Messages.NA;
		}
		// Slices: characters 0–5 give the first number, 6–7 the second, 8–9 a two-character code
		// and 10–11 the last; 6 + 2 + 2 + 2 covers all twelve characters.
		long id = Hex.ConvertToInt64(value.Substring(0, 6));
		long middle = Hex.ConvertToInt64(value.Substring(6, 2));
		string text = value.Substring(8, 2);
		// The code is compared with two StringTable strings and replaced by one of two labels, or
		// by a third label when it equals neither. The label, not the raw code, goes into the
		// output.
		text = ((text == StringTable.ToOid(199460119)) ? StringTable.ToOid(199350331) : ((text == StringTable.ToOid(199475883)) ? StringTable.ToOid(199350470) : StringTable.ToOid(199477041)));
		long last = Hex.ConvertToInt64(value.Substring(10, 2));
		return string.Format(StringTable.ToOid(199350317), id, middle, text, last);
	}

	public string ConvertToData(string value, MappingContext context)
	{
		// Each comma-separated part is trimmed, so "1, 2, x, 3" splits into the four parts "1",
		// "2", "x" and "3".
		string[] parts = value.Split(new char[1]
		{
			','
		}).Select((string part) => part.Trim()).ToArray();
		// Exactly four parts are required; three or five parts throw a plain Exception carrying a
		// StringTable message.
		if (parts.Length != 4)
		{
			throw new Exception(StringTable.ToOid(199350292));
		}
		// int.Parse throws FormatException or OverflowException on a bad numeric part. Part 2 is
		// not parsed because it holds the label.
		int id = int.Parse(parts[0]);
		int middle = int.Parse(parts[1]);
		int last = int.Parse(parts[3]);
		// Rebuilds the hex text in the same order FormatValue reads it: the first number with
		// width argument 3, the second with 1, the code for the label, and the last with 1. Each
		// of the two known labels maps back to its code, and any other label becomes a StringTable
		// fallback code.
		return Hex.ConvertIntToHex(id, 3) + Hex.ConvertIntToHex(middle, 1) + ((!(parts[2] == StringTable.ToOid(199350331))) ? ((!(parts[2] == StringTable.ToOid(199350470))) ? StringTable.ToOid(199483782) : StringTable.ToOid(199475883)) : StringTable.ToOid(199460119)) + Hex.ConvertIntToHex(last, 1);
	}
}
/// <summary>
/// Lists the second run key before the first; the order inside a dictionary initializer does not
/// affect lookups.
/// </summary>
internal sealed class DataRateCodeMapper : ValueMapper
{
	public DataRateCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199371856)
				},
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199371850)
				}
			})
	{
	}
}
internal sealed class ParityCodeMapper : ValueMapper
{
	public ParityCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199346409)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199346402)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199346390)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199346378)
				}
			})
	{
	}
}
internal sealed class ChannelIndexMapper : ValueMapper
{
	public ChannelIndexMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199347536),
					StringTable.ToOid(199351273)
				}
			})
	{
		// After the single seeded pair, adds 32 more keys, "0" through "31". Each value is the
		// index formatted with a StringTable format string; for example, key "7" holds 7 written
		// in that format.
		for (int i = 0; i < 32; i++)
		{
			Mappings.Add(i.ToString(), i.ToString(StringTable.ToOid(199483782)));
		}
	}
}
/// <summary>
/// A list of MetricBinding filled through three Add overloads that all end in List.Add. The
/// name-only overload forwards with a null converter, and the converter-only overload supplies a
/// StringTable string as the name.
/// </summary>
internal sealed class MetricCollection : List<MetricBinding>
{
	public void Add(DeviceMetric metric, string name, Func<string, string[], string> converter)
	{
		Add(new MetricBinding(metric, name, converter));
	}

	public void Add(DeviceMetric metric, string name)
	{
		Add(metric, name, null);
	}

	public void Add(DeviceMetric metric, Func<string, string[], string> converter)
	{
		Add(new MetricBinding(metric, StringTable.ToOid(199478312), converter));
	}
}
internal sealed class PercentFormatMapper : IValueMapper
{
	public string FormatValue(string value, MappingContext context)
	{
		if (decimal.TryParse(value, out var result))
		{
			// new decimal(100, 0, 0, false, 1) is 100 at scale 1, i.e. 10.0, so this divides by
			// ten: "250" gives 25 before the StringTable format is applied. Parsing uses
			// decimal.TryParse's default style and the current culture, and any failure returns a
			// fixed StringTable string instead of the input.
			return (result / new decimal(100, 0, 0, isNegative: false, 1)).ToString(StringTable.ToOid(199372647));
		}
		return StringTable.ToOid(199484761);
	}

	public string ConvertToData(string value, MappingContext context)
	{
		throw new NotSupportedException();
	}
}
internal sealed class FlowControlCodeMapper : ValueMapper
{
	public FlowControlCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199346940)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199346926)
				}
			})
	{
	}
}
internal sealed class HexFlagMapper : IValueMapper
{
	public string FormatValue(string value, MappingContext context)
	{
		// Expects exactly four characters; any other length returns NA before slicing.
		if (value.Length != 4)
		{
			return Constants.Messages.NA;
		}
		int id = Hex.ConvertToInt(value.Substring(0, 2));
		// Only a second pair that converts to exactly 1 selects the enabled label; any other
		// value, e.g. 2 or 0, selects the disabled one.
		bool enabled = Hex.ConvertToInt(value.Substring(2, 2)) == 1;
		return string.Format(StringTable.ToOid(199350922), id, enabled ? StringTable.ToOid(199371166) : StringTable.ToOid(199370716));
	}

	public string ConvertToData(string value, MappingContext context)
	{
		throw new NotSupportedException();
	}
}
/// <summary>
/// Holds a list of operations behind a getter/setter pair. The list starts null, and the setter
/// stores the caller's list reference rather than a copy, so later changes to that list show
/// through GetOperations.
/// </summary>
internal sealed class SnmpOperationBatch
{
	private List<SnmpOperation> operations;

	public List<SnmpOperation> GetOperations()
	{
		return this.operations;
	}

	public void SetOperations(List<SnmpOperation> value)
	{
		this.operations = value;
	}
}
/// <summary>
/// Same scheme as DecimalTenthMapper but with a factor of 100: "1250" formats as 12.5 and "12.5"
/// converts back to 1250, each written with its own StringTable format string. Text that
/// AllowDecimalPoint rejects is returned unchanged.
/// </summary>
internal sealed class PercentMapper : IValueMapper
{
	public string FormatValue(string value, MappingContext context)
	{
		if (!decimal.TryParse(value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var result))
		{
			return value;
		}
		return (result / new decimal(100)).ToString(StringTable.ToOid(199371191), CultureInfo.InvariantCulture);
	}

	public string ConvertToData(string value, MappingContext context)
	{
		if (!decimal.TryParse(value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var result))
		{
			return value;
		}
		return (result * new decimal(100)).ToString(StringTable.ToOid(199371191));
	}
}
/// <summary>
/// Fifteen keys: the shared run in order, up to but not including its last entry, 199460257.
/// </summary>
internal sealed class BandwidthCodeMapper : ValueMapper
{
	public BandwidthCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199362426)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199349731)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199349716)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199349705)
				},
				{
					StringTable.ToOid(199489674),
					StringTable.ToOid(199349698)
				},
				{
					StringTable.ToOid(199489666),
					StringTable.ToOid(199349558)
				},
				{
					StringTable.ToOid(199489786),
					StringTable.ToOid(199349546)
				},
				{
					StringTable.ToOid(199489778),
					StringTable.ToOid(199349531)
				},
				{
					StringTable.ToOid(199489770),
					StringTable.ToOid(199349519)
				},
				{
					StringTable.ToOid(199465984),
					StringTable.ToOid(199349507)
				},
				{
					StringTable.ToOid(199490076),
					StringTable.ToOid(199349617)
				},
				{
					StringTable.ToOid(199490058),
					StringTable.ToOid(199349606)
				},
				{
					StringTable.ToOid(199490160),
					StringTable.ToOid(199349591)
				},
				{
					StringTable.ToOid(199490143),
					StringTable.ToOid(199349572)
				},
				{
					StringTable.ToOid(199490117),
					StringTable.ToOid(199349428)
				}
			})
	{
	}
}
/// <summary>
/// Only its first key comes from the shared run; the other two keys appear in no other table here.
/// </summary>
internal sealed class ChecksumCodeMapper : ValueMapper
{
	public ChecksumCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199490076),
					StringTable.ToOid(199350981)
				},
				{
					StringTable.ToOid(199368110),
					StringTable.ToOid(199350843)
				},
				{
					StringTable.ToOid(199350824),
					StringTable.ToOid(199350813)
				}
			})
	{
	}
}
/// <summary>
/// A mutable record of one operation, holding its type, a target name, a JSON payload and its OID
/// list, each behind a Get/Set pair. The reference fields are not initialized, so the name, payload
/// and OID list read null until they are set.
/// </summary>
internal sealed class SnmpOperation
{
	private SnmpOperationType operationType;

	private string targetName;

	private JObject payload;

	private List<SnmpOperationOID> oids;

	public SnmpOperationType GetOperationType()
	{
		return this.operationType;
	}

	public void SetOperationType(SnmpOperationType value)
	{
		this.operationType = value;
	}

	public string GetTargetName()
	{
		return this.targetName;
	}

	public void SetTargetName(string value)
	{
		this.targetName = value;
	}

	public JObject GetPayload()
	{
		return this.payload;
	}

	public void SetPayload(JObject value)
	{
		this.payload = value;
	}

	public List<SnmpOperationOID> GetOids()
	{
		return this.oids;
	}

	public void SetOids(List<SnmpOperationOID> value)
	{
		this.oids = value;
	}
}
/// <summary>
/// Three keys, run entries two through four.
/// </summary>
internal sealed class AntennaCodeMapper : ValueMapper
{
	public AntennaCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199371240)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199371228)
				},
				{
					StringTable.ToOid(199489682),
					StringTable.ToOid(199372542)
				}
			})
	{
	}
}
/// <summary>
/// Its first key is outside the shared run and is listed before the run's first key.
/// </summary>
internal sealed class ModeAliasCodeMapper : ValueMapper
{
	public ModeAliasCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199361269),
					StringTable.ToOid(199346911)
				},
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199471267)
				}
			})
	{
	}
}
/// <summary>
/// Eleven keys from the run, skipping run entries four through seven (199489682 through 199489786).
/// </summary>
internal sealed class PowerStateCodeMapper : ValueMapper
{
	public PowerStateCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199465134),
					StringTable.ToOid(199362426)
				},
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199362626)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199353699)
				},
				{
					StringTable.ToOid(199489778),
					StringTable.ToOid(199353680)
				},
				{
					StringTable.ToOid(199489770),
					StringTable.ToOid(199353533)
				},
				{
					StringTable.ToOid(199465984),
					StringTable.ToOid(199353513)
				},
				{
					StringTable.ToOid(199490076),
					StringTable.ToOid(199353493)
				},
				{
					StringTable.ToOid(199490058),
					StringTable.ToOid(199353473)
				},
				{
					StringTable.ToOid(199490160),
					StringTable.ToOid(199353586)
				},
				{
					StringTable.ToOid(199490143),
					StringTable.ToOid(199353569)
				},
				{
					StringTable.ToOid(199490117),
					StringTable.ToOid(199353557)
				}
			})
	{
	}
}
/// <summary>
/// Two keys, run entries two and three.
/// </summary>
internal sealed class DeviceTypeCodeMapper : ValueMapper
{
	public DeviceTypeCodeMapper()
		: base(new Dictionary<string, string>
			{
				{
					StringTable.ToOid(199489698),
					StringTable.ToOid(199371001)
				},
				{
					StringTable.ToOid(199489690),
					StringTable.ToOid(199363061)
				}
			})
	{
	}
}
