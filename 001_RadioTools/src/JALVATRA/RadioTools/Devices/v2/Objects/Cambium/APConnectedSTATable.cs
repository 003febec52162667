/*
 * Declares metadata for a table of connected-station values: MAC, RSSI and SNR in each direction,
 * IP, host name, capacity, quality, session time, rate, distance and angles. Every entry is a
 * static readonly SnmpMetric built from a StringTable.ToOid key, with null as its second argument,
 * and tagged with a value type and a MetricAttribute key. C# runs these initializers once, in
 * declaration order, when the class is first used, so a throwing ToOid call surfaces as a
 * TypeInitializationException. No field here is flagged IsRequired.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Cambium
{
    public class APConnectedSTATable : MetricTable
    {
        /// <summary>
        /// The MetricAttribute keys in this class climb from 1 to 32 but skip several numbers, so
        /// only the listed keys have a field here; a new field needs a key not already used in this
        /// class.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricAttribute("1")]
        public static readonly SnmpMetric СonnectedSTAMAC = new SnmpMetric(StringTable.ToOid(199352399), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("4")]
        public static readonly SnmpMetric ConnectedSTAULRSSI = new SnmpMetric(StringTable.ToOid(199352385), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("5")]
        public static readonly SnmpMetric ConnectedSTADLRSSI = new SnmpMetric(StringTable.ToOid(199353271), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("6")]
        public static readonly SnmpMetric ConnectedSTAULSNR = new SnmpMetric(StringTable.ToOid(199353253), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("7")]
        public static readonly SnmpMetric ConnectedSTADLSNR = new SnmpMetric(StringTable.ToOid(199353240), null);
        /// <summary>
        /// The station address is the only IpAddress field in this class; every other field is
        /// String, Numeric or Enumeration.
        /// </summary>
        [MetricType(MetricValueType.IpAddress)]
        [MetricAttribute("10")]
        public static readonly SnmpMetric ConnectedSTAIP = new SnmpMetric(StringTable.ToOid(199353231), null);
        [MetricType(MetricValueType.String)]
        [MetricAttribute("18")]
        public static readonly SnmpMetric ConnectedSTAClickTHostName = new SnmpMetric(StringTable.ToOid(199353222), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("19")]
        public static readonly SnmpMetric ConnectedSTATXCapacity = new SnmpMetric(StringTable.ToOid(199353334), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("20")]
        public static readonly SnmpMetric ConnectedSTATXQuality = new SnmpMetric(StringTable.ToOid(199353312), null);
        /// <summary>
        /// Session time, DL rate, distance and both angles, from here to key 31, are all declared
        /// String even where the name suggests a number, so nothing here promises a numeric value
        /// for them.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricAttribute("27")]
        public static readonly SnmpMetric ConnectedSTASessionTime = new SnmpMetric(StringTable.ToOid(199353299), null);
        [MetricType(MetricValueType.String)]
        [MetricAttribute("28")]
        public static readonly SnmpMetric ConnectedSTADLRateMbps = new SnmpMetric(StringTable.ToOid(199353148), null);
        [MetricType(MetricValueType.String)]
        [MetricAttribute("29")]
        public static readonly SnmpMetric ConnectedSTADistance = new SnmpMetric(StringTable.ToOid(199416064), null);
        [MetricType(MetricValueType.String)]
        [MetricAttribute("30")]
        public static readonly SnmpMetric ConnectedSTAVerticalAngle = new SnmpMetric(StringTable.ToOid(199353129), null);
        [MetricType(MetricValueType.String)]
        [MetricAttribute("31")]
        public static readonly SnmpMetric ConnectedSTAHorizontalAngle = new SnmpMetric(StringTable.ToOid(199353108), null);
        /// <summary>
        /// This is the only Enumeration field in the class and the only one that names a mapper
        /// type, AntennaMapper.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AntennaMapper))]
        [MetricAttribute("32")]
        public static readonly SnmpMetric ConnectedSTAIsForcedAngle = new SnmpMetric(StringTable.ToOid(199353213), null); 
    }
}
