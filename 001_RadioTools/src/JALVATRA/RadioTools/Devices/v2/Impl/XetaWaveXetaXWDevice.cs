/*
 * Describes, purely as static metric fields, what is read from one kind of radio over SNMP. Each
 * field pairs an OID with attributes that give its value type, an optional mapper type, display
 * settings and a column index. The fields are grouped into three static classes, one per UI page,
 * and each class begins with a timestamp function metric in column 0. The class has no logic of
 * its own: its only constructor chains to SnmpDevice, and nothing here calls the fields, so any
 * code that polls with them must reach them through these static fields and their attributes.
 */
using System;
using System.ComponentModel;
using System.Dynamic;
using Brainboxes.IO;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using Newtonsoft.Json;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The tag is an OID string written as a literal here, while every other OID in this file is
    /// built from the constants classes.
    /// </summary>
    [Tag(".1.3.6.1.4.1.41413")]
    public class XetaWaveXetaXWDevice : SnmpDevice
    {
        /// <summary>
        /// Only chains to the base constructor. This class adds no instance state, so all
        /// per-device detail lives in the static Metrics classes below.
        /// </summary>
        public XetaWaveXetaXWDevice() : base()
        {
        }
        
        /// <summary>
        /// Holds nothing but the three page classes. As declared, BindDelimitedColumn numbers
        /// restart at 0 in each page class, so an index needs to be unique within one page, not
        /// across Configuration, Performance and Summary.
        /// </summary>
        public static class Metrics
        {           


            /// <summary>
            /// Most fields here build their OID from the management-system root text plus a suffix,
            /// pass that same root as the second argument, and use GetNext. Under SNMP, GetNext
            /// returns the first object after the given OID, so asking for root + ".1.1" yields the
            /// next existing instance (for a scalar, typically root + ".1.1.0") rather than failing
            /// on the bare object OID.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                /// <summary>
                /// A Timestamp function metric rather than an SNMP read. Its suffix .1.1.1 under
                /// the local enterprise constant differs from the Performance (.1.2.1) and Summary
                /// (.2.1) LastPoll fields, so the three same-named fields are still told apart by
                /// OID.
                /// </summary>
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric LastPoll =
                    new FunctionMetric(RadioToolsConst.JALVATRAEnterpriseOId + ".1.1.1" , FunctionMetric.FunctionType.Timestamp);


                /// <summary>
                /// Columns follow declaration order, not OID order. For example, DeviceModel (.1.4)
                /// is column 3, the serial number (.1.8) is column 4 and the firmware version
                /// (.1.5) is column 5. When inserting a field, check both its suffix and every
                /// later column number by hand.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceId =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.1", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceName =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.2", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceModel =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.4",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);


                /// <summary>
                /// Apart from the LastPoll timestamp, this field and the firmware version are the
                /// only Configuration fields that carry a MetricMeaning.
                /// </summary>
                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.String)]
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                public static readonly SnmpMetric DeviceSerialNumber =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.8",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.String)]
                [MetricMeaning(MetricValueMeaning.FirmwareVersion)]
                public static readonly SnmpMetric DeviceFirmwareVersion =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.5",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                /// <summary>
                /// Enumeration fields read an Integer32 and name a ValueMapperType to turn it into
                /// a value. The mapper named here is also used for both per-radio network type
                /// fields (columns 23 and 31), just as DeviceNetworkRole shares its mapper with the
                /// per-radio network roles (columns 22 and 30).
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ToneCodeMapper2))]
                public static readonly SnmpMetric DeviceNetworkType =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.9",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PriorityValueMapper))]
                public static readonly SnmpMetric DeviceNetworkRole =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.10",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceNetworkAddress =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.11",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceLinkDeviceId =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.12",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceNetworkRadius =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.13",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// The radius number (column 10, suffix .1.13) carries no unit of its own. Its unit
                /// is this separate enumeration in column 11, read through its own mapper type.
                /// </summary>
                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(GainCodeMapper))]
                public static readonly SnmpMetric DeviceNetworkRadiusUnit =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.14",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Configuration declares no field at .1.15 or .1.19. The .1.21 branch under the
                /// same root is read by the Performance page instead.
                /// </summary>
                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceBeacounRate =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.16",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// These two counts set an explicit DisplayName, so their "#" labels do not depend
                /// on the field names.
                /// </summary>
                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "# of Ethernet Ports")]
                public static readonly SnmpMetric DeviceNumEthernetPort =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.17",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "# of Serial Ports")]
                public static readonly SnmpMetric DeviceNumSerialPort =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.18",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);


                /// <summary>
                /// The module state is read as Integer32 and declared an enumeration, so the
                /// boolean value shown comes from the named mapper rather than from the raw
                /// integer.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                public static readonly SnmpMetric DeviceModuleState =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.20",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Nothing in this class ties the radio count to the per-radio fields that follow.
                /// Two fixed blocks of eight columns (17–24 and 25–32) are declared whatever number
                /// this field returns.
                /// </summary>
                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceNumRadios =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.24",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Radio 1's serial number sits at .1.25, and its remaining fields sit at .1.26 and
                /// its children .1.26.1 through .1.26.6. Radio 2 repeats this layout at .1.27 and
                /// .1.28.
                /// </summary>
                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceRadio1SN =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.25",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(18)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceRadio1Name =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.26",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(19)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceRadio1Model =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.26.1",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceRadio1Fw =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.26.2",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(21)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceRadio1Id =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.26.3",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(22)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(PriorityValueMapper))]
                public static readonly SnmpMetric DeviceRadio1NetworkRole =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.26.4",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(23)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(ToneCodeMapper2))]
                public static readonly SnmpMetric DeviceRadio1NetworkType =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.26.5",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// This protocol mapper is used only by the two per-radio protocol type fields, at
                /// columns 24 and 32.
                /// </summary>
                [BindDelimitedColumn(24)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(DeviceNetworkProtocolTypeValueMapper))]
                public static readonly SnmpMetric DeviceRadio1ProtocolType =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.26.6",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Radio 2 columns are radio 1's columns plus 8, in the same order: serial number
                /// 17→25, name 18→26, and so on up to protocol type 24→32. Any field added to one
                /// radio block has to be mirrored at the same offset in the other.
                /// </summary>
                [BindDelimitedColumn(25)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceRadio2SN =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.27",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(26)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceRadio2Name =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.28",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(27)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceRadio2Model =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.28.1",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(28)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceRadio2Fw =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.28.2",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(29)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceRadio2Id =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.28.3",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(30)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(PriorityValueMapper))]
                public static readonly SnmpMetric DeviceRadio2NetworkRole =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.28.4",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(31)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(ToneCodeMapper2))]
                public static readonly SnmpMetric DeviceRadio2NetworkType=
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.28.5",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(32)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(DeviceNetworkProtocolTypeValueMapper))]
                public static readonly SnmpMetric DeviceRadio2ProtocolType =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.28.6",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Uses the two-argument constructor, so unlike its neighbours it states neither an
                /// SNMP value type nor a command and takes whatever the SnmpMetric defaults are.
                /// Its raw value is then passed through the named mode mapper for the HTTPS label.
                /// </summary>
                [BindDelimitedColumn(33)]
                [MetricType(MetricValueType.Enumeration,ValueMapperType=typeof(ModeCodeMapper3))]
                [MetricUISetup(DisplayName = "HTTPS Enabled")]
                public static readonly SnmpMetric DeviceHttps =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.32",  RadioToolsConst.XetaWaveXetaMgtSystemOIdText);

                /// <summary>
                /// Column 50 leaves a gap after column 33, which keeps this table apart from the
                /// scalar columns. It is the only metric rooted at the IP-system constant rather
                /// than the management-system one, and its rows are typed by InterfacesTable.
                /// </summary>
                [BindDelimitedColumn(50)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces =
                    new SnmpTableMetric<InterfacesTable>(RadioToolsConst.XetaWaveXetaIpSysOIdText + ".4.22",
                     RadioToolsConst.XetaWaveXetaIpSysOIdText, true);
            }

            /// <summary>
            /// Suffixes on this page split into .1.21.1.x (transmit/receive counters, rates and
            /// success values) and .1.21.2.x (voltages, temperatures and radio link values), plus
            /// .1.27.1 for uptime. Only the uptime and the two voltage fields name a mapper.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                /// <summary>
                /// Same Timestamp function as the Configuration page's LastPoll, but under suffix
                /// .1.2.1.
                /// </summary>
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric LastPoll =
                    new FunctionMetric(RadioToolsConst.JALVATRAEnterpriseOId + ".1.2.1", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Passes the command but omits the value type argument. The value is declared a
                /// TimeSpan and converted by UptimeMapper, and this is the only field in the file
                /// that carries the Uptime meaning.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType=typeof(UptimeMapper))]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric DeviceUptime =
                    new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.27.1", RadioToolsConst.XetaWaveXetaMgtSystemOIdText, 
                    SnmpCommand.GetNext);

                /// <summary>
                /// Both voltages are read as Integer32 and declared Numeric with FloatScaleMapper,
                /// so the volts figure comes from that mapper's scaling, not the raw integer. The
                /// temperatures below name no mapper.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(FloatScaleMapper))]
                [MetricUISetup(DisplayUnits="V")]
                public static readonly SnmpMetric DeviceSupplyVoltage =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.2.1", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.Numeric, ValueMapperType=typeof(FloatScaleMapper))]
                [MetricUISetup(DisplayUnits="V")]
                public static readonly SnmpMetric DeviceModuleVoltage =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.2.5", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// The unit is split into "\xb0" + "C" because a C# \x escape takes up to four hex
                /// digits: written as one literal "\xb0C", the C would be absorbed into the escape,
                /// and the label would lose the degree sign followed by C.
                /// </summary>
                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName="Module Temperature",DisplayUnits="\xb0"+"C")]
                public static readonly SnmpMetric DeviceModuleTemp =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.2.2", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName="PA Temperature",DisplayUnits="\xb0"+"C")]
                public static readonly SnmpMetric DevicePaTemp =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.2.3", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Byte counts are declared Integer32, so each one is carried as a signed 32-bit
                /// value, whose largest value is 2,147,483,647.
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceBytesTx =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.1.1", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceBytesRx =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.1.2", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// The rates (.1.21.1.7 and .1.21.1.8) are declared before the success values
                /// (.1.21.1.3 and .1.21.1.5). Because columns follow declarations, the rates land
                /// at columns 8 and 9, ahead of the success values at 10 and 11.
                /// </summary>
                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceTxRate =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.1.7", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceRxRate =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.1.8", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Only the "%" unit is set here, and no mapper is named, so the integer read from
                /// the device is what the percentage field holds.
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Tx Success", DisplayUnits = "%")]
                public static readonly SnmpMetric DeviceTxSuccess =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.1.3", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Rx Success", DisplayUnits = "%")]
                public static readonly SnmpMetric DeviceRxSuccess =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.1.5", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Margin has no DisplayName or DisplayUnits, unlike noise, reverse power and RSSI,
                /// which set both.
                /// </summary>
                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceMargin =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.2.27", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Noise", DisplayUnits = "dBm")]
                public static readonly SnmpMetric DeviceNoise =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.2.31", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Reverse Power", DisplayUnits = "mW")]
                public static readonly SnmpMetric DeviceReversePower =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.2.19", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// The only field in this file marked with the RSSI meaning, alongside its dBm
                /// unit.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "RSSI", DisplayUnits = "dBm")]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                public static readonly SnmpMetric DeviceRSSI =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.2.21", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Link quality and disconnect count are plain Numeric values, with no mapper,
                /// units or meaning attributes.
                /// </summary>
                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceLinkQualityMetric =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.2.26", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceDisconnectCounts =
                   new SnmpMetric(RadioToolsConst.XetaWaveXetaMgtSystemOIdText + ".1.21.2.23", RadioToolsConst.XetaWaveXetaMgtSystemOIdText,
                    SnmpValueType.Integer32, SnmpCommand.GetNext);
            }

            /// <summary>
            /// Reads the standard system group through SnmpStandardOids rather than the device's
            /// own subtree. Columns 1 and 2 are unused on this page: numbering goes from the
            /// timestamp at 0 straight to 3.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric LastPoll =
                    new FunctionMetric(RadioToolsConst.JALVATRAEnterpriseOId + ".2.1", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// These four system fields use the two-argument constructor with the system group
                /// root text, so none of them states a value type or command.
                /// </summary>
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemName =
                    new SnmpMetric(SnmpStandardOids.SYS_NAME, SnmpStandardOids.SYSTEMOIdText);

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemDescription =
                    new SnmpMetric(SnmpStandardOids.SYS_DESCR, SnmpStandardOids.SYSTEMOIdText);

                [BindDelimitedColumn(5)]
                public static readonly SnmpMetric SystemLocation =
                    new SnmpMetric(SnmpStandardOids.SYS_LOCATION, SnmpStandardOids.SYSTEMOIdText);

                [BindDelimitedColumn(6)]
                public static readonly SnmpMetric SystemContact =
                    new SnmpMetric(SnmpStandardOids.SYS_CONTACT, SnmpStandardOids.SYSTEMOIdText);

                /// <summary>
                /// The address is a FunctionMetric of IpAddress type under the local enterprise
                /// constant (suffix .2.8), like LastPoll, rather than an SnmpMetric read from a
                /// device OID.
                /// </summary>
                [BindDelimitedColumn(7)]
                public static readonly FunctionMetric SystemIpAddress =
                    new FunctionMetric(RadioToolsConst.JALVATRAEnterpriseOId + ".2.8", FunctionMetric.FunctionType.IpAddress);
            }
            
        }
    }
}
