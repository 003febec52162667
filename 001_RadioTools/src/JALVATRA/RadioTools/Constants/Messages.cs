// The program reads its texts from a string table that is not part of the sources (see
// StringTable). Texts here follow that: each is read through StringTable with an id of this file's
// own (199600001 up), so the stand-in shows the id. Only values that other code relies on as text
// are written out.
namespace JALVATRA.RadioTools.Constants
{
    /// <summary>
    /// Shared message and label texts. Not static, so that JALVATRA.RadioTools.Devices.v2.Constants
    /// can show the same members under Constants.Messages for the code in that namespace.
    /// </summary>
    public class Messages
    {
        /// <summary>
        /// Protected, not private, so Devices.v2 can derive from this class. Every member is
        /// static, so an instance carries no state of its own.
        /// </summary>
        protected Messages()
        {
        }

        /// <summary>
        /// GenericDevice writes the same "N/A" text where no serial number is known.
        /// </summary>
        public static readonly string NA = "N/A";

        /// <summary>
        /// The cache slot of a metric read without a modifier: the key the device data serializer
        /// gives a plain value.
        /// </summary>
        public static readonly string DEFAULT_KEY = "display";

        // Status texts returned in place of a value (BaseSnmp.IsNoOutputMessage tells them from values).
        public static readonly string NoResults = StringTable.ToOid(199600001);
        /// <summary>
        /// Holds a separate id from TIMEOUT (199600006), so the two need not be the same text. A
        /// check must use the member the producing code returns.
        /// </summary>
        public static readonly string TimeoutMessage = StringTable.ToOid(199600002);
        /// <summary>
        /// A separate id from DataTypeUnknown, which names a value type rather than a status.
        /// </summary>
        public static readonly string Unknown = StringTable.ToOid(199600003);
        public static readonly string UseCommandArguments = StringTable.ToOid(199600004);
        public static readonly string WaitingForDevice = StringTable.ToOid(199600005);
        public static readonly string TIMEOUT = StringTable.ToOid(199600006);
        public static readonly string SnmpHostNotReachable = StringTable.ToOid(199600007);
        public static readonly string TestConnectionFailed = StringTable.ToOid(199600008);
        /// <summary>
        /// Read from the string table, unlike NA, which is the fixed "N/A". A test for "N/A"
        /// matches only NA.
        /// </summary>
        public static readonly string NotAvailable = StringTable.ToOid(199600009);
        public static readonly string NotSupportedMessage = StringTable.ToOid(199600010);

        // SNMP value type names (BaseSnmp).
        public static readonly string DataTypeAsciiString = StringTable.ToOid(199600011);
        /// <summary>
        /// Display names only. BaseSnmp.IsNoOutputMessage tells the status texts above from values,
        /// not these.
        /// </summary>
        public static readonly string DataTypeHexString = StringTable.ToOid(199600012);
        public static readonly string DataTypeOid = StringTable.ToOid(199600013);
        public static readonly string DataTypeTimeTicks = StringTable.ToOid(199600014);
        public static readonly string DataTypeInteger32 = StringTable.ToOid(199600015);
        public static readonly string DataTypeCounter32 = StringTable.ToOid(199600016);
        public static readonly string DataTypeCounter64 = StringTable.ToOid(199600017);
        public static readonly string DataTypeIpAddress = StringTable.ToOid(199600018);
        public static readonly string DataTypeGauge32 = StringTable.ToOid(199600019);
        public static readonly string DataTypeOpaque = StringTable.ToOid(199600020);
        public static readonly string DataTypeUnknown = StringTable.ToOid(199600021);

        // SNMP error status names (BaseSnmp).
        public static readonly string ResultNoError = StringTable.ToOid(199600022);
        /// <summary>
        /// The members follow the standard SNMP error-status order, so status n sits at id
        /// 199600022 + n. For example, genErr (5) is 199600027 and inconsistentName (18) is
        /// 199600040. Inserting a member out of place breaks that match.
        /// </summary>
        public static readonly string ResultTooBig = StringTable.ToOid(199600023);
        public static readonly string ResultNoSuchName = StringTable.ToOid(199600024);
        public static readonly string ResultBadValue = StringTable.ToOid(199600025);
        public static readonly string ResultReadOnly = StringTable.ToOid(199600026);
        public static readonly string ResultGenErr = StringTable.ToOid(199600027);
        public static readonly string ResultNoAccess = StringTable.ToOid(199600028);
        public static readonly string ResultWrongType = StringTable.ToOid(199600029);
        public static readonly string ResultWrongLength = StringTable.ToOid(199600030);
        public static readonly string ResultWrongEncoding = StringTable.ToOid(199600031);
        public static readonly string ResultWrongValue = StringTable.ToOid(199600032);
        public static readonly string ResultNoCreation = StringTable.ToOid(199600033);
        public static readonly string ResultInconsistentValue = StringTable.ToOid(199600034);
        public static readonly string ResultResourceUnavailable = StringTable.ToOid(199600035);
        public static readonly string ResultCommitFailed = StringTable.ToOid(199600036);
        public static readonly string ResultUndoFailed = StringTable.ToOid(199600037);
        public static readonly string ResultAuthorizationError = StringTable.ToOid(199600038);
        public static readonly string ResultNotWritable = StringTable.ToOid(199600039);
        public static readonly string ResultInconsistentName = StringTable.ToOid(199600040);

        // Display labels of the value mappers.
        public static readonly string Enabled = StringTable.ToOid(199600041);
        public static readonly string Disabled = StringTable.ToOid(199600042);
        public static readonly string Yes = StringTable.ToOid(199600043);
        public static readonly string No = StringTable.ToOid(199600044);
        public static readonly string ON = StringTable.ToOid(199600045);
        /// <summary>
        /// ON, OFF and Off are three separate ids, and OFF and Off differ only in case. Each mapper
        /// uses one of them, so swapping them can change the text a comparison expects.
        /// </summary>
        public static readonly string OFF = StringTable.ToOid(199600046);
        public static readonly string Off = StringTable.ToOid(199600047);
        public static readonly string Auto = StringTable.ToOid(199600048);
        public static readonly string All = StringTable.ToOid(199600049);
        public static readonly string Standard = StringTable.ToOid(199600050);
        public static readonly string Fixed = StringTable.ToOid(199600051);
        public static readonly string Local = StringTable.ToOid(199600052);
        public static readonly string DHCP = StringTable.ToOid(199600053);
        public static readonly string Server = StringTable.ToOid(199600054);
        public static readonly string unchanged = StringTable.ToOid(199600055);
        public static readonly string Active = StringTable.ToOid(199600056);
        public static readonly string Passive = StringTable.ToOid(199600057);
        public static readonly string Active_Military = StringTable.ToOid(199600058);
        public static readonly string Passive_Military = StringTable.ToOid(199600059);
        public static readonly string BACnetRouter = StringTable.ToOid(199600060);
        public static readonly string Echo = StringTable.ToOid(199600061);
        public static readonly string Echo_Enabled = StringTable.ToOid(199600062);
        public static readonly string Echo_Disabled = StringTable.ToOid(199600063);
        public static readonly string Echo_plus_LR = StringTable.ToOid(199600064);
        public static readonly string LR = StringTable.ToOid(199600065);
        public static readonly string L2R = StringTable.ToOid(199600066);
        public static readonly string L2MKW = StringTable.ToOid(199600067);
        public static readonly string L2MKW_L2R = StringTable.ToOid(199600068);
        public static readonly string L2MKW_NoEcho = StringTable.ToOid(199600069);
        public static readonly string Port_8082 = StringTable.ToOid(199600070);
        public static readonly string UART_Mode = StringTable.ToOid(199600071);
        public static readonly string OW_Mode = StringTable.ToOid(199600072);
        public static readonly string I2C_Mode = StringTable.ToOid(199600073);
        /// <summary>
        /// Not the same member as HT503.MessageValues.Only_N2_Open (id 199600108).
        /// </summary>
        public static readonly string Only_N2_Open = StringTable.ToOid(199600074);
        public static readonly string Only_N4_Open = StringTable.ToOid(199600075);
        public static readonly string N2_N4_Open = StringTable.ToOid(199600076);
        public static readonly string Transparent_TCP = StringTable.ToOid(199600077);
        public static readonly string RFC2217_Com_Port = StringTable.ToOid(199600078);
        public static readonly string RS485_Tunnel_Server = StringTable.ToOid(199600079);
        public static readonly string N_ = StringTable.ToOid(199600080);
        public static readonly string Y_ = StringTable.ToOid(199600081);
        public static readonly string R_ = StringTable.ToOid(199600082);
        public static readonly string T_ = StringTable.ToOid(199600083);
        public static readonly string ContinuousMode = StringTable.ToOid(199600084);
        /// <summary>
        /// The ids here end at 199600085. HT503.cs starts at 199600098 and OID.cs at 199600138, so
        /// a new text takes an id none of them use.
        /// </summary>
        public static readonly string SlotMode = StringTable.ToOid(199600085);
    }
}
