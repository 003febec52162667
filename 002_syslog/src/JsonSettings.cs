/*
 * Converts a settings object to and from indented JSON with Newtonsoft.Json. Configuration2 holds
 * a GPS port name, a refresh interval, three output-file flags and a list of ConnectionEntry
 * items. Each entry carries connection data, the identity of a topology radio and ping settings.
 * All of these are plain get/set pairs over private fields, with public parameterless
 * constructors. That lets the default serializer write every public property under its own name
 * and rebuild the objects when reading. No validation is done here, so values read from the text
 * reach callers unchanged.
 */
using JALVATRA.RadioTools.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;

/// <summary>
/// The instance constructor sets nothing; the conversion members are static and need no instance.
/// </summary>
internal sealed class JsonSettings
{
    //------------------------------------------------------------------
    public JsonSettings() { }
    //------------------------------------------------------------------
    public static string Serialize(Configuration2 file)
    {
        // A null argument is written as the text null, and nested objects and the entry list are
        // written indented on separate lines.
        return JsonConvert.SerializeObject(file, Formatting.Indented);
    }
    //------------------------------------------------------------------
    public static Configuration2 Deserialize(string contents)
    {
        // The text null gives null. Keys missing from the text leave the field defaults: null
        // strings, 0, false and a null Entries list. Keys are matched to properties without regard
        // to case, and unknown keys are skipped. Malformed text throws a Newtonsoft.Json
        // exception.
        return JsonConvert.DeserializeObject<Configuration2>(contents);
    }
    //------------------------------------------------------------------
    public sealed class Configuration2
    {
        /// <summary>
        /// The serializer goes through the public properties, so the JSON keys are the property
        /// names such as GPSPortName and not these field names.
        /// </summary>
        private string gpsPortName;
        /// <summary>
        /// No range is enforced here; a missing value reads as 0.
        /// </summary>
        private int refreshInterval;
        private bool writeCsvFile; // Comma Separated Values
        private bool writeEdxFile;
        private bool writePNSyncFile; // PNSync
        /// <summary>
        /// Stays null unless it is set or read from text that has an Entries key, so callers must
        /// check it before use.
        /// </summary>
        private List<ConnectionEntry> entries;
        //------------------------------------------------------------------
        public Configuration2() { }
        //------------------------------------------------------------------
        public string GPSPortName
        {
            get { return gpsPortName; }
            set { gpsPortName = value; }
        }
        //------------------------------------------------------------------
        public int RefreshInterval
        {
            get { return refreshInterval; }
            set { refreshInterval = value; }
        }
        //------------------------------------------------------------------
        public bool WriteCsvFile
        {
            get { return writeCsvFile; }
            set { writeCsvFile = value; }
        }
        //------------------------------------------------------------------
        public bool WriteEdxFile
        {
            get { return writeEdxFile; }
            set { writeEdxFile = value; }
        }
        //------------------------------------------------------------------
        public bool WritePNSyncFile
        {
            get { return writePNSyncFile; }
            set { writePNSyncFile = value; }
        }
        //------------------------------------------------------------------
        public List<ConnectionEntry> Entries
        {
            // The getter hands out the stored list itself, so adding to it changes this settings
            // object.
            get { return entries; }
            set { entries = value; }
        }
        //------------------------------------------------------------------
        public sealed class ConnectionEntry
        {
            private string name;
            private string connectionType;
            private string connectionData;
            /// <summary>
            /// The four topology strings are stored independently; nothing here checks that they
            /// describe the same radio.
            /// </summary>
            private string topologyRadioDeviceId;
            private string topologyRadioModel;
            private string topologyRadioName;
            private string topologyRadioSerial;
            /// <summary>
            /// PingEnabled is stored beside the ping values without being tied to them, and a
            /// missing PingTimeout or PingPacketSize reads as 0.
            /// </summary>
            private bool pingEnabled;
            private string pingIpAddress;
            private int pingTimeout;
            private int pingPacketSize;
            //------------------------------------------------------------------
            public ConnectionEntry() { }
            //------------------------------------------------------------------
            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            //------------------------------------------------------------------
            public string ConnectionType
            {
                get { return connectionType; }
                set { connectionType = value; }
            }
            //------------------------------------------------------------------
            public string ConnectionData
            {
                get { return connectionData; }
                set { connectionData = value; }
            }
            //------------------------------------------------------------------
            public string TopologyRadioDeviceId
            {
                get { return topologyRadioDeviceId; }
                set { topologyRadioDeviceId = value; }
            }
            //------------------------------------------------------------------
            public string TopologyRadioModel
            {
                get { return topologyRadioModel; }
                set { topologyRadioModel = value; }
            }
            //------------------------------------------------------------------
            public string TopologyRadioName
            {
                get { return topologyRadioName; }
                set { topologyRadioName = value; }
            }
            //------------------------------------------------------------------
            public string TopologyRadioSerial
            {
                get { return topologyRadioSerial; }
                set { topologyRadioSerial = value; }
            }
            //------------------------------------------------------------------
            public bool PingEnabled
            {
                get { return pingEnabled; }
                set { pingEnabled = value; }
            }
            //------------------------------------------------------------------
            public string PingIpAddress
            {
                get { return pingIpAddress; }
                set { pingIpAddress = value; }
            }
            //------------------------------------------------------------------
            public int PingTimeout
            {
                get { return pingTimeout; }
                set { pingTimeout = value; }
            }
            //------------------------------------------------------------------
            public int PingPacketSize
            {
                get { return pingPacketSize; }
                set { pingPacketSize = value; }
            }
        }
    }
}
