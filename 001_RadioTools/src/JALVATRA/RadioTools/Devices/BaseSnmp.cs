using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Utilities;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Lextm.SharpSnmpLib.Security;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace JALVATRA.RadioTools.Devices
{
    /// <summary>
    /// Predefined set of functions to access some SNMP v1/v2 service
    /// </summary>
    public class BaseSnmp
    {
        #region Logger
        /// <summary>
        /// One logger is shared by all instances; its name comes from the shared logger constants.
        /// </summary>
        static Logger Log = LogManager.GetLogger(Constants.Loggers.BaseSnmp);
        #endregion

        #region Constructors

        /// <summary>
        /// Create instance of class
        /// </summary>
        /// <param name="ipAddress">IP address of remote runner in string format</param>
        /// <param name="port">SNMP port number</param>
        public BaseSnmp(string ipAddress, int port)
        {
            IPAddress = ipAddress;
            Port = port;
            // IPAddress.Parse throws FormatException for text that is not an IP literal, and
            // IPEndPoint rejects ports outside 0 to 65535, so a bad address or port fails here
            // before any request is sent.
            this._ipEndPoint = new IPEndPoint(System.Net.IPAddress.Parse(ipAddress), port);
            // Errors are rethrown by default. Set this to false to get null or false results from
            // the public Get, GetNext, GetBulk and Set methods instead.
            ThrowExceptions = true;
        }

        /// <summary>
        /// Create instance of class
        /// </summary>
        /// <param name="connectionProperties">SNMP connection parameters</param>
        public BaseSnmp(SnmpConnectionProperties connectionProperties) : this(connectionProperties.IpAddress, connectionProperties.IpPort)
        {
            // Timeout is not set here, so it keeps the int default of 0 until the caller assigns
            // it. The Create factory sets it from the ini settings instead.
            Version = connectionProperties.SnmpVersion;

            // Version 3 reuses the two credential fields of the connection properties: the read
            // field carries the user name and the write field carries the authentication password.
            if (connectionProperties.SnmpVersion == SnmpVersion.Ver3)
            {
                SecurityName = connectionProperties.ReadCommunityOrUsername;
                AuthenticationPassword = connectionProperties.WriteCommunityOrPassword;
                AuthenticationDigest = connectionProperties.AuthenticationDigest;

                // Privacy is turned on only when a protocol is chosen and a non-blank key is
                // given. Otherwise PrivacyProtocol and PrivacyKey keep their defaults and the
                // session authenticates without encryption.
                if (connectionProperties.PrivacyProtocol != PrivacyProtocols.None &&
                    !string.IsNullOrWhiteSpace(connectionProperties.EncryptionKey))
                {
                    PrivacyProtocol = connectionProperties.PrivacyProtocol;
                    PrivacyKey = connectionProperties.EncryptionKey;
                }
            }
            else
            {
                // Versions 1 and 2c use the two fields as the read and write community strings.
                ReadCommunity = connectionProperties.ReadCommunityOrUsername;
                WriteCommunity = connectionProperties.WriteCommunityOrPassword;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Version number of SNMP
        /// </summary>
        public SnmpVersion Version { get; set; }
        /// <summary>
        /// Receive timeout in ms for send query operations
        /// </summary>
        public int Timeout { get; set; }
        /// <summary>
        /// Community name for 'read' operations
        /// </summary>
        public string ReadCommunity { get; set; }
        /// <summary>
        /// Community name for 'write' operations
        /// </summary>
        public string WriteCommunity { get; set; }
        /// <summary>
        /// Security v3 parameters
        /// </summary>
        public string SecurityName { get; set; }
        /// <summary>
        /// These four members are used only when Version is Ver3, and they are passed together to
        /// SnmpHelper.GetPrivacyProvider for every version 3 request.
        /// </summary>
        public AuthenticationDigests AuthenticationDigest { get; set; }
        public string AuthenticationPassword { get; set; }
        public PrivacyProtocols PrivacyProtocol { get; set; }
        public string PrivacyKey { get; set; }

        /// <summary>
        /// IP address in string format
        /// </summary>
        public string IPAddress { get; private set; }
        /// <summary>
        /// TCP/UDP port number
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// Throwing exceptions from OID manipulation functions flag
        /// true			- throw
        /// false		- just skip exception error
        /// </summary>
        public bool ThrowExceptions { get; set; }
        /// <summary>
        /// Extract connection properties from the instance
        /// </summary>
        /// <returns></returns>
        public SnmpConnectionProperties GetConnectionProperties()
        {
            // This reverses the constructor mapping: for version 3 the security name and password
            // go back into the read and write fields, and for other versions the communities do.
            // This lets the result rebuild an equal instance.
            return new SnmpConnectionProperties(IPAddress, Port,
                Version == SnmpVersion.Ver3 ? SecurityName : ReadCommunity,
                Version == SnmpVersion.Ver3 ? AuthenticationPassword : WriteCommunity,
                Version, AuthenticationDigest, PrivacyProtocol, PrivacyKey);
        }

        /// <summary>
        /// Send SNMP walk command to receive all known list of OID with values
        /// </summary>
        /// <param name="oid">First OID (or OID mask) in point notation format</param>
        /// <param name="rootOid">If setted all results in tree not under that OID will skipped</param>
        /// <param name="mode">WalkMode for v2</param>
        /// <returns>Zero or more Variable class instances with OID number and value</returns>
        public IEnumerable<Variable> Walk(string oid = "1.3.6.1", string rootOid = default(string), WalkMode mode = WalkMode.WithinSubtree)
        {
            // The version code decides the path. Versions 1 and 2c walk with the read community,
            // and anything else is treated as version 3.
            var v = SnmpHelper.ToVersionCode(Version);
            var oidObj = new ObjectIdentifier(oid);
            // The walk starts at the OID and keeps to the subtree of the root OID, or of the OID
            // itself when no root OID is given.
            var rootOidObj = rootOid == null ? oidObj : new ObjectIdentifier(rootOid);
            Log.Debug("Snmp {0}GetWalk {1} {2} {3}", Enum.GetName(typeof(SnmpVersion), Version), oid, rootOid, mode);

            if (v == VersionCode.V1)
            {
                return SnmpHelper.Walk(v, _ipEndPoint, new OctetString(ReadCommunity), rootOidObj, oidObj, Timeout, mode);
            }
            if (v == VersionCode.V2)
            {
                return SnmpHelper.Walk(v, _ipEndPoint, new OctetString(ReadCommunity), rootOidObj, oidObj, Timeout, mode);
            }

            // Version 3 first runs a discovery exchange. Its report carries the agent's engine
            // data, which the walk needs to build authenticated requests. The bulk size is fixed
            // at 10 here.
            var privacyProvider = SnmpHelper.GetPrivacyProvider(AuthenticationDigest, AuthenticationPassword, PrivacyProtocol, PrivacyKey);
            var discovery = Messenger.GetNextDiscovery(SnmpType.GetBulkRequestPdu);
            var report = discovery.GetResponse(Timeout, _ipEndPoint);
            return SnmpHelper.WalkV3(v, _ipEndPoint, new OctetString(SecurityName), rootOidObj, oidObj, Timeout, maxRepetition: 10, mode: mode, privacy: privacyProvider, report: report);
        }

        /// <summary>
        /// The values of every object under the OID, as text, in walk order.
        /// </summary>
        public IEnumerable<string> GetAllSequence(string oid)
        {
            return Walk(oid).Select(v => ResultToString(v.Data)).ToList();
        }

        /// <summary>
        /// Send SNMP GetNext command for OID or list of OID
        /// </summary>
        /// <param name="oidList">One or more OIDs for "get" function in point notation format</param>
        /// <returns>List od pair <OID number, value> or null if there is no results or some exception occured</returns>
        IList<Variable> GetNextV1(string[] oidList)
        {
            // This is a single GetNext round trip with the read community. Any non-zero error
            // status in the reply becomes an ErrorException, which keeps the reply so that callers
            // can read its error code.
            Log.Trace("GetNextV1 {0}", string.Join(",", oidList));
            var variables = new List<Variable>();
            foreach (var item in oidList)
            {
                variables.Add(new Variable(new ObjectIdentifier(item)));
            }
            var getRequestMessage = new GetNextRequestMessage(Messenger.NextMessageId, SnmpHelper.ToVersionCode(Version),
                new OctetString(ReadCommunity), variables);
            var reply = getRequestMessage.GetResponse(Timeout, _ipEndPoint);

            // A reply with a non-zero error status is thrown as an ErrorException together with
            // the reply, so callers can read its error code.
            if (reply.Pdu().ErrorStatus.ToInt32() != 0)
            {
                throw ErrorException.Create(
                    "error in response",
                    _ipEndPoint.Address,
                    reply);
            }
            var list = reply.Pdu().Variables;
            LogResult(list);
            return list;
        }

        /// <summary>
        /// Send SNMP GetNext command for OID or list of OID
        /// </summary>
        /// <param name="oidList">One or more OIDs for "get" function in point notation format</param>
        /// <returns>List od pair <OID number, value> or null if there is no results or some exception occured</returns>
        IList<Variable> GetNextV3(string[] oidList)
        {
            Log.Trace("GetNextV3 {0}", string.Join(",", oidList));
            var variables = new List<Variable>();
            foreach (var item in oidList)
            {
                variables.Add(new Variable(new ObjectIdentifier(item)));
            }
            // Every version 3 call runs a fresh discovery before its request. The returned report
            // supplies the engine identity, boots and time that the request must carry.
            var privacyProvider = SnmpHelper.GetPrivacyProvider(AuthenticationDigest, AuthenticationPassword, PrivacyProtocol, PrivacyKey);
            var discovery = Messenger.GetNextDiscovery(SnmpType.GetRequestPdu);
            var report = (ReportMessage)discovery.GetResponse(Timeout, _ipEndPoint);

            var request = new GetNextRequestMessage(VersionCode.V3, Messenger.NextMessageId, Messenger.NextRequestId,
                                                      new OctetString(SecurityName), variables, privacyProvider, Messenger.MaxMessageSize, report);
            // response
            var reply = request.GetResponse(1500, _ipEndPoint);
            // A report instead of a response means the agent refused the request at the security
            // level. Only "not in time window" is recoverable. In that case the report holds the
            // agent's current engine time, so the request is sent once more with it.
            if (reply is ReportMessage)
            {
                if (reply.Pdu().Variables.Count == 0)
                {
                    throw new Exception("Unexpected response.");
                }
                var id = reply.Pdu().Variables[0].Id;
                // Any other report, such as an unknown user or a wrong digest, is turned into an
                // exception using the library's text for that report OID.
                if (id != Messenger.NotInTimeWindow)
                {
                    var msg = Messenger.GetErrorMessage(id);
                    throw new Exception("Report error. " + msg);
                }
                // repeat the request using the received report
                reply = new GetNextRequestMessage(VersionCode.V3, Messenger.NextMessageId, Messenger.NextRequestId,
                                                      new OctetString(SecurityName), variables, privacyProvider, Messenger.MaxMessageSize, reply)
                    .GetResponse(1500, _ipEndPoint);
            }
            else
            {
                if (reply.Pdu().ErrorStatus.ToInt32() != 0)
                {
                    throw ErrorException.Create(
                        "error in response",
                        _ipEndPoint.Address,
                        reply);
                }
            }

            var list = reply.Pdu().Variables;
            LogResult(list);
            return list;
        }

        /// <summary>
        /// Send SNMP Get command for OID or list of OID
        /// </summary>
        /// <param name="oidList">One or more OIDs for "get" function in point notation format</param>
        /// <returns>List od pair <OID number, value> or null if there is no results or some exception occured</returns>
        IList<Variable> GetV1(string[] oidList)
        {
            // Versions 1 and 2c both take this path. The version code is taken from Version, so a
            // 2c agent is still asked with the 2c code.
            Log.Trace("GetV1 {0}", string.Join(",", oidList));
            var variables = new List<Variable>();
            foreach (var item in oidList)
            {
                variables.Add(new Variable(new ObjectIdentifier(item)));
            }
            var list = Messenger.Get(SnmpHelper.ToVersionCode(Version), _ipEndPoint, new OctetString(ReadCommunity),
                variables, Timeout);

            LogResult(list);
            return list;
        }

        /// <summary>
        /// Send SNMP Get command for OID or list of OID
        /// </summary>
        /// <param name="oidList">One or more OIDs for "get" function in point notation format</param>
        /// <returns>List od pair <OID number, value> or null if there is no results or some exception occured</returns>
        IList<Variable> GetV3(string[] oidList)
        {
            Log.Trace("GetV3 {0}", string.Join(",", oidList));
            var variables = new List<Variable>();
            foreach (var item in oidList)
            {
                variables.Add(new Variable(new ObjectIdentifier(item)));
            }
            // This follows the same discovery, request and single time-window retry sequence as
            // GetNextV3, but sends a plain Get.
            var privacyProvider = SnmpHelper.GetPrivacyProvider(AuthenticationDigest, AuthenticationPassword, PrivacyProtocol, PrivacyKey);
            var discovery = Messenger.GetNextDiscovery(SnmpType.GetRequestPdu);
            var report = (ReportMessage)discovery.GetResponse(Timeout, _ipEndPoint);

            var request = new GetRequestMessage(VersionCode.V3, Messenger.NextMessageId, Messenger.NextRequestId,
                                                      new OctetString(SecurityName), variables, privacyProvider, Messenger.MaxMessageSize, report);
            // response
            var reply = request.GetResponse(1500, _ipEndPoint);
            if (reply is ReportMessage)
            {
                if (reply.Pdu().Variables.Count == 0)
                {
                    throw new Exception("Unexpected response.");
                }
                var id = reply.Pdu().Variables[0].Id;
                if (id != Messenger.NotInTimeWindow)
                {
                    var msg = Messenger.GetErrorMessage(id);
                    throw new Exception("Report error. " + msg);
                }
                // repeat the request using the received report
                reply = new GetRequestMessage(VersionCode.V3, Messenger.NextMessageId, Messenger.NextRequestId,
                                                      new OctetString(SecurityName), variables, privacyProvider, Messenger.MaxMessageSize, reply)
                    .GetResponse(1500, _ipEndPoint);
            }
            else
            {
                if (reply.Pdu().ErrorStatus.ToInt32() != 0)
                {
                    throw ErrorException.Create(
                        "error in response",
                        _ipEndPoint.Address,
                        reply);
                }
            }

            var list = reply.Pdu().Variables;
            LogResult(list);
            return list;
        }

        /// <summary>
        /// Send SNMP GetNext command for OID or list of OID
        /// </summary>
        /// <param name="oidList">One or more OIDs for "get" function in point notation format</param>
        /// <param name="maxRepetitions">Do 'maxRepetitions' next cycles of GetNext function for each OID</param>
        /// <returns>List od pair <OID number, value> or null if there is no results or some exception occured</returns>
        IList<Variable> GetBulkV1(string[] oidList, int maxRepetitions)
        {
            // Versions 1 and 2c emulate a bulk read with repeated GetNext rounds. Each round
            // starts from the OIDs returned by the round before. For example, 2 OIDs and
            // maxRepetitions 3 give 3 round trips and up to 6 variables. An error in any round
            // aborts the whole call.
            Log.Trace("GetBulkV1 {0}", string.Join(",", oidList));

            var variables = new List<Variable>();
            var oids = oidList;
            for (int i = 0; i < maxRepetitions; i++)
            {
                var list = GetNextV1(oids);
                variables.AddRange(list);
                // Feeding the returned OIDs back in is what moves the walk forward. Reusing the
                // input OIDs would return the same rows every time.
                oids = list.Select(o => o.Id.ToString()).ToArray();
            }

            LogResult(variables);
            return variables;
        }

        /// <summary>
        /// Send SNMP GetNext command for OID or list of OID
        /// </summary>
        /// <param name="oidList">One or more OIDs for "get" function in point notation format</param>
        /// <param name="maxRepetitions">Do 'maxRepetitions' next cycles of GetNext function for each OID</param>
        /// <returns>List od pair <OID number, value> or null if there is no results or some exception occured</returns>
        IList<Variable> GetBulkV3(string[] oidList, int maxRepetitions)
        {
            Log.Trace("GetBulkV3 {0}", string.Join(",", oidList));
            var variables = new List<Variable>();
            foreach (var item in oidList)
                variables.Add(new Variable(new ObjectIdentifier(item)));
            var privacyProvider = SnmpHelper.GetPrivacyProvider(AuthenticationDigest, AuthenticationPassword, PrivacyProtocol, PrivacyKey);
            var discovery = Messenger.GetNextDiscovery(SnmpType.GetRequestPdu);
            var report = (ReportMessage)discovery.GetResponse(Timeout, _ipEndPoint);

            // No non-repeaters: each OID is followed for up to maxRepetitions rows.
            var request = new GetBulkRequestMessage(VersionCode.V3, Messenger.NextMessageId, Messenger.NextRequestId,
                                                      new OctetString(SecurityName), 0, maxRepetitions, variables, privacyProvider, 65507, report);
            // response
            var reply = request.GetResponse(60000, _ipEndPoint);
            if (reply is ReportMessage)
            {
                if (reply.Pdu().Variables.Count == 0)
                {
                    throw new Exception("Unexpected response.");
                }
                var id = reply.Pdu().Variables[0].Id;
                if (id != Messenger.NotInTimeWindow)
                {
                    var msg = Messenger.GetErrorMessage(id);
                    throw new Exception("Report error. " + msg);
                }
                // repeat the request using the received report
                reply = new GetBulkRequestMessage(VersionCode.V3, Messenger.NextMessageId, Messenger.NextRequestId,
                                                      new OctetString(SecurityName), 0, maxRepetitions, variables, privacyProvider, 65507, reply)
                    .GetResponse(1500, _ipEndPoint);
            }
            else
            {
                if (reply.Pdu().ErrorStatus.ToInt32() != 0)
                {
                    throw ErrorException.Create(
                        "error in response",
                        _ipEndPoint.Address,
                        reply);
                }
            }

            var list = reply.Pdu().Variables;
            LogResult(list);
            return list;
        }

        /// <summary>
        /// Send SNMP Set command for OID with value
        /// </summary>
        /// <param name="oid">OID in point notation format</param>
        /// <param name="data">Snmp typified value</param>
        /// <returns>True if there is no error, return false otherwise</returns>
        bool SetV1(string oid, ISnmpData data)
        {
            // This is a single Set with the write community. A rejected Set surfaces as an
            // exception from Messenger.Set, which is why this method can only return true.
            Log.Trace("SetV1 {0}.{1}", oid, data.ToString());
            var list = new List<Variable>();
            list.Add(new Variable(new ObjectIdentifier(oid), data));
            Messenger.Set(SnmpHelper.ToVersionCode(Version), _ipEndPoint, new OctetString(WriteCommunity), list, Timeout);
            return true;
        }

        /// <summary>
        /// Send SNMP Set command for OID with value
        /// </summary>
        /// <param name="oid">OID in point notation format</param>
        /// <param name="data">Snmp typified value</param>
        /// <returns>True if there is no error, return false otherwise</returns>
        bool SetV3(string oid, ISnmpData data)
        {
            Log.Trace("SetV3 {0}.{1}", oid, data.ToString());
            var variables = new List<Variable>();
            variables.Add(new Variable(new ObjectIdentifier(oid), data));
            var privacyProvider = SnmpHelper.GetPrivacyProvider(AuthenticationDigest, AuthenticationPassword, PrivacyProtocol, PrivacyKey);
            var discovery = Messenger.GetNextDiscovery(SnmpType.GetRequestPdu);
            var report = (ReportMessage)discovery.GetResponse(Timeout, _ipEndPoint);

            // Set follows the same discovery and single time-window retry sequence as the version
            // 3 reads.
            var request = new SetRequestMessage(VersionCode.V3, Messenger.NextMessageId, Messenger.NextRequestId,
                                                      new OctetString(SecurityName), variables, privacyProvider, Messenger.MaxMessageSize, report);
            // response
            var reply = request.GetResponse(1500, _ipEndPoint);
            if (reply is ReportMessage)
            {
                if (reply.Pdu().Variables.Count == 0)
                {
                    throw new Exception("Unexpected response.");
                }
                var id = reply.Pdu().Variables[0].Id;
                if (id != Messenger.NotInTimeWindow)
                {
                    var msg = Messenger.GetErrorMessage(id);
                    throw new Exception("Report error. " + msg);
                }
                // repeat the request using the received report
                reply = new SetRequestMessage(VersionCode.V3, Messenger.NextMessageId, Messenger.NextRequestId,
                                                      new OctetString(SecurityName), variables, privacyProvider, Messenger.MaxMessageSize, reply)
                    .GetResponse(1500, _ipEndPoint);
            }
            else
            {
                if (reply.Pdu().ErrorStatus.ToInt32() != 0)
                {
                    throw ErrorException.Create(
                        "error in response",
                        _ipEndPoint.Address,
                        reply);
                }
            }

            return true;
        }

        /// <summary>
        /// Send SNMP Get command for OID or list of OID
        /// </summary>
        /// <param name="oidList">One or more OIDs for "get" function in point notation format</param>
        /// <returns>List od pair <OID number, value> or null if there is no results or some exception occured</returns>
        public IList<Variable> Get(string[] oidList)
        {
            try
            {
                // Only Ver3 takes the secure path. Every other value goes through the
                // community-based path.
                if (this.Version == SnmpVersion.Ver3)
                {
                    return GetV3(oidList);
                }
                else
                {
                    return GetV1(oidList);
                }
            }
            catch (Lextm.SharpSnmpLib.Messaging.TimeoutException ex)
            {
                Log.Error("SNMP Agent not respond", ex);
                if (ThrowExceptions && !_incompatibleDevice)
                {
                    throw new System.TimeoutException("Get request timed out.", ex);
                }
            }
            catch (ErrorException ex)
            {
                // A missing OID (NoSuchName) always returns null, even when ThrowExceptions is
                // true, so callers cannot tell an absent OID from a suppressed error.
                if (ex.Body != null && ex.Body.Pdu().ErrorStatus.ToErrorCode() == ErrorCode.NoSuchName)
                {
                    return null;
                }
                if (ThrowExceptions && !_incompatibleDevice)
                {
                    Log.Error("SNMP ErrorException", ex);
                    if (ex.Body == null)
                    {
                        throw;
                    }
                    if (ThrowExceptions)
                    {
                        // The rethrown exception carries readable text for the agent's error
                        // status and keeps the original exception as the inner one.
                        throw new ErrorException("SNMP Get Error: " + ErrorStatusToMessage(ex.Body.Pdu().ErrorStatus.ToErrorCode()), ex);
                    }
                }
            }
            catch (SnmpException ex)
            {
                Log.Error("SNMP exception", ex);
                if (ThrowExceptions)
                {
                    throw;
                }
            }
            return null;
        }

        /// <summary>
        /// Send SNMP GetNext command for OID or list of OID
        /// </summary>
        /// <param name="oidList">One or more OIDs for "get" function in point notation format</param>
        /// <returns>List od pair OID number and value or null if there is no results or some exception occured</returns>
        public IList<Variable> GetNext(string[] oidList)
        {
            try
            {
                if (this.Version == SnmpVersion.Ver3)
                {
                    return GetNextV3(oidList);
                }
                else
                {
                    return GetNextV1(oidList);
                }
            }
            catch (Lextm.SharpSnmpLib.Messaging.TimeoutException ex)
            {
                Log.Error("SNMP Agent not respond", ex);
                if (ThrowExceptions && !_incompatibleDevice)
                {
                    throw new System.TimeoutException("Get request timed out.", ex);
                }
            }
            catch (ErrorException ex)
            {
                // A missing OID also gives null here. Other agent errors are rethrown unchanged,
                // without the readable status text that Get adds.
                if (ex.Body != null && ex.Body.Pdu().ErrorStatus.ToErrorCode() == ErrorCode.NoSuchName)
                {
                    return null;
                }
                Log.Error("SNMP ErrorException", ex);
                if (ThrowExceptions)
                {
                    throw;
                }
            }
            catch (SnmpException ex)
            {
                Log.Error("SNMP exception", ex);
                if (ThrowExceptions)
                {
                    throw;
                }
            }
            return null;
        }

        /// <summary>
        /// Send SNMP GetNext command for OID or list of OID
        /// </summary>
        /// <param name="oidList">One or more OIDs for "get" function in point notation format</param>
        /// <param name="maxRepetitions">Count of iterations for GetBulk function</param>
        /// <returns>List od pair <OID number, value> or null if there is no results or some exception occured</returns>
        public IList<Variable> GetBulk(string[] oidList, int maxRepetitions)
        {
            try
            {
                // Version 3 sends one real GetBulk. Versions 1 and 2c loop GetNext instead.
                if (this.Version == SnmpVersion.Ver3)
                {
                    return GetBulkV3(oidList, maxRepetitions);
                }
                else
                {
                    return GetBulkV1(oidList, maxRepetitions);
                }
            }
            catch (Lextm.SharpSnmpLib.Messaging.TimeoutException ex)
            {
                Log.Error("SNMP Agent not respond", ex);
                if (ThrowExceptions && !_incompatibleDevice)
                {
                    throw new System.TimeoutException("Get request timed out.", ex);
                }
            }
            catch (ErrorException ex)
            {
                if (ex.Body != null && ex.Body.Pdu().ErrorStatus.ToErrorCode() == ErrorCode.NoSuchName)
                {
                    return null;
                }
                Log.Error("SNMP ErrorException", ex);
                if (ThrowExceptions)
                {
                    throw;
                }
            }
            catch (SnmpException ex)
            {
                Log.Error("SNMP exception", ex);
                if (ThrowExceptions)
                {
                    throw;
                }
            }
            return null;
        }

        /// <summary>
        /// Set OID value on device
        /// </summary>
        /// <param name="oid">OID mask</param>
        /// <param name="data">OID value</param>
        /// <param name="withCheck">Check value after setting</param>
        /// <returns>If success return True</returns>
        public bool Set(string oid, ISnmpData data, bool withCheck = false)
        {
            try
            {
                if (this.Version == SnmpVersion.Ver3)
                {
                    SetV3(oid, data);
                }
                else
                {
                    SetV1(oid, data);
                }
                // The check reads the value back and compares the ToString forms. Two values of
                // different SNMP types that print the same text therefore count as equal.
                if (withCheck)
                {
                    // This goes through the public Get, so with ThrowExceptions false a failed
                    // read-back returns null and fails the check.
                    var new_value = this.Get(oid);
                    if (new_value == null || new_value.ToString() != data.ToString())
                    {
                        // The check's own exception is not an SNMP exception. It therefore passes
                        // through the catch blocks below even when ThrowExceptions is false.
                        throw new Exception(string.Format("Old setting ({0}) not updated to new value ({1})", new_value, data.ToString()));
                    }
                }
                return true;
            }
            catch (Lextm.SharpSnmpLib.Messaging.TimeoutException ex)
            {
                Log.Error("SNMP Agent not respond", ex);
                if (ThrowExceptions && !_incompatibleDevice)
                {
                    throw new System.TimeoutException("Get request timed out.", ex);
                }
            }
            catch (ErrorException ex)
            {
                // With ThrowExceptions false, errors are not logged here and the method returns
                // false.
                if (ThrowExceptions)
                {
                    Log.Error("SNMP ErrorException", ex);
                    if (ex.Body == null)
                    {
                        throw;
                    }
                    throw new ErrorException("SNMP Set Error: " + ErrorStatusToMessage(ex.Body.Pdu().ErrorStatus.ToErrorCode()), ex);
                }
            }
            catch (SnmpException ex)
            {
                Log.Error("SNMP exception", ex);
                if (ThrowExceptions)
                {
                    throw;
                }
            }
            return false;
        }

        /// <summary>
        /// Send SNMP Get command for OID
        /// </summary>
        /// <param name="oid">One OID for "get" function in point notation format</param>
        /// <returns>Snmp typified object with value or null if there is no result or some exception occured</returns>
        public ISnmpData Get(string oid)
        {
            // This wraps the list form for one OID. Null or an empty list both give null.
            var list = Get(new string[] { oid });
            if (list == null || list.Count == 0)
            {
                return null;
            }
            if (list.First().Data == null)
                _incompatibleDevice = true;
            return list.First().Data;
        }

        /// <summary>
        /// Send SNMP GetNext command for OID
        /// </summary>
        /// <param name="oid">One OID for "get" function in point notation format</param>
        /// <param name="subtreeOnly">Do not exit sub-OID tree. If command must return value for sub-OID out of tree, return null</param>
        /// <returns>Snmp typified object with value or null if there is no result or some exception occured</returns>
        public Variable GetNext(string oid, bool subtreeOnly = false)
        {
            var list = GetNext(new string[] { oid });
            if (list == null || list.Count == 0)
            {
                return null;
            }
            if (list.First().Data == null)
                _incompatibleDevice = true;
            // The trailing "." stops false prefix matches. For example, with oid "1.3.6.1.2" a
            // returned "1.3.6.1.20.1" is rejected, while "1.3.6.1.2.1" is accepted. Leading and
            // trailing dots are trimmed on both sides first.
            if (subtreeOnly && !list[0].Id.ToString().Trim('.').StartsWith(oid.Trim('.') + "."))
                return null;
            return list.First();
        }

        /// <summary>
        /// Get SNMP Data as string value
        /// </summary>
        /// <param name="snmpData">Snmp data</param>
        /// <param name="options">A bitwise combination of the enumeration values that specifies how to convert OctetStringd</param>
        /// <returns>Value as string, if result is null NoResult message</returns>
        public static string ResultToString(Lextm.SharpSnmpLib.ISnmpData snmpData, SnmpConversionOptions options = SnmpConversionOptions.None)
        {
            // A null input gives the shared NoResults message, not an empty string.
            if (snmpData != null)
            {
                if (snmpData.TypeCode == SnmpType.OctetString)
                {
                    var byteResult = (OctetString)snmpData;
                    var raw = byteResult.GetRaw();

                    // Octet strings are shown in hex when the caller asks for it or when the bytes
                    // include non-printable symbols, so binary values such as MAC addresses stay
                    // readable.
                    if ((options & SnmpConversionOptions.HexadecimalValue) == SnmpConversionOptions.HexadecimalValue || raw.HasNonPrintableSymbols())
                    {
                        return byteResult.ToHexString();
                    }
                    else
                    {
                        // Surrounding double quotes are removed from the printed value.
                        return snmpData.ToString().Trim(new char[] { '\"' });
                    }
                }
                else
                {
                    return snmpData.ToString().Trim(new char[] { '\"' });
                }
            }
            return Messages.NoResults;
        }

        /// <summary>
        /// Get string message defines, is there are some value from SNMP service
        /// </summary>
        /// <param name="message">message strung</param>
        /// <returns>True if there is no SNMP result and no error</returns>
        public static bool IsNoOutputMessage(string message)
        {
            // A null message counts as "no output". So do the placeholder messages this library
            // returns in place of a value, so callers can tell real values from status text.
            if (message == null)
            {
                return true;
            }
            if (message == Messages.NoResults ||
                message == Messages.TimeoutMessage ||
                message == Messages.Unknown ||
                message == Messages.UseCommandArguments ||
                message == Messages.WaitingForDevice)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get current OID data type as string
        /// </summary>
        /// <param name="v">Result of GetNext query</param>
        /// <returns>Data Type Name</returns>
        public static string GetOidValueType(Lextm.SharpSnmpLib.Variable v)
        {
            // v.Data must not be null here, or the switch throws. An octet string is labelled
            // ASCII or hex by the same printable check that ResultToString uses.
            switch (v.Data.TypeCode)
            {
                case SnmpType.OctetString:
                    if (!((OctetString)v.Data).GetRaw().HasNonPrintableSymbols())
                    {
                        return Messages.DataTypeAsciiString;
                    }
                    return Messages.DataTypeHexString;
                case SnmpType.ObjectIdentifier:
                    return Messages.DataTypeOid;
                case SnmpType.TimeTicks:
                    return Messages.DataTypeTimeTicks;
                case SnmpType.Integer32:
                    return Messages.DataTypeInteger32;
                case SnmpType.Counter32:
                    return Messages.DataTypeCounter32;
                case SnmpType.Counter64:
                    return Messages.DataTypeCounter64;
                case SnmpType.IPAddress:
                    return Messages.DataTypeIpAddress;
                case SnmpType.Gauge32:
                    return Messages.DataTypeGauge32;
                case SnmpType.Opaque:
                    return Messages.DataTypeOpaque;
                // Types not listed, such as Counter64 exceptions or null markers, fall back to the
                // Unknown label.
                default:
                    return Messages.DataTypeUnknown;
            }
        }

        #endregion

        #region Private members
        bool _incompatibleDevice;
        IPEndPoint _ipEndPoint;

        /// <summary>
        /// The value string is only built when debug logging is on, which avoids formatting large
        /// bulk results for nothing. An empty list logs nothing.
        /// </summary>
        static void LogResult(IList<Variable> result)
        {
            if (result.Count > 0 && Log.IsDebugEnabled)
            {
                string resultString = string.Empty;
                if (result.Count > 1)
                {
                    resultString = string.Join(",", result.Select(r => ResultToString(r.Data)));
                }
                else
                {
                    resultString = ResultToString(result[0].Data);
                }
                Log.Debug("OID Value = {0}", resultString);
            }
        }

        /// <summary>
        /// Receive error text by error status
        /// </summary>
        /// <param name="errorCode">Error code ID (SnmpConstants.SnmpErrRest)</param>
        /// <returns>String error comment</returns>
        public static string ErrorStatusToMessage(Lextm.SharpSnmpLib.ErrorCode errorCode)
        {
            // Every agent error status is mapped to a message string. Codes outside the known set
            // fall back to the Unknown text followed by the numeric code.
            switch (errorCode)
            {
                case Lextm.SharpSnmpLib.ErrorCode.NoError:
                    return Messages.ResultNoError;
                case Lextm.SharpSnmpLib.ErrorCode.TooBig:
                    return Messages.ResultTooBig;
                case Lextm.SharpSnmpLib.ErrorCode.NoSuchName:
                    return Messages.ResultNoSuchName;
                case Lextm.SharpSnmpLib.ErrorCode.BadValue:
                    return Messages.ResultBadValue;
                case Lextm.SharpSnmpLib.ErrorCode.ReadOnly:
                    return Messages.ResultReadOnly;
                case Lextm.SharpSnmpLib.ErrorCode.GenericError:
                    return Messages.ResultGenErr;
                case Lextm.SharpSnmpLib.ErrorCode.NoAccess:
                    return Messages.ResultNoAccess;
                case Lextm.SharpSnmpLib.ErrorCode.WrongType:
                    return Messages.ResultWrongType;
                case Lextm.SharpSnmpLib.ErrorCode.WrongLength:
                    return Messages.ResultWrongLength;
                case Lextm.SharpSnmpLib.ErrorCode.WrongEncoding:
                    return Messages.ResultWrongEncoding;
                case Lextm.SharpSnmpLib.ErrorCode.WrongValue:
                    return Messages.ResultWrongValue;
                case Lextm.SharpSnmpLib.ErrorCode.NoCreation:
                    return Messages.ResultNoCreation;
                case Lextm.SharpSnmpLib.ErrorCode.InconsistentValue:
                    return Messages.ResultInconsistentValue;
                case Lextm.SharpSnmpLib.ErrorCode.ResourceUnavailable:
                    return Messages.ResultResourceUnavailable;
                case Lextm.SharpSnmpLib.ErrorCode.CommitFailed:
                    return Messages.ResultCommitFailed;
                case Lextm.SharpSnmpLib.ErrorCode.UndoFailed:
                    return Messages.ResultUndoFailed;
                case Lextm.SharpSnmpLib.ErrorCode.AuthorizationError:
                    return Messages.ResultAuthorizationError;
                case Lextm.SharpSnmpLib.ErrorCode.NotWritable:
                    return Messages.ResultNotWritable;
                case Lextm.SharpSnmpLib.ErrorCode.InconsistentName:
                    return Messages.ResultInconsistentName;
                default:
                    return Messages.Unknown + "(" + ((int)errorCode).ToString();
            }
        }
        #endregion //Private members
        #region Factory
        /// <summary>
        /// Try to establish SNMP session with device
        /// </summary>
        /// <param name="ipAddress">IP address of the SCIF box</param>
        /// <param name="portNumber">SNMP server port (default snmp port - 161)</param>
        /// <param name="snmpRead">Community read or username</param>
        /// <param name="snmpWrite">Community write or password</param>
        /// <param name="snmpVersion">Version of SNMP server (V1, V2, V3)</param>
        /// <param name="authenticationDigest">ID of Authentication protocol. None by default</param>
        /// <param name="privacyProtocol">ID of Encrypted/Unencrypted data transmitted over Snmp protocol. None by default</param>
        /// <param name="encryptionKey">Encryption key for PrivacyProtocol</param>
        /// <param name="pingToCheck">Send 'ping' to check before SNMP connection</param>
        /// <returns>Class instance BaseSnmp</returns>
        public static BaseSnmp Create(string ipAddress, int portNumber,
            string snmpRead, string snmpWrite, SnmpVersion snmpVersion,
            AuthenticationDigests authenticationDigest = AuthenticationDigests.None,
            PrivacyProtocols privacyProtocol = PrivacyProtocols.None,
            string encryptionKey = null,
            bool pingToCheck = true)
        {
            // DefaultSettings instance to read slow or fast IP connection properties
            var settings = DefaultSettings.ReadFromIni();

            // First check host availability
            if (pingToCheck && !Network.Ping(ipAddress, settings.ICMP.Timeout, settings.ICMP.RetryCount))
            {
                // Reachability is checked by ICMP first, so an unreachable host fails quickly
                // instead of waiting for SNMP timeouts. Pass pingToCheck false for hosts that
                // block ping.
                throw new Exception(Messages.SnmpHostNotReachable);
            }

            var snmp = new BaseSnmp(ipAddress, portNumber);
            snmp.Version = snmpVersion;
            // Unlike the constructors, the factory takes its timeout from the ini settings.
            snmp.Timeout = settings.SNMP.Timeout;

            // The credential mapping matches the connection-properties constructor: for version 3
            // the read and write values are the user name and password.
            if (snmpVersion == SnmpVersion.Ver3)
            {
                snmp.SecurityName = snmpRead;
                snmp.AuthenticationPassword = snmpWrite;
                snmp.AuthenticationDigest = authenticationDigest;

                if (privacyProtocol != PrivacyProtocols.None && !string.IsNullOrWhiteSpace(encryptionKey))
                {
                    snmp.PrivacyProtocol = privacyProtocol;
                    snmp.PrivacyKey = encryptionKey;
                }
            }
            else
            {
                snmp.ReadCommunity = snmpRead;
                snmp.WriteCommunity = snmpWrite;
            }

            return snmp;
        }
        #endregion
    }
}
