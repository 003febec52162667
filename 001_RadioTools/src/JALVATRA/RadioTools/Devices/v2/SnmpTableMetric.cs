using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// A metric for an SNMP table rooted at BaseOID whose rows are composed of child metrics.
    /// </summary>
    public class SnmpTableMetric : CompositeDeviceMetric
    {
        public string BaseOID { get; private set; }

        /// <summary>
        /// Binds the metric to a given table instance; only code in this assembly can create it.
        /// </summary>
        internal SnmpTableMetric(DeviceMetricTable table, string name, string baseOID, bool forceIgnoreIndexColumn) :
            base(table, name)
        {
            BaseOID = baseOID;
            ForceIgnoreIndexColumn = forceIgnoreIndexColumn;
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="SnmpTableMetric"/> should force an ignore on the index column.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this <see cref="SnmpTableMetric"/> should force an ignore on the index column.; otherwise, <c>false</c>.
        /// </value>
        public bool ForceIgnoreIndexColumn { get; private set; }

        /// <summary>
        /// Whether the child metrics of this table have been recorded by a device.
        /// </summary>
        public bool HasCalculatedMetrics => SnmpDevice.HasTableChildMetrics(this);

        public SnmpTableMetric(string name, string baseOID, bool forceIgnoreIndexColumn) :
            base(name)
        {
            BaseOID = baseOID;
            ForceIgnoreIndexColumn = forceIgnoreIndexColumn;
        }
    }

    /// <summary>
    /// Typed form whose type argument names the metric table class that composes the rows.
    /// </summary>
    public class SnmpTableMetric<T> : SnmpTableMetric where T : MetricTable
    {
        public SnmpTableMetric(string name, string baseOID, bool forceIgnoreIndexColumn = false):
            base(name, baseOID, forceIgnoreIndexColumn)
        {
        }
    }
}
