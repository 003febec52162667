/*
 * Declares the IP system statistics columns as static SnmpMetric fields on a MetricTable. Each
 * field pairs a string id from MetricAttribute with a MetricType. Its SnmpMetric is built from a
 * StringTable key passed through StringTable.ToOid, with null as the second argument. Most columns
 * are Numeric. The first column is a hidden, required Enumeration, and the discontinuity column is
 * the only DateTime column and the only one with a MetricMeaning. The metrics are created once, in
 * textual order, during type initialization and are shared by every instance.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class IpSystemStatsTable : MetricTable
    {
        /// <summary>
        /// The constructor is empty because the table keeps no per-instance data; callers reach the
        /// columns through the static fields.
        /// </summary>
        public IpSystemStatsTable()
        {
        }

        /// <summary>
        /// The version column is the only one flagged IsRequired and IsHidden, and its codes go
        /// through ChannelMapper. No column in this file uses id "2", so the next id is "3", and no
        /// column sets a MetricUISetup display name.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ChannelMapper))]
        public static readonly SnmpMetric IpSystemStatsIPVersion = new SnmpMetric(StringTable.ToOid(199359940), null);
        /// <summary>
        /// Many counters come in pairs: a plain field, then an HC-prefixed field with the next id,
        /// as with 3 and 4 here. The same pattern covers octets at 5 and 6, forwarded datagrams at
        /// 12 and 13, and delivers at 18 and 19.
        /// </summary>
        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInReceives = new SnmpMetric(StringTable.ToOid(199359799), null);
        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCInReceives = new SnmpMetric(StringTable.ToOid(199359777), null);
        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInOctets = new SnmpMetric(StringTable.ToOid(199416644), null);
        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCInOctets = new SnmpMetric(StringTable.ToOid(199359756), null);
        /// <summary>
        /// Ids 7 to 11 are inbound counters with no HC partner; InForwDatagrams at 12 starts the
        /// next pair.
        /// </summary>
        [MetricAttribute("7")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInHdrErrors = new SnmpMetric(StringTable.ToOid(199359865), null);
        [MetricAttribute("8")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInNoRoutes = new SnmpMetric(StringTable.ToOid(199359845), null);
        [MetricAttribute("9")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInAddrErrors = new SnmpMetric(StringTable.ToOid(199359830), null);
        [MetricAttribute("10")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInUnknownProtos = new SnmpMetric(StringTable.ToOid(199359677), null);
        [MetricAttribute("11")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInTruncatedPkts = new SnmpMetric(StringTable.ToOid(199359653), null);
        [MetricAttribute("12")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInForwDatagrams = new SnmpMetric(StringTable.ToOid(199359629), null);
        /// <summary>
        /// HCInForwDatagrams follows the pair rule by sitting on id 13, directly after
        /// InForwDatagrams.
        /// </summary>
        [MetricAttribute("13")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCInForwDatagrams = new SnmpMetric(StringTable.ToOid(199359733), null);
        /// <summary>
        /// The reassembly counters at 14 to 16 and InDiscards at 17 have no HC partner, so the ids
        /// step by one per field here.
        /// </summary>
        [MetricAttribute("14")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsReasmReqds = new SnmpMetric(StringTable.ToOid(199359710), null);
        [MetricAttribute("15")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsReasmOKs = new SnmpMetric(StringTable.ToOid(199359688), null);
        [MetricAttribute("16")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsReasmFails = new SnmpMetric(StringTable.ToOid(199359544), null);
        [MetricAttribute("17")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInDiscards = new SnmpMetric(StringTable.ToOid(199359530), null);
        /// <summary>
        /// InDelivers and HCInDelivers at 18 and 19 are the last inbound pair; the outbound columns
        /// start at 20 with the out-requests pair.
        /// </summary>
        [MetricAttribute("18")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInDelivers = new SnmpMetric(StringTable.ToOid(199359508), null);
        [MetricAttribute("19")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCInDelivers = new SnmpMetric(StringTable.ToOid(199359494), null);
        [MetricAttribute("20")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutRequests = new SnmpMetric(StringTable.ToOid(199359597), null);
        [MetricAttribute("21")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCOutRequests = new SnmpMetric(StringTable.ToOid(199359582), null);
        /// <summary>
        /// OutNoRoutes at 22 sits between the out-requests pair (20, 21) and the out-forwarded pair
        /// (23, 24) and has no HC partner.
        /// </summary>
        [MetricAttribute("22")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutNoRoutes = new SnmpMetric(StringTable.ToOid(199359556), null);
        [MetricAttribute("23")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutForwDatagrams = new SnmpMetric(StringTable.ToOid(199360432), null);
        [MetricAttribute("24")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCOutForwDatagrams = new SnmpMetric(StringTable.ToOid(199360411), null);
        /// <summary>
        /// Ids 25 to 29 cover output discards and fragmentation and are single fields with no HC
        /// partner.
        /// </summary>
        [MetricAttribute("25")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutDiscards = new SnmpMetric(StringTable.ToOid(199360511), null);
        [MetricAttribute("26")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutFragReqds = new SnmpMetric(StringTable.ToOid(199360488), null);
        [MetricAttribute("27")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutFragOKs = new SnmpMetric(StringTable.ToOid(199360471), null);
        [MetricAttribute("28")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutFragFails = new SnmpMetric(StringTable.ToOid(199360448), null);
        [MetricAttribute("29")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutFragCreates = new SnmpMetric(StringTable.ToOid(199360303), null);
        /// <summary>
        /// Transmits at 30 and 31 and out octets at 32 and 33 return to the pair pattern; the out
        /// octets pair mirrors the inbound octets at 5 and 6.
        /// </summary>
        [MetricAttribute("30")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutTransmits = new SnmpMetric(StringTable.ToOid(199360276), null);
        [MetricAttribute("31")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCOutTransmits = new SnmpMetric(StringTable.ToOid(199360256), null);
        [MetricAttribute("32")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutOctets = new SnmpMetric(StringTable.ToOid(199416466), null);
        [MetricAttribute("33")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCOutOctets = new SnmpMetric(StringTable.ToOid(199360361), null);
        /// <summary>
        /// From 34 to 45, every column alternates plain and HC: multicast packets and octets in,
        /// then multicast packets and octets out, then broadcast packets in and out.
        /// </summary>
        [MetricAttribute("34")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInMcastPkts = new SnmpMetric(StringTable.ToOid(199360341), null);
        [MetricAttribute("35")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCInMcastPkts = new SnmpMetric(StringTable.ToOid(199360321), null);
        [MetricAttribute("36")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInMcastOctets = new SnmpMetric(StringTable.ToOid(199360174), null);
        [MetricAttribute("37")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCInMcastOctets = new SnmpMetric(StringTable.ToOid(199360148), null);
        [MetricAttribute("38")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutMcastPkts = new SnmpMetric(StringTable.ToOid(199360255), null);
        [MetricAttribute("39")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCOutMcastPkts = new SnmpMetric(StringTable.ToOid(199360234), null);
        [MetricAttribute("40")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutMcastOctets = new SnmpMetric(StringTable.ToOid(199360210), null);
        [MetricAttribute("41")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCOutMcastOctets = new SnmpMetric(StringTable.ToOid(199360059), null);
        [MetricAttribute("42")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsInBcastPkts = new SnmpMetric(StringTable.ToOid(199360029), null);
        [MetricAttribute("43")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCInBcastPkts = new SnmpMetric(StringTable.ToOid(199360009), null);
        [MetricAttribute("44")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsOutBcastPkts = new SnmpMetric(StringTable.ToOid(199360118), null);
        [MetricAttribute("45")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsHCOutBcastPkts = new SnmpMetric(StringTable.ToOid(199360093), null);
        /// <summary>
        /// DiscontinuityTime is the only DateTime column in this file and the only one with a
        /// MetricMeaning attribute, here Uptime.
        /// </summary>
        [MetricAttribute("46")]
        [MetricType(MetricValueType.DateTime)]
        [MetricMeaning(MetricValueMeaning.Uptime)]
        public static readonly SnmpMetric IpSystemStatsDiscontinuityTime = new SnmpMetric(StringTable.ToOid(199360069), null);
        /// <summary>
        /// RefreshRate at id 47 is the highest id. With ids 1 and 3 through 47, the table declares
        /// 46 columns.
        /// </summary>
        [MetricAttribute("47")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric IpSystemStatsRefreshRate = new SnmpMetric(StringTable.ToOid(199358892), null);
    }
}
