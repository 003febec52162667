namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// How a narrowband radio is reached: the IP address and port of its D-Link terminal server and
    /// the radio's unit ID.
    /// </summary>
    public class NarrowbandConnectionProperties : ConnectionProperties
    {
        public NarrowbandConnectionProperties(string ipAddress, int ipPort, int unitID)
        {
            IpAddress = ipAddress;
            IpPort = ipPort;
            UnitID = unitID;
        }

        public string IpAddress { get; private set; }
        public int IpPort { get; private set; }
        public int UnitID { get; private set; }

        /// <summary>
        /// Fields are joined with ";" in the order InternalDeserialize reads them back.
        /// </summary>
        protected override string InternalSerialize()
        {
            return string.Join(";", IpAddress, IpPort, UnitID);
        }

        protected override void InternalDeserialize(string data)
        {
            var fields = data.Split(';');
            IpAddress = fields[0];
            IpPort = int.Parse(fields[1]);
            UnitID = int.Parse(fields[2]);
        }
    }
}
