namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// Similar to an "OBSERVATION-IDENTIFIER" or "PROPERTY-IDENTIFIER" in HL7,
    /// SNMPv2-TC (Textural Conventions) , or SNMPv2-SMI. Describes what the returned value does.
    /// For example, "signal strength" or "model name". 
    /// 
    /// This is useful for allowing SNMP values be presented to the user in
    /// a more user-friendly manner. For example signal strength could be shown
    /// on a progress bar in the UI instead of in text only. Or a value could be
    /// strongly typed to identify it to the system.
    /// 
    /// Meaning values cannot overlap. A new enumarator must be added for a new meaning.
    /// </summary>
    public enum MetricValueMeaning
    {
        /// <summary>
        /// Identifies this meaning as unspecified. This is the default setting
        /// and returned when the value cannot be matched against other enums.
        /// </summary>
        Unspecified = 0,
        /// <summary>
        /// Values are numbered explicitly so existing meanings keep their numbers; add new meanings
        /// at the end instead of reusing a number.
        /// </summary>
        SysObjectID = 1,
        PollTimestamp = 2,
        SystemIPAddress = 3,
        SerialNumber = 4,
        FirmwareVersion = 5,
        /// <summary>
        /// RSSI, SNR, RSRP and RSRQ are separate meanings, so each signal measure must be mapped to
        /// its own entry.
        /// </summary>
        RSSI = 6,
        SNR = 7,
        RSRP = 8,
        RSRQ = 9,

        Uptime = 10,
        DeviceModel = 11,
        DeviceFunction = 12,
        CellularModemState = 13,

        CellularServiceType = 14,
        CellularBand = 15,
        CellularChannel = 16,
        CellularCarrier = 17,
        CellularAPN = 18,
        Temperature = 19,

        /// <summary>
        /// Meanings the program's views and reports ask for: the vendor row and operation hours of
        /// a view, readings listed first, bold labels, and the report columns.
        /// </summary>
        Vendor = 20,
        OperationHours = 21,
        ACTUAL_METRIC = 22,
        IsDynamicLabel = 23,
        AccessEnabled = 24,
        SequenceNumber = 25,
        NetworkIsolationEnabled = 26,

        /// <summary>
        /// The GPS survey's: a radio's name, last error and received power, and its IP addresses.
        /// </summary>
        Name = 27,
        ErrorString = 28,
        DecimalDigits = 29,
        IpAddress = SystemIPAddress
    }
}
