namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// Address of a narrowband (D-Link) unit behind a TCP terminal server: the server's IP address
    /// and port, and the unit ID on the radio network.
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

        protected override string InternalSerialize()
        {
            return string.Join(";", new[] {IpAddress, IpPort.ToString(), UnitID.ToString()});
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
