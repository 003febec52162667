namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// The address of a narrowband (D-Link) radio: IP address and port of its gateway and the
    /// radio's unit id.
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
