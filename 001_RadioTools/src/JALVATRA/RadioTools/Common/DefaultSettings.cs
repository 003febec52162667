/*
 * Holds the tool's defaults as a tree of per-area settings objects and moves them to and from an
 * ini file by reflection. When the type initializes, the static constructor fills a table of
 * per-type formatters. It also builds a map from each top-level group property to the nested
 * properties that carry a PropertySource key. DeserializeFrom starts from CreateDefault and
 * overwrites each mapped property whose stored text is non-empty, and SerializeTo writes every
 * mapped property back as text. The ini helpers wrap both around one section of the settings file,
 * while Instance caches one loaded object that ReloadInstance replaces before raising
 * SettingsLoaded.
 */
using System;

using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using JALVATRA.RadioTools.Common;


namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// Default radio tools settings as well as deserialization from settings file
    /// </summary>
    public partial class DefaultSettings
    {
        /// <summary>
        /// Default value label, shown in views, should be replaced after initialization
        /// </summary>
        public static readonly string DefaultValueLabel = "{default}";

        /// <summary>
        /// The group fields hold the objects that EnumerateProperties reads and writes through.
        /// None has an initializer, so a DefaultSettings made with new instead of CreateDefault has
        /// every group null, and loading or saving it fails on the first reflection call.
        /// </summary>
        private CommonSettings common;

        /// <summary>
        /// Group properties need a public getter and setter. BuildPropertyMap selects them because
        /// they are public, instance and non-indexed, not because of this attribute.
        /// EnumerateProperties then calls the getter to reach the nested object whose properties
        /// are read or set.
        /// </summary>
        [PropertyGroup]
        public CommonSettings Common
        {
            get { return common; }
            set { common = value; }
        }

        private UISettings ui;

        [PropertyGroup]
        public UISettings UI
        {
            get { return ui; }
            set { ui = value; }
        }

        private ICMPSettings icmp;

        [PropertyGroup]
        public ICMPSettings ICMP
        {
            get { return icmp; }
            set { icmp = value; }
        }

        private SNMPSettings snmp;

        [PropertyGroup]
        public SNMPSettings SNMP
        {
            get { return snmp; }
            set { snmp = value; }
        }

        private SSHSettings ssh;

        [PropertyGroup]
        public SSHSettings SSH
        {
            get { return ssh; }
            set { ssh = value; }
        }

        private TFTPSettings tftp;

        [PropertyGroup]
        public TFTPSettings TFTP
        {
            get { return tftp; }
            set { tftp = value; }
        }

        private SFTPSettings sftp;

        [PropertyGroup]
        public SFTPSettings SFTP
        {
            get { return sftp; }
            set { sftp = value; }
        }

        private FTPSettings ftp;

        [PropertyGroup]
        public FTPSettings FTP
        {
            get { return ftp; }
            set { ftp = value; }
        }

        private HTTPSettings http;

        [PropertyGroup]
        public HTTPSettings HTTP
        {
            get { return http; }
            set { http = value; }
        }

        private PulseNetSettings pulseNet;

        [PropertyGroup]
        public PulseNetSettings PulseNet
        {
            get { return pulseNet; }
            set { pulseNet = value; }
        }

        private SerialSettings serial;

        [PropertyGroup]
        public SerialSettings Serial
        {
            get { return serial; }
            set { serial = value; }
        }

        private NarrowbandSettings narrowband;

        [PropertyGroup]
        public NarrowbandSettings Narrowband
        {
            get { return narrowband; }
            set { narrowband = value; }
        }

        private LanExtendedSettings lanExtended;

        [PropertyGroup]
        public LanExtendedSettings LanExtended
        {
            get { return lanExtended; }
            set { lanExtended = value; }
        }

        private PowerContactSettings powerContact;

        [PropertyGroup]
        public PowerContactSettings PowerContact
        {
            get { return powerContact; }
            set { powerContact = value; }
        }

        private FreeWaveSettings freeWave;

        [PropertyGroup]
        public FreeWaveSettings FreeWave
        {
            get { return freeWave; }
            set { freeWave = value; }
        }

        private FreeWaveSerialSettings freeWaveSerial;

        [PropertyGroup]
        public FreeWaveSerialSettings FreeWaveSerial
        {
            get { return freeWaveSerial; }
            set { freeWaveSerial = value; }
        }

        private UbiquitiSettings ubiquiti;

        [PropertyGroup]
        public UbiquitiSettings Ubiquiti
        {
            get { return ubiquiti; }
            set { ubiquiti = value; }
        }

        private _4RFSettings fourRf;

        [PropertyGroup]
        public _4RFSettings _4RF
        {
            get { return fourRf; }
            set { fourRf = value; }
        }

        private SierraWirelessSettings sierraWireless;

        [PropertyGroup]
        public SierraWirelessSettings SierraWireless
        {
            get { return sierraWireless; }
            set { sierraWireless = value; }
        }

        private RadwinSettings radwin;

        [PropertyGroup]
        public RadwinSettings Radwin
        {
            get { return radwin; }
            set { radwin = value; }
        }

        private IntrepidSettings intrepid;

        [PropertyGroup]
        public IntrepidSettings Intrepid
        {
            get { return intrepid; }
            set { intrepid = value; }
        }

        private CambiumSettings cambium;

        [PropertyGroup]
        public CambiumSettings Cambium
        {
            get { return cambium; }
            set { cambium = value; }
        }

        private MimoMaxSettings mimoMax;

        [PropertyGroup]
        public MimoMaxSettings MimoMax
        {
            get { return mimoMax; }
            set { mimoMax = value; }
        }

        private MicrohardSettings microhard;

        [PropertyGroup]
        public MicrohardSettings Microhard
        {
            get { return microhard; }
            set { microhard = value; }
        }

        private OndasSettings ondas;

        [PropertyGroup]
        public OndasSettings Ondas
        {
            get { return ondas; }
            set { ondas = value; }
        }

        private CradlepointSettings cradlepoint;

        [PropertyGroup]
        public CradlepointSettings Cradlepoint
        {
            get { return cradlepoint; }
            set { cradlepoint = value; }
        }

        private XetaWaveSettings xetaWave;

        [PropertyGroup]
        public XetaWaveSettings XetaWave
        {
            get { return xetaWave; }
            set { xetaWave = value; }
        }

        private EthernetRelaysInputsSettings ethRI;

        [PropertyGroup]
        public EthernetRelaysInputsSettings EthRI
        {
            get { return ethRI; }
            set { ethRI = value; }
        }

        private ProvisionSettings provision;

        [PropertyGroup]
        public ProvisionSettings Provision
        {
            get { return provision; }
            set { provision = value; }
        }


        #region Type Conversion Functions (Parsers)
        /// <summary>
        /// Per-type conversion used by FormatValue. It is keyed by the exact declared property
        /// type, so a subclass or nullable variant of a listed type falls through to ToString.
        /// </summary>
        private static Dictionary<Type, Func<object, object>> formatHandlers = new Dictionary<Type, Func<object, object>>();
        /// <summary>
        /// Runs once, before the first use of any static member, so the handler table and
        /// propertySourceMap exist before Instance, DeserializeFrom or SerializeTo touch them.
        /// Adding the same type twice would make Dictionary.Add throw here; the type would then
        /// fail to initialize and every later use would raise TypeInitializationException.
        /// </summary>
        static DefaultSettings()
        {
            // The enum handlers return the member name, e.g. Parity.None gives "None". That is the
            // text Enum.Parse in ParseValue accepts back when the file is loaded.
            formatHandlers.Add(typeof(Parity), o => ((Parity)o).ToString());
            formatHandlers.Add(typeof(StopBits), o => ((StopBits)o).ToString());
            formatHandlers.Add(typeof(AuthenticationDigests), o => ((AuthenticationDigests)o).ToString());
            formatHandlers.Add(typeof(PrivacyProtocols), o => ((PrivacyProtocols)o).ToString());

            // String lists are the listed type whose plain ToString would give the type name
            // rather than the items. The joined text this handler produces is what ParseValue
            // splits again on load.
            formatHandlers.Add(typeof(List<string>), o => Serialization.Serializer.SerializeIter((List<string>)o));

            // Built here so the reflection scan over every group type happens once per process
            // rather than on every load or save.
            BuildPropertyMap();
        }

        /// <summary>
        /// Converts one property value to the text stored in the file. A null value stays null, and
        /// SerializeTo turns it into an empty string. A type found in formatHandlers goes through
        /// its handler and then ToString. Any other type, such as int or bool, uses plain ToString,
        /// e.g. 2000 gives "2000" and true gives "True".
        /// </summary>
        private static string FormatValue(Type t, object value)
        {
            if (value == null)
                return null;

            // The lookup uses the declared property type passed in by SerializeTo, not
            // value.GetType(), so the match depends on how the property is declared.
            if (formatHandlers.ContainsKey(t))
            {
                var convertedIfNeeded = formatHandlers[t](value);
                // A handler may yield null; that is passed on as null instead of calling ToString
                // on it.
                if (convertedIfNeeded == null)
                    return null;

                return convertedIfNeeded.ToString();
            }

            return value.ToString();
        }

        /// <summary>
        /// Turns stored text back into a value of the declared property type, or returns null when
        /// there is nothing to apply. Null means DeserializeFrom leaves the CreateDefault value in
        /// place. Errors are not caught: an unknown enum name makes Enum.Parse throw
        /// ArgumentException, and non-numeric text for an int makes Convert.ChangeType throw
        /// FormatException. Either one aborts the whole load.
        /// </summary>
        private static object ParseValue(Type t, string value)
        {
            // Missing and empty text are treated alike, so a key cannot set a property to an empty
            // string. A string saved as "" by SerializeTo therefore comes back as its
            // CreateDefault value, e.g. a cleared read community reloads as the default community.
            if (string.IsNullOrEmpty(value))
                return null;

            // Enums are written by name and string lists joined with ",", as FormatValue writes them.
            if (t.IsEnum)
                return Enum.Parse(t, value);
            // Split keeps every piece as is: "10,20" gives two items, "10, 20" gives "10" and "
            // 20" with the leading space, and a trailing comma adds a final empty item.
            if (t == typeof(List<string>))
                return value.Split(',').ToList();

            // Covers the remaining IConvertible types such as int, bool and string. A bool accepts
            // "True" or "False" in any letter case, and a string comes back unchanged.
            return Convert.ChangeType(value, t);
        }
        #endregion

        #region Raw Properties CRUD
        // collection of pairs property source name --> property instance for all top level properties
        private static Dictionary<PropertyInfo, List<Tuple<string, PropertyInfo>>> propertySourceMap;
        /// <summary>
        /// Fills propertySourceMap. For each public, non-indexed instance property of
        /// DefaultSettings, it lists the public instance properties of that property's type that
        /// carry exactly one PropertySourceAttribute, each paired with the attribute's key. A
        /// nested property without the attribute is never read or written by the ini code and keeps
        /// whatever CreateDefault gives it.
        /// </summary>
        private static void BuildPropertyMap()
        {
            // A fresh map on each call. Keys are the group PropertyInfo objects, each met once in
            // a single scan, so Add meets no duplicate.
            propertySourceMap = new Dictionary<PropertyInfo, List<Tuple<string, PropertyInfo>>>();

            // The index-parameter filter only excludes indexers. The PropertyGroup attribute is
            // not checked, so any public instance property added to this class has its type
            // scanned as a group.
            foreach (PropertyInfo simpleProp in typeof(DefaultSettings).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().GetLength(0) == 0).ToList())
            {
                List<Tuple<string, PropertyInfo>> nestedProps = new List<Tuple<string, PropertyInfo>>();

                // Scans the group's declared type, not the runtime type of the stored object, so
                // properties that exist only on a subclass assigned to a group are not mapped.
                foreach (PropertyInfo classInfo in simpleProp.PropertyType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Reads the key given in PropertySource. A property with no such attribute, or
                    // with more than one if the attribute allows that, is skipped by the check
                    // below.
                    object[] attributes = classInfo.GetCustomAttributes(typeof(PropertySourceAttribute), false);
                    // skip properties without attribute
                    if (attributes.Length != 1)
                        continue;

                    // Each key travels with its PropertyInfo, so EnumerateProperties can hand both
                    // to the reader or writer without another reflection lookup.
                    nestedProps.Add(new Tuple<string, PropertyInfo>(((PropertySourceAttribute) attributes[0]).SourceName, classInfo));
                }

                // A group whose type has no keyed properties still gets an entry, with an empty
                // list, and contributes nothing when enumerated.
                propertySourceMap.Add(simpleProp, nestedProps);
            }
        }

        /// <summary>
        /// Flattens the map into triples of group object, key and nested property for one settings
        /// object. The group getter is called once per nested property, lazily as the caller
        /// iterates, so each triple carries the group object current at that moment. Every group in
        /// obj must be non-null, since GetValue or SetValue on a null target for an instance
        /// property throws TargetException.
        /// </summary>
        private static IEnumerable<Tuple<object, string, PropertyInfo>> EnumerateProperties(DefaultSettings obj)
        {
            // Groups follow the map's enumeration, and nested properties follow the order
            // GetProperties returned. Loading and saving treat each key on its own, so neither
            // depends on that order.
            foreach (var groupProvider in propertySourceMap)
                foreach (var nestedProp in groupProvider.Value)
                    yield return new Tuple<object, string, PropertyInfo>(groupProvider.Key.GetValue(obj, null), nestedProp.Item1, nestedProp.Item2);
        }

        /// <summary>
        /// Enumerates all "connection" enabled radiokinds
        /// </summary>
        /// <returns>Some radio kinds</returns>
        public IEnumerable<RadioKind> GetEnabledRadioKinds()
        {
            // An iterator: no flag is read until the caller enumerates, and each new enumeration
            // reads the flags again. Eleven groups are checked, in this fixed order; the other
            // groups that have an Enabled flag never add a kind here.
            if (Ubiquiti.Enabled)
                yield return RadioKind.Ubiquiti;

            if (_4RF.Enabled)
                yield return RadioKind._4RF;

            if (SierraWireless.Enabled)
                yield return RadioKind.SierraWireless;

            if (Radwin.Enabled)
                yield return RadioKind.Radwin;

            if (Intrepid.Enabled)
                yield return RadioKind.Intrepid;

            if (Cambium.Enabled)
                yield return RadioKind.Cambium;

            if (Microhard.Enabled)
                yield return RadioKind.Microhard;

            if (Ondas.Enabled)
                yield return RadioKind.Ondas;

            if (Cradlepoint.Enabled)
                yield return RadioKind.Cradlepoint;

            if (LanExtended.Enabled)
                yield return RadioKind.LanExtended;

            if (XetaWave.Enabled)
                yield return RadioKind.XetaWave;
        }
        #endregion


        #region Deserialization
        /// <summary>
        /// Deserializes a settings object by repeatedly provisioning successive properties from reader function
        /// </summary>
        /// <param name="settingsReader">Returns the string value stored for a property source name</param>
        public static DefaultSettings DeserializeFrom(Func<string, string> settingsReader)
        {
            // Starting from CreateDefault is what makes missing keys harmless. Every group object
            // already exists as a target for SetValue, and every property the reader has no text
            // for keeps its default.
            DefaultSettings settings = CreateDefault();
            foreach (var settingsExtractionPair in EnumerateProperties(settings))
            {
                // The reader gets the PropertySource key, e.g. "ICMPTimeout", and returns its
                // stored text, e.g. "3000". ParseValue then gives the int 3000 for that property.
                string valueOfProperty = settingsReader(settingsExtractionPair.Item2);
                object clrValueOfProperty = ParseValue(settingsExtractionPair.Item3.PropertyType, valueOfProperty);
                // A null from ParseValue means no text, so the set is skipped. A value of the
                // wrong type cannot reach SetValue, because ParseValue has already converted to
                // the declared type.
                if (clrValueOfProperty != null)
                    settingsExtractionPair.Item3.SetValue(settingsExtractionPair.Item1, clrValueOfProperty, null);
            }
            return settings;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Takes an instance of a settings class and converts it's properties to string and outputs a pair of property source - value in string format
        /// </summary>
        public static void SerializeTo(DefaultSettings settings, Action<string, string> settingsWriter)
        {
            // Writes every mapped key, including those equal to their default, so each save emits
            // the full key set. The writer is called once per key with key and text, e.g. a
            // default ICMP group gives ("ICMPTimeout", "2000") and ("ICMPRetryCount", "1").
            foreach (var settingsExtractionPair in EnumerateProperties(settings))
            {
                // Null values, such as an unset SSH user, become empty text. On the next load that
                // empty text counts as absent, and the default applies.
                var valueOfProperty = FormatValue(settingsExtractionPair.Item3.PropertyType, settingsExtractionPair.Item3.GetValue(settingsExtractionPair.Item1, null))
                    ?? string.Empty;
                settingsWriter(settingsExtractionPair.Item2, valueOfProperty);
            }
        }
        #endregion

        #region Specific Deserializers
        /// <summary>
        /// Loads the named file and serves each key from the section named by
        /// IniConfigFile.NiceRadioToolsLabel. Errors from Load or from parsing any value propagate
        /// to the caller.
        /// </summary>
        public static DefaultSettings ReadFromIni(string filename)
        {
            var iniFile = new Utilities.IniConfigFile();
            iniFile.Load(filename);

            // The lambda captures iniFile, so every lookup made during DeserializeFrom reads from
            // the one loaded copy.
            return DeserializeFrom(
                propertyName => iniFile.GetValue(Utilities.IniConfigFile.NiceRadioToolsLabel, propertyName)
            );
        }

        /// <summary>
        /// When the settings file does not exist yet, this returns CreateDefault without creating
        /// the file. The file first appears through the WriteToIni overload that takes no file
        /// name.
        /// </summary>
        public static DefaultSettings ReadFromIni()
        {
            string ini = SettingsManager.GetSettingsFileName();
            if (!File.Exists(ini))
                return CreateDefault();
            return ReadFromIni(ini);
        }

        /// <summary>
        /// Serializes and writes settings to ini file
        /// </summary>
        /// <param name="settings">Valid settings instance</param>
        /// <param name="filename">Writable ini file</param>
        public static void WriteToIni(DefaultSettings settings, string filename)
        {
            // Loads the file before writing, then SerializeTo sets each of this class's keys in
            // the tool's section. The overload without a file name creates an empty file first,
            // because this method always calls Load before it writes.
            var iniFile = new Utilities.IniConfigFile();
            iniFile.Load(filename);


            // Every mapped key is set, with empty text for null values, so the section holds the
            // full key set of this class after a save.
            SerializeTo(settings, (name, val) => iniFile.SetValue(Utilities.IniConfigFile.NiceRadioToolsLabel, name, val));

            // Written back to the same path it was loaded from.
            iniFile.Save(filename);
        }

        public static void WriteToIni(DefaultSettings settings)
        {
            var file = SettingsManager.GetSettingsFileName();
            // File.Create returns an open FileStream; closing it at once releases the handle, so
            // the Load in the other overload can open the new, empty file.
            if (!File.Exists(file))
                File.Create(file).Close();
            WriteToIni(settings, file);
        }
        #endregion

        #region Factories
        /// <summary>
        /// Returns a new, fully populated object on each call, so a caller can change it without
        /// affecting Instance or any other caller. Every group property is set here, which
        /// DeserializeFrom and EnumerateProperties rely on; a group added to the class must also be
        /// added here, or its keys would target a null object. Properties not named in an
        /// initializer keep CLR defaults of false, 0 or null.
        /// </summary>
        public static DefaultSettings CreateDefault()
        {
            // FTP and SFTP passwords are stored already passed through Utilities.Strings.Hash, the
            // hashed form their Password summaries describe. SNMP starts at version 1 with a 5000
            // ms timeout and ICMP at 2000 ms, each with one retry. The serial group uses 19200
            // baud, 8 data bits, no parity and one stop bit, while the provisioning group uses
            // 9600 baud with the same framing.
            return new DefaultSettings
            {
                Common = new CommonSettings
                {
                    FTPCfgProtocol = "FTPS"
                },
                UI = new UISettings
                {
                    ShowTreeNodeCounts = false
                },
                ICMP = new ICMPSettings
                {
                    Timeout = 2000,
                    RetryCount = 1
                },
                SNMP = new SNMPSettings
                {
                    Version = 1,
                    ReadCommunity = "public",
                    WriteCommunity = "private",
                    Timeout = 5000,
                    RetryCount = 1
                },
                SSH = new SSHSettings
                {
                },
                TFTP = new TFTPSettings
                {
                    IPAddress = string.Empty
                },
                SFTP = new SFTPSettings
                {
                    IPAddress = string.Empty,
                    Username = "pulseperfect",
                    Password = Utilities.Strings.Hash("pulseperfect")
                },
                FTP = new FTPSettings
                {
                    IPAddress = string.Empty,
                    Username = "pulseperfect",
                    Password = Utilities.Strings.Hash("pulseperfect")
                },
                HTTP = new HTTPSettings
                {
                    Login = string.Empty,
                    Password = string.Empty
                },
                PulseNet = new PulseNetSettings
                {
                    UseLegacySync = false,
                    IPAddress = string.Empty,
                    Port = 29444,
                    SleepTime = 6,
                    SleepDelay = 60,
                    UseGroups = false,
                    SNMPUseDefaultVersion = 1,
                    TimeoutSeconds = 10,
                    UseEncoding = true
                },
                Serial = new SerialSettings
                {
                    Enabled = false,
                    Port = 1,
                    BaudRate = 19200,
                    DataBits = 8,
                    Parity = System.IO.Ports.Parity.None,
                    StopBits = System.IO.Ports.StopBits.One
                },
                Narrowband = new NarrowbandSettings
                {
                    Enabled = false,
                    NumberOfFailedRegisters = 4,
                    TcpReadTimeout = 5000,
                    RetryCount = 1
                },
                PowerContact = new PowerContactSettings
                {
                    Enabled = false,
                    PowerICamEnabled = false
                },
                EthRI = new EthernetRelaysInputsSettings
                {
                    Enabled = false
                },
                FreeWave = new FreeWaveSettings
                {
                    Enabled = false
                },
                FreeWaveSerial = new FreeWaveSerialSettings
                {
                    Enabled = false
                },
                Ubiquiti = new UbiquitiSettings
                {
                    Enabled = false
                },
                _4RF = new _4RFSettings
                {
                    Enabled = false
                },
                SierraWireless = new SierraWirelessSettings
                {
                    Enabled = false
                },
                Radwin = new RadwinSettings
                {
                    Enabled = false
                },
                Intrepid = new IntrepidSettings
                {
                    Enabled = false
                },
                Cambium = new CambiumSettings
                {
                    Enabled = false
                },
                MimoMax = new MimoMaxSettings
                {
                    Enabled = false
                },
                Microhard = new MicrohardSettings
                {
                    Enabled = false
                },
                Ondas = new OndasSettings
                {
                    Enabled = false
                },
                Cradlepoint = new CradlepointSettings
                {
                    Enabled = false
                },
                LanExtended = new LanExtendedSettings
                {
                    Enabled = false
                },
                XetaWave = new XetaWaveSettings
                {
                    Enabled = false
                },
                Provision = new ProvisionSettings {
                    ServerAddress = string.Empty,
                    BaudRate = 9600,
                    DataBits = 8,
                    StopBits = StopBits.One,
                    Parity = Parity.None,
                    ConnectionTimeout = 120,
                    ConnectionRetryDuration = 300,
                    OperationTimeout = 45,
                    PKIOperationTimeout = 600
                }
            };
        }
        #endregion

        #region Loading Settings From FileSystem
        /// <summary>
        /// Null until the first Instance read or ReloadInstance. After that it is never set back to
        /// null here, because ReadFromIni always returns an object or throws.
        /// </summary>
        private static DefaultSettings cachedInstance;

        /// <summary>
        /// Always valid settings instance
        /// </summary>
        public static DefaultSettings Instance
        {
            get
            {
                // Loads lazily on the first access. Afterwards the same object is returned, so
                // changes made through it are seen by every caller until ReloadInstance swaps in a
                // new one; code that kept the old reference keeps seeing the old values.
                if (cachedInstance == null)
                    ReloadInstance();
                return cachedInstance;
            }
        }

        /// <summary>
        /// Event fired when settings are reloaded from files
        /// </summary>
        public static event EventHandler<LoadSettingsEventArgs> SettingsLoaded;

        /// <summary>
        /// Reads the file again, or takes defaults if it is missing, and replaces the cached object
        /// before notifying. A handler that reads Instance therefore gets the same new object as
        /// the one in its event args. If the read throws, the cached object stays as it was and no
        /// event is raised.
        /// </summary>
        public static void ReloadInstance()
        {
            cachedInstance = ReadFromIni();
            // Copying the delegate to a local first means a handler that unsubscribes between the
            // null check and the call cannot leave a null to invoke.
            var h = SettingsLoaded;
            // The sender is null because the event is static and there is no instance to report.
            if (h != null)
                h(null, new LoadSettingsEventArgs(cachedInstance));
        }


        /// <summary>
        /// Carries the newly loaded settings to SettingsLoaded handlers. The reference is fixed in
        /// the constructor and exposed read-only, so a handler cannot replace it for the other
        /// handlers, though it can change the settings object it points to.
        /// </summary>
        public class LoadSettingsEventArgs : EventArgs
        {
            private DefaultSettings loadedSettings;

            public LoadSettingsEventArgs(DefaultSettings loadedSettings)
            {
                SetLoadedSettings(loadedSettings);
            }

            public DefaultSettings LoadedSettings
            {
                get { return loadedSettings; }
            }

            private void SetLoadedSettings(DefaultSettings value)
            {
                loadedSettings = value;
            }
        }
        #endregion


        #region Sub-Classes
        /// <summary>
        /// Default TFTP settings
        /// </summary>
        public class TFTPSettings
        {
            /// <summary>
            /// Stored under the key TFTPServer. Renaming a PropertySource key makes existing files
            /// lose that value, which then falls back to the CreateDefault empty address; the same
            /// holds for every key in these classes.
            /// </summary>
            private string ipAddress;
            /// <summary>
            /// Default TFTP server IP address
            /// </summary>
            [PropertySource("TFTPServer")]
            public string IPAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }
        }

        /// <summary>
        /// Default SNMP settings
        /// </summary>
        public class SNMPSettings
        {
            /// <summary>
            /// Read through Convert.ChangeType, so only whole-number text loads. Text such as "2c"
            /// throws and aborts the whole load.
            /// </summary>
            private int version;
            /// <summary>
            /// Default SNMP version (one of 1 or 2, not used for SNMPv3)
            /// </summary>
            [PropertySource("SNMPVersion")]
            public int Version
            {
                get { return version; }
                set { version = value; }
            }

            private string readCommunity;
            /// <summary>
            /// Default SNMP read community (version 1 and 2)
            /// </summary>
            [PropertySource("SNMPRead")]
            public string ReadCommunity
            {
                get { return readCommunity; }
                set { readCommunity = value; }
            }

            private string writeCommunity;
            /// <summary>
            /// Default SNMP write community (version 1 and 2)
            /// </summary>
            [PropertySource("SNMPWrite")]
            public string WriteCommunity
            {
                get { return writeCommunity; }
                set { writeCommunity = value; }
            }

            private string username;
            /// <summary>
            /// Default SNMPv3 username
            /// </summary>
            [PropertySource("SNMPUsername")]
            public string Username
            {
                get { return username; }
                set { username = value; }
            }

            private string password;
            /// <summary>
            /// Default SNMPv3 password
            /// </summary>
            [PropertySource("SNMPPassword")]
            public string Password
            {
                get { return password; }
                set { password = value; }
            }

            /// <summary>
            /// Written by member name through the enum handler in formatHandlers and read back with
            /// Enum.Parse, so the file holds the name rather than the number. CreateDefault sets
            /// none, so without stored text the field stays default(AuthenticationDigests).
            /// </summary>
            private AuthenticationDigests authenticationDigest;
            /// <summary>
            /// Default SNMP authentication digest
            /// </summary>
            [PropertySource("SNMPAuthenticationDigest")]
            public AuthenticationDigests SNMPAuthenticationDigest
            {
                get { return authenticationDigest; }
                set { authenticationDigest = value; }
            }

            /// <summary>
            /// Handled like the digest above: written as a member name, read with Enum.Parse, and
            /// left at default(PrivacyProtocols) when no text is stored.
            /// </summary>
            private PrivacyProtocols encryption;
            /// <summary>
            /// Default SNMP privacy protocol
            /// </summary>
            [PropertySource("SNMPEncryption")]
            public PrivacyProtocols SNMPEncryption
            {
                get { return encryption; }
                set { encryption = value; }
            }

            /// <summary>
            /// A plain string with no conversion on save or load. CreateDefault sets none, so it
            /// starts null and is written as empty text.
            /// </summary>
            private string encryptionKey;
            /// <summary>
            /// Default SNMP encrypted key
            /// </summary>
            [PropertySource("EncryptionKey")]
            public string EncryptionKey
            {
                get { return encryptionKey; }
                set { encryptionKey = value; }
            }

            private int timeout;
            /// <summary>
            /// Default SNMP command timeout in milliseconds
            /// </summary>
            [PropertySource("SNMPTimeout")]
            public int Timeout
            {
                get { return timeout; }
                set { timeout = value; }
            }

            private int retryCount;
            /// <summary>
            /// Default SNMP command retry count
            /// </summary>
            [PropertySource("SNMPRetryCount")]
            public int RetryCount
            {
                get { return retryCount; }
                set { retryCount = value; }
            }
        }

        /// <summary>
        /// Default SSH settings
        /// </summary>
        public class SSHSettings
        {

            /// <summary>
            /// Neither SSH value has a default, so both start null and are saved as empty keys
            /// until they are set.
            /// </summary>
            private string userId;
            /// <summary>
            /// Default SSH user
            /// </summary>
            [PropertySource("SshUserId")]
            public string UserId
            {
                get { return userId; }
                set { userId = value; }
            }

            private string password;
            /// <summary>
            /// Default SSH password
            /// </summary>
            [PropertySource("SshUserPassword")]
            public string Password
            {
                get { return password; }
                set { password = value; }
            }
        }

        /// <summary>
        /// Default ICMP settings
        /// </summary>
        public class ICMPSettings
        {
            /// <summary>
            /// CreateDefault sets 2000. A file value of "0" is applied as 0, because only empty
            /// text is ignored on load.
            /// </summary>
            private int timeout;
            /// <summary>
            /// Default ICMP Timeout in milliseconds
            /// </summary>
            [PropertySource("ICMPTimeout")]
            public int Timeout
            {
                get { return timeout; }
                set { timeout = value; }
            }

            private int retryCount;
            /// <summary>
            /// Default ICMP Retry Count
            /// </summary>
            [PropertySource("ICMPRetryCount")]
            public int RetryCount
            {
                get { return retryCount; }
                set { retryCount = value; }
            }
        }

        /// <summary>
        /// Default HTTP Settings
        /// </summary>
        public class HTTPSettings
        {
            /// <summary>
            /// CreateDefault sets both HTTP values to empty strings rather than null. Both save as
            /// empty text and reload as those same empty defaults.
            /// </summary>
            private string login;
            /// <summary>
            /// Default HTTP basic authentication login
            /// </summary>
            [PropertySource("HttpBasicAuthLogin")]
            public string Login
            {
                get { return login; }
                set { login = value; }
            }

            private string password;
            /// <summary>
            /// Default HTTP basic authentication password
            /// </summary>
            [PropertySource("HttpBasicAuthPassword")]
            public string Password
            {
                get { return password; }
                set { password = value; }
            }
        }

        /// <summary>
        /// Default COM port settings
        /// </summary>
        public class SerialSettings
        {
            private bool _toolEnabled;
            /// <summary>
            /// Serial ports are disabled by default
            /// </summary>
            [PropertySource("COMEnabled")]
            public bool Enabled
            {
                get { return _toolEnabled; }
                set { _toolEnabled = value; }
            }

            /// <summary>
            /// CreateDefault sets port 1. No range check is made on load or in the setter, so any
            /// integer in the file is applied as is.
            /// </summary>
            private int port;
            /// <summary>
            /// Default served COM port number (1...256)
            /// </summary>
            [PropertySource("COMDefaultPort")]
            public int Port
            {
                get { return port; }
                set { port = value; }
            }

            private int baudRate;
            /// <summary>
            /// Default COM port baud rate
            /// </summary>
            [PropertySource("COMDefaultBaudRate")]
            public int BaudRate
            {
                get { return baudRate; }
                set { baudRate = value; }
            }

            private int dataBits;
            /// <summary>
            /// Default COM port data bits count
            /// </summary>
            [PropertySource("COMDefaultDataBits")]
            public int DataBits
            {
                get { return dataBits; }
                set { dataBits = value; }
            }

            /// <summary>
            /// Stored by member name, e.g. "None". A name that is not a Parity member makes
            /// Enum.Parse throw during the load.
            /// </summary>
            private Parity parity;
            /// <summary>
            /// Default COM port partity
            /// </summary>
            [PropertySource("COMDefaultParity")]
            public Parity Parity
            {
                get { return parity; }
                set { parity = value; }
            }

            /// <summary>
            /// Enum.Parse also accepts a number, so "1" in the file gives StopBits.One, while the
            /// save always writes the name.
            /// </summary>
            private StopBits stopBits;
            /// <summary>
            /// Default COM port stop bits
            /// </summary>
            [PropertySource("COMDefaultStopBits")]
            public StopBits StopBits
            {
                get { return stopBits; }
                set { stopBits = value; }
            }
        }


        /// <summary>
        /// Default FreeWave (Ethernet) setting
        /// </summary>
        public class FreeWaveSettings
        {
            private bool enabled;

            /// <summary>
            /// FreeWave is disabled by default
            /// </summary>
            [PropertySource("FreeWaveEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Holds one flag under its own key; this group is not among those GetEnabledRadioKinds
        /// checks.
        /// </summary>
        public class FreeWaveSerialSettings
        {
            private bool enabled;

            /// <summary>
            /// FreeWaveSerial is disabled by default
            /// </summary>
            [PropertySource("FreeWaveSerialEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default Ubiquiti setting
        /// </summary>
        public class UbiquitiSettings
        {
            private bool enabled;

            /// <summary>
            /// Ubiquiti is disabled by default
            /// </summary>
            [PropertySource("UbiquitiEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default 4RF (Ethernet) settings
        /// </summary>
        public class _4RFSettings
        {
            private bool enabled;

            /// <summary>
            /// 4RF is disabled by default
            /// </summary>
            [PropertySource("4RFEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default SierraWireless (Ethernet) settings
        /// </summary>
        public class SierraWirelessSettings
        {
            private bool enabled;

            /// <summary>
            /// Sierra is disabled by default
            /// </summary>
            [PropertySource("SierraEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default Radwin (Ethernet) settings
        /// </summary>
        public class RadwinSettings
        {
            private bool enabled;

            /// <summary>
            /// Radwin is disabled by default
            /// </summary>
            [PropertySource("RadwinEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default Intrepid (Ethernet) settings
        /// </summary>
        public class IntrepidSettings
        {
            private bool enabled;

            /// <summary>
            /// Intrepid is disabled by default
            /// </summary>
            [PropertySource("IntrepidEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default Cambium (Ethernet) settings
        /// </summary>
        public class CambiumSettings
        {
            private bool enabled;

            /// <summary>
            /// Cambium is disabled by default
            /// </summary>
            [PropertySource("CambiumEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }



        /// <summary>
        /// Another single-flag group left out of GetEnabledRadioKinds; CreateDefault sets its flag
        /// false.
        /// </summary>
        public class MimoMaxSettings
        {
            private bool enabled;
            /// <summary>
            /// MimoMax is disabled by default
            /// </summary>
            [PropertySource("MimoMaxEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default Microhard settings
        /// </summary>
        public class MicrohardSettings
        {
            private bool enabled;
            /// <summary>
            /// Microhard is disabled by default
            /// </summary>
            [PropertySource("MicrohardEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default Ondas settings
        /// </summary>
        public class OndasSettings
        {
            private bool enabled;
            /// <summary>
            /// Ondas is disabled by default
            /// </summary>
            [PropertySource("OndasEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default Cradlepoint settings
        /// </summary>
        public class CradlepointSettings
        {
            private bool enabled;
            /// <summary>
            /// Cradlepoint is disabled by default
            /// </summary>
            [PropertySource("CradlepointEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default Serial Agent Settings
        /// </summary>
        public class NarrowbandSettings
        {
            /// <summary>
            /// CreateDefault sets false, and GetEnabledRadioKinds does not read this flag.
            /// </summary>
            private bool enabled;
            /// <summary>
            /// Narrowband is disabled by default
            /// </summary>
            [PropertySource("GENarrowBandEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }

            private int numberOfFailedRegisters;
            /// <summary>
            /// Number of Failed Registers
            /// </summary>
            [PropertySource("GENarrowBandFailRegistersCount")]
            public int NumberOfFailedRegisters
            {
                get { return numberOfFailedRegisters; }
                set { numberOfFailedRegisters = value; }
            }
            /// <summary>
            /// Its key carries no group prefix, unlike the other keys in this class. CreateDefault
            /// sets 5000.
            /// </summary>
            private int tcpReadTimeout;
            /// <summary>
            /// TCP read timeout
            /// </summary>
            [PropertySource("TcpReadTimeout")]
            public int TcpReadTimeout
            {
                get { return tcpReadTimeout; }
                set { tcpReadTimeout = value; }
            }

            private int retryCount;

            [PropertySource("GENarrowBandRetryCount")]
            public int RetryCount
            {
                get { return retryCount; }
                set { retryCount = value; }
            }

            /// <summary>
            /// The only List&lt;string&gt; here. It is saved through the List&lt;string&gt; handler
            /// in formatHandlers and read back by splitting on commas. CreateDefault sets none, so
            /// it stays null until a non-empty key is read, and a null list is saved as empty text.
            /// </summary>
            private List<string> limitedPollRegisters;

            [PropertySource("GENarrowBandLimitedPollRegs")]
            public List<string> LimitedPollRegisters
            {
                get { return limitedPollRegisters; }
                set { limitedPollRegisters = value; }
            }
        }

        /// <summary>
        /// Default LanExtended settings
        /// </summary>
        public class LanExtendedSettings
        {
            private bool enabled;
            /// <summary>
            /// LanExtended is disabled by default
            /// </summary>
            [PropertySource("LanExtEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default XetaWave settings
        /// </summary>
        public class XetaWaveSettings
        {
            private bool enabled;
            /// <summary>
            /// XetaWave is disabled by default
            /// </summary>
            [PropertySource("XetaWaveEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }

        /// <summary>
        /// Default power contact settings
        /// </summary>
        public class PowerContactSettings
        {
            // these settings are part of the old version of
            // the radio tools module, they are no longer used, but 
            // we need to leave them part of the model object because
            // they are serialized back to the ini file on close

            private bool enabled;
            /// <summary>
            /// Power contact is disabled by default
            /// </summary>
            [PropertySource("PowerContactEnabled-deprecated")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }

            /// <summary>
            /// Still mapped like any other key, so both deprecated flags are read on load and
            /// written on every save.
            /// </summary>
            private bool powerICamEnabled;
            /// <summary>
            /// PowerIcam is disabled by default
            /// </summary>
            [PropertySource("PowerICamEnabled-deprecated")]
            public bool PowerICamEnabled
            {
                get { return powerICamEnabled; }
                set { powerICamEnabled = value; }
            }
        }

        /// <summary>
        /// Default EthernetRelaysInputs settings
        /// </summary>
        public class EthernetRelaysInputsSettings
        {
            private bool enabled;
            /// <summary>
            /// EthernetRelaysInputs is disabled by default
            /// </summary>
            [PropertySource("EthRIEnabled")]
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }
        }


        /// <summary>
        /// Default Provision Settings
        /// </summary>
        public class ProvisionSettings
        {
            /// <summary>
            /// CreateDefault sets this to an empty string, together with serial framing and four
            /// timeout values. Every other property in this class starts from its field
            /// initializer.
            /// </summary>
            private string serverAddress;
            /// <summary>
            /// Default Provision server IP address
            /// </summary>
            [PropertySource("Provision_ServerAddress")]
            public string ServerAddress
            {
                get { return serverAddress; }
                set { serverAddress = value; }
            }

            /// <summary>
            /// The default(...) initializers give the same values an uninitialized field would
            /// have: false, 0, null, or the enum member whose value is zero.
            /// </summary>
            private bool useLegacyAuthentication = default(bool);

            [PropertySource("Provision_UseLegacyAuthentication")]
            public bool UseLegacyAuthentication
            {
                get { return useLegacyAuthentication; }
                set { useLegacyAuthentication = value; }
            }

            private string apiKey = default(string);

            [PropertySource("Provision_ApiKey")]
            public string ApiKey
            {
                get { return apiKey; }
                set { apiKey = value; }
            }

            private bool _isHttpS = default(bool);

            [PropertySource("Provision_ServerUseHTTPS")]
            public bool ServerUseHTTPS
            {
                get { return _isHttpS; }
                set { _isHttpS = value; }
            }

            private string userName = default(string);

            [PropertySource("Provision_UserName")]
            public string UserName
            {
                get { return userName; }
                set { userName = value; }
            }

            /// <summary>
            /// Written and read exactly as held. CreateDefault gives it no value, so it starts null
            /// and saves as empty text.
            /// </summary>
            private string password = default(string);

            [PropertySource("Provision_Password")]
            public string Password
            {
                get { return password; }
                set { password = value; }
            }

            private string ruk = default(string);

            [PropertySource("Provision_RUK")]
            public string RUK
            {
                get { return ruk; }
                set { ruk = value; }
            }

            private string serialPort = default(string);

            [PropertySource("Provision_SerialPort")]
            public string SerialPort
            {
                get { return serialPort; }
                set { serialPort = value; }
            }

            /// <summary>
            /// CreateDefault replaces this 0 with 9600 on every fresh object, and a file value
            /// replaces that only when its text is non-empty.
            /// </summary>
            private int baudRate = default(int);

            [PropertySource("Provision_BaudRate")]
            public int BaudRate { get { return baudRate; } set { baudRate = value; } }

            private int dataBits = default(int);

            [PropertySource("Provision_DataBits")]
            public int DataBits { get { return dataBits; } set { dataBits = value; } }

            /// <summary>
            /// default(StopBits) is StopBits.None, the zero member, but CreateDefault sets
            /// StopBits.One.
            /// </summary>
            private StopBits stopBits = default(StopBits);

            [PropertySource("Provision_StopBits")]
            public StopBits StopBits { get { return stopBits; } set { stopBits = value; } }

            /// <summary>
            /// default(Parity) is Parity.None, which CreateDefault also sets explicitly.
            /// </summary>
            private Parity parity = default(Parity);

            [PropertySource("Provision_Parity")]
            public Parity Parity { get { return parity; } set { parity = value; } }

            private bool matchSerialNumbers = default(bool);
            [PropertySource("Provision_MatchSNs")]
            public bool MatchSerialNumbers { get { return matchSerialNumbers; } set { matchSerialNumbers = value; } }

            private bool provisionToPulseNet = default(bool);
            [PropertySource("Provision_Provision2PN")]
            public bool ProvisionToPulseNET { get { return provisionToPulseNet; } set { provisionToPulseNet = value; } }

            private bool verifyProvision = default(bool);
            [PropertySource("Provision_VerifyProvision")]
            public bool VerifyProvision { get { return verifyProvision; } set { verifyProvision = value; } }

            private bool useOrbitSerialForTemplateQuery = default(bool);
            [PropertySource("Provision_UseOrbitSerialForTemplateQuery")]
            public bool UseOrbitSerialForTemplateQuery { get { return useOrbitSerialForTemplateQuery; } set { useOrbitSerialForTemplateQuery = value; } }

            /// <summary>
            /// CreateDefault sets 120 here, 300 for the retry duration, 45 for operations and 600
            /// for PKI operations. The commit timeout is the one timeout it leaves at 0.
            /// </summary>
            private int connectionTimeout = default(int);
            [PropertySource("Provision_ConnectionTimeout")]
            public int ConnectionTimeout { get { return connectionTimeout; } set { connectionTimeout = value; } }

            private int operationTimeout = default(int);
            [PropertySource("Provision_OperationTimeout")]
            public int OperationTimeout { get { return operationTimeout; } set { operationTimeout = value; } }

            private int connectionRetryDuration = default(int);
            [PropertySource("Provision_ConnectionRetryDuration")]
            public int ConnectionRetryDuration { get { return connectionRetryDuration; } set { connectionRetryDuration = value; } }

            private int pkiOperationTimeout = default(int);
            [PropertySource("Provision_PKIOperationTimeout")]
            public int PKIOperationTimeout { get { return pkiOperationTimeout; } set { pkiOperationTimeout = value; } }

            /// <summary>
            /// Not set by CreateDefault, so it starts at 0 and only a non-empty file value changes
            /// it.
            /// </summary>
            private int commitTimeout = default(int);
            [PropertySource("Provision_CommitTimeout")]
            public int CommitTimeout { get { return commitTimeout; } set { commitTimeout = value; } }

            private int authScheme = default(int);
            /// <summary>How the provisioning client signs in: 0 API key, 1 user name and password.</summary>
            [PropertySource("Provision_AuthScheme")]
            public int AuthScheme { get { return authScheme; } set { authScheme = value; } }

            private bool doIpReleaseAfterProvision = default(bool);

            [PropertySource("Provision_DoIpReleaseAfterProvision")]
            public bool DoIpReleaseAfterProvision { get { return doIpReleaseAfterProvision; } set { doIpReleaseAfterProvision = value; } }

            private bool sendGpsCoordinates = default(bool);

            [PropertySource("Provision_GpsSendCoordinates")]
            public bool SendGpsCoordinates { get { return sendGpsCoordinates; } set { sendGpsCoordinates = value; } }

            private bool updateDeviceWithGpsCoordinates = default(bool);

            [PropertySource("Provision_UpdateDevice_GpsCoordinates")]
            public bool UpdateDeviceWithGpsCoordinates { get { return updateDeviceWithGpsCoordinates; } set { updateDeviceWithGpsCoordinates = value; } }

            private string gpsSerialPort = default(string);

            [PropertySource("Provision_GpsSerialPort")]
            public string GpsSerialPort { get { return gpsSerialPort; } set { gpsSerialPort = value; } }

            private bool deviceCredsOverride = default(bool);

            [PropertySource("Provision_DeviceUserName")]
            public bool DeviceCredsOverride { get { return deviceCredsOverride; } set { deviceCredsOverride = value; } }

            private string deviceUsername = default(string);

            [PropertySource("Provision_DeviceCredsOverride")]
            public string DeviceUsername { get { return deviceUsername; } set { deviceUsername = value; } }

            private string devicePassword = default(string);

            [PropertySource("Provision_DevicePassword")]
            public string DevicePassword { get { return devicePassword; } set { devicePassword = value; } }

            private string nmsHost = default(string);

            [PropertySource("Provision_NMSHost")]
            public string NMS_Host { get { return nmsHost; } set { nmsHost = value; } }

            private string nmsApiToken = default(string);

            [PropertySource("Provision_NMS_APIToken")]
            public string NMS_APIToken { get { return nmsApiToken; } set { nmsApiToken = value; } }

            private bool nmsUseHttps = default(bool);

            [PropertySource("Provision_NMS_UseHTTPS")]
            public bool NMS_UseHTTPS { get { return nmsUseHttps; } set { nmsUseHttps = value; } }

            private bool nmsDecomissionSn = default(bool);

            [PropertySource("Provision_NMS_DecomissionSN")]
            public bool NMS_DecomissionSN { get { return nmsDecomissionSn; } set { nmsDecomissionSn = value; } }

            private bool nmsDecomissionIp = default(bool);

            [PropertySource("Provision_NMS_DecomissionIP")]
            public bool NMS_DecomissionIP { get { return nmsDecomissionIp; } set { nmsDecomissionIp = value; } }

            private bool nmsDecomissionPlannedIp = default(bool);

            [PropertySource("Provision_NMS_DecomissionPlannedIP")]
            public bool NMS_DecomissionPlannedIP { get { return nmsDecomissionPlannedIp; } set { nmsDecomissionPlannedIp = value; } }

            private string nmsDecomissionNetworkInterface = default(string);

            [PropertySource("Provision_NMS_NetworkInterface")]
            public string NMS_DecomissionNetworkInterface { get { return nmsDecomissionNetworkInterface; } set { nmsDecomissionNetworkInterface = value; } }

            /// <summary>
            /// APN values start at false and null and are mapped like the rest, so both keys appear
            /// in every saved file.
            /// </summary>
            private bool apnEnabled = default(bool);

            [PropertySource("Provision_APN_Enabled")]
            public bool APN_Enabled { get { return apnEnabled; } set { apnEnabled = value; } }

            private string apnIpAddress = default(string);

            [PropertySource("Provision_APN_IPAddress")]
            public string APN_IPAddress { get { return apnIpAddress; } set { apnIpAddress = value; } }
        }


        /// <summary>
        /// PulseNET specific settings
        /// </summary>
        public class PulseNetSettings
        {
            /// <summary>
            /// CreateDefault sets an empty address and port 29444. The empty address saves as empty
            /// text and reloads as the same empty default.
            /// </summary>
            private string ipAddress;
            /// <summary>
            /// PulseNET server IP address or hostname
            /// </summary>
            [PropertySource("PNServerIPHostname")]
            public string IPAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }

            private int port;
            /// <summary>
            /// PulseNET server port number
            /// </summary>
            [PropertySource("PNServerPortNumber")]
            public int Port
            {
                get { return port; }
                set { port = value; }
            }

            private bool useLegacySync;
            /// <summary>
            /// Wether PulseNET sync should only function with authentication
            /// </summary>
            [PropertySource("PNServerSyncLegacy")]
            public bool UseLegacySync
            {
                get { return useLegacySync; }
                set { useLegacySync = value; }
            }

            private string syncUsername;
            /// <summary>
            /// Synchronization user name
            /// </summary>
            [PropertySource("PNServerSyncUsername")]
            public string SyncUsername
            {
                get { return syncUsername; }
                set { syncUsername = value; }
            }

            private string syncPassword;
            /// <summary>
            /// Secure password for syncing settings
            /// </summary>
            [PropertySource("PNServerSyncPassword")]
            public string SyncPassword
            {
                get { return syncPassword; }
                set { syncPassword = value; }
            }

            /// <summary>
            /// API key for syncing, kept hashed like the password; used instead of the user name
            /// and password when UseApiKey is set
            /// </summary>
            [PropertySource("PNServerSyncApiKey")]
            public string SyncApiKey { get; set; }

            /// <summary>
            /// An auto-property with a PropertySource key is mapped the same way as one with an
            /// explicit field, because BuildPropertyMap only looks at the property.
            /// </summary>
            [PropertySource("PNServerSyncUseApiKey")]
            public bool UseApiKey { get; set; }

            /// <summary>
            /// Has no PropertySource, so BuildPropertyMap skips it. It is never read from or
            /// written to the file and always holds the true that CreateDefault sets, unless code
            /// changes it at run time.
            /// </summary>
            private bool useEncoding;
            /// <summary>
            /// Wether response and request are encoded in base64 format
            /// </summary>
            public bool UseEncoding
            {
                get { return useEncoding; }
                set { useEncoding = value; }
            }
            /// <summary>
            /// CreateDefault sets no value here, so this starts false unless the file holds text
            /// that parses as true.
            /// </summary>
            private bool useSsl;
            /// <summary>
            /// Wether open a secure connection for sending/receiving data
            /// </summary>
            [PropertySource("PNServerUseSSL")]
            public bool UseSSL
            {
                get { return useSsl; }
                set { useSsl = value; }
            }

            private int sleepTime;
            /// <summary>
            /// Number of hours to hibernate between checks wether there are downloadable settings waiting on ther server side
            /// </summary>
            [PropertySource("PNServerSleepTime")]
            public int SleepTime
            {
                get { return sleepTime; }
                set { sleepTime = value; }
            }

            private int sleepDelay;
            /// <summary>
            /// Milliseconds to wait before reporting on server side a failed authentication attempt
            /// </summary>
            [PropertySource("PNServerSleepDelay")]
            public int SleepDelay
            {
                get { return sleepDelay; }
                set { sleepDelay = value; }
            }

            private bool useGroups;
            /// <summary>
            /// Wether to send radios in packages prefixed with the listing type 
            /// </summary>
            [PropertySource("PNServerUseGroups")]
            public bool UseGroups
            {
                get { return useGroups; }
                set { useGroups = value; }
            }

            private int timeoutSeconds;
            /// <summary>
            /// Number of seconds to wait when when establishing or receiving data from a server side connection
            /// </summary>
            [PropertySource("PNServerTimeoutSeconds")]
            public int TimeoutSeconds
            {
                get { return timeoutSeconds; }
                set { timeoutSeconds = value; }
            }

            private bool snmpUseHighestVersion;
            /// <summary>
            /// Send packages with the highest SNMP version, or use version within package
            /// </summary>
            [PropertySource("PNServerSNMPUseHighestVersion")]
            public bool SNMPUseHighestVersion
            {
                get { return snmpUseHighestVersion; }
                set { snmpUseHighestVersion = value; }
            }

            /// <summary>
            /// CreateDefault sets the default version to 1 and leaves both flags false, which is
            /// exactly the case the summary above describes.
            /// </summary>
            private int snmpUseDefaultVersion;
            /// <summary>
            /// Default SNMP version to use if <see cref="SNMPUseHighestVersion"/> is <c>false</c> and <see cref="SNMPKeepVersion"/> is <c>false</c>
            /// </summary>
            [PropertySource("PNServerSNMPUseDefaultVersion")]
            public int SNMPUseDefaultVersion
            {
                get { return snmpUseDefaultVersion; }
                set { snmpUseDefaultVersion = value; }
            }

            private bool snmpKeepVersion;
            /// <summary>
            /// Send packages with the SNMP version as they are read from a package
            /// </summary>
            [PropertySource("PNServerSNMPKeepVersion")]
            public bool SNMPKeepVersion
            {
                get { return snmpKeepVersion; }
                set { snmpKeepVersion = value; }
            }

            private bool sleepByDefaultChecked;
            /// <summary>
            /// Defines wether there is a download pending
            /// </summary>
            [PropertySource("PNSyncSleepDefault")]
            public bool SleepByDefaultChecked
            {
                get { return sleepByDefaultChecked; }
                set { sleepByDefaultChecked = value; }
            }
        }

        /// <summary>
        /// Default Secure FTP settings
        /// </summary>
        public class SFTPSettings
        {
            /// <summary>
            /// CreateDefault fills the user name and a hashed password but leaves the server
            /// address empty; the FTP group below follows the same pattern.
            /// </summary>
            private string ipAddress;
            /// <summary>
            /// Default SFTP server IP address
            /// </summary>
            [PropertySource("SFTPServer")]
            public string IPAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }

            private string username;
            /// <summary>
            /// Default SFTP sever user name
            /// </summary>
            [PropertySource("SFTPUsername")]
            public string Username
            {
                get { return username; }
                set { username = value; }
            }

            private string password;
            /// <summary>
            /// Default SFTP server user password (hashed)
            /// </summary>
            [PropertySource("SFTPPassword")]
            public string Password
            {
                get { return password; }
                set { password = value; }
            }
        }

        /// <summary>
        /// Default FTP settings
        /// </summary>
        public class FTPSettings
        {
            private string ipAddress;
            /// <summary>
            /// Default FTP server IP address
            /// </summary>
            [PropertySource("FTPServer")]
            public string IPAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }

            private string username;
            /// <summary>
            /// Default FTP sever user name
            /// </summary>
            [PropertySource("FTPUsername")]
            public string Username
            {
                get { return username; }
                set { username = value; }
            }

            private string password;
            /// <summary>
            /// Default FTP server user password (hashed)
            /// </summary>
            [PropertySource("FTPPassword")]
            public string Password
            {
                get { return password; }
                set { password = value; }
            }
        }

        /// <summary>
        /// Common settings
        /// </summary>
        public class CommonSettings
        {
            /// <summary>
            /// CreateDefault sets "FTPS". Since this is a plain string, any non-empty text in the
            /// file replaces it without a check.
            /// </summary>
            private string ftpCfgProtocol;

            [PropertySource("FTPCfgProtocol")]
            public string FTPCfgProtocol
            {
                get { return ftpCfgProtocol; }
                set { ftpCfgProtocol = value; }
            }

        }

        /// <summary>
        /// UI settings
        /// </summary>
        public class UISettings
        {
            /// <summary>
            /// CreateDefault sets false. TreeAdvancedSearch is not set there and also starts false.
            /// </summary>
            private bool showTreeNodeCounts;

            [PropertySource("UI_ShowTreeNodeCounts")]
            public bool ShowTreeNodeCounts
            {
                get { return showTreeNodeCounts; }
                set { showTreeNodeCounts = value; }
            }

            private bool treeAdvancedSearch;

            [PropertySource("UI_TreeAdvancedSearch")]
            public bool TreeAdvancedSearch
            {
                get { return treeAdvancedSearch; }
                set { treeAdvancedSearch = value; }
            }

            /// <summary>
            /// CreateDefault sets no address, so this starts null and saves as empty text, which
            /// reloads as null.
            /// </summary>
            private string mapTileUrl;

            /// <summary>
            /// Address of the GPS survey map's tiles, with {layer}, {z}, {x} and {y} in it; empty
            /// leaves the map without tiles.
            /// </summary>
            [PropertySource("UI_MapTileUrl")]
            public string MapTileUrl
            {
                get { return mapTileUrl; }
                set { mapTileUrl = value; }
            }
        }
        #endregion
    }
}
