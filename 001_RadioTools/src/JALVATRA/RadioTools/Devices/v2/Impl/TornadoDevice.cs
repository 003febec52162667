/*
 * Declares, as static metric definitions, what a TornadoDevice polls over SNMP and where each
 * value lands: every metric is a static readonly field whose attributes give its column in a
 * delimited row, its value type and, for some, a meaning, mapper or display unit. The metrics are
 * grouped by UI page (Configuration, Performance, Summary). Inside the first two pages, nested
 * BRUT, NDLT, RRUT and BRUT_AP classes each carry a Condition that tests the device's
 * RawDeviceType and sometimes its ConfigurationMode. Those two integers are the only per-instance
 * state, so one set of static definitions serves every device. A same-named metric keeps the same
 * column in every group and shares its first StringTable.ToOid argument, while the second argument
 * differs per group.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    [Tag(".1.3.6.1.4.1.31730.*")]
    public partial class TornadoDevice : SnmpDevice
    {
        /// <summary>
        /// Sets nothing, so a new device starts with RawDeviceType 0 and ConfigurationMode 0. At
        /// that point Configuration.NDLT.Condition (type 0) and Performance.NDLT.Condition (type 0,
        /// mode 0) are already true, while every BRUT, RRUT and BRUT_AP condition is false.
        /// </summary>
        public TornadoDevice()
        {
        }

        /// <summary>
        /// The device type (0 NDLT, 1 BRUT, 2 RRUT) and configuration mode the unit reports; 0
        /// until set.
        /// </summary>
        public int RawDeviceType { get; set; }
        /// <summary>
        /// Only two conditions read this value: Performance.NDLT needs 0 and Performance.BRUT_AP
        /// needs 2. Every Configuration group, Performance.BRUT and Performance.RRUT ignore it, so
        /// for a type-2 unit it changes no condition result.
        /// </summary>
        public int ConfigurationMode { get; set; }



        /// <summary>
        /// Holds no instances: each nested static class is a page or group of metric fields,
        /// initialized once on first use and shared by every TornadoDevice. Per-device behaviour
        /// comes only from the Condition fields, whose lambdas take the device as a parameter
        /// instead of capturing one, so no static field refers to a particular unit.
        /// </summary>
        public static class Metrics
        {
            /// <summary>
            /// Column 0 (poll timestamp) and column 20 (interface table) are defined for every
            /// device type. Columns 1 and 5 to 18 come from whichever of BRUT, NDLT or RRUT has a
            /// true condition. Columns 2 to 4 and 19 are set by no field on this page.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                /// <summary>
                /// Built from one ToOid value and FunctionType.Timestamp instead of the two ToOid
                /// values an SnmpMetric takes. Each page has its own such timestamp in its own
                /// column 0, each with a distinct ToOid value.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// A table metric typed by Objects.InterfacesTable that sits outside the
                /// device-type groups, so its definition does not depend on RawDeviceType. The
                /// third constructor argument is false here, as in the other two table metrics in
                /// this file.
                /// </summary>
                [BindDelimitedColumn(20)]
                public static readonly SnmpTableMetric<Objects.InterfacesTable> Interfaces = new SnmpTableMetric<Objects.InterfacesTable>(StringTable.ToOid(199436956), StringTable.ToOid(199436943), false);

                /// <summary>
                /// Configuration fields for RawDeviceType 1. Field names and columns match NDLT and
                /// RRUT one for one, so adding or moving a column means making the same change in
                /// all three groups to keep the row layout aligned.
                /// </summary>
                public static class BRUT
                {
                    /// <summary>
                    /// The lambda casts the object it receives, so passing anything other than a
                    /// TornadoDevice throws InvalidCastException instead of returning false. Type 1
                    /// matches no other Configuration group, so at most one of BRUT, NDLT and RRUT
                    /// is true for a device.
                    /// </summary>
                    public static readonly ICondition Condition = new DelegateCondition(d => ((TornadoDevice)d).RawDeviceType == 1);

                    /// <summary>
                    /// Its first ToOid argument is the same in all three groups and its second
                    /// differs, so each device type has its own fixed entry for column 1.
                    /// </summary>
                    [BindDelimitedColumn(1)]
                    public static readonly ConstantMetric Product = new ConstantMetric(StringTable.ToOid(199384319), StringTable.ToOid(199384301));

                    /// <summary>
                    /// Columns 5 to 16 are String metrics built from two ToOid values and no
                    /// SnmpValueType argument, unlike the two GPS fields at the end of the group.
                    /// </summary>
                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(5)]
                    public static readonly SnmpMetric MwlRfSerialNumber = new SnmpMetric(StringTable.ToOid(199384294), StringTable.ToOid(199384271));

                    [BindDelimitedColumn(6)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlRfIPN = new SnmpMetric(StringTable.ToOid(199384110), StringTable.ToOid(199384091));

                    [BindDelimitedColumn(7)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlTxRevNumber = new SnmpMetric(StringTable.ToOid(199384186), StringTable.ToOid(199384161));

                    [BindDelimitedColumn(8)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlBootloaderVersion = new SnmpMetric(StringTable.ToOid(199384128), StringTable.ToOid(199385003));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(9)]
                    public static readonly SnmpMetric MwlActiveSwVersion = new SnmpMetric(StringTable.ToOid(199384970), StringTable.ToOid(199385074));

                    [BindDelimitedColumn(10)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlInactiveSwVersion = new SnmpMetric(StringTable.ToOid(199385037), StringTable.ToOid(199384887));

                    [BindDelimitedColumn(11)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlTornadoSerial = new SnmpMetric(StringTable.ToOid(199384854), StringTable.ToOid(199384957));

                    [BindDelimitedColumn(12)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlTornadoIPN = new SnmpMetric(StringTable.ToOid(199384924), StringTable.ToOid(199384910));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(13)]
                    public static readonly SnmpMetric MwlTornadoRevNumber = new SnmpMetric(StringTable.ToOid(199384745), StringTable.ToOid(199384723));

                    [BindDelimitedColumn(14)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlProductCode = new SnmpMetric(StringTable.ToOid(199384818), StringTable.ToOid(199384799));

                    /// <summary>
                    /// The only field in this group tagged with the SerialNumber meaning.
                    /// MwlRfSerialNumber and MwlTornadoSerial, at columns 5 and 11, carry no
                    /// meaning attribute.
                    /// </summary>
                    [BindDelimitedColumn(15)]
                    [MetricMeaning(MetricValueMeaning.SerialNumber)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlProductSerial = new SnmpMetric(StringTable.ToOid(199384638), StringTable.ToOid(199384613));

                    [BindDelimitedColumn(16)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlUnitName = new SnmpMetric(StringTable.ToOid(199384580), StringTable.ToOid(199384692));

                    /// <summary>
                    /// Latitude and longitude pass Common.SnmpValueType.BinaryString as a third
                    /// argument and are declared Numeric with HexFloatMapper as their value mapper.
                    /// This is the only use of either in the file.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(HexFloatMapper))]
                    [BindDelimitedColumn(17)]
                    public static readonly SnmpMetric MwlGPSLatitude = new SnmpMetric(StringTable.ToOid(199440297), StringTable.ToOid(199384663), Common.SnmpValueType.BinaryString);

                    [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(HexFloatMapper))]
                    [BindDelimitedColumn(18)]
                    public static readonly SnmpMetric MwlGPSLongitude = new SnmpMetric(StringTable.ToOid(199440374), StringTable.ToOid(199383478), Common.SnmpValueType.BinaryString);
                }

                /// <summary>
                /// Configuration fields for RawDeviceType 0. Unlike Performance.NDLT, this
                /// condition is true for type 0 in any ConfigurationMode.
                /// </summary>
                public static class NDLT
                {
                    /// <summary>
                    /// Because 0 is also the starting value of RawDeviceType, this is the one
                    /// Configuration condition that is already true for a device whose type has
                    /// never been set.
                    /// </summary>
                    public static readonly ICondition Condition = new DelegateCondition(d => ((TornadoDevice)d).RawDeviceType == 0);

                    /// <summary>
                    /// Uses the same first ToOid argument as BRUT.Product, and its second argument
                    /// gives the NDLT entry for column 1.
                    /// </summary>
                    [BindDelimitedColumn(1)]
                    public static readonly ConstantMetric Product = new ConstantMetric(StringTable.ToOid(199384319), StringTable.ToOid(199383546));

                    [BindDelimitedColumn(5)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlRfSerialNumber = new SnmpMetric(StringTable.ToOid(199384294), StringTable.ToOid(199383535));

                    [BindDelimitedColumn(6)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlRfIPN = new SnmpMetric(StringTable.ToOid(199384110), StringTable.ToOid(199383502));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(7)]
                    public static readonly SnmpMetric MwlTxRevNumber = new SnmpMetric(StringTable.ToOid(199384186), StringTable.ToOid(199383337));

                    [BindDelimitedColumn(8)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlBootloaderVersion = new SnmpMetric(StringTable.ToOid(199384128), StringTable.ToOid(199383304));

                    [BindDelimitedColumn(9)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlActiveSwVersion = new SnmpMetric(StringTable.ToOid(199384970), StringTable.ToOid(199383403));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(10)]
                    public static readonly SnmpMetric MwlInactiveSwVersion = new SnmpMetric(StringTable.ToOid(199385037), StringTable.ToOid(199383370));

                    [BindDelimitedColumn(11)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlTornadoSerial = new SnmpMetric(StringTable.ToOid(199384854), StringTable.ToOid(199383205));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(12)]
                    public static readonly SnmpMetric MwlTornadoIPN = new SnmpMetric(StringTable.ToOid(199384924), StringTable.ToOid(199383172));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(13)]
                    public static readonly SnmpMetric MwlTornadoRevNumber = new SnmpMetric(StringTable.ToOid(199384745), StringTable.ToOid(199383271));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(14)]
                    public static readonly SnmpMetric MwlProductCode = new SnmpMetric(StringTable.ToOid(199384818), StringTable.ToOid(199383238));

                    /// <summary>
                    /// The attributes are listed in a different order from the BRUT field, but the
                    /// set is the same: String type, column 15 and SerialNumber meaning. Attribute
                    /// order on a field does not change which attributes it carries.
                    /// </summary>
                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(15)]
                    [MetricMeaning(MetricValueMeaning.SerialNumber)]
                    public static readonly SnmpMetric MwlProductSerial = new SnmpMetric(StringTable.ToOid(199384638), StringTable.ToOid(199383073));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(16)]
                    public static readonly SnmpMetric MwlUnitName = new SnmpMetric(StringTable.ToOid(199384580), StringTable.ToOid(199383040));

                    /// <summary>
                    /// Uses the same first ToOid arguments as BRUT and RRUT and the same
                    /// BinaryString plus HexFloatMapper pairing; only the second ToOid arguments
                    /// are NDLT's own.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(HexFloatMapper))]
                    [BindDelimitedColumn(17)]
                    public static readonly SnmpMetric MwlGPSLatitude = new SnmpMetric(StringTable.ToOid(199440297), StringTable.ToOid(199383139), Common.SnmpValueType.BinaryString);

                    [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(HexFloatMapper))]
                    [BindDelimitedColumn(18)]
                    public static readonly SnmpMetric MwlGPSLongitude = new SnmpMetric(StringTable.ToOid(199440374), StringTable.ToOid(199383106), Common.SnmpValueType.BinaryString);
                }

                /// <summary>
                /// Configuration fields for RawDeviceType 2, laid out exactly like BRUT and NDLT. A
                /// RawDeviceType outside 0 to 2, such as 3 or -1, makes all three conditions false,
                /// so no group supplies columns 1 and 5 to 18.
                /// </summary>
                public static class RRUT
                {
                    /// <summary>
                    /// The lambda reads RawDeviceType each time it runs, so its result follows
                    /// later changes to the property without any static field being rebuilt.
                    /// </summary>
                    public static readonly ICondition Condition = new DelegateCondition(d => ((TornadoDevice)d).RawDeviceType == 2);

                    /// <summary>
                    /// Has the same first ToOid argument as the BRUT and NDLT Product fields; the
                    /// second gives the RRUT entry for column 1.
                    /// </summary>
                    [BindDelimitedColumn(1)]
                    public static readonly ConstantMetric Product = new ConstantMetric(StringTable.ToOid(199384319), StringTable.ToOid(199383942));

                    [BindDelimitedColumn(5)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlRfSerialNumber = new SnmpMetric(StringTable.ToOid(199384294), StringTable.ToOid(199384059));

                    [BindDelimitedColumn(6)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlRfIPN = new SnmpMetric(StringTable.ToOid(199384110), StringTable.ToOid(199384026));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(7)]
                    public static readonly SnmpMetric MwlTxRevNumber = new SnmpMetric(StringTable.ToOid(199384186), StringTable.ToOid(199383861));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(8)]
                    public static readonly SnmpMetric MwlBootloaderVersion = new SnmpMetric(StringTable.ToOid(199384128), StringTable.ToOid(199383828));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(9)]
                    public static readonly SnmpMetric MwlActiveSwVersion = new SnmpMetric(StringTable.ToOid(199384970), StringTable.ToOid(199383927));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(10)]
                    public static readonly SnmpMetric MwlInactiveSwVersion = new SnmpMetric(StringTable.ToOid(199385037), StringTable.ToOid(199383894));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(11)]
                    public static readonly SnmpMetric MwlTornadoSerial = new SnmpMetric(StringTable.ToOid(199384854), StringTable.ToOid(199383729));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(12)]
                    public static readonly SnmpMetric MwlTornadoIPN = new SnmpMetric(StringTable.ToOid(199384924), StringTable.ToOid(199383696));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(13)]
                    public static readonly SnmpMetric MwlTornadoRevNumber = new SnmpMetric(StringTable.ToOid(199384745), StringTable.ToOid(199383795));

                    [BindDelimitedColumn(14)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlProductCode = new SnmpMetric(StringTable.ToOid(199384818), StringTable.ToOid(199383762));

                    /// <summary>
                    /// The SerialNumber meaning sits at column 15 in all three groups, so the
                    /// serial is found in the same column whichever type matches.
                    /// </summary>
                    [BindDelimitedColumn(15)]
                    [MetricType(MetricValueType.String)]
                    [MetricMeaning(MetricValueMeaning.SerialNumber)]
                    public static readonly SnmpMetric MwlProductSerial = new SnmpMetric(StringTable.ToOid(199384638), StringTable.ToOid(199383597));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(16)]
                    public static readonly SnmpMetric MwlUnitName = new SnmpMetric(StringTable.ToOid(199384580), StringTable.ToOid(199383564));

                    /// <summary>
                    /// Has the same GPS layout as the other two groups: columns 17 and 18,
                    /// BinaryString value type and HexFloatMapper, with RRUT-specific second ToOid
                    /// arguments.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(HexFloatMapper))]
                    [BindDelimitedColumn(17)]
                    public static readonly SnmpMetric MwlGPSLatitude = new SnmpMetric(StringTable.ToOid(199440297), StringTable.ToOid(199383663), Common.SnmpValueType.BinaryString);

                    [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(HexFloatMapper))]
                    [BindDelimitedColumn(18)]
                    public static readonly SnmpMetric MwlGPSLongitude = new SnmpMetric(StringTable.ToOid(199440374), StringTable.ToOid(199383630), Common.SnmpValueType.BinaryString);
                }
            }


            /// <summary>
            /// Column 0 (poll timestamp) and column 100 (the IpNetToMediaTable metric) are defined
            /// for every device type. The type groups cover columns 2 to 19 and 21 to 29, and BRUT
            /// adds column 50. Columns 1 and 20 are set by no field here, and two of the groups
            /// also test ConfigurationMode.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                /// <summary>
                /// Has its own ToOid value, distinct from ConfigurationLastPoll and
                /// SummaryLastPoll, so this page records its poll time in its own column 0.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Column 100 is far above every other column on this page, so new scalar columns
                /// below it do not collide with it. Its definition does not depend on
                /// RawDeviceType.
                /// </summary>
                [BindDelimitedColumn(100)]
                public static readonly SnmpTableMetric<Objects.IpNetToMediaTable> Remotes = new SnmpTableMetric<Objects.IpNetToMediaTable>(StringTable.ToOid(199455308), StringTable.ToOid(199387644), false);

                /// <summary>
                /// Performance fields for RawDeviceType 1 in any ConfigurationMode. The group stops
                /// at column 23, plus its table at 50. For type 1, columns 24 and 25 come only from
                /// BRUT_AP, and columns 26 to 29 have no field.
                /// </summary>
                public static class BRUT
                {
                    /// <summary>
                    /// Performs the same test as Configuration.BRUT.Condition but is a separate
                    /// instance. The two are always true together because neither reads
                    /// ConfigurationMode.
                    /// </summary>
                    public static readonly ICondition Condition = new DelegateCondition(d => ((TornadoDevice)d).RawDeviceType == 1);

                    /// <summary>
                    /// Units for columns 2 to 10 are set per field in MetricUISetup, not per group,
                    /// so each of BRUT, NDLT and RRUT repeats them. A unit change has to be made in
                    /// all three.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(2)]
                    [MetricUISetup(DisplayUnits = "KB")]
                    public static readonly SnmpMetric MwlMemoryFree = new SnmpMetric(StringTable.ToOid(199386537), StringTable.ToOid(199386523));

                    [BindDelimitedColumn(3)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlLoadAverage = new SnmpMetric(StringTable.ToOid(199386619), StringTable.ToOid(199386599));

                    /// <summary>
                    /// Sits at column 4 in all three groups, with the same first ToOid argument and
                    /// the same V label.
                    /// </summary>
                    [MetricUISetup(DisplayUnits = "V")]
                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(4)]
                    public static readonly SnmpMetric MwlInputVoltage = new SnmpMetric(StringTable.ToOid(199386567), StringTable.ToOid(199386419));

                    [BindDelimitedColumn(5)]
                    [MetricType(MetricValueType.String)]
                    [MetricUISetup(DisplayUnits = "V")]
                    public static readonly SnmpMetric MwlTx1FinalCurrent = new SnmpMetric(StringTable.ToOid(199386387), StringTable.ToOid(199386493));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(6)]
                    [MetricUISetup(DisplayUnits = "V")]
                    public static readonly SnmpMetric MwlTx2FinalCurrent = new SnmpMetric(StringTable.ToOid(199386461), StringTable.ToOid(199386447));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(7)]
                    [MetricUISetup(DisplayUnits = "A")]
                    public static readonly SnmpMetric MwlTx1DrvCurrent = new SnmpMetric(StringTable.ToOid(199386287), StringTable.ToOid(199386265));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(8)]
                    [MetricUISetup(DisplayUnits = "A")]
                    public static readonly SnmpMetric MwlTx2DrvCurrent = new SnmpMetric(StringTable.ToOid(199386361), StringTable.ToOid(199386347));

                    /// <summary>
                    /// The two temperature fields are Numeric with a °C label, at columns 9 and 10
                    /// in every group.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric)]
                    [MetricUISetup(DisplayUnits = "°C")]
                    [BindDelimitedColumn(9)]
                    public static readonly SnmpMetric MwlTx1Temp = new SnmpMetric(StringTable.ToOid(199386315), StringTable.ToOid(199386161));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(10)]
                    [MetricUISetup(DisplayUnits = "°C")]
                    public static readonly SnmpMetric MwlTx2Temp = new SnmpMetric(StringTable.ToOid(199386129), StringTable.ToOid(199386239));

                    /// <summary>
                    /// An Enumeration whose raw value goes through TertiaryValueMapper. NDLT and
                    /// RRUT name the same mapper at column 11.
                    /// </summary>
                    [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TertiaryValueMapper))]
                    [BindDelimitedColumn(11)]
                    public static readonly SnmpMetric MwlAlarmState = new SnmpMetric(StringTable.ToOid(199386207), StringTable.ToOid(199386185));

                    /// <summary>
                    /// Columns 12 to 15 hold the four analog GPIO readings and columns 16 to 19 the
                    /// digital ones. All eight are Numeric with no ValueMapperType or unit.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(12)]
                    public static readonly SnmpMetric mwlGPIO1Analog = new SnmpMetric(StringTable.ToOid(199387048), StringTable.ToOid(199387029));

                    [BindDelimitedColumn(13)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric mwlGPIO2Analog = new SnmpMetric(StringTable.ToOid(199387124), StringTable.ToOid(199387105));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(14)]
                    public static readonly SnmpMetric mwlGPIO3Analog = new SnmpMetric(StringTable.ToOid(199387072), StringTable.ToOid(199386925));

                    [BindDelimitedColumn(15)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric mwlGPIO4Analog = new SnmpMetric(StringTable.ToOid(199386892), StringTable.ToOid(199387001));

                    /// <summary>
                    /// The digital inputs follow the analog ones with the same attribute pattern.
                    /// Column 20, after MwlGPIO4Digital, is unassigned on this page.
                    /// </summary>
                    [BindDelimitedColumn(16)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric MwlGPIO1Digital = new SnmpMetric(StringTable.ToOid(199386968), StringTable.ToOid(199386948));

                    [BindDelimitedColumn(17)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric MwlGPIO2Digital = new SnmpMetric(StringTable.ToOid(199386791), StringTable.ToOid(199386771));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(18)]
                    public static readonly SnmpMetric MwlGPIO3Digital = new SnmpMetric(StringTable.ToOid(199386866), StringTable.ToOid(199386846));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(19)]
                    public static readonly SnmpMetric MwlGPIO4Digital = new SnmpMetric(StringTable.ToOid(199386681), StringTable.ToOid(199386661));

                    /// <summary>
                    /// Transmit and receive modulation, at columns 21 and 22, are Enumeration
                    /// values converted by ModulationMapper, the same pairing as in NDLT and RRUT.
                    /// </summary>
                    [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationMapper))]
                    [BindDelimitedColumn(21)]
                    public static readonly SnmpMetric MwlTxMod = new SnmpMetric(StringTable.ToOid(199386628), StringTable.ToOid(199386736));

                    [BindDelimitedColumn(22)]
                    [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationMapper))]
                    public static readonly SnmpMetric MwlRxMod = new SnmpMetric(StringTable.ToOid(199386707), StringTable.ToOid(199385535));

                    /// <summary>
                    /// Stored as a String with no mapper at column 23 in all three groups. It is
                    /// the last scalar column BRUT defines.
                    /// </summary>
                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(23)]
                    public static readonly SnmpMetric MwlVRRPState = new SnmpMetric(StringTable.ToOid(199385502), StringTable.ToOid(199385481));

                    /// <summary>
                    /// Typed by Objects.MwlRfDataTable and defined only in this group, so for types
                    /// 0 and 2 no field on this page fills column 50.
                    /// </summary>
                    [BindDelimitedColumn(50)]
                    public static readonly SnmpTableMetric<Objects.MwlRfDataTable> MwlRfData = new SnmpTableMetric<Objects.MwlRfDataTable>(StringTable.ToOid(199385576), StringTable.ToOid(199385566), false);
                }

                /// <summary>
                /// Extra Performance fields for a type-1 unit in ConfigurationMode 2. Whenever this
                /// condition is true, BRUT's is true as well, and their columns never overlap
                /// because BRUT uses only columns up to 23 plus 50.
                /// </summary>
                public static class BRUT_AP
                {
                    /// <summary>
                    /// Worked cases: type 1 with mode 2 gives true; type 1 with mode 0 or 1 gives
                    /// false, leaving only BRUT; type 0 or 2 gives false whatever the mode. The
                    /// device is cast once for each property it reads.
                    /// </summary>
                    public static readonly ICondition Condition = new DelegateCondition(d => ((TornadoDevice)d).RawDeviceType == 1 && ((TornadoDevice)d).ConfigurationMode == 2);
                    /// <summary>
                    /// Here column 24 is an Enumeration mapped by FourEntryModeMapper, while NDLT
                    /// and RRUT use it for MwlSignalQuality1. Those groups are never true together
                    /// with this one, because each requires a different RawDeviceType.
                    /// </summary>
                    [BindDelimitedColumn(24)]
                    [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FourEntryModeMapper))]
                    public static readonly SnmpMetric MwlRedIsAlive = new SnmpMetric(StringTable.ToOid(199385401), StringTable.ToOid(199385377));

                    /// <summary>
                    /// The only field in the file with an explicit DisplayName. It is a String at
                    /// column 25, the column NDLT and RRUT use for MwlSignalQuality2.
                    /// </summary>
                    [MetricUISetup(DisplayName = "Redundancy Current State")]
                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(25)]
                    public static readonly SnmpMetric MwlRedState = new SnmpMetric(StringTable.ToOid(199385344), StringTable.ToOid(199385441));
                }

                /// <summary>
                /// Performance fields for RawDeviceType 0, but only while ConfigurationMode is 0.
                /// Besides BRUT_AP, it is the only group on this page that reads the mode.
                /// </summary>
                public static class NDLT
                {
                    /// <summary>
                    /// Worked cases: type 0 with mode 0 gives true, including for a freshly built
                    /// device. Type 0 with mode 2 gives false, and since no other Performance group
                    /// accepts type 0, no group supplies columns 2 to 29 for that unit.
                    /// </summary>
                    public static readonly ICondition Condition = new DelegateCondition(d => ((TornadoDevice)d).RawDeviceType == 0 && ((TornadoDevice)d).ConfigurationMode == 0);

                    /// <summary>
                    /// Columns 2 to 23 mirror BRUT field for field, with the same first ToOid
                    /// arguments, mappers and unit labels; only the second ToOid arguments belong
                    /// to NDLT.
                    /// </summary>
                    [BindDelimitedColumn(2)]
                    [MetricType(MetricValueType.Numeric)]
                    [MetricUISetup(DisplayUnits = "KB")]
                    public static readonly SnmpMetric MwlMemoryFree = new SnmpMetric(StringTable.ToOid(199386537), StringTable.ToOid(199385408));

                    [BindDelimitedColumn(3)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlLoadAverage = new SnmpMetric(StringTable.ToOid(199386619), StringTable.ToOid(199385248));

                    [MetricUISetup(DisplayUnits = "V")]
                    [BindDelimitedColumn(4)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric MwlInputVoltage = new SnmpMetric(StringTable.ToOid(199386567), StringTable.ToOid(199385216));

                    [MetricType(MetricValueType.String)]
                    [MetricUISetup(DisplayUnits = "V")]
                    [BindDelimitedColumn(5)]
                    public static readonly SnmpMetric MwlTx1FinalCurrent = new SnmpMetric(StringTable.ToOid(199386387), StringTable.ToOid(199385312));

                    [MetricUISetup(DisplayUnits = "V")]
                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(6)]
                    public static readonly SnmpMetric MwlTx2FinalCurrent = new SnmpMetric(StringTable.ToOid(199386461), StringTable.ToOid(199385280));

                    [MetricUISetup(DisplayUnits = "A")]
                    [BindDelimitedColumn(7)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlTx1DrvCurrent = new SnmpMetric(StringTable.ToOid(199386287), StringTable.ToOid(199385120));

                    [BindDelimitedColumn(8)]
                    [MetricType(MetricValueType.String)]
                    [MetricUISetup(DisplayUnits = "A")]
                    public static readonly SnmpMetric MwlTx2DrvCurrent = new SnmpMetric(StringTable.ToOid(199386361), StringTable.ToOid(199385088));

                    [BindDelimitedColumn(9)]
                    [MetricUISetup(DisplayUnits = "°C")]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric MwlTx1Temp = new SnmpMetric(StringTable.ToOid(199386315), StringTable.ToOid(199385184));

                    [BindDelimitedColumn(10)]
                    [MetricType(MetricValueType.Numeric)]
                    [MetricUISetup(DisplayUnits = "°C")]
                    public static readonly SnmpMetric MwlTx2Temp = new SnmpMetric(StringTable.ToOid(199386129), StringTable.ToOid(199385152));

                    /// <summary>
                    /// Uses the same TertiaryValueMapper as BRUT and RRUT at the same column.
                    /// </summary>
                    [BindDelimitedColumn(11)]
                    [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TertiaryValueMapper))]
                    public static readonly SnmpMetric MwlAlarmState = new SnmpMetric(StringTable.ToOid(199386207), StringTable.ToOid(199386016));

                    [BindDelimitedColumn(12)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric mwlGPIO1Analog = new SnmpMetric(StringTable.ToOid(199387048), StringTable.ToOid(199385987));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(13)]
                    public static readonly SnmpMetric mwlGPIO2Analog = new SnmpMetric(StringTable.ToOid(199387124), StringTable.ToOid(199386082));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(14)]
                    public static readonly SnmpMetric mwlGPIO3Analog = new SnmpMetric(StringTable.ToOid(199387072), StringTable.ToOid(199385917));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(15)]
                    public static readonly SnmpMetric mwlGPIO4Analog = new SnmpMetric(StringTable.ToOid(199386892), StringTable.ToOid(199385884));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(16)]
                    public static readonly SnmpMetric MwlGPIO1Digital = new SnmpMetric(StringTable.ToOid(199386968), StringTable.ToOid(199385983));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(17)]
                    public static readonly SnmpMetric MwlGPIO2Digital = new SnmpMetric(StringTable.ToOid(199386791), StringTable.ToOid(199385950));

                    [BindDelimitedColumn(18)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric MwlGPIO3Digital = new SnmpMetric(StringTable.ToOid(199386866), StringTable.ToOid(199385785));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(19)]
                    public static readonly SnmpMetric MwlGPIO4Digital = new SnmpMetric(StringTable.ToOid(199386681), StringTable.ToOid(199385752));

                    [BindDelimitedColumn(21)]
                    [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationMapper))]
                    public static readonly SnmpMetric MwlTxMod = new SnmpMetric(StringTable.ToOid(199386628), StringTable.ToOid(199385851));

                    [BindDelimitedColumn(22)]
                    [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationMapper))]
                    public static readonly SnmpMetric MwlRxMod = new SnmpMetric(StringTable.ToOid(199386707), StringTable.ToOid(199385818));

                    /// <summary>
                    /// This is the last column NDLT shares with BRUT. From column 24 on, NDLT and
                    /// RRUT define fields that BRUT does not.
                    /// </summary>
                    [BindDelimitedColumn(23)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlVRRPState = new SnmpMetric(StringTable.ToOid(199385502), StringTable.ToOid(199385653));

                    /// <summary>
                    /// Signal quality 1 and 2, at columns 24 and 25, are plain Numeric values with
                    /// no mapper, unit or meaning.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(24)]
                    public static readonly SnmpMetric MwlSignalQuality1 = new SnmpMetric(StringTable.ToOid(199385620), StringTable.ToOid(199385727));

                    [BindDelimitedColumn(25)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric MwlSignalQuality2 = new SnmpMetric(StringTable.ToOid(199385695), StringTable.ToOid(199385670));

                    /// <summary>
                    /// MwlRSSI1 and MwlRSSI2 are the only fields in the file tagged with the RSSI
                    /// meaning. NDLT and RRUT each tag both, at columns 26 and 27.
                    /// </summary>
                    [BindDelimitedColumn(26)]
                    [MetricType(MetricValueType.Numeric)]
                    [MetricMeaning(MetricValueMeaning.RSSI)]
                    public static readonly SnmpMetric MwlRSSI1 = new SnmpMetric(StringTable.ToOid(199388582), StringTable.ToOid(199388567));

                    [BindDelimitedColumn(27)]
                    [MetricType(MetricValueType.Numeric)]
                    [MetricMeaning(MetricValueMeaning.RSSI)]
                    public static readonly SnmpMetric MwlRSSI2 = new SnmpMetric(StringTable.ToOid(199388663), StringTable.ToOid(199388644));

                    /// <summary>
                    /// MwlDFE1 and MwlDFE2 close the group at columns 28 and 29. Both are Numeric
                    /// with no meaning, mapper or unit.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(28)]
                    public static readonly SnmpMetric MwlDFE1 = new SnmpMetric(StringTable.ToOid(199388612), StringTable.ToOid(199388474));

                    [BindDelimitedColumn(29)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric MwlDFE2 = new SnmpMetric(StringTable.ToOid(199388442), StringTable.ToOid(199388424));
                }

                /// <summary>
                /// Performance fields for RawDeviceType 2, using the same columns 2 to 29 as NDLT.
                /// Unlike NDLT, its condition does not read ConfigurationMode.
                /// </summary>
                public static class RRUT
                {
                    /// <summary>
                    /// Example: a type-2 unit gives true in mode 0 and in mode 2 alike, and no
                    /// other Performance group can be true for that device.
                    /// </summary>
                    public static readonly ICondition Condition = new DelegateCondition(d => ((TornadoDevice)d).RawDeviceType == 2);

                    /// <summary>
                    /// Shares its first ToOid arguments with the NDLT and BRUT fields at these
                    /// columns; the second arguments are RRUT's own.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(2)]
                    [MetricUISetup(DisplayUnits = "KB")]
                    public static readonly SnmpMetric MwlMemoryFree = new SnmpMetric(StringTable.ToOid(199386537), StringTable.ToOid(199388520));

                    [BindDelimitedColumn(3)]
                    [MetricType(MetricValueType.String)]
                    public static readonly SnmpMetric MwlLoadAverage = new SnmpMetric(StringTable.ToOid(199386619), StringTable.ToOid(199388488));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(4)]
                    [MetricUISetup(DisplayUnits = "V")]
                    public static readonly SnmpMetric MwlInputVoltage = new SnmpMetric(StringTable.ToOid(199386567), StringTable.ToOid(199388328));

                    [BindDelimitedColumn(5)]
                    [MetricType(MetricValueType.String)]
                    [MetricUISetup(DisplayUnits = "V")]
                    public static readonly SnmpMetric MwlTx1FinalCurrent = new SnmpMetric(StringTable.ToOid(199386387), StringTable.ToOid(199388296));

                    [BindDelimitedColumn(6)]
                    [MetricType(MetricValueType.String)]
                    [MetricUISetup(DisplayUnits = "V")]
                    public static readonly SnmpMetric MwlTx2FinalCurrent = new SnmpMetric(StringTable.ToOid(199386461), StringTable.ToOid(199388392));

                    [BindDelimitedColumn(7)]
                    [MetricType(MetricValueType.String)]
                    [MetricUISetup(DisplayUnits = "A")]
                    public static readonly SnmpMetric MwlTx1DrvCurrent = new SnmpMetric(StringTable.ToOid(199386287), StringTable.ToOid(199388360));

                    [BindDelimitedColumn(8)]
                    [MetricType(MetricValueType.String)]
                    [MetricUISetup(DisplayUnits = "A")]
                    public static readonly SnmpMetric MwlTx2DrvCurrent = new SnmpMetric(StringTable.ToOid(199386361), StringTable.ToOid(199388200));

                    [BindDelimitedColumn(9)]
                    [MetricType(MetricValueType.Numeric)]
                    [MetricUISetup(DisplayUnits = "°C")]
                    public static readonly SnmpMetric MwlTx1Temp = new SnmpMetric(StringTable.ToOid(199386315), StringTable.ToOid(199388168));

                    [BindDelimitedColumn(10)]
                    [MetricType(MetricValueType.Numeric)]
                    [MetricUISetup(DisplayUnits = "°C")]
                    public static readonly SnmpMetric MwlTx2Temp = new SnmpMetric(StringTable.ToOid(199386129), StringTable.ToOid(199388264));

                    /// <summary>
                    /// Has the same Enumeration and TertiaryValueMapper pairing at column 11 as the
                    /// other two groups.
                    /// </summary>
                    [BindDelimitedColumn(11)]
                    [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TertiaryValueMapper))]
                    public static readonly SnmpMetric MwlAlarmState = new SnmpMetric(StringTable.ToOid(199386207), StringTable.ToOid(199388232));

                    [BindDelimitedColumn(12)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric mwlGPIO1Analog = new SnmpMetric(StringTable.ToOid(199387048), StringTable.ToOid(199389099));

                    [BindDelimitedColumn(13)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric mwlGPIO2Analog = new SnmpMetric(StringTable.ToOid(199387124), StringTable.ToOid(199389066));

                    [BindDelimitedColumn(14)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric mwlGPIO3Analog = new SnmpMetric(StringTable.ToOid(199387072), StringTable.ToOid(199389157));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(15)]
                    public static readonly SnmpMetric mwlGPIO4Analog = new SnmpMetric(StringTable.ToOid(199386892), StringTable.ToOid(199389124));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(16)]
                    public static readonly SnmpMetric MwlGPIO1Digital = new SnmpMetric(StringTable.ToOid(199386968), StringTable.ToOid(199388967));

                    [BindDelimitedColumn(17)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric MwlGPIO2Digital = new SnmpMetric(StringTable.ToOid(199386791), StringTable.ToOid(199388934));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(18)]
                    public static readonly SnmpMetric MwlGPIO3Digital = new SnmpMetric(StringTable.ToOid(199386866), StringTable.ToOid(199389025));

                    [BindDelimitedColumn(19)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric MwlGPIO4Digital = new SnmpMetric(StringTable.ToOid(199386681), StringTable.ToOid(199388992));

                    [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationMapper))]
                    [BindDelimitedColumn(21)]
                    public static readonly SnmpMetric MwlTxMod = new SnmpMetric(StringTable.ToOid(199386628), StringTable.ToOid(199388835));

                    [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationMapper))]
                    [BindDelimitedColumn(22)]
                    public static readonly SnmpMetric MwlRxMod = new SnmpMetric(StringTable.ToOid(199386707), StringTable.ToOid(199388802));

                    [MetricType(MetricValueType.String)]
                    [BindDelimitedColumn(23)]
                    public static readonly SnmpMetric MwlVRRPState = new SnmpMetric(StringTable.ToOid(199385502), StringTable.ToOid(199388893));

                    /// <summary>
                    /// Columns 24 to 29 follow NDLT's names and attributes exactly, so types 0 and
                    /// 2 present the same fields in those columns.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(24)]
                    public static readonly SnmpMetric MwlSignalQuality1 = new SnmpMetric(StringTable.ToOid(199385620), StringTable.ToOid(199388732));

                    [BindDelimitedColumn(25)]
                    [MetricType(MetricValueType.Numeric)]
                    public static readonly SnmpMetric MwlSignalQuality2 = new SnmpMetric(StringTable.ToOid(199385695), StringTable.ToOid(199388700));

                    /// <summary>
                    /// Tagged with the RSSI meaning like NDLT's field at column 26, but with an
                    /// RRUT-specific second ToOid argument.
                    /// </summary>
                    [BindDelimitedColumn(26)]
                    [MetricType(MetricValueType.Numeric)]
                    [MetricMeaning(MetricValueMeaning.RSSI)]
                    public static readonly SnmpMetric MwlRSSI1 = new SnmpMetric(StringTable.ToOid(199388582), StringTable.ToOid(199388796));

                    [BindDelimitedColumn(27)]
                    [MetricType(MetricValueType.Numeric)]
                    [MetricMeaning(MetricValueMeaning.RSSI)]
                    public static readonly SnmpMetric MwlRSSI2 = new SnmpMetric(StringTable.ToOid(199388663), StringTable.ToOid(199388764));

                    /// <summary>
                    /// Columns 28 and 29 end the RRUT group, matching NDLT's DFE fields.
                    /// </summary>
                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(28)]
                    public static readonly SnmpMetric MwlDFE1 = new SnmpMetric(StringTable.ToOid(199388612), StringTable.ToOid(199387580));

                    [MetricType(MetricValueType.Numeric)]
                    [BindDelimitedColumn(29)]
                    public static readonly SnmpMetric MwlDFE2 = new SnmpMetric(StringTable.ToOid(199388442), StringTable.ToOid(199387548));
                }
            }

            /// <summary>
            /// This page has no device-type groups and no conditions, so columns 0 to 6 are defined
            /// the same way for every TornadoDevice, whatever RawDeviceType and ConfigurationMode
            /// hold.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                /// <summary>
                /// This page's own poll timestamp, built like the other two pages' timestamps but
                /// with a distinct ToOid value.
                /// </summary>
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Columns 1 to 4 carry only a column index, with no MetricType or meaning
                /// attribute.
                /// </summary>
                [BindDelimitedColumn(1)]
                public static readonly SnmpMetric SystemName = new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199458247));

                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284));

                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199458074));

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199458134));

                /// <summary>
                /// Typed TimeSpan and tagged with the Uptime meaning; it is the only field in the
                /// file with either.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.TimeSpan)]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric SysUpTimeInstance = new SnmpMetric(StringTable.ToOid(199486492), StringTable.ToOid(199458050));

                /// <summary>
                /// A FunctionMetric of the IpAddress kind, built from one ToOid value like the poll
                /// timestamps rather than from two like an SnmpMetric. It closes the page at column
                /// 6.
                /// </summary>
                [BindDelimitedColumn(6)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);
            }
        }
    }
}
