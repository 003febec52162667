/*
 * Declares the four columns of the SysOR table as static SnmpMetric fields. Each is built from a
 * StringTable OID and tagged with a column number and value type, and the last also carries an
 * uptime meaning. The class adds no members of its own to MetricTable.
 */
using System;

using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class SysORTable : MetricTable
    {
        #region SNMP Metrics

        /// <summary>
        /// The only column in this table marked IsRequired.
        /// </summary>
        [MetricAttribute("1", IsRequired = true)]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric SysORIndex = new SnmpMetric(StringTable.ToOid(199335339));

        [MetricAttribute("2")]
        [MetricType(MetricValueType.Object)]
        public static readonly SnmpMetric SysORID = new SnmpMetric(StringTable.ToOid(199335322));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric SysORDescr = new SnmpMetric(StringTable.ToOid(199335304));

        [MetricAttribute("4")]
        [MetricType(MetricValueType.TimeSpan)]
        [MetricMeaning(MetricValueMeaning.Uptime)]
        public static readonly SnmpMetric SysORUpTime = new SnmpMetric(StringTable.ToOid(199335419));

        #endregion

        #region Constructors

        public SysORTable()
            : base()
        { }

        #endregion Constructors
    }
}
