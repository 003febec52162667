/*
 * Models a device reached over a serial port. It stores the port, baud rate, data bits, parity and
 * stop bits as setup metric values on the base device and turns them into a
 * SerialConnectionProperties object on demand. SetConnectionProperties writes the five values as
 * strings, and the ConnectionProperties getter parses them back once and caches the result. The
 * static constructor registers one instance with the base class before the type is first used.
 */
using System;
using System.IO.Ports;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2
{
    public class SerialDevice : GenericDevice
    {
        #region nested class
        /// <summary>
        /// Each setup metric is bound to a delimited column, 3 through 7, in the order port, baud
        /// rate, data bits, parity, stop bits.
        /// </summary>
        [MetricUISetup(UIPage.Setup)]
        public static class Metrics
        {
            /// <summary>
            /// PortNumber 
            /// </summary>
            [BindDelimitedColumn(3)]
            public static readonly SetupMetric PortNumber = new SetupMetric("SetupMetric_Metrics_BAUD_RATE");

            /// <summary>
            /// BaudRate 
            /// </summary>
            [MetricType(MetricValueType.Numeric)]
            [BindDelimitedColumn(4)]
            public static readonly SetupMetric BaudRate = new SetupMetric("SetupMetric_Metrics_OZX");

            /// <summary>
            /// DataBits 
            /// </summary>
            [MetricType(MetricValueType.Numeric)]
            [BindDelimitedColumn(5)]
            public static readonly SetupMetric DataBits = new SetupMetric("SetupMetric_Metrics_DATA_BITS");

            /// <summary>
            /// Parity 
            /// </summary>
            [BindDelimitedColumn(6)]
            public static readonly SetupMetric Parity = new SetupMetric("SetupMetric_Metrics_DPROTO");

            /// <summary>
            /// StopBits
            /// </summary>
            [BindDelimitedColumn(7)]
            public static readonly SetupMetric StopBits = new SetupMetric("SetupMetric_Metrics_CPROTO");
        }
        #endregion

        #region fields
        /// <summary>
        /// Cache behind ConnectionProperties; null means the next read rebuilds it from the stored
        /// values.
        /// </summary>
        private JALVATRA.RadioTools.Common.SerialConnectionProperties connectionProperties;
        #endregion

        #region constructors
        static SerialDevice()
        {
            // Runs once, before the type is first used; the registered instance's own constructor
            // also sets its connection type.
            RegisterDeviceClass(new SerialDevice());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialDevice"/> class.
        /// </summary>
        public SerialDevice()
        {
            SetValue(GenericDevice.Metrics.ConnectionType, "SerialDevice_SerialDevice_SERIAL_PORT_DEVICE_STRING", null);
        }
        #endregion

        #region properties
        /// <summary>
        /// builds the connection properties on first access and returns the cached instance afterwards
        /// </summary>
        public JALVATRA.RadioTools.Common.SerialConnectionProperties ConnectionProperties
        {
            get
            {
                // Only SetConnectionProperties clears this cache, so values changed by calling
                // SetValue on these metrics directly are not picked up while a cached object
                // exists.
                if (connectionProperties == null)
                    connectionProperties = this.BuildConnectionProperties();
                return connectionProperties;
            }
        }
        #endregion

        #region methods
        public void SetConnectionProperties(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits)
        {
            // Clearing first means the next ConnectionProperties read rebuilds from the values
            // written below.
            connectionProperties = null;

            // Every occurrence of the literal is removed before storing, and
            // BuildConnectionProperties puts one back in front. A name that starts with the
            // literal therefore comes back unchanged, while one without it comes back with the
            // literal prefixed.
            SetValue(SerialDevice.Metrics.PortNumber, portName.Replace("SerialDevice_SerialDevice_SERIAL_PORT_DEVICE_STRING", string.Empty), null);
            SetValue(SerialDevice.Metrics.BaudRate, baudRate.ToString(), null);
            SetValue(SerialDevice.Metrics.DataBits, dataBits.ToString(), null);
            // Parity and stop bits are stored in the helper's string forms and turned back by its
            // matching parse methods.
            SetValue(SerialDevice.Metrics.Parity, SerialDeviceHelper.ParityToString(parity), null);
            SetValue(SerialDevice.Metrics.StopBits, SerialDeviceHelper.StopBitsToString(stopBits), null);
        }

        private JALVATRA.RadioTools.Common.SerialConnectionProperties BuildConnectionProperties()
        {
            // If the stored baud rate or data bits are not integer text, int.Parse throws, and the
            // caller leaves nothing cached.
            return new JALVATRA.RadioTools.Common.SerialConnectionProperties(
                    "SerialDevice_SerialDevice_SERIAL_PORT_DEVICE_STRING" + this[SerialDevice.Metrics.PortNumber],
                        int.Parse(this[SerialDevice.Metrics.BaudRate]),
                        int.Parse(this[SerialDevice.Metrics.DataBits]),
                        SerialDeviceHelper.StringToParity(this[SerialDevice.Metrics.Parity]),
                        SerialDeviceHelper.StringToStopBits(this[SerialDevice.Metrics.StopBits])
                        );
        }

        /// <summary>
        /// These getters return the raw stored strings without parsing and do not touch the cached
        /// connection properties.
        /// </summary>
        public string GetBaudRate()
        {
            return this[Metrics.BaudRate];
        }

        public string GetDataBits()
        {
            return this[Metrics.DataBits];
        }

        public string GetParity()
        {
            return this[Metrics.Parity];
        }

        public string GetPortNumber()
        {
            return this[Metrics.PortNumber];
        }

        public string GetStopBits()
        {
            return this[Metrics.StopBits];
        }
        #endregion
    }
}
