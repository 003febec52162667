using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// The legacy device list: one device a line, its values split by the device data delimiter.
    /// A row is known by the id of the device it holds, and its parent by that device's parent id.
    /// </summary>
    public partial class DeviceFile
    {
        /// <summary>
        /// Column positions of the leading values, as the setup metrics bind them.
        /// </summary>
        public const int COLUMN_NAME = 0;
        public const int COLUMN_TYPE = 1;
        public const int COLUMN_IPADDRESS = 2;
        public const int COLUMN_PORT = 3;
        public const int COLUMN_MODEL = 4;
        public const int COLUMN_SNMPREAD = 5;
        public const int COLUMN_SNMPWRITE = 6;
        public const int COLUMN_PARENT = 7;
        public const int COLUMN_RELATIONSHIP = 8;
        public const int COLUMN_SERIAL = 9;
        public const int COLUMN_PARENTSERIAL = 10;
        public const int COLUMN_DEVICEGROUP = 11;
        public const int COLUMN_SNMPVER = 12;

        /// <summary>
        /// The child part of a "device:address" id that stands for no address.
        /// </summary>
        public static readonly string NoAddress = Constants.Messages.NA;

        private static readonly string Delimiter = StringTable.ToOid(199477213);

        public DeviceFile(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }

        public bool Exists => File.Exists(FileName);

        public void EnsureFileExists()
        {
            File.AppendAllText(FileName, string.Empty);
        }

        public static string[] SplitDeviceLine(string line)
        {
            return line.Split(new[] {Delimiter}, StringSplitOptions.None).Select(UnescapeCommas).ToArray();
        }

        public static string JoinDeviceLine(IEnumerable<string> values)
        {
            return string.Join(Delimiter, values.Select(EscapeCommas));
        }

        /// <summary>
        /// A missing file reads as an empty list; blank lines are skipped.
        /// </summary>
        public IEnumerable<string[]> ReadDeviceList()
        {
            if (!Exists)
            {
                return Enumerable.Empty<string[]>();
            }
            return File.ReadAllLines(FileName).Where(l => !string.IsNullOrWhiteSpace(l)).Select(SplitDeviceLine).ToList();
        }

        public void SaveDeviceList(IEnumerable<string[]> rows)
        {
            File.WriteAllLines(FileName, rows.Select(JoinDeviceLine));
        }

        /// <summary>
        /// The line of the device with the given id, and, when an address is given, that IP
        /// address. None found gives null, or throws when throwOnError is set.
        /// </summary>
        public string ReadDeviceLine(string deviceId, string address, bool throwOnError)
        {
            string[] row = ReadDeviceList().FirstOrDefault(r => GetDeviceId(r) == deviceId && (address == null || r.ElementAtOrDefault(COLUMN_IPADDRESS) == address));
            if (row == null && throwOnError)
            {
                throw new Exception($"Unable to find device with id: {deviceId}");
            }
            return row == null ? null : JoinDeviceLine(row);
        }

        /// <summary>
        /// Every descendant of the device, depth first: each child followed by its own children.
        /// </summary>
        public IEnumerable<string[]> GetAllChildren(string deviceId)
        {
            var devices = ReadDeviceList().Select(r => Tuple.Create(r, CreateDevice(r))).Where(t => t.Item2 != null).ToList();
            return GetAllChildren(deviceId, devices);
        }

        private static IEnumerable<string[]> GetAllChildren(string deviceId, List<Tuple<string[], GenericDevice>> devices)
        {
            foreach (var child in devices.Where(t => t.Item2.ParentId == deviceId))
            {
                yield return child.Item1;
                foreach (string[] grandChild in GetAllChildren(child.Item2.Id, devices))
                {
                    yield return grandChild;
                }
            }
        }

        public void RemoveFromFile(IEnumerable<string> deviceIds)
        {
            List<string> ids = deviceIds.ToList();
            SaveDeviceList(ReadDeviceList().Where(r => !ids.Contains(GetDeviceId(r))).ToList());
        }

        /// <summary>
        /// Replaces the line of the same device, or adds the line at the end.
        /// </summary>
        public void SaveDevice(string[] row)
        {
            string id = GetDeviceId(row);
            List<string[]> rows = ReadDeviceList().ToList();
            int index = rows.FindIndex(r => GetDeviceId(r) == id);
            if (index >= 0)
            {
                rows[index] = row;
            }
            else
            {
                rows.Add(row);
            }
            SaveDeviceList(rows);
        }

        private static string GetDeviceId(string[] row)
        {
            return CreateDevice(row)?.Id;
        }

        /// <summary>
        /// Rows of unsupported devices give null.
        /// </summary>
        private static GenericDevice CreateDevice(string[] row)
        {
            try
            {
                return GenericDevice.CreateFromData(JoinDeviceLine(row));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
