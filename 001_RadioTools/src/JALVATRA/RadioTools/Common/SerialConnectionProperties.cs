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

        /// <summary>
        /// Fields are joined with ";" in the order InternalDeserialize reads them back.
        /// </summary>
        protected override string InternalSerialize()
        {
            return string.Join(";", new[] {PortName, BaudRate.ToString(), DataBits.ToString(), ((int) Parity).ToString(), ((int) StopBits).ToString()});
        }

        protected override void InternalDeserialize(string data)
        {
            var fields = data.Split(';');
            PortName = fields[0];
            BaudRate = int.Parse(fields[1]);
            DataBits = int.Parse(fields[2]);
            Parity = (Parity) int.Parse(fields[3]);
            StopBits = (StopBits) int.Parse(fields[4]);
        }
    }
}
