/*
 * Describes an SNMP-polled radio device entirely through static metric definitions, grouped into
 * Configuration, Performance and Summary pages by the MetricUISetup attribute on each nested
 * class. Each field pairs a metric object with a BindDelimitedColumn index and, in most cases, a
 * MetricType and an optional value mapper. The metric objects are SnmpMetric, SnmpTableMetric or
 * FunctionMetric, built from OIDs that StringTable.ToOid resolves from numeric keys. The
 * Configuration and Performance pages each split their model-specific fields into two nested
 * classes whose Condition delegates are exact opposites, both asking whether the device supports
 * Configuration.CambiumSTAConductedTXPower. The device class holds no instance state, and its
 * constructor only calls the SnmpDevice base constructor.
 */
namespace JALVATRA.RadioTools.Devices.v2.Impl {
    using JALVATRA.RadioTools.Devices.v2.Metadata;
    using JALVATRA.RadioTools.Devices.v2.Objects;
    using Objects.Cambium;
    
    
    /// <summary>
    /// Device for Cambium 550 Radios.
    /// </summary>
    [Tag(".1.3.6.1.4.1.17713.21")]
    [Tag(".1.3.6.1.4.1.17713.21.*")]
    public class Cambium550Device : SnmpDevice {
        
        /// <summary>
        /// Adds no setup of its own. Everything specific to this device lives in the static fields
        /// under Metrics, which belong to their types rather than to an instance, so every
        /// Cambium550Device shares the same metric objects.
        /// </summary>
        public Cambium550Device() : 
                base() {
        }
        
        /// <summary>
        /// Container only. The nested classes below choose their UI page through MetricUISetup, and
        /// within a page every field has its own BindDelimitedColumn index, including fields in the
        /// conditional nested groups. Indices repeat between pages, so column 0 is the poll
        /// timestamp on all three pages. When adding a field, pick an index that is unused on its
        /// page, counting the conditional groups too.
        /// </summary>
        public static class Metrics {

            /// <summary>
            /// Configuration
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration {
                
               /// <summary>
               /// Column 0 on this page is not read from the device. It is a FunctionMetric of type
               /// Timestamp with the PollTimestamp meaning, and it takes a single OID instead of
               /// the pair that SnmpMetric uses. Performance and Summary repeat the same pattern at
               /// their own column 0.
               /// </summary>
               [BindDelimitedColumn(0)]
               [MetricType(MetricValueType.DateTime)]
               [MetricMeaning(MetricValueMeaning.PollTimestamp)]
               public readonly static FunctionMetric ConfigurationLastPoll =
                     new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);
               
               /// <summary>
               /// Each SnmpMetric takes two OIDs, and both come from StringTable.ToOid with
               /// separate numeric keys. Every SnmpMetric in this file has that shape, so a new
               /// metric needs two keys, not one.
               /// </summary>
               [BindDelimitedColumn(1)]
               [MetricType(MetricValueType.String)]
               public readonly static SnmpMetric CambiumCurrentSWInfo = 
                    new SnmpMetric(StringTable.ToOid(199413153), StringTable.ToOid(199413135));
               
               /// <summary>
               /// An Enumeration type needs ValueMapperType to say which mapper converts the raw
               /// value. No DisplayName is set here, unlike the neighbouring WiFi fields.
               /// </summary>
               [BindDelimitedColumn(2)]
               [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(PrimaryValueMapper))]
               public readonly static SnmpMetric СambiumHWInfo = 
                    new SnmpMetric(StringTable.ToOid(199413224), StringTable.ToOid(199413214));
               
               /// <summary>
               /// DisplayName changes only the UI label. The value type is still set by MetricType,
               /// here a plain String with no mapper.
               /// </summary>
               [BindDelimitedColumn(3)]
               [MetricType(MetricValueType.String)]
               [MetricUISetup(DisplayName="WiFi MAC Address")]
               public readonly static SnmpMetric CambiumWirelessMACAddress = 
                    new SnmpMetric(StringTable.ToOid(199413051), StringTable.ToOid(199413020));
                
               /// <summary>
               /// Numeric with no DisplayUnits attribute. Compare column 18, which sets dBm, so
               /// units appear only where this attribute is given.
               /// </summary>
               [BindDelimitedColumn(4)]
               [MetricType(MetricValueType.Numeric)]
               [MetricUISetup(DisplayName="WiFi Antenna Gain")]
               public readonly static SnmpMetric CambiumEffectiveAntennaGain = 
                    new SnmpMetric(StringTable.ToOid(199413113), StringTable.ToOid(199413080));
               
               /// <summary>
               /// Enumeration fields take their mapper from the attribute. This field's mapper type
               /// is used nowhere else in this file, so changing it affects only this column.
               /// </summary>
               [BindDelimitedColumn(5)]
               [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(ErrorCountValueMapper))]
               [MetricUISetup(DisplayName="WiFi TDD Ratio")]
               public readonly static SnmpMetric CambiumEffectiveTDDRatio = 
                    new SnmpMetric(StringTable.ToOid(199412917), StringTable.ToOid(199412891));
               
               /// <summary>
               /// Plain String with a UI label. Columns 3 to 8 all carry a DisplayName, so the UI
               /// does not show these field names directly.
               /// </summary>
               [BindDelimitedColumn(6)]
               [MetricType(MetricValueType.String)]
               [MetricUISetup(DisplayName="WiFi SSID")]
               public readonly static SnmpMetric CambiumEffectiveSSID =
                    new SnmpMetric(StringTable.ToOid(199412983), StringTable.ToOid(199412958));
               
               /// <summary>
               /// A mapper type used only by this field in this file.
               /// </summary>
               [BindDelimitedColumn(7)]
               [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(BeepValueMapper))]
               [MetricUISetup(DisplayName="WiFi Authentication Type")]
               public readonly static SnmpMetric CambiumEffectiveAuthenticationType =
                    new SnmpMetric(StringTable.ToOid(199412794), StringTable.ToOid(199412754));
               
               /// <summary>
               /// Last of the labelled WiFi and device-identity fields. Columns 9 to 12 below have
               /// no DisplayName except the two image versions.
               /// </summary>
               [BindDelimitedColumn(8)]
               [MetricType(MetricValueType.String)]
               [MetricUISetup(DisplayName="Device Name")]
               public readonly static SnmpMetric CambiumEffectiveDeviceName =
                    new SnmpMetric(StringTable.ToOid(199412846), StringTable.ToOid(199412824));
               
               /// <summary>
               /// Columns 9 to 12 and 15 to 16 hold identifiers and version text, all typed String
               /// and none given a mapper.
               /// </summary>
               [BindDelimitedColumn(9)]
               [MetricType(MetricValueType.String)]
               public readonly static SnmpMetric CambiumUbootVersion = 
                    new SnmpMetric(StringTable.ToOid(199413684), StringTable.ToOid(199413664));
               
               [BindDelimitedColumn(10)]
               [MetricType(MetricValueType.String)]
               public readonly static SnmpMetric CambiumLANMACAddress = 
                    new SnmpMetric(StringTable.ToOid(199413756), StringTable.ToOid(199413738));
               
               /// <summary>
               /// The two image-version fields at 11 and 12 differ only in their OID keys and
               /// labels. Keep their column order in step if either one moves.
               /// </summary>
               [BindDelimitedColumn(11)]
               [MetricType(MetricValueType.String)]
               [MetricUISetup(DisplayName="Current uImageI")]
               public readonly static SnmpMetric CambiumCurrentuImageIVersion = 
                    new SnmpMetric(StringTable.ToOid(199413702), StringTable.ToOid(199413543));
               
               [BindDelimitedColumn(12)]
               [MetricType(MetricValueType.String)]
               [MetricUISetup(DisplayName="Current uImage")]
               public readonly static SnmpMetric CambiumCurrentuImageVersion =
                    new SnmpMetric(StringTable.ToOid(199413507), StringTable.ToOid(199413606));
               
               /// <summary>
               /// Columns 13 and 14 are not bound anywhere on this page, so this field jumps to 15.
               /// New fields can take those indices without renumbering others.
               /// </summary>
               [BindDelimitedColumn(15)]
               [MetricType(MetricValueType.String)]
               public readonly static SnmpMetric CambiumESN = 
                    new SnmpMetric(StringTable.ToOid(199413570), StringTable.ToOid(199413428));
               
               [BindDelimitedColumn(16)]
               [MetricType(MetricValueType.String)]
               public readonly static SnmpMetric CambiumEPMPMSN = 
                    new SnmpMetric(StringTable.ToOid(199413392), StringTable.ToOid(199413382));
               
               /// <summary>
               /// Numeric with no units attribute, unlike the field that follows.
               /// </summary>
               [BindDelimitedColumn(17)]
               [MetricType(MetricValueType.Numeric)]
               public readonly static SnmpMetric CambiumSTAConnectedRFFrequency =
                    new SnmpMetric(StringTable.ToOid(199413474), StringTable.ToOid(199413455));
               
               
               /// <summary>
               /// This metric decides which conditional group applies. All four Condition fields in
               /// this file, in Configuration and in Performance, ask whether the device supports
               /// it. Renaming it, removing it or changing its OID keys changes which
               /// model-specific fields apply on both pages.
               /// </summary>
               [BindDelimitedColumn(18)]
               [MetricType(MetricValueType.Numeric)]
               [MetricUISetup(DisplayUnits="dBm")]
               public readonly static SnmpMetric CambiumSTAConductedTXPower =
                    new SnmpMetric(StringTable.ToOid(199413288), StringTable.ToOid(199413273));

               /// <summary>
               /// Columns jump from 18 to 50 because ConfigurationModel550 takes 19 to 48. Latitude
               /// and longitude at 50 and 51 apply to every device, while the height at 52 sits
               /// inside the conditional group.
               /// </summary>
               [BindDelimitedColumn(50)]
               [MetricType(MetricValueType.String)]
               [MetricUISetup(DisplayName="GPS Latitude")]
               public readonly static SnmpMetric SystemDeviceLocLatitude =
                    new SnmpMetric(StringTable.ToOid(199413370), StringTable.ToOid(199413344));
               
               /// <summary>
               /// Typed String like latitude, so coordinates are not parsed as numbers by the
               /// metric type.
               /// </summary>
               [BindDelimitedColumn(51)]
               [MetricType(MetricValueType.String)]
               [MetricUISetup(DisplayName="GPS Longitude")]
               public readonly static SnmpMetric SystemDeviceLocLongitude =
                    new SnmpMetric(StringTable.ToOid(199412159), StringTable.ToOid(199412132));
               
               /// <summary>
               /// Table metric whose generic argument names the row type. Its constructor takes two
               /// OIDs plus a boolean that is false here and in both other table metrics in this
               /// file. The whole table binds to the single column 59.
               /// </summary>
               [BindDelimitedColumn(59)]
               public readonly static SnmpTableMetric<InterfacesTable> Interfaces =
				    new SnmpTableMetric<InterfacesTable>(StringTable.ToOid(199436956), StringTable.ToOid(199436943), false);

               /// <summary>
               /// Fields here apply only when Condition is true, that is, when the device supports
               /// CambiumSTAConductedTXPower. ForceXYZ_PMPx000 below uses the negated test, so for
               /// any device exactly one of the two conditions is true. This group uses columns 19
               /// to 48 and 52 to 57.
               /// </summary>
               public static class ConfigurationModel550 {

                   /// <summary>
                   /// The lambda reads CambiumSTAConductedTXPower each time it runs, not when the
                   /// class is initialised, so static field order does not matter. The cast
                   /// requires the device passed in to be an SnmpDevice; any other type makes the
                   /// cast throw InvalidCastException.
                   /// </summary>
                   public readonly static ICondition Condition =
                        new DelegateCondition(device => ((SnmpDevice)device).IsSupported(CambiumSTAConductedTXPower));

                   /// <summary>
                   /// Columns 19 to 25 are Numeric RADIUS VLAN values: VID and VP pairs for
                   /// management, data and the management interface, then the multicast VLAN on its
                   /// own. Each has a DisplayName because the field names are long.
                   /// </summary>
                   [BindDelimitedColumn(19)]
                   [MetricType(MetricValueType.Numeric)]
                   [MetricUISetup(DisplayName="RADIUS Mgmt VLAN VID")]
                   public readonly static SnmpMetric NetworkRADIUSVSAmgmtVLANVID =
                        new SnmpMetric(StringTable.ToOid(199441000), StringTable.ToOid(199440969));
                   
                   [BindDelimitedColumn(20)]
                   [MetricType(MetricValueType.Numeric)]
                   [MetricUISetup(DisplayName="RADIUS Mgmt VLAN VP")]
                   public readonly static SnmpMetric NetworkRADIUSVSAmgmtVLANVP =
                        new SnmpMetric(StringTable.ToOid(199411114), StringTable.ToOid(199411080));
                   
                   [BindDelimitedColumn(21)]
                   [MetricType(MetricValueType.Numeric)]
                   [MetricUISetup(DisplayName="RADIUS Data VLAN VID")]
                   public readonly static SnmpMetric NetworkRADIUSVSAdataVLANVID =
                        new SnmpMetric(StringTable.ToOid(199411173), StringTable.ToOid(199411146));
                   
                   [BindDelimitedColumn(22)]
                   [MetricType(MetricValueType.Numeric)]
                   [MetricUISetup(DisplayName="RADIUS Data VLAN VP")]
                   public readonly static SnmpMetric NetworkRADIUSVSAdataVLANVP =
                        new SnmpMetric(StringTable.ToOid(199410983), StringTable.ToOid(199410949));
                   
                   [BindDelimitedColumn(23)]
                   [MetricType(MetricValueType.Numeric)]
                   [MetricUISetup(DisplayName="RADIUS Mgmt IF VLAN VID")]
                   public readonly static SnmpMetric NetworkRADIUSVSAmgmtIFVID =
                        new SnmpMetric(StringTable.ToOid(199411046), StringTable.ToOid(199411013));
                   
                   [BindDelimitedColumn(24)]
                   [MetricType(MetricValueType.Numeric)]
                   [MetricUISetup(DisplayName="RADIUS Mgmt IF VLAN VP")]
                   public readonly static SnmpMetric NetworkRADIUSVSAmgmtIFVP =
                        new SnmpMetric(StringTable.ToOid(199410854), StringTable.ToOid(199410827));
                   
                   [BindDelimitedColumn(25)]
                   [MetricType(MetricValueType.Numeric)]
                   [MetricUISetup(DisplayName="RADIUS Mcast VLAN ID")]
                   public readonly static SnmpMetric NetworkRADIUSVSAmcastVLANVID =
                        new SnmpMetric(StringTable.ToOid(199410916), StringTable.ToOid(199410885));
                   
                   /// <summary>
                   /// BooleanValueMapper is shared by this field and by the boolean enable flags in
                   /// ForceXYZ_PMPx000, so a change to that mapper reaches every one of them.
                   /// </summary>
                   [BindDelimitedColumn(26)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(BooleanValueMapper))]
                   public readonly static SnmpMetric CambiumSSHServerEnable =
                        new SnmpMetric(StringTable.ToOid(199410726), StringTable.ToOid(199410702));
                   
                   /// <summary>
                   /// Columns 27 to 32 describe the LAN interface. Addresses use the IpAddress
                   /// type, and the MTU at 30 is Numeric.
                   /// </summary>
                   [BindDelimitedColumn(27)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkLANIPAddr =
                        new SnmpMetric(StringTable.ToOid(199410795), StringTable.ToOid(199410774));
                   

                   [BindDelimitedColumn(28)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkLANNetmask =
                        new SnmpMetric(StringTable.ToOid(199411629), StringTable.ToOid(199411615));
                   
                   [BindDelimitedColumn(29)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkLANGatewayIP =
                        new SnmpMetric(StringTable.ToOid(199411706), StringTable.ToOid(199411681));
                   
                   /// <summary>
                   /// Numeric, with no mapper or units.
                   /// </summary>
                   [BindDelimitedColumn(30)]
                   [MetricType(MetricValueType.Numeric)]
                   public readonly static SnmpMetric LANMTU =
                        new SnmpMetric(StringTable.ToOid(199411516), StringTable.ToOid(199411510));
                   
                   [BindDelimitedColumn(31)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkLANDNSIPAddrPrimary =
                        new SnmpMetric(StringTable.ToOid(199411469), StringTable.ToOid(199411569));
                   
                   [BindDelimitedColumn(32)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkLANDNSIPAddrSecondary =
                        new SnmpMetric(StringTable.ToOid(199411532), StringTable.ToOid(199411376));
                   
                   /// <summary>
                   /// Same boolean mapper as CambiumSSHServerEnable at column 26.
                   /// </summary>
                   [BindDelimitedColumn(33)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(BooleanValueMapper))]
                   public readonly static SnmpMetric NetworkLANAutoNegotiation =
                        new SnmpMetric(StringTable.ToOid(199411343), StringTable.ToOid(199411440));
                   
                   /// <summary>
                   /// The speed, duplex and address-mode fields at 34 to 36 each use a different
                   /// mapper type. Changing one of these mappers affects only its own column in
                   /// this file.
                   /// </summary>
                   [BindDelimitedColumn(34)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(ChecksumCodeMapper))]
                   public readonly static SnmpMetric NetworkLANSpeed =
                        new SnmpMetric(StringTable.ToOid(199411407), StringTable.ToOid(199411263));
                   
                   [BindDelimitedColumn(35)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(ModeCodeMapper))]
                   public readonly static SnmpMetric NetworkLANDuplex =
                        new SnmpMetric(StringTable.ToOid(199411221), StringTable.ToOid(199411204));
                   
                   [BindDelimitedColumn(36)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(ToggleValueMapper))]
                   public readonly static SnmpMetric NetworkBridgeIPAddressMode =
                        new SnmpMetric(StringTable.ToOid(199411298), StringTable.ToOid(199411265));
                   
                   /// <summary>
                   /// Columns 37 to 42 copy the LAN layout at 27 to 32 for the bridge: three
                   /// IpAddress fields, a Numeric MTU, then two IpAddress DNS fields, in the same
                   /// order. Keep the two blocks aligned if either changes.
                   /// </summary>
                   [BindDelimitedColumn(37)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkBridgeIPAddr =
                        new SnmpMetric(StringTable.ToOid(199452432), StringTable.ToOid(199410076));
                   
                   [BindDelimitedColumn(38)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkBridgeNetmask =
                        new SnmpMetric(StringTable.ToOid(199410171), StringTable.ToOid(199410145));
                   
                   [BindDelimitedColumn(39)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkBridgeGatewayIP =
                        new SnmpMetric(StringTable.ToOid(199409980), StringTable.ToOid(199409956));
                   
                   [BindDelimitedColumn(40)]
                   [MetricType(MetricValueType.Numeric)]
                   public readonly static SnmpMetric NetworkBridgeMTU =
                        new SnmpMetric(StringTable.ToOid(199409923), StringTable.ToOid(199410034));
                   
                   [BindDelimitedColumn(41)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkBridgeDNSIPAddrPrimary =
                        new SnmpMetric(StringTable.ToOid(199409993), StringTable.ToOid(199409837));
                   
                   [BindDelimitedColumn(42)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkBridgeDNSIPAddrSecondary =
                        new SnmpMetric(StringTable.ToOid(199409800), StringTable.ToOid(199409900));
                   
                   /// <summary>
                   /// The IPv6 fields at 43 to 45 follow the IPv4 bridge block.
                   /// </summary>
                   [BindDelimitedColumn(43)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(TwoEntryPortMapper))]
                   public readonly static SnmpMetric NetworkBridgeIPv6AddressMode =
                        new SnmpMetric(StringTable.ToOid(199409867), StringTable.ToOid(199409712));
                   
                   [BindDelimitedColumn(44)]
                   [MetricType(MetricValueType.IpAddress)]
                   public readonly static SnmpMetric NetworkBridgeIPv6Addr =
                        new SnmpMetric(StringTable.ToOid(199409678), StringTable.ToOid(199409776));
                   
                   [BindDelimitedColumn(45)]
                   [MetricType(MetricValueType.String)]
                   public readonly static SnmpMetric NetworkBridgeGatewayIPv6 =
                        new SnmpMetric(StringTable.ToOid(199409742), StringTable.ToOid(199410608));
                   
                   /// <summary>
                   /// FrequencyValueMapper2 is also used by CambiumEffectiveSTANetworkMode in
                   /// ForceXYZ_PMPx000, so both model groups share one value set for network mode.
                   /// </summary>
                   [BindDelimitedColumn(46)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(FrequencyValueMapper2))]
                   public readonly static SnmpMetric NetworkMode =
                        new SnmpMetric(StringTable.ToOid(199410574), StringTable.ToOid(199410680));
                   
                   [BindDelimitedColumn(47)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(PulseMapper))]
                   public readonly static SnmpMetric NetworkSTP =
                        new SnmpMetric(StringTable.ToOid(199410645), StringTable.ToOid(199410639));
                   
                   /// <summary>
                   /// Timezone is kept as String text.
                   /// </summary>
                   [BindDelimitedColumn(48)]
                   [MetricType(MetricValueType.String)]
                   public readonly static SnmpMetric SystemConfigTimezone =
                        new SnmpMetric(StringTable.ToOid(199410472), StringTable.ToOid(199410456));
                        
                   /// <summary>
                   /// Only the height is conditional. Latitude and longitude at 50 and 51 sit in
                   /// the unconditional part of Configuration.
                   /// </summary>
                   [BindDelimitedColumn(52)]
                   [MetricType(MetricValueType.String)]
                   [MetricUISetup(DisplayName="GPS Height")]
                   public readonly static SnmpMetric SystemDeviceLocHeight =
                        new SnmpMetric(StringTable.ToOid(199410551), StringTable.ToOid(199410531));
                   
                   /// <summary>
                   /// Column 54 is unused, so the WiFi interface fields run 53, then 55 to 57.
                   /// </summary>
                   [BindDelimitedColumn(53)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(ThreeEntryPortMapper))]
                   [MetricUISetup(DisplayName="WiFi Mode")]
                   public readonly static SnmpMetric WirelessInterfaceMode =
                        new SnmpMetric(StringTable.ToOid(199410366), StringTable.ToOid(199410332));
                   
                   [BindDelimitedColumn(55)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(DistanceValueMapper))]
                   [MetricUISetup(DisplayName="WiFi Encryption")]
                   public readonly static SnmpMetric WirelessInterfaceEncryption =
                        new SnmpMetric(StringTable.ToOid(199410427), StringTable.ToOid(199410391));
                   
                   [BindDelimitedColumn(56)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(FiveEntryCodeMapper))]
                   [MetricUISetup(DisplayName="WiFi HT Mode")]
                   public readonly static SnmpMetric WirelessInterfaceHTMode =
                        new SnmpMetric(StringTable.ToOid(199410226), StringTable.ToOid(199410189));
                   
                   /// <summary>
                   /// Last field of this group at column 57. Columns 58 and 60 to 68 are unbound on
                   /// this page.
                   /// </summary>
                   [BindDelimitedColumn(57)]
                   [MetricType(MetricValueType.Numeric)]
                   [MetricUISetup(DisplayName="WiFi TX Power")]
                   public readonly static SnmpMetric WirelessInterfaceTXPower =
                        new SnmpMetric(StringTable.ToOid(199410280), StringTable.ToOid(199410250));
               }

               /// <summary>
               /// Complement of ConfigurationModel550: these fields apply only when the device does
               /// not support CambiumSTAConductedTXPower. The group uses columns 69 to 88, above
               /// every other index on this page.
               /// </summary>
               public static class ForceXYZ_PMPx000 {

                   /// <summary>
                   /// Same test as ConfigurationModel550.Condition, negated. The same lambda timing
                   /// and SnmpDevice cast apply.
                   /// </summary>
                   public readonly static ICondition Condition =
                        new DelegateCondition(device => !((SnmpDevice)device).IsSupported(CambiumSTAConductedTXPower));

                   /// <summary>
                   /// Driver type, sub mode and the two MCS modes are Enumerations, each with a
                   /// labelled mapper. Both MCS fields share DisplayValueMapper.
                   /// </summary>
                   [BindDelimitedColumn(69)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(ModulationCodeMapper))]
                   [MetricUISetup(DisplayName="Driver Type")]
                   public readonly static SnmpMetric CambiumDriverType =
                        new SnmpMetric(StringTable.ToOid(199442256), StringTable.ToOid(199442104));
                   
                   [BindDelimitedColumn(70)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(StepCodeMapper))]
                   [MetricUISetup(DisplayName="Sub Mode Type")]
                   public readonly static SnmpMetric CambiumSubModeType =
                        new SnmpMetric(StringTable.ToOid(199442068), StringTable.ToOid(199442175));
                   
                   [BindDelimitedColumn(71)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(DisplayValueMapper))]
                   [MetricUISetup(DisplayName="UL MCS Mode")]
                   public readonly static SnmpMetric CambiumSTAUplinkMCSMode =
                        new SnmpMetric(StringTable.ToOid(199442139), StringTable.ToOid(199441977));
                   
                   /// <summary>
                   /// Declared next to the uplink field but bound to column 88, the highest index
                   /// in this group, one above QosEnable at 87.
                   /// </summary>
                   [BindDelimitedColumn(88)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(DisplayValueMapper))]
                   [MetricUISetup(DisplayName="DL MCS Mode")]
                   public readonly static SnmpMetric CambiumSTADownlinkMCSMode =
                        new SnmpMetric(StringTable.ToOid(199441946), StringTable.ToOid(199442042));
                   
                   /// <summary>
                   /// Columns 72, 74 to 80 and 82 are IpAddress fields. The network mode at 73 is
                   /// the only non-address field among 72 to 77.
                   /// </summary>
                   [BindDelimitedColumn(72)]
                   [MetricType(MetricValueType.IpAddress)]
                   [MetricUISetup(DisplayName="IP Address")]
                   public readonly static SnmpMetric CambiumEffectiveDeviceIPAddress =
                        new SnmpMetric(StringTable.ToOid(199442007), StringTable.ToOid(199440813));
                   
                   /// <summary>
                   /// Shares FrequencyValueMapper2 with NetworkMode at column 46 in the other
                   /// group.
                   /// </summary>
                   [BindDelimitedColumn(73)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(FrequencyValueMapper2))]
                   [MetricUISetup(DisplayName="Network Mode")]
                   public readonly static SnmpMetric CambiumEffectiveSTANetworkMode =
                        new SnmpMetric(StringTable.ToOid(199440782), StringTable.ToOid(199440869));
                   
                   [BindDelimitedColumn(74)]
                   [MetricType(MetricValueType.IpAddress)]
                   [MetricUISetup(DisplayName="LAN Net Mask")]
                   public readonly static SnmpMetric CambiumEffectiveDeviceLANNetMask =
                        new SnmpMetric(StringTable.ToOid(199440838), StringTable.ToOid(199440671));
                   
                   [BindDelimitedColumn(75)]
                   [MetricType(MetricValueType.IpAddress)]
                   [MetricUISetup(DisplayName="Default Gateway")]
                   public readonly static SnmpMetric CambiumEffectiveDeviceDefaultGateWay =
                        new SnmpMetric(StringTable.ToOid(199440760), StringTable.ToOid(199440717));
                   
                   [BindDelimitedColumn(76)]
                   [MetricType(MetricValueType.IpAddress)]
                   [MetricUISetup(DisplayName="WLAN IP Address")]
                   public readonly static SnmpMetric CambiumEffectiveWANIPAddress =
                        new SnmpMetric(StringTable.ToOid(199440558), StringTable.ToOid(199440523));
                   
                   [BindDelimitedColumn(77)]
                   [MetricType(MetricValueType.IpAddress)]
                   [MetricUISetup(DisplayName="WLAN Net Address")]
                   public readonly static SnmpMetric CambiumEffectiveDeviceWANNetMask =
                        new SnmpMetric(StringTable.ToOid(199440612), StringTable.ToOid(199440445));
                   
                   /// <summary>
                   /// The DHCP server range and gateway at 78 to 80 are separate from the LAN DHCP
                   /// fields at 81 to 83.
                   /// </summary>
                   [BindDelimitedColumn(78)]
                   [MetricType(MetricValueType.IpAddress)]
                   [MetricUISetup(DisplayName="DHCP Start IP")]
                   public readonly static SnmpMetric DhcpServerStartIP =
                        new SnmpMetric(StringTable.ToOid(199440414), StringTable.ToOid(199440390));
                   
                   [BindDelimitedColumn(79)]
                   [MetricType(MetricValueType.IpAddress)]
                   [MetricUISetup(DisplayName="DHCP End IP")]
                   public readonly static SnmpMetric DhcpServerEndIP =
                        new SnmpMetric(StringTable.ToOid(199440483), StringTable.ToOid(199440457));
                   
                   [BindDelimitedColumn(80)]
                   [MetricType(MetricValueType.IpAddress)]
                   [MetricUISetup(DisplayName="DHCP Gateway")]
                   public readonly static SnmpMetric DhcpServerGatewayIP =
                        new SnmpMetric(StringTable.ToOid(199441322), StringTable.ToOid(199441292));
                   
                   /// <summary>
                   /// Columns 81 and 84 to 87 are enable flags, all using BooleanValueMapper.
                   /// </summary>
                   [BindDelimitedColumn(81)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(BooleanValueMapper))]
                   [MetricUISetup(DisplayName="DHCP LAN Enable")]
                   public readonly static SnmpMetric DhcpLanEnable =
                        new SnmpMetric(StringTable.ToOid(199441385), StringTable.ToOid(199441365));
                   
                   [BindDelimitedColumn(82)]
                   [MetricType(MetricValueType.IpAddress)]
                   [MetricUISetup(DisplayName="DHCP LAN Start")]
                   public readonly static SnmpMetric DhcpLanStart =
                        new SnmpMetric(StringTable.ToOid(199441206), StringTable.ToOid(199441187));
                   
                   /// <summary>
                   /// The one Numeric field in the LAN DHCP trio, between the enable flag and the
                   /// address fields.
                   /// </summary>
                   [BindDelimitedColumn(83)]
                   [MetricType(MetricValueType.Numeric)]
                   [MetricUISetup(DisplayName="DHCP LAN Limit")]
                   public readonly static SnmpMetric DhcpLanLimit =
                        new SnmpMetric(StringTable.ToOid(199441276), StringTable.ToOid(199441257));
                   
                   /// <summary>
                   /// Firewall, VoIP and QoS flags at 84 to 87 follow the same Enumeration and
                   /// BooleanValueMapper pattern as DhcpLanEnable.
                   /// </summary>
                   [BindDelimitedColumn(84)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(BooleanValueMapper))]
                   [MetricUISetup(DisplayName="L2 Firewall Enable")]
                   public readonly static SnmpMetric L2FirewallEnable =
                        new SnmpMetric(StringTable.ToOid(199441226), StringTable.ToOid(199441075));
                   
                   [BindDelimitedColumn(85)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(BooleanValueMapper))]
                   [MetricUISetup(DisplayName="L3 Firewall Enable")]
                   public readonly static SnmpMetric L3FirewallEnable =
                        new SnmpMetric(StringTable.ToOid(199441036), StringTable.ToOid(199441141));
                   
                   [BindDelimitedColumn(86)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(BooleanValueMapper))]
                   [MetricUISetup(DisplayName="VoIP Enable")]
                   public readonly static SnmpMetric VoIpEnable =
                        new SnmpMetric(StringTable.ToOid(199441105), StringTable.ToOid(199441088));
                   
                   [BindDelimitedColumn(87)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(BooleanValueMapper))]
                   [MetricUISetup(DisplayName="QoS Enable")]
                   public readonly static SnmpMetric QosEnable =
                        new SnmpMetric(StringTable.ToOid(199440924), StringTable.ToOid(199440908));
               }

            }
            
            /// <summary>
            /// Performance
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance {
                
               /// <summary>
               /// Performance-page poll timestamp, a FunctionMetric with the same attributes as the
               /// Configuration one but its own OID key.
               /// </summary>
               [BindDelimitedColumn(0)]
               [MetricType(MetricValueType.DateTime)]
               [MetricMeaning(MetricValueMeaning.PollTimestamp)]
               public readonly static FunctionMetric PerformanceLastPoll =
                     new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);
               
               /// <summary>
               /// Columns 2 to 6 are Enumerations, each with its own mapper. None of these mapper
               /// types appears in the Configuration page.
               /// </summary>
               [BindDelimitedColumn(2)]
               [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(VoltageMapper))]
               public readonly static SnmpMetric CambiumDFSStatus = 
                    new SnmpMetric(StringTable.ToOid(199412574), StringTable.ToOid(199412553));
               
               /// <summary>
               /// Labelled through DisplayName. The raw value passes through SquelchCodeMapper2.
               /// </summary>
               [BindDelimitedColumn(3)]
               [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(SquelchCodeMapper2))]
               [MetricUISetup(DisplayName="Sync Source")]
               public readonly static SnmpMetric CambiumEffectiveSyncSource =
                    new SnmpMetric(StringTable.ToOid(199412394), StringTable.ToOid(199412366));
               
               [BindDelimitedColumn(4)]
               [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(QuaternaryValueMapper))]
               [MetricUISetup(DisplayName="Smart Antenna Status")]
               public readonly static SnmpMetric EPMP2000SmartAntennaStatus =
                    new SnmpMetric(StringTable.ToOid(199412459), StringTable.ToOid(199412422));
               
               /// <summary>
               /// Companion to the smart antenna status at column 4, with a different mapper type.
               /// </summary>
               [BindDelimitedColumn(5)]
               [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(FourEntryLevelMapper))]
               [MetricUISetup(DisplayName="UL Antenna Status")]
               public readonly static SnmpMetric EPMP2000ULAntennaStatus =
                    new SnmpMetric(StringTable.ToOid(199412258), StringTable.ToOid(199412348));
               
               [BindDelimitedColumn(6)]
               [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(ThresholdMapper))]
               public readonly static SnmpMetric CambiumSTAConnectedRFBandwidth =
                    new SnmpMetric(StringTable.ToOid(199412312), StringTable.ToOid(199412288));
               
               /// <summary>
               /// Numeric with no units or mapper. Column 7, between this field and bandwidth at 6,
               /// belongs to PerformanceModel550.
               /// </summary>
               [BindDelimitedColumn(8)]
               [MetricType(MetricValueType.Numeric)]
               public readonly static SnmpMetric CambiumSTADistanceMil =
                    new SnmpMetric(StringTable.ToOid(199415197), StringTable.ToOid(199415182));
               
               /// <summary>
               /// Kept as String text, like the MAC fields on the Configuration page.
               /// </summary>
               [BindDelimitedColumn(12)]
               [MetricType(MetricValueType.String)]
               [MetricUISetup(DisplayName="AP MAC Address")]
               public readonly static SnmpMetric CambiumConnectedAPMACAddress =
                    new SnmpMetric(StringTable.ToOid(199415274), StringTable.ToOid(199415243));
               
               /// <summary>
               /// The only field in this file that pairs a Numeric type with a ValueMapperType.
               /// Every other mapper is attached to an Enumeration.
               /// </summary>
               [BindDelimitedColumn(17)]
               [MetricType(MetricValueType.Numeric,ValueMapperType=typeof(PercentFormatMapper))]
               public readonly static SnmpMetric SysCPUUsage =
                    new SnmpMetric(StringTable.ToOid(199415079), StringTable.ToOid(199415063));

               /// <summary>
               /// Applies only to devices that support the transmit-power metric, mirroring
               /// ConfigurationModel550. Its columns (1, 7, 9 to 11, 13 to 16 and 44) fill the gaps
               /// left by the unconditional Performance fields.
               /// </summary>
               public static class PerformanceModel550 {

                   /// <summary>
                   /// The field is named through Configuration because this class sits under
                   /// Performance. The test matches ConfigurationModel550, so a device gets the
                   /// model-specific fields on both pages together.
                   /// </summary>
                   public readonly static ICondition Condition =
                        new DelegateCondition(device => ((SnmpDevice)device).IsSupported(Configuration.CambiumSTAConductedTXPower));

                   /// <summary>
                   /// Uptime here is a String with no MetricMeaning, unlike SysUpTimeInstance on
                   /// the Summary page, which is a TimeSpan flagged as Uptime.
                   /// </summary>
                   [BindDelimitedColumn(1)]
                   [MetricType(MetricValueType.String)]
                   [MetricUISetup(DisplayName="System Uptime")]
                   public readonly static SnmpMetric CambiumSystemUptime = 
                        new SnmpMetric(StringTable.ToOid(199412089), StringTable.ToOid(199412061));
                   
                   /// <summary>
                   /// Numeric count, labelled for the UI.
                   /// </summary>
                   [BindDelimitedColumn(7)]
                   [MetricType(MetricValueType.Numeric)]
                   [MetricUISetup(DisplayName="# of Connected STAs")]
                   public readonly static SnmpMetric cambiumAPNumberOfConnectedSTA =
                        new SnmpMetric(StringTable.ToOid(199411902), StringTable.ToOid(199411864));
                   
                   [BindDelimitedColumn(9)]
                   [MetricType(MetricValueType.Numeric)]
                   public readonly static SnmpMetric CambiumPropagationDelay =
                        new SnmpMetric(StringTable.ToOid(199411956), StringTable.ToOid(199411932));
                   
                   /// <summary>
                   /// Enumeration through SyncCodeMapper.
                   /// </summary>
                   [BindDelimitedColumn(10)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(SyncCodeMapper))]
                   public readonly static SnmpMetric CambiumSTAPriority =
                        new SnmpMetric(StringTable.ToOid(199411768), StringTable.ToOid(199411749));
                   
                   /// <summary>
                   /// Numeric with no units attribute.
                   /// </summary>
                   [BindDelimitedColumn(11)]
                   [MetricType(MetricValueType.Numeric)]
                   public readonly static SnmpMetric CambiumSTADLSNR =
                        new SnmpMetric(StringTable.ToOid(199411713), StringTable.ToOid(199411825));
                   
                   /// <summary>
                   /// The two per-channel RSSI values at 13 and 14 are typed String, not Numeric.
                   /// </summary>
                   [BindDelimitedColumn(13)]
                   [MetricType(MetricValueType.String)]
                   public readonly static SnmpMetric CambiumRSSICh0 =
                        new SnmpMetric(StringTable.ToOid(199411789), StringTable.ToOid(199411778));
                   
                   [BindDelimitedColumn(14)]
                   [MetricType(MetricValueType.String)]
                   public readonly static SnmpMetric CambiumRSSICh1 =
                        new SnmpMetric(StringTable.ToOid(199412638), StringTable.ToOid(199412623));
                   
                   /// <summary>
                   /// The LAN and WiFi status fields at 15 and 16 use different mapper types, and
                   /// only the WiFi one has a label.
                   /// </summary>
                   [BindDelimitedColumn(15)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(ThreeEntryModeMapper))]
                   public readonly static SnmpMetric CambiumLANStatus =
                        new SnmpMetric(StringTable.ToOid(199412715), StringTable.ToOid(199412698));
                   
                   [BindDelimitedColumn(16)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(TimeoutMapper))]
				   [MetricUISetup(DisplayName="WiFi Status")]
                   public readonly static SnmpMetric CambiumWLANStatus =
                        new SnmpMetric(StringTable.ToOid(199412535), StringTable.ToOid(199412513));
                                 
                   /// <summary>
                   /// Table metric bound to column 44, with the false flag like the other tables.
                   /// Its first StringTable key is the same one that STAConnectedAP uses in
                   /// ForceXYZ_PMPx000, and only the second key differs.
                   /// </summary>
                   [BindDelimitedColumn(44)]
                   public readonly static SnmpTableMetric<APConnectedSTATable> APConnectedSTA =
				        new SnmpTableMetric<APConnectedSTATable>(StringTable.ToOid(199412020), StringTable.ToOid(199412482), false);
               }

               /// <summary>
               /// Performance fields for devices that lack the transmit-power metric, using columns
               /// 50 and 51 only.
               /// </summary>
               public static class ForceXYZ_PMPx000 {

                   /// <summary>
                   /// Negated form of PerformanceModel550.Condition, with the same cast requirement
                   /// on the device.
                   /// </summary>
                   public readonly static ICondition Condition =
                        new DelegateCondition(device => !((SnmpDevice)device).IsSupported(Configuration.CambiumSTAConductedTXPower));

                   /// <summary>
                   /// Labelled Enumeration through WirelessConnectionStateMapper, a mapper used
                   /// nowhere else in this file.
                   /// </summary>
                   [BindDelimitedColumn(50)]
                   [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(WirelessConnectionStateMapper))]
                   [MetricUISetup(DisplayName="WiFi Connection State")]
                   public readonly static SnmpMetric WirelessInterfaceConnectionState =
                        new SnmpMetric(StringTable.ToOid(199412099), StringTable.ToOid(199412184));

                   /// <summary>
                   /// Row type CambiumSTAConnectedAPTable, bound to column 51. It shares its first
                   /// OID key with APConnectedSTA, and only the second key and the row type differ.
                   /// </summary>
                   [BindDelimitedColumn(51)]
                   public readonly static SnmpTableMetric<CambiumSTAConnectedAPTable> STAConnectedAP =
				        new SnmpTableMetric<CambiumSTAConnectedAPTable>(StringTable.ToOid(199412020), StringTable.ToOid(199411997), false);
               }
            }
            
            /// <summary>
            /// Summary
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary {
                
                /// <summary>
                /// Summary has no conditional groups, so every field below applies to every device
                /// of this class.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public readonly static FunctionMetric SummaryLastPoll =
                     new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);         

               
               /// <summary>
               /// Columns 1 to 4 carry no MetricType attribute, so their value type is whatever the
               /// metric framework assigns by default.
               /// </summary>
               [BindDelimitedColumn(1)]
               public readonly static SnmpMetric SystemName =
                    new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199458247));
               
               [BindDelimitedColumn(2)]
               public readonly static SnmpMetric SystemDescription =
                    new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284));
               
               [BindDelimitedColumn(3)]
               public readonly static SnmpMetric SystemLocation =
                    new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199458074));
               
               [BindDelimitedColumn(4)]
               public readonly static SnmpMetric SystemContact =
                    new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199458134));
               
               /// <summary>
               /// The only metric in this file with the Uptime meaning. It is typed TimeSpan,
               /// whereas CambiumSystemUptime on the Performance page stays String.
               /// </summary>
               [BindDelimitedColumn(5)]
               [MetricType(MetricValueType.TimeSpan)]
               [MetricMeaning(MetricValueMeaning.Uptime)]
               public readonly static SnmpMetric SysUpTimeInstance =
                    new SnmpMetric(StringTable.ToOid(199486492), StringTable.ToOid(199458050));
               
               /// <summary>
               /// A FunctionMetric of type IpAddress, built from one OID like the poll timestamps.
               /// The value comes from the function type, not from a pair of SNMP OIDs.
               /// </summary>
               [BindDelimitedColumn(6)]
               public readonly static FunctionMetric SystemIpAddress =
                    new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);
                    
            }
        }
   }
}
