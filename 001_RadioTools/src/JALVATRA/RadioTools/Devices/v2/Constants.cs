namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// Values shared by the device model. Code under JALVATRA.RadioTools.Devices.v2 reaches this
    /// class, not the JALVATRA.RadioTools.Constants namespace, when it writes Constants.X; so the
    /// Messages and OID classes of that namespace are shown here under the same names.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Root of the Orbit MIB (the OID OrbitDevice is tagged with); table columns append
        /// "group.table.column".
        /// </summary>
        public const string SNMP_ROOT_ORBIT = "1.3.6.1.4.1.4130.10.";

        /// <summary>
        /// Joins a device name and its serial number into the legacy device id.
        /// </summary>
        public const string FIELD_DELIMITER = "_";

        /// <summary>
        /// The modifier under which a metric's plain value is stored: the key the device data
        /// serializer reads and writes plain values under. A value set without a modifier lands in
        /// the same slot.
        /// </summary>
        public const string DeviceBaseMetricModifier = "display";
        public const string DeviceBaseMetricPreviousModifier = DeviceBaseMetricModifier;

        /// <summary>
        /// The value an unset metric reads back as from a device data line.
        /// </summary>
        public const string EmptyModelMetricValue = "";

        /// <summary>
        /// Connection type of a narrowband radio reached over IP; the same text the device profile
        /// offers.
        /// </summary>
        public const string NarrowbandIPConnectionType = "IP Network";

        /// <summary>
        /// Name of the logger (and of its log target) the narrowband setup writes to.
        /// </summary>
        public const string RMLOGGER = "RMLogger";

        /// <summary>
        /// Relationship texts of a radio in its network; GenericDevice.GetDeviceFunction reads an
        /// access point from the words "access"/"point".
        /// </summary>
        public static class DeviceFunctionTypes
        {
            public const string AccessPoint = "Access Point";
            public const string Repeater = "Repeater";
            public const string HaloClient = "Halo Client";
        }

        public static class Models
        {
            public const string FreeWaveSerialRadio = global::JALVATRA.RadioTools.Constants.DeviceModels.FreeWaveSerial;
        }

        public sealed class Messages : global::JALVATRA.RadioTools.Constants.Messages
        {
            private Messages()
            {
            }
        }

        public sealed class OID : global::JALVATRA.RadioTools.Constants.OID
        {
            public OID(string value) : base(value)
            {
            }
        }
    }
}
