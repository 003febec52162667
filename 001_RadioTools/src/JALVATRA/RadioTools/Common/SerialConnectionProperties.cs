using System.IO.Ports;
using JALVATRA.RadioTools.Devices;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// Serial line settings fixed at construction; the properties have private setters, so a change
    /// means a new instance.
    /// </summary>
    public class SerialConnectionProperties : ConnectionProperties
    {
        public SerialConnectionProperties(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits)
        {
            PortName = portName;
            BaudRate = baudRate;
            DataBits = dataBits;
            Parity = parity;
            StopBits = stopBits;
        }

        /// <summary>
        /// Gets the port name
        /// </summary>
        public string PortName { get; private set; }

        /// <summary>
        /// Gets the baud rate
        /// </summary>
        public int BaudRate { get; private set; }

        /// <summary>
        /// Gets the data bits
        /// </summary>
        public int DataBits { get; private set; }

        /// <summary>
        /// Gets the parity
        /// </summary>
        public Parity Parity { get; private set; }

        /// <summary>
        /// gets the stop bits
        /// </summary>
        public StopBits StopBits { get; private set; }
    }
}
