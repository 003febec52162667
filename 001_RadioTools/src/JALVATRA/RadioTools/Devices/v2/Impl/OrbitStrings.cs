namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// Names of the Orbit metrics: each metric is named after its member.
    /// </summary>
    public static class MetricStrings
    {
        /// <summary>
        /// These are const, so their values are compiled into the code that uses them. Code in
        /// another assembly keeps the old text until it is rebuilt.
        /// </summary>
        public const string Altitude = "Altitude";
        public const string BridgeIP = "BridgeIP";
        public const string CellFwStatus = "CellFwStatus";
        public const string CellStatus = "CellStatus";
        public const string CfgLastPoll = "CfgLastPoll";
        public const string CfgLastPollCell = "CfgLastPollCell";
        public const string CfgLastPollGps = "CfgLastPollGps";
        public const string CfgLastPollLn = "CfgLastPollLn";
        public const string CfgLastPollLw = "CfgLastPollLw";
        public const string CfgLastPollMcr900 = "CfgLastPollMcr900";
        public const string CfgLastPollWiFi = "CfgLastPollWiFi";
        public const string CoreSerial = "CoreSerial";
        public const string DeviceModel = "DeviceModel";
        public const string Eth1IP = "Eth1IP";
        public const string Eth2IP = "Eth2IP";
        public const string Eth3IP = "Eth3IP";
        public const string Eth4IP = "Eth4IP";
        public const string FixMode = "FixMode";
        public const string GREIP = "GREIP";
        public const string GpsStatus = "GpsStatus";
        public const string Heading = "Heading";
        public const string Interfaces = "Interfaces";
        public const string IpAddressCell = "IpAddressCell";
        public const string IpAddressMcr900 = "IpAddressMcr900";
        public const string Latitude = "Latitude";
        public const string LnStatus = "LnStatus";
        public const string LnStatusConnectedRemote = "LnStatusConnectedRemote";
        public const string LoIP = "LoIP";
        public const string Longitude = "Longitude";
        public const string LwStatus = "LwStatus";
        public const string MIfSysHeatsink1Temperature = "MIfSysHeatsink1Temperature";
        public const string MIfSysHeatsink2Temperature = "MIfSysHeatsink2Temperature";
        public const string MIfSysPsu1Voltage = "MIfSysPsu1Voltage";
        public const string MIfSysPsu2Voltage = "MIfSysPsu2Voltage";
        public const string MIfSysRelaySwitchPosition = "MIfSysRelaySwitchPosition";
        public const string MIfSysServiceDdnsEnabled = "MIfSysServiceDdnsEnabled";
        public const string MIfSysServiceDhcpEnabled = "MIfSysServiceDhcpEnabled";
        public const string MIfSysServiceFirewallEnabled = "MIfSysServiceFirewallEnabled";
        public const string MIfSysServiceGpsEnabled = "MIfSysServiceGpsEnabled";
        public const string MIfSysServiceIperfEnabled = "MIfSysServiceIperfEnabled";
        public const string MIfSysServiceNetconfEnabled = "MIfSysServiceNetconfEnabled";
        public const string MIfSysServiceNetmonEnabled = "MIfSysServiceNetmonEnabled";
        public const string MIfSysServiceQosEnabled = "MIfSysServiceQosEnabled";
        public const string MIfSysServiceRemMgmtEnabled = "MIfSysServiceRemMgmtEnabled";
        public const string MIfSysServiceSerialEnabled = "MIfSysServiceSerialEnabled";
        public const string MIfSysServiceSnmpdEnabled = "MIfSysServiceSnmpdEnabled";
        public const string MIfSysServiceSshdEnabled = "MIfSysServiceSshdEnabled";
        public const string MIfSysServiceVpnEnabled = "MIfSysServiceVpnEnabled";
        public const string MIfSysServiceWebEnabled = "MIfSysServiceWebEnabled";
        public const string MgpsSatellites = "MgpsSatellites";
        public const string MprActiveSlot = "MprActiveSlot";
        public const string MprChassisSerialNumber = "MprChassisSerialNumber";
        public const string MprPlatformType = "MprPlatformType";
        public const string MprSlotAlarms = "MprSlotAlarms";
        public const string MsysFirmwareVersion = "MsysFirmwareVersion";
        public const string NxStatus = "NxStatus";
        public const string NxStatusEndpoint = "NxStatusEndpoint";
        public const string PerfLastPoll = "PerfLastPoll";
        public const string PerfLastPollCell = "PerfLastPollCell";
        public const string PerfLastPollLn = "PerfLastPollLn";
        public const string PerfLastPollLw = "PerfLastPollLw";
        public const string PerfLastPollMcr900 = "PerfLastPollMcr900";
        public const string PerfLastPollWiFi = "PerfLastPollWiFi";
        public const string PlatformSerial = "PlatformSerial";
        public const string ProdConfig = "ProdConfig";
        public const string Speed = "Speed";
        public const string SystemContact = "SystemContact";
        public const string SystemDescription = "SystemDescription";
        public const string SystemGuid = "SystemGuid";
        public const string SystemLocation = "SystemLocation";
        public const string SystemName = "SystemName";
        public const string Temperature = "Temperature";
        public const string Uptime = "Uptime";
        public const string UsedSats = "UsedSats";
        public const string VisibleSats = "VisibleSats";
        public const string Voltage = "Voltage";
        public const string WiFiStatus = "WiFiStatus";
        public const string WiFiStatusAp = "WiFiStatusAp";
        public const string WiFiStatusApClient = "WiFiStatusApClient";
    }

    /// <summary>
    /// OIDs of the Orbit metrics: the MIB-II system objects and interfaces table, the table roots
    /// their column OIDs sit under, and the platform (1.1), service (1.2), sensor (1.3) and GPS
    /// (3.1) objects and the GPS satellites (3.2) and cellular (4.x) tables under the Orbit root.
    /// </summary>
    public static class OidStrings
    {
        /// <summary>
        /// The suffixes start without a dot, so they rely on Constants.SNMP_ROOT_ORBIT ending in
        /// one. With a root "R.", Altitude reads "R.3.1.1.0".
        /// </summary>
        public static readonly string Altitude = Constants.SNMP_ROOT_ORBIT + "3.1.1.0";
        public static readonly string CellFwStatus = Constants.SNMP_ROOT_ORBIT + "4.2";
        public static readonly string CellStatus = Constants.SNMP_ROOT_ORBIT + "4.1";
        public static readonly string CoreSerial = Constants.SNMP_ROOT_ORBIT + "1.1.1.0";
        public static readonly string FixMode = Constants.SNMP_ROOT_ORBIT + "3.1.2.0";
        public static readonly string GpsStatus = Constants.SNMP_ROOT_ORBIT + "3.1.3.0";
        public static readonly string Heading = Constants.SNMP_ROOT_ORBIT + "3.1.4.0";
        /// <summary>
        /// The same OID as OID.ifTable, written out again rather than shared.
        /// </summary>
        public static readonly string InterfacesTable = "1.3.6.1.2.1.2.2";
        public static readonly string Latitude = Constants.SNMP_ROOT_ORBIT + "3.1.5.0";
        /// <summary>
        /// LnStatus, LwStatus, NxStatusConnectedRemote and NxStatusEndpoint are absolute under
        /// enterprise 23695, not under the Orbit root. A change of SNMP_ROOT_ORBIT leaves them as
        /// they are.
        /// </summary>
        public static readonly string LnStatus = "1.3.6.1.4.1.23695.997.1.1.2.1";
        public static readonly string LnStatusConnectedRemote = Constants.SNMP_ROOT_ORBIT + "2.8.17.1";
        public static readonly string Longitude = Constants.SNMP_ROOT_ORBIT + "3.1.6.0";
        public static readonly string LwStatus = "1.3.6.1.4.1.23695.997.1.3.2.1";
        public static readonly string MIfSysHeatsink1Temperature = Constants.SNMP_ROOT_ORBIT + "1.3.1.0";
        public static readonly string MIfSysHeatsink2Temperature = Constants.SNMP_ROOT_ORBIT + "1.3.2.0";
        public static readonly string MIfSysPsu1Voltage = Constants.SNMP_ROOT_ORBIT + "1.3.3.0";
        public static readonly string MIfSysPsu2Voltage = Constants.SNMP_ROOT_ORBIT + "1.3.4.0";
        public static readonly string MIfSysRelaySwitchPosition = Constants.SNMP_ROOT_ORBIT + "1.3.5.0";
        public static readonly string MIfSysServiceDdnsEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.1.0";
        public static readonly string MIfSysServiceDhcpEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.2.0";
        public static readonly string MIfSysServiceFirewallEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.3.0";
        public static readonly string MIfSysServiceGpsEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.4.0";
        public static readonly string MIfSysServiceIperfEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.5.0";
        public static readonly string MIfSysServiceNetconfEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.6.0";
        public static readonly string MIfSysServiceNetmonEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.7.0";
        public static readonly string MIfSysServiceQosEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.8.0";
        public static readonly string MIfSysServiceRemMgmtEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.9.0";
        public static readonly string MIfSysServiceSerialEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.10.0";
        public static readonly string MIfSysServiceSnmpdEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.11.0";
        public static readonly string MIfSysServiceSshdEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.12.0";
        public static readonly string MIfSysServiceVpnEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.13.0";
        public static readonly string MIfSysServiceWebEnabled = Constants.SNMP_ROOT_ORBIT + "1.2.14.0";
        public static readonly string MgpsSatellites = Constants.SNMP_ROOT_ORBIT + "3.2";
        public static readonly string MprActiveSlot = Constants.SNMP_ROOT_ORBIT + "1.1.2.0";
        public static readonly string MprChassisSerialNumber = Constants.SNMP_ROOT_ORBIT + "1.1.3.0";
        public static readonly string MprPlatformType = Constants.SNMP_ROOT_ORBIT + "1.1.4.0";
        public static readonly string MprSlotAlarms = Constants.SNMP_ROOT_ORBIT + "1.1.5.0";
        /// <summary>
        /// MsysFirmwareVersion and NxStatus sit under enterprise 4458, also outside the Orbit root.
        /// </summary>
        public static readonly string MsysFirmwareVersion = "1.3.6.1.4.1.4458.1000.1.1";
        public static readonly string NxStatus = "1.3.6.1.4.1.4458.1000.2.255.1.2.3";
        public static readonly string NxStatusConnectedRemote = "1.3.6.1.4.1.23695.997.4.2.1";
        public static readonly string NxStatusEndpoint = "1.3.6.1.4.1.23695.997.1.4.2.3.1";
        public static readonly string PlatformSerial = Constants.SNMP_ROOT_ORBIT + "1.1.6.0";
        public static readonly string ProdConfig = Constants.SNMP_ROOT_ORBIT + "1.1.7.0";
        public static readonly string Speed = Constants.SNMP_ROOT_ORBIT + "3.1.7.0";
        public static readonly string SystemContact = "1.3.6.1.2.1.1.4.0";
        public static readonly string SystemDescription = "1.3.6.1.2.1.1.1.0";
        public static readonly string SystemGuid = Constants.SNMP_ROOT_ORBIT + "1.1.8.0";
        public static readonly string SystemLocation = "1.3.6.1.2.1.1.6.0";
        public static readonly string SystemName = "1.3.6.1.2.1.1.5.0";
        public static readonly string Temperature = Constants.SNMP_ROOT_ORBIT + "1.3.6.0";
        /// <summary>
        /// sysUpTime is in TimeTicks, hundredths of a second, so one day reads 8640000.
        /// </summary>
        public static readonly string Uptime = "1.3.6.1.2.1.1.3.0";
        public static readonly string UsedSats = Constants.SNMP_ROOT_ORBIT + "3.1.8.0";
        public static readonly string VisibleSats = Constants.SNMP_ROOT_ORBIT + "3.1.9.0";
        public static readonly string Voltage = Constants.SNMP_ROOT_ORBIT + "1.3.7.0";
        /// <summary>
        /// The arc numbers do not follow member order: WiFiStatusApClient is 2.2 and WiFiStatusAp
        /// is 2.3.
        /// </summary>
        public static readonly string WiFiStatus = Constants.SNMP_ROOT_ORBIT + "2.1";
        public static readonly string WiFiStatusAp = Constants.SNMP_ROOT_ORBIT + "2.3";
        public static readonly string WiFiStatusApClient = Constants.SNMP_ROOT_ORBIT + "2.2";
    }

    /// <summary>
    /// The mode values an access point reports, as the mappers of the mode columns show them (the text
    /// of mode 1).
    /// </summary>
    public static class MifLnCurrentDeviceMode
    {
        /// <summary>
        /// Taken from the mapper rather than written out, so a comparison with a formatted mode
        /// value matches what the mapper returns for "1". Computed once when the class is first
        /// used; if the mapper throws there, the class fails to initialise.
        /// </summary>
        public static readonly string AccessPoint = new DeviceModeMapper().FormatValue("1", null);
    }

    public static class MifNxCurrentDeviceMode
    {
        /// <summary>
        /// The raw code is read from the string table and formatted by StatusCodeMapper2, so this
        /// holds the mapper's display text, not the code.
        /// </summary>
        public static readonly string AccessPoint = new StatusCodeMapper2().FormatValue(StringTable.ToOid(199489698), null);
    }

    public static class MIfDot11Mode
    {
        /// <summary>
        /// The same raw code as MifNxCurrentDeviceMode, formatted by another mapper, so the two
        /// texts need not be equal.
        /// </summary>
        public static readonly string AP = new FourEntryStatusMapper().FormatValue(StringTable.ToOid(199489698), null);
    }
}
