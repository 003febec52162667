/*
 * Converts tab-separated device export lines into device-file rows. GetConvertedDeviceValues
 * splits each non-blank line and passes the columns to GetDeviceValues, which picks a conversion
 * from the model text and returns a row or null. PMP-style models are built column by column by
 * convertPMPDevice or convertPMP450Device, with fixed trailing sections appended. Other recognised
 * families are described by ElementsHashMap lists that pair device metrics with column letters and
 * converter lambdas, and GetValuesFromHashMap serializes them. Parent lookups share the
 * serialnumbers cache, and a final pass fills the model column of selected rows from rows with a
 * matching serial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Common {
    public partial class PulseNet2DeviceValuesConverter {
        public const string ColumnSeparator = "|";
        /// <summary>
        /// Joins the reversed parts of a colon-separated group path in reverseAndMergeGroup.
        /// </summary>
        public const string GroupSeparator = ",";
        private readonly DefaultSettings settings;
        /// <summary>
        /// Raw export lines kept as given; getSerialNumberFromDB rescans them for every parent
        /// serial that is not yet cached.
        /// </summary>
        private readonly string[] importedLines;
        /// <summary>
        /// Cache from a serial (the third tab column) to the first tab column of the line that
        /// carries it. Only successful lookups are stored, so a serial that is never found is
        /// searched for again on every call.
        /// </summary>
        private readonly Dictionary<string, string> serialnumbers = new Dictionary<string, string>();

        /// <summary>
        /// Stores both arguments as given, with no validation; lines must be set before
        /// GetConvertedDeviceValues or any parent lookup runs.
        /// </summary>
        public PulseNet2DeviceValuesConverter(string[] lines, DefaultSettings settings) {
            this.importedLines = lines;
            this.settings = settings;
        }

        /// <summary>
        /// Rows are returned in input order, and blank or unconvertible lines are left out. Rows
        /// can differ in length because the PMP paths append sections of different sizes.
        /// </summary>
        public IEnumerable<IList<string>> GetConvertedDeviceValues() {
            List<IList<string>> values = new List<IList<string>>();
            foreach (var importedLine in importedLines) {
                if (!String.IsNullOrWhiteSpace(importedLine)) {
                    LogHelper.Logger.Trace("Original >> {0}", importedLine);
                    IList<string> addValue = null;
                    try {
                        // StringSplitOptions.None keeps empty fields, so every value stays at its
                        // fixed column index even when neighbouring cells are blank.
                        var vals = importedLine.Split(new[] {"\t"}, StringSplitOptions.None);
                        addValue = this.GetDeviceValues(vals);
                    } catch (Exception ex) {
                        LogHelper.Logger.Error("{0}", ex.Message);
                        LogHelper.Logger.Trace(ex, "Failed to process line {0}", importedLine);
                    }

                    // A null result means the model was not recognised or was filtered out, and it
                    // is logged the same way as a thrown exception.
                    if (addValue != null) {
                        values.Add(addValue);
                    } else {
                        LogHelper.Logger.Trace("{0} {1}", "Failed to process line", importedLine);
                    }
                }
            }

            // Runs only after every line is converted, so a row can take its model from a row that
            // appeared later in the input. Rows are changed in place, and a row with no match gets
            // "Generic".
            foreach (var row in values.Where(needsModelLookup)) {
                // The serial is cleaned and then given the same "SN:" prefix that the converters
                // put on the serial column, so it can be compared with those stored values.
                var serial = "SN:" + DeviceFile.CleanupSNString(row[DeviceFile.COLUMN_SERIAL]);
                var match = values.FirstOrDefault(it => matchesSerial(it, serial));
                row[DeviceFile.COLUMN_MODEL] = match != null ? match[DeviceFile.COLUMN_MODEL] : "Generic";
            }
            return values;
        }

        private IList<string> GetDeviceValues(string[] v) {
            // Pads the row with empty strings to at least 100 entries so the fixed indices below
            // cannot run past the end. Longer rows keep all their columns, and every entry is
            // passed through CleanUpTransferData.
            v = v.Concat(Enumerable.Repeat(string.Empty, Math.Max(0, 100 - v.Length))).Select(it => it.CleanUpTransferData()).ToArray();
            // Column 41 is the relationship column that the PMP converters read. A value
            // containing this character is cleared here, so those converters rebuild the
            // relationship from the parent serial.
            if (v[41].Contains("Â")) v[41] = "";
            
            // Column 3 holds the model, and column 95 is used when column 3 is blank.
            var model = v[3]; if (string.IsNullOrWhiteSpace(model)) model = v[95];
            if (model.ToLower().Contains("spectrum load balancer")) return null;
            // The first matching branch wins. A model containing, for example, both "Access Point"
            // and "PMP 450" is handled as a PMP device here, not by the PMP 450 branch.
            if (model.Contains("Access Point") || 
                model.Contains("Subscriber Module") || 
                model.Contains("2420 BH PMP") || 
                model.Contains("Base Station") || 
                model.Contains("MIMO Backhaul")) {
                // PMP Base Station and PMP Subscriber type devices:
                return this.convertPMPDevice(v)
                    .Concat(this.convertMANDevice(v))
                    .ToList();
            }
            // Because && binds tighter than ||, the "Integrated" requirement applies only to the
            // "PMP 430 AP" test.
            if (model.Contains("PMP 450i AP") || 
                model.Contains("PMP 450 AP") ||
                model.Contains("PMP 450i BH AP") ||
                model.Contains("PMP 450i BH SM") ||
                model.Contains("PMP 450i v3 SM") ||
                model.Contains("PMP 450 v3 AP") ||
                model.Contains("PMP 430 AP") && model.Contains("Integrated")) {
                // PMP 450 Base Station and PMP 450 Subscriber type devices:
                return this.convertPMP450Device(v)
                    .Concat(this.addPMPDeviceExtraData(v))
                    .ToList();

            }

            // Stays null unless a family below matches. When several families match, the last
            // assignment wins, although metric maps added by earlier matches are kept in
            // generichashmap.
            string relationshipType = null;

            ElementsHashMap generichashmap = new ElementsHashMap();
            // The Sierra mode comes from column A, not from the model text. If column A names no
            // known Sierra type, relationshipType becomes "Unknown" and no extra metrics are
            // added, but the row is still converted with the base and SNMP maps.
            if (model.Contains("Sierra MP70") || model.Contains("Sierra MP70E") || model.Contains("Sierra MP72") ||  model.Contains("Sierra MP70-2")) {
                relationshipType = getCradlepointMode(v[Converters.ExcelColumnNameToNumber("A")]);
                if (relationshipType == "MP70") generichashmap.AddRange(getSierraLS300HashMap());
                if (relationshipType == "MP70E") generichashmap.AddRange(getSierraRavenHashMap());
            }

            if (model.StartsWith("MTCBA", StringComparison.OrdinalIgnoreCase) || model.Contains("MTCBA-LTE-")) {
                relationshipType = "MTCBA";
                generichashmap.AddRange(getMTcbaGenericHashMap());
            }
            if (model.Contains("MTCDT")) {
                relationshipType = "MTCDT";
                generichashmap.AddRange(getMTcdtGenericHashMap());
            }

            if (model.Contains("cnWave")) {
                relationshipType = "Vertical";
            }

            if (model.Contains("cnPilot") || model.Contains("ePMP")) {
                relationshipType = "Vertical";
            }
            
            if (model.Contains("cnMaestro")) {
                relationshipType = "Vertical";
            }

            if (!String.IsNullOrEmpty(relationshipType)) {
                // Order matters: base metrics first, then SNMP, then family-specific ones. If a
                // metric appears twice, the later entry overwrites the earlier one in
                // GetValuesFromHashMap.
                ElementsHashMap deviceHashmap = getBaseHashmap(relationshipType);
                deviceHashmap.AddRange(getSnmpHashMap(relationshipType));
                deviceHashmap.AddRange(generichashmap);
                GenericDevice device = GenericDevice.Create(relationshipType, true);
                return this.GetValuesFromHashMap(device, deviceHashmap, v);
            }

            return null;
        }

        /// <summary>
        /// Returns the first tab column of the first imported line whose third column equals v
        /// exactly, or an empty string when none does. Lines are split raw, without
        /// CleanUpTransferData, so the match can fail if cleanup changed the serial in the
        /// converted row.
        /// </summary>
        private string getSerialNumberFromDB(string v) {
            if (serialnumbers.ContainsKey(v)) {
                return serialnumbers[v];
            }

            string id = String.Empty;
            foreach (var importedLine in importedLines) {
                // Limits the split to four parts because only columns 0 and 2 are needed.
                string[] v2 = importedLine.Split(new[] {"\t"}, 4, StringSplitOptions.None);
                if (v2.Length >= 3 && v.Equals(v2[2])) {
                    id = v2[0];
                    serialnumbers[v2[2]] = v2[0];
                    break;
                }
            }
            return id;
        }

        private IList<string> convertPMP450Device(string[] v) {
            // With groups enabled, column 8 such as "Region:Site" becomes "Site,Region"; with
            // groups disabled, the group is empty.
            var devicegroup = this.settings.PulseNet.UseGroups ? reverseAndMergeGroup(v[8]) : string.Empty;
            var parent = string.Empty;
            var parentSN = v[9];
            var relationship = v[41].Replace("Â", "").Replace("×", "X");
            // A parent is looked up only when the relationship is not already LINKID and a parent
            // serial exists. The comparison ignores case.
            if (!relationship.ToUpper().Equals("LINKID") && parentSN != string.Empty) {
                parent = this.getSerialNumberFromDB(parentSN);
            }
            // An empty relationship is derived from the lookup: LINKID when a parent name was
            // found, and the fixed marker string otherwise.
            if (relationship == string.Empty) {
                relationship = (parent == string.Empty) ? "Â×" : "LINKID";
            }

            var model = v[3];
            // "PMP 450 v3 AP" keeps its name; 430 integrated units map to the SM or SM LITE model,
            // and every other model in this branch becomes "PMP 450".
            if (model != "PMP 450 v3 AP") {
                if (model.Contains("PMP 430 AP") && model.Contains("Integrated")) {
                    model = model.Contains("LITE") ? "PMP 450 SM LITE" : "PMP 450 SM";
                } else {
                    model = "PMP 450";
                }
            }

            // The unit id is the last four characters of the serial, for example "ABC12345" gives
            // "2345". A serial shorter than four characters is used whole.
            var unitId = v[2].Length >= 4 ? v[2].Substring(v[2].Length - 4) : v[2];

            var addValue = new List<string>();
            // dest wraps addValue, and addValue is what the method returns, so the row is built
            // through index writes on the wrapper.
            var dest = new ListArray<string>(addValue);
            dest[DeviceFile.COLUMN_NAME] = v[0];
            dest[DeviceFile.COLUMN_TYPE] = "SNMP Device";
            // Unlike convertPMPDevice, the address and port come from columns 50 and 51, and no
            // SNMP fields are set.
            dest[DeviceFile.COLUMN_IPADDRESS] = v[50];
            dest[DeviceFile.COLUMN_PORT] = v[51];
            dest[DeviceFile.COLUMN_MODEL] = model;
            dest[DeviceFile.COLUMN_ACTIVE] = "True";
            dest[DeviceFile.COLUMN_UNITID] = unitId;
            dest[DeviceFile.COLUMN_PARENT] = parent;
            dest[DeviceFile.COLUMN_RELATIONSHIP] = relationship;
            dest[DeviceFile.COLUMN_SERIAL] = "SN:" + v[2];
            dest[DeviceFile.COLUMN_PARENTSERIAL] = "SN:" + v[9];
            dest[DeviceFile.COLUMN_DEVICEGROUP] = devicegroup;
            // Writing the last column index presumably gives the row its full column count even
            // when the trailing columns are empty.
            dest[DeviceFile.COLUMN_COUNT - 1] = string.Empty;
            return addValue;
        }

        private IList<string> convertPMPDevice(string[] v) {
            var devicegroup = this.settings.PulseNet.UseGroups ? reverseAndMergeGroup(v[8]) : string.Empty;
            var parent = string.Empty;
            var parentSN = v[9];
            var relationship = v[41].Replace("Â", "").Replace("×", "X");
            if (!relationship.ToUpper().Equals("LINKID") && parentSN != string.Empty) {
                parent = this.getSerialNumberFromDB(parentSN);
            }
            if (relationship == string.Empty) {
                relationship = (parent == string.Empty) ? "Â×" : "LINKID";
            }

            var model = v[3];
            // Later checks overwrite earlier ones, so a name containing both "Access Point" and
            // "Base Station" ends up as "Base Station".
            if (model.Contains("Access Point")) model = "Access Point";
            if (model.Contains("Subscriber Module")) model = "Subscriber Module";
            if (model.Contains("PMP 430 SM")) model = "PMP 430 SM Integrated";
            else if (model.Contains("2420 BH PMP")) model = "PMP 320 SM Integrated";
            if (model.Contains("Base Station")) model = "Base Station";
            if (model.Contains("MIMO Backhaul")) model = "MIMO Backhaul";

            // Columns 17, 18 and 19 say whether SNMP v1, v2 and v3 are enabled, and only the exact
            // text "enable" counts.
            var v17 = (v[17] == "enable");
            var v18 = (v[18] == "enable");
            var v19 = (v[19] == "enable");
            int importsnmpversion = 0;
            // The configured default version is used only when it is enabled on the device. For
            // example, default 3 with v3 disabled leaves 0, and the fallback then chooses 2 if v2
            // is enabled, or else 1.
            if (!this.settings.PulseNet.SNMPUseHighestVersion) {
                if (this.settings.PulseNet.SNMPUseDefaultVersion == 1 && v17) importsnmpversion = 1;
                if (this.settings.PulseNet.SNMPUseDefaultVersion == 2 && v18) importsnmpversion = 2;
                if (this.settings.PulseNet.SNMPUseDefaultVersion == 3 && v19) importsnmpversion = 3;
            }
            if (importsnmpversion == 0) {
                importsnmpversion = 1;
                if (v19) importsnmpversion = 3;
                else if (v18) importsnmpversion = 2;
            }
            // A stored customization for "serial:model" overrides everything above. The key uses
            // the mapped model name, not the raw one.
            if (this.settings.PulseNet.SNMPKeepVersion) {
                var device = DeviceCustomizationFile.Find(v[2] + ":" + model);
                if (device != null) {
                    importsnmpversion = device.SNMPVersion;
                }
            }

            var addValue = new List<string>();
            var dest = new ListArray<string>(addValue);
            dest[DeviceFile.COLUMN_NAME] = v[0];
            dest[DeviceFile.COLUMN_TYPE] = "SNMP Device";
            dest[DeviceFile.COLUMN_IPADDRESS] = v[4];
            // The port and write community are fixed values; only the read community comes from
            // the row (column 52).
            dest[DeviceFile.COLUMN_PORT] = "161";
            dest[DeviceFile.COLUMN_MODEL] = model;
            dest[DeviceFile.COLUMN_SNMPREAD] = v[52];
            dest[DeviceFile.COLUMN_SNMPWRITE] = "private";
            dest[DeviceFile.COLUMN_PARENT] = parent;
            dest[DeviceFile.COLUMN_RELATIONSHIP] = relationship;
            dest[DeviceFile.COLUMN_SERIAL] = "SN:" + v[2];
            dest[DeviceFile.COLUMN_PARENTSERIAL] = "SN:" + v[9];
            dest[DeviceFile.COLUMN_DEVICEGROUP] = devicegroup;
            dest[DeviceFile.COLUMN_SNMPVER] = importsnmpversion.ToString();
            dest[DeviceFile.COLUMN_COUNT - 1] = string.Empty;
            return addValue;
        }

        /// <summary>
        /// Builds three labelled sections (PMPBSSUBINFO, PMPBSAIRINFO, PMPSMRAW) that are appended
        /// after the PMP 450 row. Each value's position within its section is fixed, so an insert
        /// or removal shifts every following field.
        /// </summary>
        private IList<string> addPMPDeviceExtraData(string[] v) {
            var addValue = new List<string>();
            addValue.Add("PMPBSSUBINFO");
            addValue.Add(v[47]);
            addValue.Add(string.Empty);
            addValue.Add(v[28]);
            addValue.Add(v[29]);
            addValue.Add(v[5]);
            addValue.Add(v[3]);
            addValue.Add(string.Empty);
            addValue.Add(string.Empty);
            addValue.Add(v[2]);
            addValue.Add(string.Empty);
            addValue.Add(string.Empty);
            // Any value other than "master" (after trim, case ignored) is written as "Slave".
            addValue.Add((v[54].Trim().ToLower() == "master") ? "Master" : "Slave");
            addValue.Add("PMPBSAIRINFO");
            addValue.Add(v[47]);
            addValue.Add(v[1]);
            addValue.Add(string.Empty);
            // Joins four columns with "x", for example "2", "2", "1", "1" gives "2x2x1x1".
            addValue.Add(v[42] + "x" + v[43] + "x" + v[44] + "x" + v[45]);
            addValue.Add(v[32]);
            addValue.Add(string.Empty);
            addValue.Add(string.Empty);
            addValue.Add(string.Empty);
            addValue.Add(v[36]);
            addValue.Add(string.Empty);
            addValue.Add(v[37]);
            addValue.Add(v[40]);
            addValue.Add(v[39]);
            var distStr = string.Empty;
            // The length test always passes after the padding in GetDeviceValues. The distance is
            // filled only for rows whose column 54 is "SM".
            if (v.Length > 55 && v[54].Trim().Equals("SM", StringComparison.OrdinalIgnoreCase)) {
                var val = 0.0M;
                // Only digits and a decimal point are accepted, so a sign or thousands separator
                // makes the parse fail and the field stays empty.
                if (decimal.TryParse(v[55].Trim(), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out val)) {
                    // Math.Round on a decimal rounds half to even, and "0.##" drops trailing
                    // zeros: "12.345" gives "12.34", and "7.00" gives "7".
                    val = Math.Round(val, 2);
                    distStr = val.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            addValue.Add(distStr);
            // The address and the column 5 value are joined with a colon.
            addValue.Add(v[4] + ":" + v[5]);
            addValue.Add(v[Converters.ExcelColumnNameToNumber("AT")]);
            addValue.Add(v[Converters.ExcelColumnNameToNumber("AU")]);
            addValue.Add(string.Empty);
            addValue.Add(v[38]);
            addValue.Add(v[41]);
            addValue.Add(v[33]);
            addValue.Add(string.Empty);
            addValue.Add(string.Empty);
            addValue.Add(v[30]);
            addValue.Add(string.Empty);
            addValue.Add(string.Empty);
            addValue.Add(v[9]);
            addValue.Add(string.Empty);
            addValue.Add(string.Empty);
            addValue.Add("PMPSMRAW");
            addValue.Add(v[47]);
            addValue.Add(v[46]);
            addValue.Add(v[48]);
            addValue.Add(string.Empty);
            addValue.Add(string.Empty);
            addValue.Add(string.Empty);
            return addValue;
        }
        
        /// <summary>
        /// Returns a fixed 29-entry tail with the same three section labels, appended after the row
        /// from convertPMPDevice. Here the relationship depends only on whether column 9 has a
        /// parent serial.
        /// </summary>
        private IList<string> convertMANDevice(string[] v) {
            return new List<string>() {
                "PMPBSSUBINFO", v[47], v[3], (v[9] != string.Empty) ? "LINKID" : "Â×", v[0], string.Empty, string.Empty, v[2], string.Empty, string.Empty,
                string.Empty, string.Empty, v[13], v[14], "PMPBSAIRINFO", v[47], string.Empty, v[13], v[14], string.Empty, v[2],
                "PMPSMRAW", v[47], v[46], v[48], string.Empty, string.Empty, string.Empty, string.Empty
            };
        }

        /// <summary>
        /// Metrics with only a converter have no column and are computed from the whole row; those
        /// with a column receive that cell as value.
        /// </summary>
        private ElementsHashMap getBaseHashmap(string relationshipType) {
            var hashmap = new ElementsHashMap();
            hashmap.add(GenericDevice.Metrics.Name, "CI");
            hashmap.add(GenericDevice.Metrics.Model, (value, row) => this.getModelName(relationshipType, row));
            // The parent column holds the parent's name, resolved from the serial in column IR
            // through the shared cache.
            hashmap.add(GenericDevice.Metrics.ParentDevice, "IR", (value, row) => this.getSerialNumberFromDB(value));
            hashmap.add(GenericDevice.Metrics.Relationship, (value, row) => this.getRelationship(row));
            hashmap.add(GenericDevice.Metrics.DeviceSerialNumber, "CJ", (value, row) => "SN:" + value);
            hashmap.add(GenericDevice.Metrics.ParentDeviceSerialNumber, "IR", (value, row) => "SN:" + value);
            // The group column is reversed and merged the same way as on the PMP paths, and left
            // empty when groups are disabled.
            hashmap.add(GenericDevice.Metrics.DeviceGroup, "IL", (value, row) => this.settings.PulseNet.UseGroups ? reverseAndMergeGroup(value) : string.Empty);
            return hashmap;
        }
        
        private ElementsHashMap getSnmpHashMap(string relationshipType) {
            var hashmap = new ElementsHashMap();
            hashmap.add(SnmpDevice.Metrics.IpAddress, "AL");
            hashmap.add(SnmpDevice.Metrics.IpPort, (value, row) => "161");
            hashmap.add(SnmpDevice.Metrics.SnmpReadCommunity, "AJ");
            hashmap.add(SnmpDevice.Metrics.SnmpWriteCommunity, (value, row) => "private");
            // The version is computed per row when the map is applied, using the relationship type
            // captured here.
            hashmap.add(SnmpDevice.Metrics.SnmpVersion, (value, row) => this.getPulseNetSNMPVersion(row, relationshipType).ToString());
            return hashmap;
        }

        private ElementsHashMap getSierraLS300HashMap() {
            var hashmap = new ElementsHashMap();
            hashmap.add(SierraLS300Device.Metrics.MACAddress, "AM");
            hashmap.add(SierraLS300Device.Metrics.IMSI, "B");
            hashmap.add(SierraLS300Device.Metrics.CellPhoneNumber, "C");
            hashmap.add(SierraLS300Device.Metrics.CellRSSI, "D");
            hashmap.add(SierraLS300Device.Metrics.CellNetworkServiceType, "E");
            hashmap.add(SierraLS300Device.Metrics.CellNetworkChannel, "F");
            hashmap.add(SierraLS300Device.Metrics.SID, "G");
            hashmap.add(SierraLS300Device.Metrics.NID, "H");
            hashmap.add(SierraLS300Device.Metrics.ALEOSSWVersion, "I");
            hashmap.add(SierraLS300Device.Metrics.CellBatteryVoltage, "J");
            hashmap.add(SierraLS300Device.Metrics.CellBytesSent, "K");
            hashmap.add(SierraLS300Device.Metrics.CellBytesReceived, "L");
            return hashmap;
        }

        private ElementsHashMap getSierraRavenHashMap() {
            var hashmap = new ElementsHashMap();
            hashmap.add(SierraRavenDevice.Metrics.MACAddress, "AM");
            hashmap.add(SierraRavenDevice.Metrics.CellPhoneNumber, "C");
            hashmap.add(SierraRavenDevice.Metrics.CellRSSI, "D");
            hashmap.add(SierraRavenDevice.Metrics.CellNetworkServiceType, "E");
            hashmap.add(SierraRavenDevice.Metrics.CellNetworkChannel, "F");
            hashmap.add(SierraRavenDevice.Metrics.ModemSWVersion, "M");
            hashmap.add(SierraRavenDevice.Metrics.ModemHWVersion, "N");
            hashmap.add(SierraRavenDevice.Metrics.CellBatteryVoltage, "J");
            hashmap.add(SierraRavenDevice.Metrics.BytesSent, "O");
            hashmap.add(SierraRavenDevice.Metrics.BytesReceived, "P");
            return hashmap;
        }

        /// <summary>
        /// Both MultiTech maps are empty, so those families get only the base and SNMP metrics.
        /// </summary>
        private ElementsHashMap getMTcbaGenericHashMap() {
            return new ElementsHashMap();
        }

        private ElementsHashMap getMTcdtGenericHashMap() {
            return new ElementsHashMap();
        }

        /// <summary>
        /// Reads each element's cell by column letter and stores either the raw cell or the
        /// converter's result under its metric. The device's serializer then turns the dictionary
        /// into a pipe-delimited row, whose type column is overwritten.
        /// </summary>
        private IList<string> GetValuesFromHashMap(GenericDevice v, ElementsHashMap hashmap, string[] arrayValues) {
            var dict = new Dictionary<DeviceMetric, string>();

            foreach (var element in hashmap) {
                var tmp = arrayValues[Converters.ExcelColumnNameToNumber(element.Column)];
                // Converters get both the cell and the full row, which lets getRelationship and
                // getPulseNetSNMPVersion read other columns.
                dict[element.Metric] = element.Converter != null ? element.Converter(tmp, arrayValues) : tmp;
            }
            var list = v.CreateDataSerializer().Serialize(dict).Split(new[] {'|'}).ToList();
            var destination = new ListArray<string>(list);

            destination[DeviceFile.COLUMN_TYPE] = "SNMP Device";

            return list;
        }
        
        /// <summary>
        /// Both checks run: "Sierra MP70-2" contains "Sierra MP70", so the first check sets MP70
        /// and the second then replaces it with MP70E. "SierraCradlepoint" is used only when
        /// neither check matched.
        /// </summary>
        private static string getCradlepointMode(string v) {
            string modeType = null;
            if (v.Contains("Sierra MP70") || v.Contains("Sierra LS300")) {
                modeType = "MP70";
            }
            if (v.Contains("Sierra MP72") || v.Contains("Sierra MP70-2")) {
                modeType = "MP70E";
            }
            if (modeType == null && v.Contains("SierraCradlepoint")) {
                modeType = "MP70";
            }
            return modeType ?? "Unknown";
        }

        /// <summary>
        /// For example, "A:B:C" becomes "C,B,A", and a value without colons is returned unchanged.
        /// </summary>
        private static string reverseAndMergeGroup(string v) {
            return string.Join(GroupSeparator, v.Split(new[] {":"}, StringSplitOptions.None).Reverse());
        }

        /// <summary>
        /// Applies the same relationship rule as the PMP converters, but reads the relationship
        /// from column IQ and the parent serial from column IR.
        /// </summary>
        private string getRelationship(string[] v) {
            var parent = string.Empty;
            var parentSN = v[Converters.ExcelColumnNameToNumber("IR")];
            var relationship = v[Converters.ExcelColumnNameToNumber("IQ")].Replace("Â", "").Replace("×", "X");
            if (!relationship.ToUpper().Equals("LINKID") && parentSN != string.Empty) {
                parent = this.getSerialNumberFromDB(parentSN);
            }
            if (relationship == string.Empty) {
                relationship = (parent == string.Empty) ? "Â×" : "LINKID";
            }
            return relationship;
        }
        
        private int getPulseNetSNMPVersion(string[] v, string relationshipType) {
            // For the two Sierra modes, v2 and v3 are treated as disabled, so the result is 1
            // unless a stored customization overrides it.
            var supportsHigherVersions = !relationshipType.Equals("MP70") && !relationshipType.Equals("MP70E");
            var isValueOneChecked = v[Converters.ExcelColumnNameToNumber("HF")] == "enable";
            var isValueTwoChecked = supportsHigherVersions && v[Converters.ExcelColumnNameToNumber("GO")] == "enable";
            var isValueThreeChecked = supportsHigherVersions && v[Converters.ExcelColumnNameToNumber("JF")] == "enable";

            int importsnmpversion = 0;
            if (!settings.PulseNet.SNMPUseHighestVersion) {
                if (settings.PulseNet.SNMPUseDefaultVersion == 1 && isValueOneChecked) importsnmpversion = 1;
                if (settings.PulseNet.SNMPUseDefaultVersion == 2 && isValueTwoChecked) importsnmpversion = 2;
                if (settings.PulseNet.SNMPUseDefaultVersion == 3 && isValueThreeChecked) importsnmpversion = 3;
            }
            if (importsnmpversion == 0) {
                importsnmpversion = 1;
                if (isValueThreeChecked) importsnmpversion = 3;
                else if (isValueTwoChecked) importsnmpversion = 2;
            }
            if (settings.PulseNet.SNMPKeepVersion) {
                // The customization key here pairs the serial from column CJ with the relationship
                // type, not with the model name.
                var device = DeviceCustomizationFile.Find(v[Converters.ExcelColumnNameToNumber("CJ")] + ":" + relationshipType);
                if (device != null) {
                    importsnmpversion = device.SNMPVersion;
                }
            }
            return importsnmpversion;
        }

        /// <summary>
        /// Describes how one metric is filled: a null Column means the value is fully computed, and
        /// a null Converter means the raw cell is used.
        /// </summary>
        private sealed class HashMapElement {
            public HashMapElement(DeviceMetric metric, string column, Func<string, string[], string> converter) {
                this.Metric = metric;
                this.Column = column;
                this.Converter = converter;
            }

            public DeviceMetric Metric { get; }

            public string Column { get; }

            public Func<string, string[], string> Converter { get; }
        }

        /// <summary>
        /// An ordered list, not a keyed map: duplicates are allowed, and application order follows
        /// insertion order.
        /// </summary>
        private sealed class ElementsHashMap : List<HashMapElement> {
            public void add(DeviceMetric metric, string column) {
                this.Add(new HashMapElement(metric, column, null));
            }

            public void add(DeviceMetric metric, Func<string, string[], string> converter) {
                this.Add(new HashMapElement(metric, null, converter));
            }

            public void add(DeviceMetric metric, string column, Func<string, string[], string> converter) {
                this.Add(new HashMapElement(metric, column, converter));
            }
        }
    }
}
