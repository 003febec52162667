/*
 * Holds string constants, each equal to its own name, that serve as both metric names and data ids
 * for the JSON-defined metrics listed here.
 */
namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// Names (and data ids) of the JSON-defined devices' metrics that their controllers read in
    /// their own way.
    /// </summary>
    public static class DeviceMetricNames
    {
        /// <summary>
        /// Because these are const, callers compile the text into their own code, so a changed
        /// value reaches them only after they are rebuilt.
        /// </summary>
        public const string RFEntityOfflineReason = "RFEntityOfflineReason";
        public const string ReasonDCPower = "ReasonDCPower";
        public const string GEOrbitSerialNumber = "GEOrbitSerialNumber";
        public const string GEOrbitDescription = "GEOrbitDescription";
        public const string GEOrbitSoftwarePartNumber = "GEOrbitSoftwarePartNumber";
        public const string GEOrbitMode = "GEOrbitMode";
        public const string GEOrbitTxFrequency = "GEOrbitTxFrequency";
        public const string GEOrbitRXFrequency = "GEOrbitRXFrequency";
        public const string GEOrbitRoute = "GEOrbitRoute";
        public const string GEOrbitDHCPRange = "GEOrbitDHCPRange";
        public const string GEOrbitWanIp = "GEOrbitWanIp";
        public const string GEOrbitLanIp = "GEOrbitLanIp";
    }
}
