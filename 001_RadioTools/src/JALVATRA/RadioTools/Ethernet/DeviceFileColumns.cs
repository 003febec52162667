namespace JALVATRA.RadioTools.Ethernet
{
    /// <summary>
    /// Column names of the device customization file (ra-devcust.txt): one '#' header line that
    /// names the columns, then one line per device, cells split by DELIMITER.
    /// </summary>
    public static class DeviceFileColumns
    {
        public const string DELIMITER = "|";
        /// <summary>
        /// Matches a header line such as "# Key | EthRIInstalled | ...". The '|' is written into
        /// the pattern, so it must be kept in step with DELIMITER by hand.
        /// </summary>
        public const string COLUMNS_REGEX = @"^\s*#\s*" + COLUMN_KEY + @"\s*\|";

        /// <summary>
        /// A header is recognised only when Key is its first column.
        /// </summary>
        public const string COLUMN_KEY = "Key";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_INSTALLED = "EthRIInstalled";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_IPADDRESS = "EthRIIpAddress";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_PORT = "EthRIPort";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_0_TEXT = "EthRIRelay0Text";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_1_TEXT = "EthRIRelay1Text";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_RELAY_2_TEXT = "EthRIRelay2Text";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_0_TEXT = "EthRIInput0Text";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_1_TEXT = "EthRIInput1Text";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_INPUT_2_TEXT = "EthRIInput2Text";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_LAST_RELAY_VALUES = "EthRIRelayLastValues";
        public const string COLUMN_ETHERNET_RELAY_INTERFACE_LAST_INPUT_VALUES = "EthRIInputLastValues";
        public const string COLUMN_SNMPVER = "SNMPVersion";
        public const string COLUMN_SNMPREAD = "SNMPReadCommunity";
        public const string COLUMN_SNMPWRITE = "SNMPWriteCommunity";
        public const string COLUMN_SNMPUSER = "SNMPv3Username";
        public const string COLUMN_SNMPPWD = "SNMPv3Password";
        public const string COLUMN_SNMPAUTHENTICATION = "SNMPv3Authentication";
        public const string COLUMN_SNMPENCRYPTION = "SNMPv3Encryption";
        public const string COLUMN_SNMPENCRYPTION_KEY = "SNMPv3EncryptionKey";
        public const string COLUMN_SSHUSERID = "SSHUserId";
        public const string COLUMN_SSHPWD = "SSHPassword";
        public const string COLUMN_CFGPROTO = "ConfigurationProtocol";
    }
}
