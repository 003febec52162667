/*
 * Declares metadata for an equipment inventory table: slot index, card name, type and subtype,
 * part and serial numbers, and working days. Each is a static readonly SnmpMetric built from a
 * StringTable.ToOid key with a null second argument. No field is flagged IsRequired, unlike the
 * first field of each other GenEquip table.
 */
namespace JALVATRA.RadioTools.Devices.v2.Objects.Cambium
{
    using Metadata;
    public class GenEquipInventoryTable : MetricTable
    {
        /// <summary>
        /// The empty public constructor sets nothing, because every field is static; it has the
        /// same effect as the constructor C# would supply by default.
        /// </summary>
        public GenEquipInventoryTable()
        {
        }
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("1")]
        public static readonly SnmpMetric GenEquipInventorySlotIndex = new SnmpMetric(StringTable.ToOid(199355668), null);
        [MetricType(MetricValueType.String)]
        [MetricAttribute("2")]
        public static readonly SnmpMetric GenEquipInventoryCardName = new SnmpMetric(StringTable.ToOid(199355655), null);
        /// <summary>
        /// Card type is the only Enumeration field here and names StatusCodeMapper, while the card
        /// subtype below stays a plain Numeric.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(StatusCodeMapper))]
        [MetricAttribute("3")]
        public static readonly SnmpMetric GenEquipInventoryCardType = new SnmpMetric(StringTable.ToOid(199355767), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("4")]
        public static readonly SnmpMetric GenEquipInventoryCardSubType = new SnmpMetric(StringTable.ToOid(199355751), null);
        [MetricType(MetricValueType.String)]
        [MetricAttribute("5")]
        public static readonly SnmpMetric GenEquipInventoryPartNumber = new SnmpMetric(StringTable.ToOid(199355731), null);
        [MetricType(MetricValueType.String)]
        [MetricAttribute("6")]
        public static readonly SnmpMetric GenEquipInventorySerialNumber = new SnmpMetric(StringTable.ToOid(199355577), null);
        /// <summary>
        /// The working-day count is declared String, so no numeric type is promised for it.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricAttribute("7")]
        public static readonly SnmpMetric GenEquipInventoryNumberWorkingDays = new SnmpMetric(StringTable.ToOid(199355553), null);

    }
}
