/*
 * Declares the interface-table columns as static SnmpMetric fields on a MetricTable. Attributes on
 * each field give its string id and, for most, a value type, plus a mapper or display name for
 * some. Each metric is built from a StringTable key passed through StringTable.ToOid, with null as
 * the second argument. The metrics are created once, in textual order, during type initialization,
 * so all instances share the same objects. The ids run from 1 to 22 without gaps.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class InterfacesTable : MetricTable
    {
        /// <summary>
        /// Empty because the table keeps no instance state; all columns live in static fields.
        /// </summary>
        public InterfacesTable()
        {
        }

        /// <summary>
        /// Of the 22 columns, only Index carries IsRequired and only Name carries IsReadOnly.
        /// </summary>
        [MetricAttribute("1", IsRequired = true)]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric Index = new SnmpMetric(StringTable.ToOid(199352783), null);
        [MetricAttribute("2", IsReadOnly = true)]
        public static readonly SnmpMetric Name = new SnmpMetric(StringTable.ToOid(199450688), null);
        /// <summary>
        /// Type and the two status columns are Enumeration values whose raw codes go through a
        /// mapper class: Type uses LargeCodeTableMapper, while AdminStatus and OperStatus share
        /// DuplexValueMapper.
        /// </summary>
        [MetricAttribute("3")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(LargeCodeTableMapper))]
        public static readonly SnmpMetric Type = new SnmpMetric(StringTable.ToOid(199352551), null);
        /// <summary>
        /// Attribute order differs between fields, as here where MetricType comes first; C#
        /// attaches the same attributes whatever their order.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("4")]
        public static readonly SnmpMetric Mtu = new SnmpMetric(StringTable.ToOid(199357104), null);
        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric Speed = new SnmpMetric(StringTable.ToOid(199357098), null);
        /// <summary>
        /// PhysicalAddress is the only column here built with a third constructor argument,
        /// SnmpValueType.BinaryString. Together with the two status fields, it is one of three
        /// columns that set a display name.
        /// </summary>
        [MetricAttribute("6")]
        [MetricUISetup(DisplayName = "Physical Address")]
        [MetricType(MetricValueType.MACAddress)]
        public static readonly SnmpMetric PhysicalAddress = new SnmpMetric(StringTable.ToOid(199357086), null, Common.SnmpValueType.BinaryString);
        [MetricAttribute("7")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DuplexValueMapper))]
        [MetricUISetup(DisplayName = "Admin Status")]
        public static readonly SnmpMetric AdminStatus = new SnmpMetric(StringTable.ToOid(199416301), null);
        [MetricUISetup(DisplayName = "Oper. Status")]
        [MetricAttribute("8")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DuplexValueMapper))]
        public static readonly SnmpMetric OperStatus = new SnmpMetric(StringTable.ToOid(199356415), null);
        /// <summary>
        /// LastChange and Name are the only columns in this table without a MetricType attribute.
        /// </summary>
        [MetricAttribute("9")]
        public static readonly SnmpMetric LastChange = new SnmpMetric(StringTable.ToOid(199357060), null);
        /// <summary>
        /// Columns 10 to 21 are all Numeric: ids 10 to 15 hold the inbound fields and ids 16 to 21
        /// the outbound ones.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("10")]
        public static readonly SnmpMetric Util_In = new SnmpMetric(StringTable.ToOid(199357174), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("11")]
        public static readonly SnmpMetric IfInUcastPkts = new SnmpMetric(StringTable.ToOid(199357149), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("12")]
        public static readonly SnmpMetric IfNUcastPkts = new SnmpMetric(StringTable.ToOid(199357129), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("13")]
        public static readonly SnmpMetric Discards_In = new SnmpMetric(StringTable.ToOid(199356980), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("14")]
        public static readonly SnmpMetric Errors_In = new SnmpMetric(StringTable.ToOid(199356966), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("15")]
        public static readonly SnmpMetric UnknownProtos_In = new SnmpMetric(StringTable.ToOid(199356950), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("16")]
        public static readonly SnmpMetric Util_Out = new SnmpMetric(StringTable.ToOid(199357054), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("17")]
        public static readonly SnmpMetric IfOutUcastPkts = new SnmpMetric(StringTable.ToOid(199357028), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("18")]
        public static readonly SnmpMetric IfOutNUcastPkts = new SnmpMetric(StringTable.ToOid(199357011), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("19")]
        public static readonly SnmpMetric Discards_Out = new SnmpMetric(StringTable.ToOid(199359929), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("20")]
        public static readonly SnmpMetric Errors_Out = new SnmpMetric(StringTable.ToOid(199359914), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("21")]
        public static readonly SnmpMetric QLen_Out = new SnmpMetric(StringTable.ToOid(199359893), null);
        /// <summary>
        /// Specific is the last column and the only one typed Object.
        /// </summary>
        [MetricType(MetricValueType.Object)]
        [MetricAttribute("22")]
        public static readonly SnmpMetric Specific = new SnmpMetric(StringTable.ToOid(199359882), null);
    }
}
