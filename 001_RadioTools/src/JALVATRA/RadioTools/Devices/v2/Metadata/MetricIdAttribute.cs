using System;


namespace JALVATRA.RadioTools.Devices.v2.Metadata
{
    /// <summary>
    /// Attaches a string identifier to a metric; the value is stored as given, null included.
    /// </summary>
    public class MetricIdAttribute : Attribute
    {
        private readonly string id;

        public MetricIdAttribute(string id)
        {
            this.id = id;
        }

        /// <summary>
        /// Internal identifier of a metric to use to uniquely identify it.
        /// </summary>
        public string Id
        {
            get { return id; }
        }
    }
}
