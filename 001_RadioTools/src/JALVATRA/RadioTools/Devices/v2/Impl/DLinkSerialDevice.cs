/*
 * Models one kind of serial-connected radio. It works out the radio's model from the reported
 * Model value, and uses that result to decide whether frequency editing is allowed and to narrow
 * the modem-type choices. It also declares every metric shown on the Summary, Configuration and
 * Performance pages. GetExactModel is the single point of model detection. IsTransNETModel, IsSDx,
 * IsFreqEditAllowed and the ModemType branch of GetRefinedEnumerationOptions all call it, so each
 * re-reads the current Model value rather than using a cached result. The nested Metrics class
 * holds static readonly descriptors. Their attributes tie each one to a page, a value type with an
 * optional value mapper, a column in that page's delimited row, and optional limits.
 */
using System;
using System.Linq;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Mappers.Serial;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The DeviceSetup attribute gives this type the key "GE" and a single setting name,
    /// "LocalPort". Polling and writing come from SerialDevice; this subclass adds only model
    /// detection and the modem-type option filter on top of it.
    /// </summary>
    [DeviceSetup("GE", new[] { "LocalPort" })]
    public class DLinkSerialDevice : SerialDevice
    {
        // The constructor adds nothing beyond SerialDevice's own setup.
        public DLinkSerialDevice() : base()
        {
        }

        // Works out the model from the current Model metric value. A value whose text starts with
        // "TransNET" always yields TransNET, and anything else goes to
        // NarrowbandHelper.DetectModel. For example, "TransNET 900" returns TransNET straight
        // away, while "transnet 900" fails the case-sensitive prefix test and is left to the
        // detector.
        public NarrowbandModel GetExactModel()
        {
            // A Model value that has not been read yet comes back as null, so it is replaced with
            // an empty string. That keeps StartsWith from throwing, and the detector then gets ""
            // rather than null.
            string model = this[Metrics.Model] ?? string.Empty;

            // If it's clearly a TransNET, override the detector
            if (model.StartsWith("TransNET"))
            {
                // This early return means that for TransNET-prefixed values the detector's own
                // answer is never consulted, even if it would have picked a different model.
                return NarrowbandModel.TransNET;
            }

            // Otherwise, let the detector decide
            return NarrowbandHelper.DetectModel(model);
        }

        // Both checks run the full detection on every call. Code that tests several of them in a
        // row reads Model once per test, and could see different answers if the value changes in
        // between.
        public bool IsTransNETModel() => GetExactModel() == NarrowbandModel.TransNET;
        public bool IsSDx() => GetExactModel() == NarrowbandModel.SDx;

        // Returns false for TransNET, x710, x790 and x810, and true for every other result. That
        // includes whatever DetectModel returns for an empty or unrecognised Model string, so an
        // unknown model allows editing.
        public bool IsFreqEditAllowed()
        {
            // Detection runs once here and the result is stored, so all four comparisons test the
            // same value.
            var model = GetExactModel();
            // X710, X790, X810 and all TransNETs do not allow RF frequency editing
            return model != NarrowbandModel.TransNET &&
                   model != NarrowbandModel.x710 &&
                   model != NarrowbandModel.x790 &&
                   model != NarrowbandModel.x810;
        }

        // Supplies the choices an enumeration metric may take. Only ModemType is filtered by
        // model; every other metric falls through to SerialDevice's behaviour unchanged.
        public override string[] GetRefinedEnumerationOptions(DeviceMetric metric)
        {
            // ModemType is declared with an empty EnumValueNames list, so its choices come only
            // from this branch. The helper gets both the detected model and the raw Model value,
            // and the raw value is passed without the empty-string substitution that GetExactModel
            // applies. The returned array holds the map's values in the map's enumeration order.
            if (metric == Metrics.ModemType)
            {
                // Find the current model and return the filtered list
                return NarrowbandHelper.GetSupportedModemTypesMap(GetExactModel(), this[Metrics.Model]).Values.ToArray();
            }

            // For all other metrics, use base behavior
            return base.GetRefinedEnumerationOptions(metric);
        }

        // Descriptor catalogue. On each page, column 0 is a FunctionMetric of type Timestamp
        // marked as the poll time, and the other columns hold metrics read from the device. A
        // SerialMetric takes a name followed by one or two command strings. A CustomMetric takes
        // only a name and no command string. Several descriptors share a command string and differ
        // only in their mapper or column.
        public static class Metrics
        {
            // --- Summary ---
            [MetricUISetup(UIPage.Summary)]
            [MetricType(MetricValueType.DateTime)]
            [MetricMeaning(MetricValueMeaning.PollTimestamp)]
            [BindDelimitedColumn(0)]
            public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric("SummaryLastPoll", FunctionMetric.FunctionType.Timestamp);

            /// <summary>
            /// TrimPrefixMapper turns the raw reply into the displayed string before it lands in
            /// column 1.
            /// </summary>
            [MetricUISetup(UIPage.Summary, DisplayName = "H/W Rev")]
            [MetricType(MetricValueType.String, ValueMapperType = typeof(TrimPrefixMapper))]
            [BindDelimitedColumn(1)]
            public static readonly SerialMetric HardwareRevision = new SerialMetric("HardwareRevision", "GDRV");


            /// <summary>
            /// SoftwareRevision and SoftwareVersion both use the GSRV command. FirstLineMapper and
            /// SecondFieldMapper pull different parts of that one reply into columns 2 and 3, so
            /// changing one mapper does not affect the other column.
            /// </summary>
            [MetricUISetup(UIPage.Summary, DisplayName = "S/W Rev")]
            [MetricType(MetricValueType.String, ValueMapperType = typeof(FirstLineMapper))]
            [BindDelimitedColumn(2)]
            public static readonly SerialMetric SoftwareRevision = new SerialMetric("SoftwareRevision", "GSRV");

            [MetricUISetup(UIPage.Summary, DisplayName = "S/W Version")]
            [MetricType(MetricValueType.String, ValueMapperType = typeof(SecondFieldMapper))]
            [BindDelimitedColumn(3)]
            public static readonly SerialMetric SoftwareVersion = new SerialMetric("SoftwareVersion", "GSRV");

            [MetricUISetup(UIPage.Summary)]
            [MetricType(MetricValueType.String)]
            [BindDelimitedColumn(4)]
            public static readonly SerialMetric DiagPort = new SerialMetric("DiagPort", "PDPT");

            /// <summary>
            /// GetExactModel and GetRefinedEnumerationOptions read this descriptor. Its mapper
            /// shapes the stored string, so a change to NarrowbandModelMapper can change how the
            /// "TransNET" prefix test and the detector see the value.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            [MetricType(MetricValueType.String, ValueMapperType = typeof(NarrowbandModelMapper))]
            [BindDelimitedColumn(5)]
            public static readonly SerialMetric Model = new SerialMetric("Model", "XRDT");

            /// <summary>
            /// AlarmStatus, DC_In and DC_Out all read the RALM reply. Here it is kept as plain
            /// text, while the two DC descriptors apply their own mappers to get numbers.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            [MetricType(MetricValueType.String)]
            [BindDelimitedColumn(6)]
            public static readonly SerialMetric AlarmStatus = new SerialMetric("AlarmStatus", "RALM");

            /// <summary>
            /// SuffixStripMapper post-processes the reply, and the SerialNumber meaning marks this
            /// value as the device's serial number for code that looks metrics up by meaning.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            [MetricType(MetricValueType.String, ValueMapperType = typeof(SuffixStripMapper))]
            [MetricMeaning(MetricValueMeaning.SerialNumber)]
            [BindDelimitedColumn(7)]
            public static readonly SerialMetric SerialNumber = new SerialMetric("SerialNumber", "GSER");

            /// <summary>
            /// Numeric value limited to 0 through 255 and shown in milliseconds. The reply passes
            /// through SpacedValueFormatter before display.
            /// </summary>
            [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(SpacedValueFormatter))]
            [MetricUISetup(UIPage.Summary, DisplayName = "Diag Message Gap", DisplayUnits = "ms")]
            [MetricConstraint(MinValue = 0, MaxValue = 255)]
            [BindDelimitedColumn(9)]
            public static readonly SerialMetric DiagMessageGap = new SerialMetric("DiagMessageGap", "PDPG");

            /// <summary>
            /// Stored as a TimeSpan and tagged with the Uptime meaning. The command string here
            /// starts with a "$", unlike the others in this catalogue.
            /// </summary>
            [MetricType(MetricValueType.TimeSpan)]
            [MetricUISetup(UIPage.Summary)]
            [MetricMeaning(MetricValueMeaning.Uptime)]
            [BindDelimitedColumn(10)]
            public static readonly SerialMetric Uptime = new SerialMetric("Uptime", "$UPT");

            // --- Configuration Page Setup ---
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.DateTime)]
            [MetricMeaning(MetricValueMeaning.PollTimestamp)]
            [BindDelimitedColumn(0)]
            public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric("ConfigurationLastPoll", FunctionMetric.FunctionType.Timestamp);


            /// <summary>
            /// Unit ID accepts 100 through 99999 inclusive, so values such as 99 or 100000 fall
            /// outside the declared range.
            /// </summary>
            [MetricType(MetricValueType.Numeric)]
            [MetricConstraint(MinValue = 100, MaxValue = 99999)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "Unit ID")]
            [BindDelimitedColumn(1)]
            public static readonly SerialMetric UnitID = new SerialMetric("UnitID", "DUID");


            /// <summary>
            /// The SerialConfiguration value type carries the serial line settings. Its
            /// MetricConstraint sets no limits of its own.
            /// </summary>
            [MetricType(MetricValueType.SerialConfiguration)]
            [BindDelimitedColumn(2)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "Baud Rate/Attrib")]
            [MetricConstraint]
            public static readonly SerialMetric BaudRateAttributes = new SerialMetric("BaudRateAttributes", "DSAT");

            /// <summary>
            /// This is the only descriptor in the Configuration group given two command strings,
            /// PWSW and PDTS, apart from the DHCP pair further down. PWSW is also the single
            /// command for Power in column 24.
            /// </summary>
            [BindDelimitedColumn(3)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "CTS Delay", DisplayUnits = "ms")]
            [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(TrimmedTextMapper))]
            [MetricConstraint(MinValue = 0, MaxValue = 255)]
            public static readonly SerialMetric CtsDelay = new SerialMetric("CtsDelay", "PWSW", "PDTS");

            /// <summary>
            /// Limited to 0 through 255 ms, like CtsDelay and SoftCarrierDKey, but it passes
            /// through TrailingCodeFormatter instead.
            /// </summary>
            [BindDelimitedColumn(4)]
            [MetricUISetup(UIPage.Configuration,  DisplayName = "PTT Delay", DisplayUnits = "ms")]
            [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(TrailingCodeFormatter))]
            [MetricConstraint(MinValue = 0, MaxValue = 255)]
            public static readonly SerialMetric PttDelay = new SerialMetric("PttDelay", "PTDE");

            /// <summary>
            /// Uses DefaultValueMapper2, like Buffer, DataKeyMode, ContKeyMode, Emphasis and
            /// SleepMode. Its MetricConstraint sets no bounds, so the allowed values come from the
            /// mapper's enumeration.
            /// </summary>
            [BindDelimitedColumn(5)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DefaultValueMapper2))]
            [MetricConstraint]
            public static readonly SerialMetric DeviceType = new SerialMetric("DeviceType", "TYPE");

            [MetricType(MetricValueType.Numeric)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "Soft Carrier DKey", DisplayUnits = "ms")]
            [MetricConstraint(MinValue = 0, MaxValue = 255)]
            [BindDelimitedColumn(6)]
            public static readonly SerialMetric SoftCarrierDKey = new SerialMetric("SoftCarrierDKey", "HDLY");

            /// <summary>
            /// Allowed range is 1 through 65535, but CheckWrittenValue is false for this
            /// descriptor.
            /// </summary>
            [BindDelimitedColumn(7)]
            [MetricType(MetricValueType.Numeric)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricConstraint(MinValue = 1, MaxValue = 65535, CheckWrittenValue = false)]
            public static readonly SerialMetric TimeoutTimer = new SerialMetric("TimeoutTimer", "DTMO");

            /// <summary>
            /// Shows as an enumeration with no fixed names. Its options are always supplied by the
            /// model filter in GetRefinedEnumerationOptions.
            /// </summary>
            [BindDelimitedColumn(8)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Enumeration, EnumValueNames = new string[] {})]
            public static readonly SerialMetric ModemType = new SerialMetric("ModemType", "MTTP");

            /// <summary>
            /// DLinkOnOff, DLinkSpeed and RxFrequency all use the XNYL command. DLinkOnOffMapper
            /// and FirstTokenMapper pull different parts of that reply into columns 9 and 10.
            /// </summary>
            [BindDelimitedColumn(9)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DLinkOnOffMapper))]
            [MetricConstraint]
            public static readonly SerialMetric DLinkOnOff = new SerialMetric("DLinkOnOff", "XNYL");

            [BindDelimitedColumn(10)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FirstTokenMapper))]
            [MetricConstraint]
            public static readonly SerialMetric DLinkSpeed = new SerialMetric("DLinkSpeed", "XNYL");

            /// <summary>
            /// Extension addresses accept 0 through 31, the same range as PrimaryExtensionAddress
            /// in column 20.
            /// </summary>
            [BindDelimitedColumn(11)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricConstraint(MinValue = 0, MaxValue = 31)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly SerialMetric ExtensionAddress = new SerialMetric("ExtensionAddress", "XDLK");

            /// <summary>
            /// OwnerName and OwnerMessage both use GOID, and both are capped at 29 characters.
            /// </summary>
            [BindDelimitedColumn(12)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricConstraint(MaxLength = 29)]
            [MetricType(MetricValueType.String)]
            public static readonly SerialMetric OwnerName = new SerialMetric("OwnerName", "GOID");

            [BindDelimitedColumn(13)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricConstraint(MaxLength = 29)]
            [MetricType(MetricValueType.String)]
            public static readonly SerialMetric OwnerMessage = new SerialMetric("OwnerMessage", "GOID");

            [BindDelimitedColumn(14)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DefaultValueMapper2))]
            [MetricConstraint]
            public static readonly SerialMetric Buffer = new SerialMetric("Buffer", "NBUF");

            /// <summary>
            /// The name strings given to this descriptor and to ContKeyMode, "DataKey" and
            /// "ContKey", differ from the field names. Code that looks metrics up by name must use
            /// the string passed to the constructor.
            /// </summary>
            [BindDelimitedColumn(15)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricConstraint]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DefaultValueMapper2))]
            public static readonly SerialMetric DataKeyMode = new SerialMetric("DataKey", "RDKY");

            [BindDelimitedColumn(16)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricConstraint]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DefaultValueMapper2))]
            public static readonly SerialMetric ContKeyMode = new SerialMetric("ContKey", "RTKY");

            [BindDelimitedColumn(17)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "Emphasis Setting")]
            [MetricConstraint]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DefaultValueMapper2))]
            public static readonly SerialMetric Emphasis = new SerialMetric("Emphasis", "XEMF");

            /// <summary>
            /// BandwidthMapper supplies the mode names, and "EXTENSION" is removed from the offered
            /// choices by the constraint.
            /// </summary>
            [BindDelimitedColumn(18)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BandwidthMapper))]
            [MetricConstraint(ExcludeEnumValueNames = new string[] { "EXTENSION" })]
            public static readonly SerialMetric Mode = new SerialMetric("Mode", "MODE");

            /// <summary>
            /// RtuConfig, ExtensionMap and NetworkAddress all use RTUCFG. RtuConfig is limited to 0
            /// through 80, ExtensionMap has no bounds, and NetworkAddress is limited to 1 through
            /// 65000.
            /// </summary>
            [BindDelimitedColumn(19)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Numeric)]
            [MetricConstraint(MinValue = 0, MaxValue = 80)]
            public static readonly SerialMetric RtuConfig = new SerialMetric("RtuConfig", "RTUCFG");

            [BindDelimitedColumn(20)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricConstraint(MinValue = 0, MaxValue = 31)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly SerialMetric PrimaryExtensionAddress = new SerialMetric("PrimaryExtensionAddress", "XPRI");

            [BindDelimitedColumn(21)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricConstraint]
            [MetricType(MetricValueType.Numeric)]
            public static readonly SerialMetric ExtensionMap = new SerialMetric("ExtensionMap", "RTUCFG");

            /// <summary>
            /// RFPower uses RfPowerMapper and carries no MetricConstraint. Column 22 is not bound
            /// by any descriptor, so the columns jump from 21 to 23.
            /// </summary>
            [BindDelimitedColumn(23)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "RF Power", DisplayUnits = "dBm")]
            [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(RfPowerMapper))]
            public static readonly SerialMetric RFPower = new SerialMetric("RFPower", "XPOW");

            /// <summary>
            /// Power setting accepts 20 through 37 dBm inclusive.
            /// </summary>
            [BindDelimitedColumn(24)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "Power Setting", DisplayUnits = "dBm")]
            [MetricType(MetricValueType.Numeric)]
            [MetricConstraint(MinValue = 20, MaxValue = 37)]
            public static readonly SerialMetric Power = new SerialMetric("Power", "PWSW");

            /// <summary>
            /// FirstTokenMapper2 and, in the next descriptor, SplitFieldMapper turn the shared RALM
            /// reply into the two numeric DC values.
            /// </summary>
            [BindDelimitedColumn(25)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(FirstTokenMapper2))]
            public static readonly SerialMetric DC_In = new SerialMetric("DC_In", "RALM");

            [BindDelimitedColumn(26)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(SplitFieldMapper))]
            public static readonly SerialMetric DC_Out = new SerialMetric("DC_Out", "RALM");

            /// <summary>
            /// Both frequencies keep 5 decimal places. TxFrequency reads RXTXF, while RxFrequency
            /// reads XNYL, which also feeds the two D-Link columns.
            /// </summary>
            [BindDelimitedColumn(27)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "TX Freq")]
            [MetricType(MetricValueType.Numeric)]
            [MetricConstraint(DecimalPlaces = 5)]
            public static readonly SerialMetric TxFrequency = new SerialMetric("TxFrequency", "RXTXF");

            [BindDelimitedColumn(28)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "RX Freq")]
            [MetricType(MetricValueType.Numeric)]
            [MetricConstraint(DecimalPlaces = 5)]
            public static readonly SerialMetric RxFrequency = new SerialMetric("RxFrequency", "XNYL");

            /// <summary>
            /// Tx and Rx audio levels are plain numbers in dBm with no declared range.
            /// </summary>
            [BindDelimitedColumn(29)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "Tx Audio Level", DisplayUnits = "dBm")]
            [MetricType(MetricValueType.Numeric)]
            public static readonly SerialMetric TxAudioLevel = new SerialMetric("TxAudioLevel", "TXLVL");


            [BindDelimitedColumn(30)]
            [MetricUISetup(UIPage.Configuration, DisplayName = "Rx Audio Level", DisplayUnits = "dBm")]
            [MetricType(MetricValueType.Numeric)]
            public static readonly SerialMetric RxAudioLevel = new SerialMetric("RxAudioLevel", "XRLV");

            [BindDelimitedColumn(31)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly SerialMetric SyncToParent = new SerialMetric("SyncToParent", "HKSW");


            /// <summary>
            /// IdentityCodeMapper supplies the names, and "REPEATER", "PEER" and "GATE" are removed
            /// from the offered choices by the constraint.
            /// </summary>
            [BindDelimitedColumn(32)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(IdentityCodeMapper))]
            [MetricConstraint(ExcludeEnumValueNames = new string[] { "REPEATER", "PEER", "GATE" })]
            public static readonly SerialMetric DTYPE = new SerialMetric("DTYPE", "DTYPE");

            /// <summary>
            /// Clock sync address accepts 1 through 65000, the same range as NetworkAddress.
            /// </summary>
            [BindDelimitedColumn(33)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Numeric)]
            [MetricConstraint(MinValue = 1, MaxValue = 65000)]
            public static readonly SerialMetric ClockSyncAddress = new SerialMetric("ClockSyncAddress", "GCLK");

            [BindDelimitedColumn(34)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DefaultValueMapper2))]
            [MetricConstraint]
            public static readonly SerialMetric SleepMode = new SerialMetric("SleepMode", "SLEP");

            [MetricType(MetricValueType.Numeric)]
            [MetricUISetup(UIPage.Configuration)]
            [BindDelimitedColumn(35)]
            [MetricConstraint(MinValue = 1, MaxValue = 65000)]
            public static readonly SerialMetric NetworkAddress = new SerialMetric("NetworkAddress", "RTUCFG");

            /// <summary>
            /// Allowed range is 1 through 1440, and, as with TimeoutTimer, CheckWrittenValue is
            /// turned off.
            /// </summary>
            [BindDelimitedColumn(36)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricType(MetricValueType.Numeric)]
            [MetricConstraint(MinValue = 1, MaxValue = 1440, CheckWrittenValue = false)]
            public static readonly SerialMetric RxTOTTimer = new SerialMetric("RxTOTTimer", "RXTOT");

            /// <summary>
            /// IpAddress and DHCPSetting both have DHCP as their first command. They differ in
            /// their second command, IPAD versus IPDL, and in their mappers.
            /// </summary>
            [MetricType(MetricValueType.IpAddress, ValueMapperType = typeof(IpConfigAddressMapper))]
            [BindDelimitedColumn(37)]
            [MetricUISetup(UIPage.Configuration)]
            [MetricConstraint]
            public static readonly SerialMetric IpAddress = new SerialMetric("IpAddress", "DHCP", "IPAD");

            [BindDelimitedColumn(38)]
            [MetricConstraint]
            [MetricUISetup(UIPage.Configuration, DisplayName = "DHCP Setting")]
            [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(IpConfigDHCPMapper))]
            public static readonly SerialMetric DHCPSetting = new SerialMetric("DHCPSetting", "DHCP", "IPDL");

            // --- Performance ---
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.DateTime)]
            [MetricMeaning(MetricValueMeaning.PollTimestamp)]
            [BindDelimitedColumn(0)]
            public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric("PerformanceLastPoll", FunctionMetric.FunctionType.Timestamp);

            /// <summary>
            /// RSSI and SNR carry meaning tags, so they can be found by meaning as well as by name.
            /// Temperature has no tag.
            /// </summary>
            [MetricType(MetricValueType.Numeric)]
            [MetricMeaning(MetricValueMeaning.RSSI)]
            [MetricUISetup(UIPage.Performance)]
            [BindDelimitedColumn(1)]
            public static readonly SerialMetric RSSI = new SerialMetric("RSSI", "RSSI");

            [BindDelimitedColumn(2)]
            [MetricMeaning(MetricValueMeaning.SNR)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly SerialMetric SNR = new SerialMetric("SNR", "XSNR");

            [BindDelimitedColumn(3)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly SerialMetric Temperature = new SerialMetric("Temperature", "TMP1");

            /// <summary>
            /// Each of the eight zones has three CustomMetrics in a fixed pattern: zone n puts Tx
            /// in column 13 + 3 × (n − 1), Rx in the next column and Error in the one after. For
            /// zone 5 that gives columns 25, 26 and 27. Columns 4 through 12 of this page are not
            /// bound by any descriptor.
            /// </summary>
            [BindDelimitedColumn(13)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_1_Tx = new CustomMetric("Zone_1_Tx");

            [BindDelimitedColumn(14)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_1_Rx = new CustomMetric("Zone_1_Rx");

            [BindDelimitedColumn(15)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_1_Error = new CustomMetric("Zone_1_Error");

            [BindDelimitedColumn(16)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_2_Tx = new CustomMetric("Zone_2_Tx");

            [BindDelimitedColumn(17)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_2_Rx = new CustomMetric("Zone_2_Rx");

            [BindDelimitedColumn(18)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_2_Error = new CustomMetric("Zone_2_Error");

            [BindDelimitedColumn(19)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_3_Tx = new CustomMetric("Zone_3_Tx");

            [BindDelimitedColumn(20)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_3_Rx = new CustomMetric("Zone_3_Rx");

            [BindDelimitedColumn(21)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_3_Error = new CustomMetric("Zone_3_Error");

            /// <summary>
            /// Zone 4 follows the same rule, giving columns 22, 23 and 24. Any zone added after
            /// zone 8 would need to continue the pattern from column 37.
            /// </summary>
            [BindDelimitedColumn(22)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_4_Tx = new CustomMetric("Zone_4_Tx");

            [BindDelimitedColumn(23)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_4_Rx = new CustomMetric("Zone_4_Rx");

            [BindDelimitedColumn(24)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_4_Error = new CustomMetric("Zone_4_Error");

            [BindDelimitedColumn(25)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_5_Tx = new CustomMetric("Zone_5_Tx");

            [BindDelimitedColumn(26)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_5_Rx = new CustomMetric("Zone_5_Rx");

            [BindDelimitedColumn(27)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_5_Error = new CustomMetric("Zone_5_Error");

            [BindDelimitedColumn(28)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_6_Tx = new CustomMetric("Zone_6_Tx");

            [BindDelimitedColumn(29)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_6_Rx = new CustomMetric("Zone_6_Rx");

            [BindDelimitedColumn(30)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_6_Error = new CustomMetric("Zone_6_Error");

            [BindDelimitedColumn(31)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_7_Tx = new CustomMetric("Zone_7_Tx");

            [BindDelimitedColumn(32)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_7_Rx = new CustomMetric("Zone_7_Rx");

            [BindDelimitedColumn(33)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_7_Error = new CustomMetric("Zone_7_Error");

            /// <summary>
            /// Zone 8, the last zone, takes columns 34 through 36, the highest column bound on this
            /// page.
            /// </summary>
            [BindDelimitedColumn(34)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_8_Tx = new CustomMetric("Zone_8_Tx");

            [BindDelimitedColumn(35)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_8_Rx = new CustomMetric("Zone_8_Rx");

            [BindDelimitedColumn(36)]
            [MetricUISetup(UIPage.Performance)]
            [MetricType(MetricValueType.Numeric)]
            public static readonly CustomMetric Zone_8_Error = new CustomMetric("Zone_8_Error");
        }
    }
}
