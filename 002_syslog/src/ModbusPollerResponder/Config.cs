/*
 * Keeps two lazily loaded XML settings singletons and the device records one of them lists, and
 * routes per-device log text either to RegisterFormatter and Logger2 or to files. Config and
 * ConfigPollRespond each deserialize their file on the first Instance read, under a lock, and fall
 * back to a default object when loading fails. Reload clears the cached object, so the next read
 * loads again. RTULogger and ResponderLogger check Config.Instance.UseLog on every call to choose
 * between the in-memory route and an appended file under LogDir.
 */
namespace ModbusPollerResponder {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml.Serialization;
    using System.IO;
    using System.Windows.Forms;
    
    public class Config {
        /// <summary>
        /// Written only when a load fails: true if the settings file exists but could not be
        /// deserialized, false if it is missing; a later successful load leaves it as it was.
        /// </summary>
        private static bool loadError = false;
        
        private static Config instance = null;
        
        public System.Drawing.Size wSize;
        
        public System.Drawing.Point wPoint;
        
        public int TabNum;
        
        public int ReadWriteTimeout = 300;
        
        /// <summary>
        /// XmlIgnore keeps UseLog and LogDir out of the settings file, so after a load they hold
        /// their initializer values until code assigns them.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool UseLog = false;
        
        [XmlIgnoreAttribute()]
        public string LogDir = @"Log\TCPPolls";
        
        public Config() {
        }
        
        private static readonly Object instanceLock = new Object();
        
        [XmlIgnore()]
        public static Config Instance {
            get {
                // The lock stops concurrent first reads from loading the file twice; every read
                // takes it, even after loading.
                lock (instanceLock) {
                    if ((instance == null)) {
                        try {
                            // FileMode.Open throws when the file is absent and Deserialize throws
                            // on malformed XML; both end in the catch below.
                            using (FileStream fs = new FileStream(GetSettingsPath(), FileMode.Open)) {
                                XmlSerializer cfgSerializer = new XmlSerializer(typeof(Config));
                                instance = ((Config)(cfgSerializer.Deserialize(fs)));
                                fs.Close();
                            }
                        }
                        catch {
                            // Separates a missing file (false) from one that exists but would not
                            // load (true).
                            loadError = File.Exists(GetSettingsPath());
                            // The fallback carries the field initializer defaults, for example
                            // ReadWriteTimeout 300 and UseLog false.
                            instance = new Config();
                        }
                    }
                }
                return instance;
            }
        }
        
        /// <summary>
        /// Only drops the cached object; the next Instance read reopens the file, and callers
        /// holding the old reference keep using it.
        /// </summary>
        public static void Reload() {
            instance = null;
        }
        
        public void Save() {
        }
        
        private static string GetSettingsPath() {
            return (Application.StartupPath + "\\TCPPolls4.settings.xml");
        }
        
        public static bool isLoadError() {
            return loadError;
        }
    }
    
    public class ConfigPollRespond {
        private static bool loadError = false;
        
        private static ConfigPollRespond instance = null;
        
        [XmlArrayItemAttribute(typeof(RTU))]
        public System.Collections.Generic.List<RTU> ListPollers = new List<RTU>();
        
        /// <summary>
        /// Set this before the first Instance read or Save, since both open the file at this path;
        /// as a static field it is never part of the XML.
        /// </summary>
        [XmlIgnoreAttribute()]
        public static string FilePath = string.Empty;
        
        [XmlArrayItemAttribute(typeof(Responder))]
        public System.Collections.Generic.List<Responder> ListResponds = new List<Responder>();
        
        public ConfigPollRespond() {
        }
        
        private static readonly Object instanceLock = new Object();
        
        [XmlIgnore()]
        public static ConfigPollRespond Instance {
            get {
                lock (instanceLock) {
                    if ((instance == null)) {
                        try {
                            using (FileStream fs = new FileStream(GetFilePath(), FileMode.Open)) {
                                XmlSerializer cfgSerializer = new XmlSerializer(typeof(ConfigPollRespond));
                                instance = ((ConfigPollRespond)(cfgSerializer.Deserialize(fs)));
                                fs.Close();
                            }
                        }
                        catch {
                            // Same rule as Config: true only when the file at FilePath exists but
                            // failed to load.
                            loadError = File.Exists(GetFilePath());
                            instance = new ConfigPollRespond();
                        }
                    }
                }
                return instance;
            }
        }
        
        /// <summary>
        /// Call this after changing FilePath so that the next Instance read loads from the new
        /// path.
        /// </summary>
        public static void Reload() {
            instance = null;
        }
        
        public void Save() {
            // FileMode.Create truncates an existing file or makes a new one; the object written is
            // the shared instance field, whichever object Save is called on. I/O errors are not
            // caught here.
            using (FileStream fs = new FileStream(GetFilePath(), FileMode.Create)) {
                XmlSerializer cfgSerializer = new XmlSerializer(typeof(ConfigPollRespond));
                cfgSerializer.Serialize(fs, instance);
                fs.Close();
            }
        }
        
        private static string GetFilePath() {
            return FilePath;
        }
        
        public static bool isLoadError() {
            return loadError;
        }
    }
    
    /// <summary>
    /// Record for one remote device: serial settings and an IP endpoint both live here, isSerial
    /// picks which one ToString shows, and Func, RegNum and RegCount feed Command and
    /// GetCommandHexSequence.
    /// </summary>
    [Serializable()]
    public class RTU {
        [NonSerialized()]
        private Guid uniqueId = System.Guid.Empty;
        
        public bool isSerial = true;
        
        public string Name = "New RTU";
        
        public string ComPort = string.Empty;
        
        public bool asSerial = false;
        
        public byte SlaveAddr = 1;
        
        public int bitRate = 9600;
        
        public int dataBits = 8;
        
        /// <summary>
        /// With no initializer it starts as Parity.None, the enum's zero value.
        /// </summary>
        public System.IO.Ports.Parity parity;
        
        public System.IO.Ports.StopBits stopBits = System.IO.Ports.StopBits.One;
        
        public string ipAddr = "127.0.0.1";
        
        public int ipPort = 502;
        
        public int PollTimeout = 500;
        
        public bool IsActive = true;
        
        public eRegisters Func = eRegisters.ReadHolding;
        
        public ushort RegNum = 0;
        
        public ushort RegCount = 1;
        
        public bool asFloat = false;
        
        [NonSerialized()]
        public Nullable<ushort> val;
        
        [NonSerialized()]
        public byte valType = 0;
        
        [NonSerialized()]
        public int SentCnt = 0;
        
        [NonSerialized()]
        public int ReceiveCnt = 0;
        
        [NonSerialized()]
        public int TimeoutCnt = 0;
        
        [NonSerialized()]
        public int ErrCnt = 0;
        
        public RTU() {
        }
        
        /// <summary>
        /// Makes a GUID on the first read and returns that same GUID afterwards. uniqueId is
        /// private and UniName has no setter, so XmlSerializer saves neither, and each loaded copy
        /// gets a new GUID.
        /// </summary>
        public System.Guid UniName {
            get {
                if ((uniqueId == System.Guid.Empty)) {
                    uniqueId = System.Guid.NewGuid();
                }
                return uniqueId;
            }
        }
        
        public override string ToString() {
            return string.Format("{0} Addr{1} {2}", Name, SlaveAddr, (isSerial ? string.Format("COM {0}@{1},{2},{3},{4}", ComPort, bitRate, dataBits, parity.ToString().Substring(0, 1), ((int)(stopBits))) : string.Format("{0}:{1}", ipAddr, ipPort)));
        }
        
        public string Command() {
            // With defaults this gives "ReadHolding@0 len 1", because Func prints as its enum
            // name.
            return string.Format("{0}@{1} len {2}", Func, RegNum, RegCount);
        }
        
        public string GetCommandHexSequence() {
            // Six bytes: slave address, Func as a byte, then RegNum and RegCount, each high byte
            // first. For example, RegNum 300 (0x012C) and RegCount 10 give 01 2C 00 0A in the last
            // four positions.
            return JALVATRA.RadioTools.Utilities.Hex.ConvertBytesToHex(new byte[] {
                    this.SlaveAddr,
                    ((byte)(this.Func)),
                    ((byte)((this.RegNum >> 8))),
                    ((byte)(this.RegNum)),
                    ((byte)((this.RegCount >> 8))),
                    ((byte)(this.RegCount))}, " ");
        }
    }
    
    /// <summary>
    /// Log sink for one RTU. With UseLog off, text goes to Logger2 or to the
    /// RegisterFormatter.LogTextBySource entry; with it on, it goes to a file under LogDir.
    /// </summary>
    public class RTULogger {
        /// <summary>
        /// Its Name builds file names, and the object itself is matched against SelectedLogSource
        /// and the LogTextBySource keys.
        /// </summary>
        private RTU rtu;
        
        public RTULogger(RTU pRtu) {
            this.rtu = pRtu;
        }
        
        public void ToLog(string message) {
            // Passes null args, so the message never goes through string.Format and literal braces
            // are kept.
            this.ToLog(true, message, ((object[])(null)));
        }
        
        public void ToLog(string message, params object[] args) {
            // Here the message is a format pattern; its placeholders must match args or
            // string.Format throws.
            this.ToLog(true, message, args);
        }
        
        public string GetFileName() {
            // Both {0} marks become the directory separator; the time part is read from the clock
            // on each call, so the name changes from second to second.
            return string.Format((Config.Instance.LogDir + (@"{0}" + (DateTime.Now.ToString("HHmmss_d") + (@"_{0}_"
                            + (this.rtu.Name + ".log"))))), System.IO.Path.DirectorySeparatorChar);
        }
        
        public override string ToString() {
            return ("RTU/" + this.rtu.Name);
        }
        
        public void ToLog(bool addMessageTime, string message, params object[] args) {
            string tdMessage;
            // UseLog is read fresh on each call, so changing it affects the next message without
            // recreating loggers.
            if ((Config.Instance.UseLog == false)) {
                if ((args != null)) {
                    message = string.Format(message, args);
                }
                if (addMessageTime) {
                    // For example, "Timeout" at 09:15:02.123 becomes "\r\n09:15:02.123:
                    // Timeout\r\n".
                    tdMessage = ("\r\n" 
                                + (DateTime.Now.ToString("HH:mm:ss.fff") + (": " + (message + "\r\n"))));
                }
                else {
                    tdMessage = message;
                }
                // The cast makes == a reference check, so only the selected log source itself is
                // sent to Logger2.
                if (((object)this.rtu == RegisterFormatter.SelectedLogSource)) {
                    Logger2.SendStringMessage(tdMessage, RegisterFormatter.NullHandle);
                    return;
                }
                // An RTU that is not selected has its text collected in its LogTextBySource entry,
                // but only if that key already exists; otherwise the message is dropped.
                if (RegisterFormatter.LogTextBySource.ContainsKey(this.rtu)) {
                    RegisterFormatter.LogTextBySource[this.rtu] = string.Format("{0}{1}", RegisterFormatter.LogTextBySource[this.rtu], tdMessage);
                }
                return;
            }
            // Locking the type object serializes file writes from every RTULogger in the process;
            // ResponderLogger uses its own, separate lock.
            lock (typeof(RTULogger)) {
                // As in the branch above, format errors occur outside the try, so they reach the
                // caller.
                if ((args != null)) {
                    message = string.Format(message, args);
                }
                if (addMessageTime) {
                    tdMessage = ("\r\n" 
                                + (DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff") + (": " + (message + "\r\n"))));
                }
                else {
                    tdMessage = message;
                }
                string tLogFileName = this.GetFileName();
                // Any I/O failure below is swallowed, so this part never throws and the message is
                // lost.
                try {
                    if (!System.IO.Directory.Exists(Config.Instance.LogDir)) {
                        System.IO.Directory.CreateDirectory(Config.Instance.LogDir);
                    }
                    if (!System.IO.File.Exists(tLogFileName)) {
                        System.IO.File.Create(tLogFileName).Close();
                    }
                    using (StreamWriter sw = new StreamWriter(tLogFileName, true, Encoding.ASCII)) {
                        sw.Write(tdMessage);
                        sw.Close();
                    }
                }
                catch {
                }
            }
        }
    }
    
    /// <summary>
    /// Record for one responding device: four register tables, serial settings or an IP port as
    /// isSerial selects for ToString, plus the same counters and lazy GUID as RTU.
    /// </summary>
    [Serializable()]
    public class Responder {
        [NonSerialized()]
        public int SentCnt = 0;
        
        [NonSerialized()]
        public int ReceiveCnt = 0;
        
        [NonSerialized()]
        public int TimeoutCnt = 0;
        
        [NonSerialized()]
        public int ErrCnt = 0;
        
        /// <summary>
        /// All four tables start with length RegisterFormatter.RegisterCount. After loading from
        /// XML, each holds as many items as the file lists.
        /// </summary>
        public bool[] Coils = new bool[RegisterFormatter.RegisterCount];
        
        public bool[] Disctete = new bool[RegisterFormatter.RegisterCount];
        
        public ushort[] Holding = new ushort[RegisterFormatter.RegisterCount];
        
        public ushort[] Input = new ushort[RegisterFormatter.RegisterCount];
        
        public int RegTab = 2;
        
        public bool isSerial = true;
        
        public string Name = "New slave";
        
        public string ComPort = string.Empty;
        
        public byte SlaveAddr = 1;
        
        public int bitRate = 9600;
        
        public int dataBits = 8;
        
        public System.IO.Ports.Parity parity;
        
        public System.IO.Ports.StopBits stopBits = System.IO.Ports.StopBits.One;
        
        public int ipPort = 502;
        
        public bool IsActive = true;
        
        [NonSerialized()]
        private Guid uniqueId = System.Guid.Empty;
        
        public Responder() {
        }
        
        public System.Guid UniName {
            get {
                if ((uniqueId == System.Guid.Empty)) {
                    uniqueId = System.Guid.NewGuid();
                }
                return uniqueId;
            }
        }
        
        public override string ToString() {
            // With defaults and isSerial false this gives "New slave 502": only the port, because
            // Responder has no address field.
            return string.Format("{0} {1}", Name, (isSerial ? string.Format("COM {0}@{1},{2},{3},{4}", ComPort, bitRate, dataBits, parity.ToString().Substring(0, 1), ((int)(stopBits))) : string.Format("{0}", ipPort)));
        }
    }
    
    /// <summary>
    /// Same routing as RTULogger, keyed by a Responder; the name-only constructor still allows file
    /// logging.
    /// </summary>
    public class ResponderLogger {
        private Responder responder;
        
        private string responderName;
        
        public ResponderLogger(Responder pRtu) {
            this.responder = pRtu;
            // The name is copied once, so renaming the Responder later changes neither file names
            // nor ToString.
            this.responderName = pRtu.Name;
        }
        
        public ResponderLogger(string rName) {
            // With no Responder, ToLog writes only when UseLog is on; otherwise the formatted text
            // is discarded.
            this.responder = null;
            this.responderName = rName;
        }
        
        public void ToLog(string message) {
            this.ToLog(true, message, ((object[])(null)));
        }
        
        public void ToLog(string message, params object[] args) {
            this.ToLog(true, message, args);
        }
        
        public string GetFileName() {
            return string.Format((Config.Instance.LogDir + (@"{0}" + (DateTime.Now.ToString("HHmmss_d") + (@"_{0}_"
                            + (this.responderName + ".log"))))), System.IO.Path.DirectorySeparatorChar);
        }
        
        public override string ToString() {
            return ("Responder/" + this.responderName);
        }
        
        public void ToLog(bool addMessageTime, string message, params object[] args) {
            string tdMessage;
            if ((Config.Instance.UseLog == false)) {
                if ((args != null)) {
                    message = string.Format(message, args);
                }
                if (addMessageTime) {
                    tdMessage = ("\r\n" 
                                + (DateTime.Now.ToString("HH:mm:ss.fff") + (": " + (message + "\r\n"))));
                }
                else {
                    tdMessage = message;
                }
                if ((this.responder == null)) {
                    return;
                }
                if (((object)this.responder == RegisterFormatter.SelectedLogSource)) {
                    Logger2.SendStringMessage(tdMessage, RegisterFormatter.NullHandle);
                    return;
                }
                if (RegisterFormatter.LogTextBySource.ContainsKey(this.responder)) {
                    RegisterFormatter.LogTextBySource[this.responder] = string.Format("{0}{1}", RegisterFormatter.LogTextBySource[this.responder], tdMessage);
                }
                return;
            }
            lock (typeof(ResponderLogger)) {
                if ((args != null)) {
                    message = string.Format(message, args);
                }
                if (addMessageTime) {
                    tdMessage = ("\r\n" 
                                + (DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff") + (": " + (message + "\r\n"))));
                }
                else {
                    tdMessage = message;
                }
                string tLogFileName = this.GetFileName();
                try {
                    if (!System.IO.Directory.Exists(Config.Instance.LogDir)) {
                        System.IO.Directory.CreateDirectory(Config.Instance.LogDir);
                    }
                    if (!System.IO.File.Exists(tLogFileName)) {
                        System.IO.File.Create(tLogFileName).Close();
                    }
                    using (StreamWriter sw = new StreamWriter(tLogFileName, true, Encoding.ASCII)) {
                        sw.Write(tdMessage);
                        sw.Close();
                    }
                }
                catch {
                }
            }
        }
    }
}
