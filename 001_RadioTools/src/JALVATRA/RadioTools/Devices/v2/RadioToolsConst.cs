namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// OID roots of the fixed models: the tool's own enterprise subtree (names of locally computed
    /// metrics) and the XetaWave management and IP system subtrees (under the XetaWave tag).
    /// </summary>
    public static class RadioToolsConst
    {
        public const string JALVATRAEnterpriseOId = "1.3.6.1.4.1.26543";
        public const string XetaWaveXetaMgtSystemOIdText = "1.3.6.1.4.1.41413.1";
        public const string XetaWaveXetaIpSysOIdText = "1.3.6.1.4.1.41413.2";
    }

    /// <summary>
    /// The MIB-II system group and its objects.
    /// </summary>
    public static class SnmpStandardOids
    {
        public const string SYSTEMOIdText = "1.3.6.1.2.1.1";
        public const string SYS_DESCR = SYSTEMOIdText + ".1";
        public const string SYS_CONTACT = SYSTEMOIdText + ".4";
        public const string SYS_NAME = SYSTEMOIdText + ".5";
        public const string SYS_LOCATION = SYSTEMOIdText + ".6";
    }
}
