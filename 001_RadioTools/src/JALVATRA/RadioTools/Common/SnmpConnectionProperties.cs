/*
 * Holds the address, port, read and write credentials, SNMP version and security options used to
 * reach an SNMP device. It turns them into one ';'-separated string and back through the
 * ConnectionProperties serialize hooks. All setters are private, so values come only from the
 * constructors or InternalDeserialize.
 */
namespace JALVATRA.RadioTools.Common
{
    using JALVATRA.RadioTools.Devices;
    using JALVATRA.RadioTools.Utilities;

    public class SnmpConnectionProperties : ConnectionProperties
    {
        /// <summary>
        /// Leaves every property at its default; afterwards only InternalDeserialize can fill them.
        /// </summary>
        public SnmpConnectionProperties()
        {
        }

        public SnmpConnectionProperties(string ipAddress, int ipPort, string readCommunityOrUsername, string writeCommunityOrPassword, SnmpVersion snmpVersion, AuthenticationDigests authenticationDigest = AuthenticationDigests.None, PrivacyProtocols privacyProtocol = PrivacyProtocols.None, string encryptionKey = null)
        {
            IpAddress = ipAddress;
            IpPort = ipPort;
            ReadCommunityOrUsername = readCommunityOrUsername;
            WriteCommunityOrPassword = writeCommunityOrPassword;
            SnmpVersion = snmpVersion;
            AuthenticationDigest = authenticationDigest;
            PrivacyProtocol = privacyProtocol;
            EncryptionKey = encryptionKey;
        }

        /// <summary>
        /// Copies every setting from source except the address, so the same credentials and
        /// security options can be used for another host.
        /// </summary>
        public SnmpConnectionProperties(string ipAddress, SnmpConnectionProperties source):this(ipAddress, source.IpPort, source.ReadCommunityOrUsername, source.WriteCommunityOrPassword, source.SnmpVersion, source.AuthenticationDigest, source.PrivacyProtocol, source.EncryptionKey)
        {
        }

        public string IpAddress { get; private set; }
        public int IpPort { get; private set; }
        public string ReadCommunityOrUsername { get; private set; }
        public string WriteCommunityOrPassword { get; private set; }

        public SnmpVersion SnmpVersion { get; private set; }
        public AuthenticationDigests AuthenticationDigest { get; private set; }
        public PrivacyProtocols PrivacyProtocol { get; private set; }
        public string EncryptionKey { get; private set; }

        protected override string InternalSerialize()
        {
            // The eight fields are written in the order InternalDeserialize reads them by index.
            // Enums are stored as ints, and the encryption key is passed through Strings.Hash.
            return string.Join(";", new[] {IpAddress, IpPort.ToString(), ReadCommunityOrUsername, WriteCommunityOrPassword, ((int) SnmpVersion).ToString(), ((int) AuthenticationDigest).ToString(), ((int) PrivacyProtocol).ToString(),
                                           Strings.Hash(EncryptionKey)});
        }

        protected override void InternalDeserialize(string data)
        {
            // A string with fewer than eight fields throws IndexOutOfRangeException, and a
            // non-numeric port or enum field makes int.Parse throw FormatException.
            var giveMeAnArray = data.Split(';');
            IpAddress = giveMeAnArray[0];
            IpPort = int.Parse(giveMeAnArray[1]);
            ReadCommunityOrUsername = giveMeAnArray[2];
            WriteCommunityOrPassword = giveMeAnArray[3];
            SnmpVersion = (SnmpVersion) int.Parse(giveMeAnArray[4]);
            AuthenticationDigest = (AuthenticationDigests) int.Parse(giveMeAnArray[5]);
            PrivacyProtocol = (PrivacyProtocols) int.Parse(giveMeAnArray[6]);
            // Reverses the Strings.Hash applied in InternalSerialize, so EncryptionKey holds the
            // value given to the constructor.
            EncryptionKey = Strings.Unhash(giveMeAnArray[7]);
        }
    }
}
