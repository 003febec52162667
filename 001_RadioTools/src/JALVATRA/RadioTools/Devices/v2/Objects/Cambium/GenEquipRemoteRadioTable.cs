/*
 * Declares metadata for remote-radio values, keyed by a required radio id. They cover operational
 * status, addresses, levels, frequencies, alarm, loopback, green mode, reset and IPv6 settings.
 * Each of the 29 fields is a static readonly SnmpMetric built from a StringTable.ToOid key with a
 * null second argument, tagged with a value type and a MetricAttribute key from 1 to 29 without
 * gaps. Several Enumeration fields share a mapper type, so an edit to a shared mapper reaches
 * every field that names it. C# runs the initializers once, in declaration order, on first use of
 * the class.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Cambium
{
    public class GenEquipRemoteRadioTable : MetricTable
    {
        public GenEquipRemoteRadioTable()
        {
        }
        /// <summary>
        /// The radio id passes the same argument to StringTable.ToOid as
        /// GenEquipNetworkManagmentIpAddrCfgMngId.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("1", IsRequired = true)]
        public static readonly SnmpMetric GenEquipRemoteRadioRadioId = new SnmpMetric(StringTable.ToOid(199352783), null);
        /// <summary>
        /// This field is labelled as the remote operational status and uses the same mapper as
        /// GenEquipRadioCfgRadioOperationalStatus, though the field name says remote communication.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(GenEquipRadioCfgRadioOperationalStatusMapper))]
        [MetricUISetup(DisplayName = "Remote Radio Operational Status")]
        [MetricAttribute("2")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteCommunication = new SnmpMetric(StringTable.ToOid(199356415), null);
        [MetricType(MetricValueType.IpAddress)]
        [MetricAttribute("3")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteIPAddr = new SnmpMetric(StringTable.ToOid(199356390), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "dBm", DisplayName = "Remote Rx Level")]
        [MetricAttribute("4")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteRxLevel = new SnmpMetric(StringTable.ToOid(199356366), null);
        /// <summary>
        /// The field named for forcing the maximum Tx level carries the Remote Tx Level label, in
        /// dBm like the Rx level above it.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "dBm", DisplayName = "Remote Tx Level")]
        [MetricAttribute("5")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteForceMaxTxLevel = new SnmpMetric(StringTable.ToOid(199356223), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "MHz", DisplayName = "Remote Tx Freq")]
        [MetricAttribute("6")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteTxFreq = new SnmpMetric(StringTable.ToOid(199414592), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "MHz", DisplayName = "Remote Rx Freq")]
        [MetricAttribute("7")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteRxFreq = new SnmpMetric(StringTable.ToOid(199414436), null);
        /// <summary>
        /// Keys 8 and 9 have no MetricUISetup, so unlike the levels and frequencies around them
        /// they carry no label or units.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("8")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteATPCReferenceRxLevel = new SnmpMetric(StringTable.ToOid(199356204), null);

        [MetricType(MetricValueType.IpAddress)]
        [MetricAttribute("9")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteFloatingIPAddr = new SnmpMetric(StringTable.ToOid(199356182), null);
        [MetricType(MetricValueType.IpAddress)]
        [MetricUISetup(DisplayName = "Remote Gateway")]
        [MetricAttribute("10")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteDefaultGateway = new SnmpMetric(StringTable.ToOid(199469696), null);
        /// <summary>
        /// The most severe alarm names SenaryValueMapper, which no other field in these tables
        /// uses.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SenaryValueMapper))]
        [MetricAttribute("11")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteMostSevereAlarm = new SnmpMetric(StringTable.ToOid(199356280), null);
        /// <summary>
        /// The subnet mask passes the same StringTable.ToOid argument as
        /// GenEquipNetworkManagmentIpAddrCfgIpv4SubnetMask, while the gateway above uses a
        /// different argument from that table's default gateway.
        /// </summary>
        [MetricType(MetricValueType.IpAddress)]
        [MetricUISetup(DisplayName = "Remote Subnet Mask")]
        [MetricAttribute("12")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteSubnetMask = new SnmpMetric(StringTable.ToOid(199469718), null);

        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("13")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteSlotID = new SnmpMetric(StringTable.ToOid(199356268), null);

        /// <summary>
        /// RemoteForceTxMuteMapper is named only by this field.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RemoteForceTxMuteMapper))]
        [MetricAttribute("14")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteForceTxMute = new SnmpMetric(StringTable.ToOid(199356254), null);

        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("15")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteLinkId = new SnmpMetric(StringTable.ToOid(199356233), null);


        /// <summary>
        /// Both ATPC override fields, at keys 16 and 17, name DataRateCodeMapper, so they share one
        /// mapper type.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DataRateCodeMapper))]
        [MetricAttribute("16")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteATPCoverrideState = new SnmpMetric(StringTable.ToOid(199356095), null);

        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DataRateCodeMapper))]
        [MetricAttribute("17")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteATPCoverrideStateCancel = new SnmpMetric(StringTable.ToOid(199356065), null);

        /// <summary>
        /// PairCodeMapper types three fields: the loopback admin here, the loopback switch address
        /// at key 20 and the green mode admin at key 24.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PairCodeMapper))]
        [MetricAttribute("18")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteDataLoopBackAdmin = new SnmpMetric(StringTable.ToOid(199356032), null);

        /// <summary>
        /// The loopback duration sets Minutes as its units but no DisplayName, so it has units
        /// without a label of its own.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "Minutes")]
        [MetricAttribute("19")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteDataLoopBackDuration = new SnmpMetric(StringTable.ToOid(199356138), null);

        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PairCodeMapper))]
        [MetricAttribute("20")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteDataLoopBackSwitchAddress = new SnmpMetric(StringTable.ToOid(199356114), null);

        /// <summary>
        /// The blank line inside this attribute list detaches nothing: MetricType, MetricUISetup
        /// and MetricAttribute all still apply to the field below, which has dBm units and no
        /// display name.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "dBm")]

        [MetricAttribute("21")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteGreenReferenceRxLevel = new SnmpMetric(StringTable.ToOid(199355952), null);


        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("22")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteMNGvlan = new SnmpMetric(StringTable.ToOid(199355934), null);

        /// <summary>
        /// TwoEntryDeviceMapper types both reset fields, this one and the slot reset at key 29.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryDeviceMapper))]
        [MetricAttribute("23")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteReset = new SnmpMetric(StringTable.ToOid(199356029), null);

        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PairCodeMapper))]
        [MetricAttribute("24")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteGreenModeAdmin = new SnmpMetric(StringTable.ToOid(199356017), null);

        /// <summary>
        /// FourEntryFlagMapper is named only by the web protocol field.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FourEntryFlagMapper))]
        [MetricAttribute("25")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteWebProtocol = new SnmpMetric(StringTable.ToOid(199355995), null);
        /// <summary>
        /// The IPv6 address passes the same StringTable.ToOid argument as
        /// GenEquipNetworkManagmentIpAddrCfgIpv6Address, and IPv6 values here are String while the
        /// IPv4 addresses above are IpAddress.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricAttribute("26")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteIPv6Addr = new SnmpMetric(StringTable.ToOid(199355524), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("27")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemotePrefixLength = new SnmpMetric(StringTable.ToOid(199355972), null);
        /// <summary>
        /// The IPv6 gateway passes a different argument from
        /// GenEquipNetworkManagmentIpAddrCfgDefaultGatewayIPv6, unlike the IPv6 address above,
        /// which shares its argument with that table.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricAttribute("28")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteDefaultGatewayIpv6 = new SnmpMetric(StringTable.ToOid(199354796), null);
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryDeviceMapper))]
        [MetricAttribute("29")]
        public static readonly SnmpMetric GenEquipRemoteRadioRemoteResetSlot = new SnmpMetric(StringTable.ToOid(199354777), null);
    }
}
