namespace JALVATRA.RadioTools.Common.PulseNET
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using JALVATRA.RadioTools.Devices;
	using JALVATRA.RadioTools.Utilities;

	/// <summary>
	/// Export columns that PulseNetFileProcessor reads outside its metric bindings: the same A1
	/// columns as its name, radio IP and terminal server IP bindings.
	/// </summary>
	internal static class Cols
	{
		public static readonly int OPTIONAL_RADIO_NAME_PNET = Converters.A1NameToNumber(StringTable.ToOid(199478312));
		public static readonly int RADIO_IP = Converters.A1NameToNumber(StringTable.ToOid(199478342));
		public static readonly int DEVICE_IP = Converters.A1NameToNumber(StringTable.ToOid(199478241));
	}

	internal static class HierarchyExtensions
	{
		/// <summary>The item, then each of its children's hierarchies in order (depth first).</summary>
		public static IEnumerable<RadioHierarchyItem> EnumerateHierarchy(this RadioHierarchyItem item, Func<RadioHierarchyItem, IEnumerable<RadioHierarchyItem>> children)
		{
			return new[] { item }.Concat(children(item).SelectMany(child => child.EnumerateHierarchy(children)));
		}
	}

	internal static class PNEvaluation
	{
		/// <summary>SNMP port of an APC power unit.</summary>
		public const int ApcPort = 161;
	}

	/// <summary>
	/// The value formatters of PulseNetFileProcessor's metric bindings.
	/// </summary>
	public partial class PulseNetFileProcessor
	{
		private const string SnmpPort = "161";
		private const string UnknownGroup = "Unknown";

		/// <summary>The name of the device whose serial is the key, as GenericDevice's ids use it.</summary>
		private string GetDeviceKey(string key)
		{
			return GetRowValueByKey(key).Trim('"');
		}

		/// <summary>A unit with a parent is a remote; one without is an access point (raw values).</summary>
		private static string DeviceFunction(string parentKey)
		{
			return ((int)(string.IsNullOrWhiteSpace(parentKey) ? DeviceFunctionType.AccessPoint : DeviceFunctionType.Remote)).ToString();
		}

		/// <summary>The group path, innermost group first; "Unknown" without one or with groups off.</summary>
		private string DeviceGroup(string value)
		{
			return !settings.UseGroups || string.IsNullOrWhiteSpace(value) ? UnknownGroup : ReverseBracketedPath(value);
		}

		/// <summary>The D-Link unit ID: the digits of the serial.</summary>
		private static string DeviceUnitId(string serial)
		{
			return new string(serial.Where(char.IsDigit).ToArray());
		}

		private static string DeviceApcIp(string[] row)
		{
			return row[Cols.DEVICE_IP];
		}

		/// <summary>Serial attributes ("9600,8none1") as the register's hex; other text as it is.</summary>
		private static string NbBaudRate(string attributes)
		{
			try
			{
				return NarrowbandHelper.BaudRateAttributesToHex(SerialDeviceHelper.GetBaudRateFromAttributes(attributes), SerialDeviceHelper.GetDataBitsFromAttributes(attributes),
					SerialDeviceHelper.GetParityFromAttributes(attributes), SerialDeviceHelper.GetStopBitsFromAttributes(attributes));
			}
			catch (System.Exception)
			{
				return attributes;
			}
		}

		/// <summary>A dotted address as the register's hex; an empty cell stays empty.</summary>
		private static string NbIp(string address)
		{
			return string.IsNullOrWhiteSpace(address) ? string.Empty : Hex.ConvertIpAddressToHex(address);
		}

		private static string PortAssignment(string value, string[] row)
		{
			return SnmpPort;
		}
	}
}
