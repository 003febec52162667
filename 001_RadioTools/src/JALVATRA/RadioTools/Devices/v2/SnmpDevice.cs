/*
 * Models an SNMP-managed device. It stores connection settings as setup metric values, turns them
 * back into an SnmpConnectionProperties object, and keeps class-wide maps from SNMP table metrics
 * to their child metrics. SetConnectionProperties writes the values and clears the cached
 * properties, so the next ConnectionProperties read rebuilds them: customization entries win over
 * stored values, and DefaultSettings fills the gaps. InternalGetDeviceMetricsMetadata fills two
 * static dictionaries, under a shared lock, the first time a device's tables are seen.
 * GetMetricConverter, GetTableChildMetrics and GetParentMetric read those maps afterwards, so they
 * only find tables whose owning device has built its metadata. DetectDeviceModel reads the
 * sysObjectID over SNMP and matches it against the Tag attributes of the registered SnmpDevice
 * classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices.v2
{
    public class SnmpDevice : GenericDevice, IEndpoint
    {
        /// <summary>
        /// Holds the connection properties for the device.
        /// </summary>
        private SnmpConnectionProperties connectionProperties;

        /// <summary>
        /// Holds the connection properties for the device.
        /// </summary>
        public SnmpConnectionProperties ConnectionProperties
        {
            // Built on first read from the customization entry, the stored metric values and the
            // defaults; the result stays cached until SetConnectionProperties clears the field.
            get
            {
                if (connectionProperties == null)
                {
                    connectionProperties = ConstructConnectionProperties();
                }

                return connectionProperties;
            }
        }

        /// <summary>
        /// Runs once, before the type is first used, and registers this class by passing a
        /// prototype instance to RegisterDeviceClass.
        /// </summary>
        static SnmpDevice()
        {
            RegisterDeviceClass(new SnmpDevice());
        }

        public SnmpDevice()
        {
            // Every instance starts with its connection type set from the string table, including
            // the prototype made by the static constructor.
            this.SetValue(GenericDevice.Metrics.ConnectionType, StringTable.ToOid(199401344), null);
        }

        /// <summary>
        /// Sets the SNMP connection properties for this device.
        /// </summary>
        /// <param name="connectionProperties">
        /// An object holding the details.
        /// </param>
        public void SetConnectionProperties(SnmpConnectionProperties connectionProperties)
        {
            // The argument must not be null, and each field is stored as a string metric value;
            // for example, an IpPort of 161 is stored as "161" and read back by int.Parse in
            // ConstructConnectionProperties.
            this.SetValue(Metrics.IpAddress, connectionProperties.IpAddress, null);
            this.SetValue(Metrics.IpPort, connectionProperties.IpPort.ToString(),null);
            // Ver3 is stored as 3, and any other version as its enum value plus one, so a version
            // whose enum value is 1 becomes "2"; ConstructConnectionProperties reverses this by
            // subtracting one from stored numbers below 3.
            this.SetValue(Metrics.SnmpVersion, ((int)(connectionProperties.SnmpVersion == SnmpVersion.Ver3 ? 3 : (int)connectionProperties.SnmpVersion + 1)).ToString(),null);
            // Only the credentials of the chosen version are written; values stored earlier for
            // the other version stay as they were, because nothing here clears them.
            if (connectionProperties.SnmpVersion != SnmpVersion.Ver3)
            {
                this.SetValue(Metrics.SnmpReadCommunity, connectionProperties.ReadCommunityOrUsername, null);
            }

            if (connectionProperties.SnmpVersion != SnmpVersion.Ver3)
            {
                this.SetValue(Metrics.SnmpWriteCommunity, connectionProperties.WriteCommunityOrPassword, null);
            }

            if (connectionProperties.SnmpVersion == SnmpVersion.Ver3)
            {
                this.SetValue(Metrics.SnmpUsername, connectionProperties.ReadCommunityOrUsername, null);
                // Stored hashed like the key; ConstructConnectionProperties unhashes it.
                this.SetValue(Metrics.SnmpPassword, connectionProperties.WriteCommunityOrPassword.Hash(), null);
                // Digest and privacy protocol are stored by enum name so that Enum.TryParse in
                // ConstructConnectionProperties can read them back.
                this.SetValue(Metrics.SnmpAuthentication, connectionProperties.AuthenticationDigest.ToString(), null);
                this.SetValue(Metrics.SnmpEncryption, connectionProperties.PrivacyProtocol.ToString(), null);
                this.SetValue(Metrics.SnmpEncryptionKey, connectionProperties.EncryptionKey.Hash(), null);
            }
            // Drops the cache so the next ConnectionProperties read rebuilds it; a non-null
            // CustomizationEntry still overrides the values just written.
            this.connectionProperties = null;
        }

        /// <summary>
        /// Extends the base metadata with the fields of each table's composition class. The first
        /// device whose tables are not yet recorded fills the static child-metric and mapping
        /// dictionaries, and later calls for those tables only read them.
        /// </summary>
        protected override IDictionary<DeviceMetric, MetricMetadata> InternalGetDeviceMetricsMetadata()
        {
            IDictionary<DeviceMetric, MetricMetadata> metadata =
                base.InternalGetDeviceMetricsMetadata();

            // These are the tables this device declares, taken from the base metadata keys; the
            // loop after the lock uses the same list to pick this device's entries out of the
            // shared map.
            var tableDMs = metadata.Keys.OfType<SnmpTableMetric>().ToList();
            // The dictionaries are static and shared by all device classes, so the check and the
            // fill run together under one lock, and two devices cannot record the same tables at
            // once.
            lock (calcDMsLockObject)
            {
                // If even one of these tables is already recorded, the whole set is skipped.
                if (!tableDMs.Any(dm => dm.HasCalculatedMetrics))
                {
                    var usedClassTypes = new List<Type>();

                    foreach (var tableDM in tableDMs)
                    {
                        var compositionClassType = tableDM.CompositionClassType;
                        // Tables built on the generic DeviceMetricTable may repeat, but any other
                        // composition class may back only one table of this device; a second use
                        // throws an exception naming the class.
                        if (compositionClassType != typeof(DeviceMetricTable))
                        {
                            if (usedClassTypes.Any(t => t == compositionClassType))
                            {
                                throw new Exception(string.Format(StringTable.ToOid(199334068), compositionClassType.Name));
                            }

                            usedClassTypes.Add(compositionClassType);
                        }

                        var childMetrics = new List<DeviceMetric>();
                        foreach (DeviceMetric childMetric in tableDM.ChildMetrics)
                        {
                            var calcMetricExpression = tableDM.GetChildMapping(childMetric);
                            // A child is kept unless it is an SnmpMetric without a mapping. An
                            // SnmpMetric child with a mapping is kept, and so is a non-SNMP child
                            // with none, the latter with a null mapping; an SnmpMetric child with
                            // no mapping is left out of the table's child list.
                            if(!(childMetric is SnmpMetric &&
                                calcMetricExpression == null))
                            {
                                // A child shared by several tables keeps the mapping of the first
                                // table recorded. A null mapping stored here makes
                                // GetMetricConverter return null for that child even when required
                                // is true.
                                if(!calculatedDeviceMetrics.ContainsKey(childMetric))
                                {
                                    calculatedDeviceMetrics.Add(childMetric,
                                        calcMetricExpression);
                                }

                                childMetrics.Add(childMetric);
                            }
                        }

                        // Each table is recorded once, even when its child list ended up empty,
                        // and from then on HasCalculatedMetrics is true for it.
                        compositeDeviceMetrics.Add(tableDM, childMetrics);
                    }                    
                }
            }

            // Only this device's own tables: the map holds the tables of every device class.
            foreach (var kvp in compositeDeviceMetrics.Where(kvp =>
                tableDMs.Contains(kvp.Key) && kvp.Key.HasCalculatedMetrics).ToList())
            {
                // Tables built on the generic DeviceMetricTable have no class of their own to
                // reflect over, so they add no field metadata.
                var compositionClassType = kvp.Key.CompositionClassType;
                if (compositionClassType == typeof(DeviceMetricTable))
                    continue;

                var fis = GetMetricFieldsOf(compositionClassType, false);

                // add table metrics
                foreach (System.Reflection.FieldInfo fi in fis)
                {
                    // Each field holds a metric object, and its metadata comes from
                    // ExtractMetricMetadata, given the metric, its field and this device.
                    var metric = (DeviceMetric)fi.GetValue(this);
                    var metricDesc = ExtractMetricMetadata(metric, fi, this);
                        
                    metadata.Add(metric, metricDesc);
                }
            }

            return metadata;
        }

        /// <summary>
        /// Each setting comes from the first source that has it: the customization entry, then the
        /// stored metric value, then DefaultSettings; a value equal to DefaultValueLabel also falls
        /// through to the default.
        /// </summary>
        private SnmpConnectionProperties ConstructConnectionProperties()
        {
            var ipAddress = this.GetIpAddress();

            // int.Parse throws if the stored port is missing or not a number, so the port must be
            // set before ConnectionProperties is read.
            var ipPort = int.Parse(this.GetIpPort());

            var snmpVersion = 1;
            // When a customization entry is present, its version wins outright; otherwise a stored
            // version that fails to parse is replaced by the default version.
            if (this.CustomizationEntry == null)
            {
                if (!int.TryParse(this.GetSnmpVersion(), out snmpVersion))
                {
                    snmpVersion = DefaultSettings.Instance.SNMP.Version;
                } 
            }
            else
            {
                snmpVersion = this.CustomizationEntry.SNMPVersion;
            }


            var readCommunity = string.Empty;
            if (this.CustomizationEntry != null)
            {
                // Version 3 puts the username in the same slot that versions 1 and 2 use for the
                // read community.
                readCommunity = snmpVersion == 3 ? this.CustomizationEntry.SNMPv3Username : this.CustomizationEntry.SNMPReadCommunity;
            }
            if (string.IsNullOrWhiteSpace(readCommunity))
            {
                readCommunity = this[snmpVersion == 3 ? Metrics.SnmpUsername : Metrics.SnmpReadCommunity];
            }
            if (string.IsNullOrWhiteSpace(readCommunity) || readCommunity == DefaultSettings.DefaultValueLabel)
            {
                readCommunity = snmpVersion == 3 ? DefaultSettings.Instance.SNMP.Username : DefaultSettings.Instance.SNMP.ReadCommunity;
            }
            // Guards against a null default, so the constructor receives an empty string rather
            // than null.
            readCommunity = readCommunity ?? string.Empty;

            var writeCommunity = string.Empty;
            if (this.CustomizationEntry != null)
            {
                // A customized v3 password is stored hashed and is unhashed here. The exception is
                // the DefaultValueLabel placeholder, which passes through and is replaced by the
                // default password below.
                writeCommunity = snmpVersion == 3 ? this.CustomizationEntry.SNMPv3Password != DefaultSettings.DefaultValueLabel ?
                    this.CustomizationEntry.SNMPv3Password.Unhash() :
                    this.CustomizationEntry.SNMPv3Password :
                    this.CustomizationEntry.SNMPWriteCommunity;                
            }
            if (string.IsNullOrWhiteSpace(writeCommunity))
            {
                writeCommunity = snmpVersion == 3 ? GetSnmpPassword() != DefaultSettings.DefaultValueLabel ? GetSnmpPassword().Unhash() : GetSnmpPassword() : GetSnmpWriteCommunity();
            }
            if (string.IsNullOrWhiteSpace(writeCommunity) || writeCommunity == DefaultSettings.DefaultValueLabel)
            {
                // The default v3 password is unhashed like the other sources; the default write
                // community is used as it is.
                writeCommunity = snmpVersion == 3 ? DefaultSettings.Instance.SNMP.Password.Unhash() : DefaultSettings.Instance.SNMP.WriteCommunity;
            }
            writeCommunity = writeCommunity ?? string.Empty;

            var encryptionKey = string.Empty;

            var privacyProtocol = PrivacyProtocols.None;
            var authDigest = AuthenticationDigests.None;
            // For versions 1 and 2, the key stays empty and both protocols stay at None.
            if (snmpVersion == 3)
            {
                if (this.CustomizationEntry != null)
                {
                    encryptionKey = this.CustomizationEntry.SNMPv3EncryptionKey;
                }
                if (string.IsNullOrWhiteSpace(encryptionKey))
                {
                    encryptionKey = GetSnmpEncryptionKey();
                }
                if (string.IsNullOrWhiteSpace(encryptionKey) || encryptionKey == DefaultSettings.DefaultValueLabel)
                {
                    encryptionKey = DefaultSettings.Instance.SNMP.EncryptionKey;
                }
                encryptionKey = encryptionKey ?? string.Empty;

                // When a customization entry is present, its protocol names are used even if they
                // are empty; the stored metrics are read only when there is no entry.
                var encryption = this.CustomizationEntry != null ? this.CustomizationEntry.SNMPv3Encryption : this.GetSnmpEncryption();
                var authentication = this.CustomizationEntry != null ? this.CustomizationEntry.SNMPv3Authentication : this.GetSnmpAuthentication();
                // A name that is null or fails to parse makes TryParse write the enum's zero
                // value, which overwrites the None set above.
                Enum.TryParse<PrivacyProtocols>(encryption, out privacyProtocol);
                Enum.TryParse<AuthenticationDigests>(authentication, out authDigest);
            }

            // Reverses the mapping in SetConnectionProperties: a stored 1 becomes enum value 0, a
            // 2 becomes 1, and a 3 is cast as it is.
            var snmpEnum = snmpVersion < 3 ?
                (SnmpVersion)(snmpVersion - 1)
                : (SnmpVersion)snmpVersion;
            // The encryption key is unhashed only here, after the source chain, so every source is
            // expected to hold it hashed, like the value SetConnectionProperties writes.
            return new SnmpConnectionProperties(ipAddress, ipPort, readCommunity, writeCommunity,
                snmpEnum, authDigest, privacyProtocol, encryptionKey.Unhash());
        }

        /// <summary>
        /// Static because the two maps it guards are static; only the fill in
        /// InternalGetDeviceMetricsMetadata takes this lock.
        /// </summary>
        private static readonly object calcDMsLockObject = new object();

        /// <summary>
        /// The system's sysObjectID
        /// 
        /// The object identifier for the system managed object identifies the network entity
        /// </summary>
        [MetricMeaning(MetricValueMeaning.SysObjectID)]
        [BindDelimitedColumn(1023)]
        [MetricUISetup(UIPage.Configuration, Hidden = true)]
        public static readonly SnmpMetric SysObjectID = new
            SnmpMetric(StringTable.ToOid(199334237), StringTable.ToOid(199334223), SnmpCommand.GetNext);

        /// <summary>
        /// Holds the child metrics of all the <see cref="SnmpTableMetric"/>s.
        /// </summary>
        private static Dictionary<SnmpTableMetric, List<DeviceMetric>> compositeDeviceMetrics =
            new Dictionary<SnmpTableMetric, List<DeviceMetric>>();

        /// <summary>
        /// Holds the mapping attributes of the child metrics of all the <see cref="SnmpTableMetric"/>s.
        /// </summary>
        private static Dictionary<DeviceMetric, MetricAttribute> calculatedDeviceMetrics =
            new Dictionary<DeviceMetric, MetricAttribute>();

        /// <summary>
        /// Gets the mapping attribute belonging to a child metric of a <see cref="SnmpTableMetric" />.
        /// </summary>
        /// <param name="dm">The metric.</param>
        /// <param name="required">if set to <c>true</c> the method will fail with an Exception if no entry was found.</param>
        /// <returns></returns>
        internal static MetricAttribute GetMetricConverter(DeviceMetric dm, bool required)
        {
            // Throws only when the metric has no entry at all and required is true; an entry whose
            // mapping is null returns null either way.
            if(!calculatedDeviceMetrics.ContainsKey(dm))
            {
                if (required)
                {
                    throw new Exception(string.Format(StringTable.ToOid(199334016), dm.Name));
                }

                return null;
            }

            return calculatedDeviceMetrics[dm];
        }

        /// <summary>
        /// Gets the child metrics of a <see cref="SnmpTableMetric" />.
        /// </summary>
        /// <param name="table">The SnmpTableMetric.</param>
        /// <returns></returns>
        internal static List<DeviceMetric> GetTableChildMetrics(SnmpTableMetric table)
        {
            // A table is known only after InternalGetDeviceMetricsMetadata has run for a device
            // that declares it. Until then this method throws, while HasTableChildMetrics simply
            // returns false.
            if (!compositeDeviceMetrics.ContainsKey(table))
            {
                throw new Exception(string.Format(StringTable.ToOid(199334090), table.Name));
            }

            return compositeDeviceMetrics[table];
        }

        internal static bool HasTableChildMetrics(SnmpTableMetric table)
        {
            return compositeDeviceMetrics.ContainsKey(table);
        }

        /// <summary>
        /// The registered SNMP device class whose Tag attributes match the sysObjectID the device
        /// reports, or null.
        /// </summary>
        private static Type DetectDeviceType(BaseSnmp snmpDevice)
        {
            // Asks for the sysObjectID with GetNext; a null result ends detection with null.
            var sysObjectId = snmpDevice.GetNext(SysObjectID.OID, false);
            if (sysObjectId == null)
            {
                return null;
            }

            var value = BaseSnmp.ResultToString(sysObjectId.Data);
            // Searches every registered class that is SnmpDevice or derives from it, counting each
            // class once. It returns the first class whose Tag values IsMatchOID accepts for the
            // reported value.
            return __deviceRegistry.Values.Select(t => t.Item1).Distinct()
                .Where(t => typeof(SnmpDevice).IsAssignableFrom(t))
                .FirstOrDefault(t => SnmpHelper.IsMatchOID(value, t.GetCustomAttributes(typeof(TagAttribute), false).Cast<TagAttribute>().Select(a => a.Tag())));
        }

        /// <summary>
        /// Gets the parent of a <see cref="SnmpMetric" />.
        /// </summary>
        /// <param name="metric">The SnmpMetric.</param>
        /// <returns></returns>
        public static DeviceMetric GetParentMetric(DeviceMetric metric)
        {
            // Scans all recorded tables and returns the first table that lists the metric, or null
            // if no recorded table lists it.
            foreach(var composition in compositeDeviceMetrics)
            {
                var children = composition.Value;
                if(children.Any(child => child == metric))
                {
                    return composition.Key;
                }
            }

            return null;
        }

        /// <summary>
        /// Tries to detect the actual type of the SNMP device using the the passed <see cref="BaseSnmp"/> instance.
        /// </summary>
        /// <param name="snmpDevice">The passed BaseSnmp instance.</param>
        /// <returns>The string representation of the detected model or <c>null</c> if no model was detected.</returns>
        public static string DetectDeviceModel(BaseSnmp snmpDevice)
        {
            Type type = DetectDeviceType(snmpDevice);
            if (type == null)
            {
                return null;
            }

            // Returns null when the detected class has no device setup, as well as when no class
            // matched.
            var devDesc = GetDeviceSetup(type);

            return devDesc != null ? devDesc.ModelName : null;
        }

        /// <summary>
        /// Whether the device answered the metric: it holds a value for it other than NA.
        /// </summary>
        public bool IsSupported(DeviceMetric metric)
        {
            // A value that is empty, only whitespace or equal to the NA message counts as
            // unsupported; any other string, including "0", counts as supported.
            var value = this[metric];
            return !string.IsNullOrWhiteSpace(value) && value != Constants.Messages.NA;
        }

        /// <summary>
        /// These getters return the raw stored string for each setup metric through the indexer;
        /// ConstructConnectionProperties uses them as the second source, after the customization
        /// entry.
        /// </summary>
        public string GetIpAddress()
        {
            return this[Metrics.IpAddress];
        }

        public string GetIpPort()
        {
            return this[Metrics.IpPort];
        }

        public string GetConfigProtocol()
        {
            return this[Metrics.ConfigProtocol];
        }

        public string GetSnmpAuthentication()
        {
            return this[Metrics.SnmpAuthentication];
        }

        public string GetSnmpEncryption()
        {
            return this[Metrics.SnmpEncryption];
        }

        public string GetSnmpEncryptionKey()
        {
            return this[Metrics.SnmpEncryptionKey];
        }

        public string GetSnmpPassword()
        {
            return this[Metrics.SnmpPassword];
        }

        public string GetSnmpReadCommunity()
        {
            return this[Metrics.SnmpReadCommunity];
        }

        public string GetSnmpUsername()
        {
            return this[Metrics.SnmpUsername];
        }

        public string GetSnmpVersion()
        {
            return this[Metrics.SnmpVersion];
        }

        public string GetSnmpWriteCommunity()
        {
            return this[Metrics.SnmpWriteCommunity];
        }

        public string GetSshPassword()
        {
            return this[Metrics.SshPassword];
        }

        public string GetSshUserID()
        {
            return this[Metrics.SshUserID];
        }

        /// <summary>
        /// Holds predefined <see cref="DeviceMetric"/> shared by all <see cref="SnmpDevice"/>s.
        /// </summary>
        [MetricUISetup(UIPage.Setup)]
        public static class Metrics
        {
            [BindDelimitedColumn(2)]
            public static readonly SetupMetric IpAddress =
                new SetupMetric(StringTable.ToOid(199486669));

            [BindDelimitedColumn(3)]
            public static readonly SetupMetric IpPort =
                new SetupMetric(StringTable.ToOid(199401377));

            /// <summary>
            /// Read community and username share column 5, matching the single
            /// ReadCommunityOrUsername field; the SNMP version decides which of the two is written
            /// and read.
            /// </summary>
            [BindDelimitedColumn(5)]
            public static readonly SetupMetric SnmpReadCommunity =
                new SetupMetric(StringTable.ToOid(199335525));

            [BindDelimitedColumn(5)]
            public static readonly SetupMetric SnmpUsername =
                new SetupMetric(StringTable.ToOid(199335500));

            /// <summary>
            /// Write community and password likewise share column 6, matching
            /// WriteCommunityOrPassword.
            /// </summary>
            [BindDelimitedColumn(6)]
            public static readonly SetupMetric SnmpWriteCommunity =
                new SetupMetric(StringTable.ToOid(199334325));

            [BindDelimitedColumn(6)]
            public static readonly SetupMetric SnmpPassword =
                new SetupMetric(StringTable.ToOid(199334303));

            [BindDelimitedColumn(12)]
            public static readonly SetupMetric SnmpVersion =
                new SetupMetric(StringTable.ToOid(199334276));

            [BindDelimitedColumn(13)]
            public static readonly SetupMetric SnmpAuthentication =
                new SetupMetric(StringTable.ToOid(199334385));

            [BindDelimitedColumn(14)]
            public static readonly SetupMetric SnmpEncryption =
                new SetupMetric(StringTable.ToOid(199334356));

            [BindDelimitedColumn(15)]
            public static readonly SetupMetric SnmpEncryptionKey =
                new SetupMetric(StringTable.ToOid(199334207));

            [BindDelimitedColumn(16)]
            public static readonly SetupMetric SshUserID =
                new SetupMetric(StringTable.ToOid(199334179));

            [BindDelimitedColumn(17)]
            public static readonly SetupMetric SshPassword =
                new SetupMetric(StringTable.ToOid(199334157));

            [BindDelimitedColumn(18)]
            public static readonly SetupMetric ConfigProtocol =
                new SetupMetric(StringTable.ToOid(199334270));
        }
    }
}
