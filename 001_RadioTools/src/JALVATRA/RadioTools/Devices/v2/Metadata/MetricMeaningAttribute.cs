/*
 * An attribute holding a single MetricValueMeaning for a metric, fixed in the constructor. It
 * declares no AttributeUsage, so the default targets and single use apply.
 */
using System;


namespace JALVATRA.RadioTools.Devices.v2.Metadata
{
    public class MetricMeaningAttribute : Attribute
    {
        private MetricValueMeaning metricValueMeaning;

        public MetricMeaningAttribute(MetricValueMeaning metricValueMeaning)
        {
            this.metricValueMeaning = metricValueMeaning;
        }

        public MetricValueMeaning MetricValueMeaning
        {
            get { return metricValueMeaning; }
        }
    }
}
