/*
 * Defines the model names used to tag and match supported radios as string constants, with a
 * nested class holding lowercase copies. Because they are const, they can serve directly as switch
 * labels and attribute arguments.
 */
namespace JALVATRA.RadioTools.Constants
{
    /// <summary>
    /// Models of supported radios
    /// </summary>
    public static class DeviceModels
    {
        /// <summary>
        /// Values do not always match their member names in case or spelling: FreeWave is Freewave
        /// and Radwin is RADWIN. Compare against the constant, not the name.
        /// </summary>
        public const string iNET = "iNET";
        public const string Mercury = "Mercury";
        public const string LocalPort = "LocalPort";
        public const string FreeWave = "Freewave";
        public const string FreeWaveWP201 = "FreewaveWP201";
        public const string FreeWaveSerial = "FreewaveSerial";
        public const string FreeWaveZumlink = "FreeWaveZumlink";
        public const string Ubiquiti = "Ubiquiti";
        public const string Orbit = "Orbit";
        public const string DLink = "DLink";
        public const string _4RF = "4RF";
        public const string SierraLS300 = "Sierra-LS300";
        public const string SierraRaven = "Sierra-Raven";
        public const string Radwin = "RADWIN";
        public const string Intrepid = "Intrepid";
        public const string TD220 = "TD220";
        public const string TD220MAX = "TD220MAX";
        public const string Cambium820 = "Cambium820";
        public const string CradlepointAER1600 = "Cradlepoint-AER1600";
        public const string Reason = "Reason";

        /// <summary>
        /// The three GE iNET variants a model-type reading is classified into.
        /// </summary>
        public const string GEiNETLR = "iNET-LR";
        public const string GEiNETXR1 = "iNET-XR1";
        public const string GEiNETXR2 = "iNET-XR2";

        /// <summary>
        /// SNMPGeneric and the three GE iNET variants have no counterpart in Lowercased.
        /// </summary>
        public const string SNMPGeneric = "SNMP_Generic";


        /// <summary>
        /// Each value here equals the same-named constant above lowercased, so Cradlepoint-AER1600
        /// becomes cradlepoint-aer1600. A lowercased input can therefore be matched with plain
        /// ordinal comparison. Adding a model above means adding its lowercase twin here to keep
        /// the two in step.
        /// </summary>
        public static class Lowercased
        {
            public const string iNET = "inet";
            public const string Mercury = "mercury";
            public const string LocalPort = "localport";
            public const string FreeWave = "freewave";
            public const string FreeWaveWP201 = "freewavewp201";
            public const string FreeWaveSerial = "freewaveserial";
            public const string FreeWaveZumlink = "freewavezumlink";
            public const string Ubiquiti = "ubiquiti";
            public const string Orbit = "orbit";
            public const string DLink = "dlink";
            public const string _4RF = "4rf";
            public const string SierraLS300 = "sierra-ls300";
            public const string SierraRaven = "sierra-raven";
            public const string Radwin = "radwin";
            public const string Intrepid = "intrepid";
            public const string TD220 = "td220";
            public const string TD220MAX = "td220max";
            public const string Cambium820 = "cambium820";
            public const string CradlepointAER1600 = "cradlepoint-aer1600";
            public const string Reason = "reason";
        }
    }
}
