/*
 * Keeps per-device settings (Ethernet relay interface, SNMP and SSH credentials, configuration
 * protocol) in a delimited text file whose path comes from SettingsManager, one row per device
 * key. Reading goes LoadFile, then CreateEntryFromRuleValues, then
 * GetColumnValuesFromDeviceFileRow, which maps cells by the file's own # header, so columns may be
 * missing or reordered. Writing goes SaveFileEntries, then CreateRuleValuesFromManagedDevice, then
 * GetColumnValuesFromManagedDeviceRow, in the order of the static columns list. Find reads the
 * whole file for each lookup with a non-blank key, and Save reads it, merges the entry and
 * rewrites it completely. The AssignFromDevice overloads and CreateFromDevice fill an entry from a
 * device or from a row of values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Ethernet;

namespace JALVATRA.RadioTools.Common
{
	public static class DeviceCustomizationFile
	{
		/// <summary>
		/// The canonical column order: GenerateHeaders writes it as the header,
		/// CreateRuleValuesFromManagedDevice emits cells in it, and the string[] overload of
		/// AssignFromDevice indexes its row by it. GetColumnValuesFromDeviceFileRow reads only
		/// these columns, so a new column also needs entries in GetColumnValuesFromManagedDeviceRow
		/// and CreateEntryFromRuleValues to survive a save and reload.
		/// </summary>
		private static readonly List<string> columns = new List<string>() {
			DeviceFileColumns.COLUMN_KEY,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INSTALLED,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_IPADDRESS,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_PORT,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_0_TEXT,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_1_TEXT,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_2_TEXT,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_0_TEXT,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_1_TEXT,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_2_TEXT,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_LAST_RELAY_VALUES,
			DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_LAST_INPUT_VALUES,
			DeviceFileColumns.COLUMN_SNMPVER,
			DeviceFileColumns.COLUMN_SNMPREAD,
			DeviceFileColumns.COLUMN_SNMPWRITE,
			DeviceFileColumns.COLUMN_SNMPUSER,
			DeviceFileColumns.COLUMN_SNMPPWD,
			DeviceFileColumns.COLUMN_SNMPAUTHENTICATION,
			DeviceFileColumns.COLUMN_SNMPENCRYPTION,
			DeviceFileColumns.COLUMN_SNMPENCRYPTION_KEY,
			DeviceFileColumns.COLUMN_SSHUSERID,
			DeviceFileColumns.COLUMN_SSHPWD,
			DeviceFileColumns.COLUMN_CFGPROTO,
		};

		/// <summary>
		/// Maps each known column to its cell in one data line, finding it by its position in the
		/// file's header, which is the parameter; the parameter shadows the static list used for
		/// the loop. Header names must equal the column constants exactly, since FindIndex uses ==.
		/// Columns absent from the header get no key, and header columns not in the static list are
		/// ignored. For example, if the header lists COLUMN_KEY first and COLUMN_SNMPVER fourth,
		/// COLUMN_KEY maps to cell 0 and COLUMN_SNMPVER to cell 3. A line with fewer cells than
		/// that position throws ArgumentOutOfRangeException.
		/// </summary>
		private static Dictionary<string, string> GetColumnValuesFromDeviceFileRow(string fileLine, List<string> columns)
		{
			Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

			// Each cell is trimmed of whitespace and then of double quotes, so a quoted cell "abc"
			// reads back as abc.
			List<string> drow = fileLine.Split(new string[] { DeviceFileColumns.DELIMITER }, StringSplitOptions.None).Select(t => t.Trim().Trim('"')).ToList();

			foreach (string rule in DeviceCustomizationFile.columns)
			{
				int index = columns.FindIndex(t => t == rule);
				if (index != -1) values[rule] = drow[index];
			}

			return values;
		}

		/// <summary>
		/// Turns an entry into one string per column, and every column of the static list has a key
		/// here, so each saved row has as many cells as the header. The bool is written as true or
		/// false, which the load side reads back with StartsWith. The two last-value fields are
		/// written as uppercase hex of at least two digits: 10 becomes 0A and 300 becomes 12C.
		/// </summary>
		private static Dictionary<string, string> GetColumnValuesFromManagedDeviceRow(FileEntry entry)
		{
			return new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
			{
				{ DeviceFileColumns.COLUMN_KEY, entry.DeviceKey },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INSTALLED, entry.EthRIInstalled ? "true" : "false" },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_IPADDRESS, entry.EthRIIpAddress },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_PORT, entry.EthRIPort.ToString() },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_0_TEXT, entry.EthRIRelay0Text },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_1_TEXT, entry.EthRIRelay1Text },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_2_TEXT, entry.EthRIRelay2Text },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_0_TEXT, entry.EthRIInput0Text },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_1_TEXT, entry.EthRIInput1Text },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_2_TEXT, entry.EthRIInput2Text },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_LAST_RELAY_VALUES, entry.EthRIRelayLastValues.ToString("X2") },
				{ DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_LAST_INPUT_VALUES, entry.EthRIInputLastValues.ToString("X2") },
				{ DeviceFileColumns.COLUMN_SNMPVER, entry.SNMPVersion.ToString() },
				{ DeviceFileColumns.COLUMN_SNMPREAD, entry.SNMPReadCommunity },
				{ DeviceFileColumns.COLUMN_SNMPWRITE, entry.SNMPWriteCommunity },
				{ DeviceFileColumns.COLUMN_SNMPUSER, entry.SNMPv3Username },
				{ DeviceFileColumns.COLUMN_SNMPPWD, entry.SNMPv3Password },
				{ DeviceFileColumns.COLUMN_SNMPAUTHENTICATION, entry.SNMPv3Authentication },
				{ DeviceFileColumns.COLUMN_SNMPENCRYPTION, entry.SNMPv3Encryption },
				{ DeviceFileColumns.COLUMN_SNMPENCRYPTION_KEY, entry.SNMPv3EncryptionKey },
				{ DeviceFileColumns.COLUMN_SSHUSERID, entry.SSHUserId },
				{ DeviceFileColumns.COLUMN_SSHPWD, entry.SSHPassword },
				{ DeviceFileColumns.COLUMN_CFGPROTO, entry.ConfigurationProtocol}
			};
		}

		/// <summary>
		/// Builds an entry from a data line. It starts from CreateDefault and overrides only the
		/// fields whose column is in the file's header, so a file lacking a column keeps that
		/// field's default. The key column must be in the header, or the indexer below throws
		/// KeyNotFoundException. A numeric cell that is not blank must parse, or int.Parse throws
		/// FormatException and LoadFile stops.
		/// </summary>
		private static FileEntry CreateEntryFromRuleValues(string fileLine, List<string> moduleColumns)
		{
			Dictionary<string, string> entryValues = DeviceCustomizationFile.GetColumnValuesFromDeviceFileRow(fileLine, moduleColumns);

			FileEntry deviceCustomizationEntry = CreateDefault(entryValues[DeviceFileColumns.COLUMN_KEY]);

			// Any cell that begins with true in any case, such as TRUE, counts as installed; every
			// other value, blank included, is false.
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INSTALLED)) deviceCustomizationEntry.EthRIInstalled = entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INSTALLED].StartsWith("true", StringComparison.OrdinalIgnoreCase);
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_IPADDRESS)) deviceCustomizationEntry.EthRIIpAddress = entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_IPADDRESS];
			// A blank port cell becomes 17099, while a file with no port column keeps the 9500
			// from CreateDefault.
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_PORT)) deviceCustomizationEntry.EthRIPort = int.Parse(string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_PORT]) ? "17099" : entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_PORT]);
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_0_TEXT)) deviceCustomizationEntry.EthRIRelay0Text = entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_0_TEXT];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_1_TEXT)) deviceCustomizationEntry.EthRIRelay1Text = entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_1_TEXT];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_2_TEXT)) deviceCustomizationEntry.EthRIRelay2Text = entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_2_TEXT];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_0_TEXT)) deviceCustomizationEntry.EthRIInput0Text = entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_0_TEXT];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_1_TEXT)) deviceCustomizationEntry.EthRIInput1Text = entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_1_TEXT];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_2_TEXT)) deviceCustomizationEntry.EthRIInput2Text = entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_2_TEXT];
			// Parsed as hex to match the X2 format used on save: a cell of 0A gives 10, and a
			// blank cell gives 0.
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_LAST_RELAY_VALUES)) deviceCustomizationEntry.EthRIRelayLastValues = string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_LAST_RELAY_VALUES]) ? 0 : int.Parse(entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_LAST_RELAY_VALUES], System.Globalization.NumberStyles.HexNumber);
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_LAST_INPUT_VALUES)) deviceCustomizationEntry.EthRIInputLastValues = string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_LAST_INPUT_VALUES]) ? 0 : int.Parse(entryValues[DeviceFileColumns.COLUMN_ETHERNET_RELAY_INTERFACE_LAST_INPUT_VALUES], System.Globalization.NumberStyles.HexNumber);
			// A blank version becomes 1, the same value CreateDefault sets.
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_SNMPVER)) deviceCustomizationEntry.SNMPVersion = string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_SNMPVER]) ? 1 : int.Parse(entryValues[DeviceFileColumns.COLUMN_SNMPVER]);
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_SNMPREAD)) deviceCustomizationEntry.SNMPReadCommunity = entryValues[DeviceFileColumns.COLUMN_SNMPREAD];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_SNMPWRITE)) deviceCustomizationEntry.SNMPWriteCommunity = entryValues[DeviceFileColumns.COLUMN_SNMPWRITE];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_SNMPUSER)) deviceCustomizationEntry.SNMPv3Username = entryValues[DeviceFileColumns.COLUMN_SNMPUSER];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_SNMPPWD)) deviceCustomizationEntry.SNMPv3Password = string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_SNMPPWD]) ? string.Empty : entryValues[DeviceFileColumns.COLUMN_SNMPPWD];
			// Blank authentication and encryption cells fall back to
			// DefaultSettings.DefaultValueLabel, while blank password, key and SSH cells become
			// the empty string.
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_SNMPAUTHENTICATION)) deviceCustomizationEntry.SNMPv3Authentication = string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_SNMPAUTHENTICATION]) ? DefaultSettings.DefaultValueLabel : entryValues[DeviceFileColumns.COLUMN_SNMPAUTHENTICATION];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_SNMPENCRYPTION)) deviceCustomizationEntry.SNMPv3Encryption = string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_SNMPENCRYPTION]) ? DefaultSettings.DefaultValueLabel : entryValues[DeviceFileColumns.COLUMN_SNMPENCRYPTION];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_SNMPENCRYPTION_KEY)) deviceCustomizationEntry.SNMPv3EncryptionKey = string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_SNMPENCRYPTION_KEY]) ? string.Empty : entryValues[DeviceFileColumns.COLUMN_SNMPENCRYPTION_KEY];
			// CreateDefault sets DefaultValueLabel for the SSH user and password, but a blank cell
			// here leaves them empty.
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_SSHUSERID)) deviceCustomizationEntry.SSHUserId = string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_SSHUSERID]) ? string.Empty : entryValues[DeviceFileColumns.COLUMN_SSHUSERID];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_SSHPWD)) deviceCustomizationEntry.SSHPassword = string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_SSHPWD]) ? string.Empty : entryValues[DeviceFileColumns.COLUMN_SSHPWD];
			if (entryValues.ContainsKey(DeviceFileColumns.COLUMN_CFGPROTO)) deviceCustomizationEntry.ConfigurationProtocol = string.IsNullOrWhiteSpace(entryValues[DeviceFileColumns.COLUMN_CFGPROTO]) ? string.Empty : entryValues[DeviceFileColumns.COLUMN_CFGPROTO];

			return deviceCustomizationEntry;
		}

		/// <summary>
		/// Joins the entry's values in static column order. Null properties, such as an unset IP
		/// address, come out as empty cells through string.Join. Values are written without
		/// quoting, so a value containing DELIMITER would split into extra cells and shift the
		/// following columns on reload.
		/// </summary>
		private static string CreateRuleValuesFromManagedDevice(FileEntry entry)
		{
			List<string> values = new List<string>();

			Dictionary<string, string> entryValues = DeviceCustomizationFile.GetColumnValuesFromManagedDeviceRow(entry);

			foreach (string column in DeviceCustomizationFile.columns)
			{
				if (entryValues.ContainsKey(column)) values.Add(entryValues[column]);
			}

			return string.Join(DeviceFileColumns.DELIMITER, values);
		}

		/// <summary>
		/// Returns an empty list when the file does not exist. The first line matching
		/// COLUMNS_REGEX becomes the header, and lines before it are skipped. After it, every line
		/// that does not start with # is parsed as a data row, an empty line included. Duplicate
		/// keys are all kept, in file order.
		/// </summary>
		private static List<FileEntry> LoadFile(string fileName)
		{
			List<string> moduleColumns = null;

			List<FileEntry> entries = new List<FileEntry>();

			if (!File.Exists(fileName)) return entries;

			string[] lines = File.ReadAllLines(fileName);

			foreach (string line in lines)
			{
				// Only the first matching line is taken as the header; later matches are treated
				// like any other line.
				if (moduleColumns == null && Regex.IsMatch(line, DeviceFileColumns.COLUMNS_REGEX))
				{
					moduleColumns = new List<string>();

					// Substring(1) removes the leading '#' that GenerateHeaders writes. The header
					// is split on DELIMITER, the same as the data lines.
					moduleColumns.AddRange(line.Trim().Substring(1).Split(new string[] { DeviceFileColumns.DELIMITER }, StringSplitOptions.None).Select(t => t.Trim()));
				}
				// The header line itself starts with #, so it is not parsed as data.
				if (!line.Trim().StartsWith("#") && moduleColumns != null)
				{
					entries.Add(CreateEntryFromRuleValues(line, moduleColumns));
				}
			}

			return entries;
		}

		/// <summary>
		/// The # prefix makes LoadFile skip the header as data, and LoadFile removes it again when
		/// it reads the column names.
		/// </summary>
		private static string GenerateHeaders()
		{
			return "#" + string.Join(DeviceFileColumns.DELIMITER, columns);
		}

		/// <summary>
		/// Overwrites the file with the header and one row per entry, in list order. Columns the
		/// old file had outside the static list are not carried over, since entries do not hold
		/// them.
		/// </summary>
		private static void SaveFileEntries(string fileName, List<FileEntry> entries)
		{
			List<string> lines = new List<string>();

			lines.Add(DeviceCustomizationFile.GenerateHeaders());

			foreach (FileEntry entry in entries)
			{
				lines.Add(CreateRuleValuesFromManagedDevice(entry));
			}

			File.WriteAllLines(fileName, lines);
		}

		public static string CreateKey(string deviceSerial, string deviceModel)
		{
			// For example, serial "A12" and model "X5" give the key "A12:X5", the form the PulseNET
			// import looks up; "|" would split the key cell, as it delimits the cells.
			return deviceSerial + ":" + deviceModel;
		}

		/// <summary>
		/// Defaults for a new entry. Strings not set here, such as the relay texts and SNMP
		/// communities, stay null and are saved as empty cells.
		/// </summary>
		public static FileEntry CreateDefault(string deviceKey)
		{
			return new FileEntry()
			{
				DeviceKey = deviceKey,
				EthRIPort = 9500,
				SNMPVersion = 1,
				SSHUserId = DefaultSettings.DefaultValueLabel,
				SSHPassword = DefaultSettings.DefaultValueLabel,
				ConfigurationProtocol = "SNMP",
			};
		}

		/// <summary>
		/// deviceValues is a row in the order of the columns list. SNMPv3 credentials are
		/// copied only when the version is 3. For any other version only the communities are
		/// copied, and the other group keeps what it had.
		/// </summary>
		public static void AssignFromDevice(FileEntry entry, string[] deviceValues)
		{
			// CFGPROTO is the last column, so the row must be at least as long as the columns
			// list. Cells are used as they are, without the blank-to-default substitution applied
			// when loading the file, and a non-numeric version throws FormatException.
			entry.SNMPVersion = int.Parse(deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_SNMPVER)]);

			if (entry.SNMPVersion == 3)
			{
				entry.SNMPv3Username = deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_SNMPUSER)];
				entry.SNMPv3Password = deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_SNMPPWD)];
				entry.SNMPv3Authentication = deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_SNMPAUTHENTICATION)];
				entry.SNMPv3Encryption = deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_SNMPENCRYPTION)];
				entry.SNMPv3EncryptionKey = deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_SNMPENCRYPTION_KEY)];
			}
			else
			{
				entry.SNMPReadCommunity = deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_SNMPREAD)];
				entry.SNMPWriteCommunity = deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_SNMPWRITE)];
			}

			// The protocol and the SSH user and password are copied whatever the version.
			entry.ConfigurationProtocol = deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_CFGPROTO)];
			entry.SSHUserId = deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_SSHUSERID)];
			entry.SSHPassword = deviceValues[columns.IndexOf(DeviceFileColumns.COLUMN_SSHPWD)];
		}

		/// <summary>
		/// Only an SnmpDevice changes the entry; any other device leaves it as it was. Unlike the
		/// string[] overload, every SNMP field is copied regardless of version, and the relay
		/// fields and the key are not touched.
		/// </summary>
		public static void AssignFromDevice(FileEntry entry, GenericDevice device)
		{
			if (device is SnmpDevice)
			{
				// The version comes back as a string and must be numeric, or int.Parse throws
				// FormatException.
				entry.SNMPVersion = int.Parse(((SnmpDevice)device).GetSnmpVersion());
				entry.SNMPReadCommunity = ((SnmpDevice)device).GetSnmpReadCommunity();
				entry.SNMPWriteCommunity = ((SnmpDevice)device).GetSnmpWriteCommunity();
				entry.SNMPv3Username = ((SnmpDevice)device).GetSnmpUsername();
				entry.SNMPv3Password = ((SnmpDevice)device).GetSnmpPassword();
				entry.SNMPv3Authentication = ((SnmpDevice)device).GetSnmpAuthentication();
				entry.SNMPv3Encryption = ((SnmpDevice)device).GetSnmpEncryption();
				entry.SNMPv3EncryptionKey = ((SnmpDevice)device).GetSnmpEncryptionKey();
				entry.ConfigurationProtocol = ((SnmpDevice)device).GetConfigProtocol();
				entry.SSHUserId = ((SnmpDevice)device).GetSshUserID();
				entry.SSHPassword = ((SnmpDevice)device).GetSshPassword();
			}
		}

		/// <summary>
		/// For a device that is not an SnmpDevice, the result holds only CreateDefault's values.
		/// </summary>
		public static FileEntry CreateFromDevice(string deviceKey, GenericDevice device)
		{
			FileEntry entry = CreateDefault(deviceKey);
			AssignFromDevice(entry, device);

			return entry;
		}

		public static FileEntry Find(string deviceSerial, string deviceModel)
		{
			return DeviceCustomizationFile.Find(CreateKey(deviceSerial, deviceModel));
		}

		/// <summary>
		/// A blank key returns null without reading the file. Otherwise the whole file is read on
		/// each call, and the first entry whose key equals deviceKey exactly (case-sensitive) is
		/// returned. A missing file or an unknown key gives null.
		/// </summary>
		public static FileEntry Find(string deviceKey)
		{
			if (string.IsNullOrWhiteSpace(deviceKey)) return null;

			return DeviceCustomizationFile.LoadFile(SettingsManager.GetCustomizationListFileName()).FirstOrDefault(t => t.DeviceKey == deviceKey);
		}

		/// <summary>
		/// Reads all entries, then replaces the first one with the same key in place, or appends
		/// the entry when none matches, and rewrites the whole file. If the file exists but has no
		/// header line, LoadFile returns no entries, and the rewritten file holds only the header
		/// and this entry.
		/// </summary>
		public static void Save(FileEntry entry)
		{
			List<FileEntry> entries = DeviceCustomizationFile.LoadFile(SettingsManager.GetCustomizationListFileName());

			FileEntry present = entries.FirstOrDefault(t => t.DeviceKey == entry.DeviceKey);

			// IndexOf finds present by reference, since FileEntry does not override Equals, so the
			// replacement keeps the old row's position.
			if (present != null)
				entries[entries.IndexOf(present)] = entry;
			else
				entries.Add(entry);

			DeviceCustomizationFile.SaveFileEntries(SettingsManager.GetCustomizationListFileName(), entries);
		}

		/// <summary>
		/// Loads from the configured file; the same header and missing-file rules apply.
		/// </summary>
		public static List<FileEntry> LoadFile()
		{
			return DeviceCustomizationFile.LoadFile(SettingsManager.GetCustomizationListFileName());
		}

		/// <summary>
		/// One row of the file, held as plain properties with no checks of its own; values are
		/// checked only when parsed from the file.
		/// </summary>
		public class FileEntry
		{
			public FileEntry()
			{
			}

			public string DeviceKey { get; set; }
			public bool EthRIInstalled { get; set; }
			public string EthRIIpAddress { get; set; }
			public int EthRIPort { get; set; }
			public string EthRIRelay0Text { get; set; }
			public string EthRIRelay1Text { get; set; }
			public string EthRIRelay2Text { get; set; }
			public string EthRIInput0Text { get; set; }
			public string EthRIInput1Text { get; set; }
			public string EthRIInput2Text { get; set; }
			/// <summary>
			/// Stored in the file as hex, written with X2 and read back with HexNumber.
			/// </summary>
			public int EthRIRelayLastValues { get; set; }
			public int EthRIInputLastValues { get; set; }
			/// <summary>
			/// CreateDefault sets 1, and the string[] overload of AssignFromDevice treats 3 as the
			/// SNMPv3 case.
			/// </summary>
			public int SNMPVersion { get; set; }
			public string SNMPReadCommunity { get; set; }
			public string SNMPWriteCommunity { get; set; }
			public string SNMPv3Username { get; set; }
			public string SNMPv3Password { get; set; }
			public string SNMPv3Authentication { get; set; }
			public string SNMPv3Encryption { get; set; }
			public string SNMPv3EncryptionKey { get; set; }
			public string SSHUserId { get; set; }
			public string SSHPassword { get; set; }
			public string ConfigurationProtocol { get; set; }
		}
	}
}
