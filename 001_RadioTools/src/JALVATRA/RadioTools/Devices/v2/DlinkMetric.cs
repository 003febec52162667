using System;

namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// Register-addressed metric; the value type defaults to Hex when not given.
    /// </summary>
    public class DlinkMetric : DeviceMetric
    {
        /// <summary>
        /// Instantiate new metric.
        /// </summary>
        /// <param name="name">Name for debuging.</param>
        /// <param name="registerNumber">Register number.</param>
        public DlinkMetric(string name, int registerNumber, Common.NarrowbandValueType valueType)
            : base(name)
        {
            RegisterNumber = registerNumber;
            ValueType = valueType;
        }
        /// <summary>
        /// Instantiate new metric.
        /// </summary>
        /// <param name="name">Name for debuging.</param>
        /// <param name="registerNumber">Register number.</param>
        public DlinkMetric(string name, int registerNumber) 
            : this(name, registerNumber, Common.NarrowbandValueType.Hex) 
        { }

        public int RegisterNumber { get; }

        public Common.NarrowbandValueType ValueType { get; }
    }
}
