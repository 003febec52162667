/*
 * Wraps SharpSnmpLib for the rest of the tool. Extension methods translate the tool's own version,
 * value-type and security enums into library types, and CreateSnmpData turns text into typed SNMP
 * values. The three walk methods are lazy iterators that page through an agent's OIDs from a start
 * point. Each step goes through one of the private Try methods, which send one GetNext or GetBulk
 * request and report whether the walk can go on. For SNMPv3 the last request is handed back by ref
 * as report, so the next request is built from it, and a not-in-time-window report triggers one
 * resend. Helpers at the end map sensor scale codes, parse value-type names and match OIDs against
 * exact or wildcard patterns.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Collections.Generic;

using NLog;

using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Lextm.SharpSnmpLib.Security;

using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Common
{
  /// <summary>
  /// The objective of this class to provide members acts as wrapper around sharp-snmp-lib to provide
  /// opinionated helpers.
  /// </summary>
  public static class SnmpHelper
  {

    #region Fields
    /// <summary>
    /// Shared NLog logger; the walk methods write Trace entries when a walk stops early or an agent
    /// returns a non-zero error status.
    /// </summary>
    private static Logger log = LogManager.GetLogger(nameof(SnmpHelper));
    /// <summary>
    /// Maps a sensor scale code to its prefix and a multiplier. A reading is multiplied by the
    /// factor to get base units, so code 7 (micro) uses 1e-006 here. Code 9 means no prefix with
    /// factor 1, and codes outside 1 to 17 have no entry.
    /// </summary>
    private static readonly Dictionary<int, Tuple<string, double>> sensorScales = new Dictionary<int, Tuple<string, double>>()
    {
      { 1, new Tuple<string, double>("yocto", 1e-024) },
      { 2, new Tuple<string, double>("zepto", 1e-021) },
      { 3, new Tuple<string, double>("atto",  1e-018) },
      { 4, new Tuple<string, double>("femto", 1e-015) },
      { 5, new Tuple<string, double>("pico",  1e-012) },
      { 6, new Tuple<string, double>("nano",  1e-009) },
      { 7, new Tuple<string, double>("micro", 1e-006) },
      { 8, new Tuple<string, double>("milli", 1e-003) },
      { 9, new Tuple<string, double>(string.Empty, 1) },
      { 10, new Tuple<string, double>("kilo",   1e+003) },
      { 11, new Tuple<string, double>("mega",   1e+006) },
      { 12, new Tuple<string, double>("giga",   1e+009) },
      { 13, new Tuple<string, double>("tera",   1e+012) },
      { 14, new Tuple<string, double>("peta",   1e+015) },
      { 15, new Tuple<string, double>("exa",    1e+018) },
      { 16, new Tuple<string, double>("zetta",  1e+021) },
      { 17, new Tuple<string, double>("yotta",  1e+024) },
    };
    #endregion

    #region Extensions
    /// <summary>
    /// Maps the tool's SnmpVersion onto the library's VersionCode; any value other than the three
    /// listed throws ArgumentOutOfRangeException.
    /// </summary>
    public static VersionCode ToVersionCode(this SnmpVersion value)
    {
      switch (value)
      {
        case SnmpVersion.Ver1: return VersionCode.V1;
        case SnmpVersion.Ver2: return VersionCode.V2;
        case SnmpVersion.Ver3: return VersionCode.V3;
        default: throw new ArgumentOutOfRangeException("SnmpVersion is not supported.");
      }
    }

    /// <summary>
    /// Gives a value's wire type. BinaryString shares OctetString because both are sent as octet
    /// strings, and any unlisted value yields SnmpType.Unknown instead of throwing.
    /// </summary>
    public static SnmpType ToSnmpType(this SnmpValueType valueType)
    {
      switch (valueType)
      {
        case SnmpValueType.Counter32: return SnmpType.Counter32;
        case SnmpValueType.Counter64: return SnmpType.Counter64;
        case SnmpValueType.Gauge32: return SnmpType.Gauge32;
        case SnmpValueType.Integer32: return SnmpType.Integer32;
        case SnmpValueType.IPAddress: return SnmpType.IPAddress;
        case SnmpValueType.ObjectIdentifier: return SnmpType.ObjectIdentifier;
        case SnmpValueType.OctetString: return SnmpType.OctetString;
        case SnmpValueType.BinaryString: return SnmpType.OctetString;
        case SnmpValueType.TimeTicks: return SnmpType.TimeTicks;
        default: return SnmpType.Unknown;
      }
    }

    /// <summary>
    /// Parses text into the library value object for the requested type. Numbers go through the
    /// .NET Parse methods, so "12a" fails. Every failure, including the unsupported-type case
    /// thrown inside the try, is rewrapped in one Exception that names the input and the type and
    /// keeps the original as InnerException.
    /// </summary>
    public static ISnmpData CreateSnmpData(string value, SnmpValueType valueType, SnmpConversionOptions options = SnmpConversionOptions.None)
    {
      try
      {
        switch (valueType)
        {
          case SnmpValueType.Counter32: return new Counter32(Int64.Parse(value));
          case SnmpValueType.Counter64: return new Counter64(UInt64.Parse(value));
          case SnmpValueType.Gauge32: return new Gauge32(Int64.Parse(value));
          case SnmpValueType.Integer32: return new Integer32(Int32.Parse(value));
          case SnmpValueType.IPAddress: return new IP(value);
          case SnmpValueType.ObjectIdentifier: return new ObjectIdentifier(value);
          case SnmpValueType.OctetString:
            // Only OctetString honours the HexadecimalValue flag. With it, the text is read as hex
            // digits through Hex.ConvertToBytes; without it, the text itself becomes the string
            // content. BinaryString below always takes the hex path.
            return (options & SnmpConversionOptions.HexadecimalValue) == SnmpConversionOptions.HexadecimalValue
                  ? new OctetString(Hex.ConvertToBytes(value))
                  : new OctetString(value);
          case SnmpValueType.BinaryString:
            return new OctetString(Hex.ConvertToBytes(value));
          case SnmpValueType.TimeTicks: return new TimeTicks(UInt32.Parse(value));
          default:
            throw new Exception("SNMP data type is not supported: " + valueType.ToString());
        }
      }
      catch (Exception ex)
      {
        throw new Exception(
              string.Format("Not able to create SNMP data from \"{0}\" of the type {1}, error: {2}",
              value, valueType, ex.Message), ex);
      }
    }

    /// <summary>
    /// Builds the authentication provider from the password. Only MD5 and SHA1 are accepted, so
    /// None or any other digest throws.
    /// </summary>
    public static IAuthenticationProvider GetAuthProvider(AuthenticationDigests authentication, string password)
    {
      if (authentication == AuthenticationDigests.MD5)
        return new MD5AuthenticationProvider(new OctetString(password));
      else if (authentication == AuthenticationDigests.SHA1)
        return new SHA1AuthenticationProvider(new OctetString(password));
      else
        throw new ArgumentOutOfRangeException("SNMP authentication input is not supported.");
    }

    /// <summary>
    /// Chooses the SNMPv3 security level. No authentication gives
    /// DefaultPrivacyProvider.DefaultPair and ignores both passwords. Authentication without
    /// privacy wraps the auth provider in DefaultPrivacyProvider, and DES or AES128 add encryption
    /// keyed by privacyPassword. Unsupported digests throw from GetAuthProvider.
    /// </summary>
    public static IPrivacyProvider GetPrivacyProvider(AuthenticationDigests authentication, string authenticationPassword,
       PrivacyProtocols privacy, string privacyPassword)
    {
      if (authentication == AuthenticationDigests.None)
        return DefaultPrivacyProvider.DefaultPair;

      var authProvider = GetAuthProvider(authentication, authenticationPassword);
      if (privacy == PrivacyProtocols.None)
        return new DefaultPrivacyProvider(authProvider);
      else if (privacy == PrivacyProtocols.DES)
        return new DESPrivacyProvider(new OctetString(privacyPassword), authProvider);
      else if (privacy == PrivacyProtocols.AES128)
        return new AESPrivacyProvider(new OctetString(privacyPassword), authProvider);
      else
        throw new ArgumentOutOfRangeException("SNMP privacy input is not supported.");
    }

    /// <summary>
    /// Lazy GetNext walk: no request is sent until the caller enumerates, and each step sends one
    /// request after the last OID returned. The walk starts after rootOid, or after 0.0 when
    /// rootOid is null. It ends when the agent signals the end, or, in WithinSubtree mode, at the
    /// first OID outside table.
    /// </summary>
    public static IEnumerable<Variable> Walk(VersionCode version, IPEndPoint endpoint, OctetString community, ObjectIdentifier table,
        ObjectIdentifier rootOid, int timeout, WalkMode mode)
    {
      int count = 0;
      ObjectIdentifier previous = null;
      Variable v = null;
      if (rootOid == null)
        rootOid = new ObjectIdentifier("0.0");

      while (TryGetNextVariable(version, endpoint, community, new Variable(rootOid), timeout, out v))
      {
        ++count;
        // The trailing dot keeps sibling branches out. With table 1.3.6.1.2.1.2, the OID
        // 1.3.6.1.2.1.20.1 fails the test and stops the walk, while 1.3.6.1.2.1.2.1.0 passes; the
        // table OID itself would also fail.
        if (mode == WalkMode.WithinSubtree && !v.Id.ToString().StartsWith(table.ToString() + "."))
        {
          log.Trace("OID: {0} did not start with the required subtree", v.Id.ToString());
          break;
        }

        // Each returned OID must be strictly greater than the one asked after; otherwise an agent
        // answering with the same OID again would keep the loop running forever.
        if (v.Id == previous || v.Id <= rootOid)
        {
          throw new InvalidOperationException(
              String.Format(@"OID not increasing: {0}
                              The loop may be caused by an agent-side bug,
                              or by varbinds not terminating on repetitive fields.",
              v.Id));
        }

        yield return v;
        previous = v.Id;
        // Advancing rootOid makes the next request continue after the OID just yielded.
        rootOid = v.Id;
      }
    }

    /// <summary>
    /// Same lazy walk as Walk, but over SNMPv3. Requests carry the username and privacy provider,
    /// and report is threaded through every TryGetNextVariableV3 call so each request is built from
    /// the one before. The subtree test here uses the oid parameter.
    /// </summary>
    public static IEnumerable<Variable> WalkV3(VersionCode version, IPEndPoint endpoint,
        OctetString username, ObjectIdentifier oid, ObjectIdentifier rootOid, int timeout, int maxRepetition,
        WalkMode mode, IPrivacyProvider privacy, ISnmpMessage report)
    {
      int count = 0;
      ObjectIdentifier previous = null;
      Variable v = null;
      if (rootOid == null)
        rootOid = new ObjectIdentifier("0.0");

      while (TryGetNextVariableV3(version, endpoint, username, new Variable(rootOid), timeout,
          maxRepetition, privacy, ref report, out v))
      {
        ++count;
        if (mode == WalkMode.WithinSubtree && !v.Id.ToString().StartsWith(oid + "."))
        {
          log.Trace("OID: {0} did not start with the required subtree", v.Id.ToString());
          break;
        }

        if (v.Id == previous || v.Id <= rootOid)
        {
          throw new InvalidOperationException(
              String.Format(@"OID not increasing: {0}
                            The loop may be caused by an agent-side bug,
                            or by varbinds not terminating on repetitive fields.",
              v.Id));
        }

        yield return v;
        previous = v.Id;
        rootOid = v.Id;
      }
    }

    /// <summary>
    /// Pages through the agent in rounds. Each round sends one GetBulk for up to maxRepetitions
    /// OIDs after rootOid and yields them in order. It then sends one GetNext from the batch's last
    /// variable, yields that, and starts the next round after it. Version 1 throws from
    /// TryGetBulkVariables.
    /// </summary>
    public static IEnumerable<Variable> BulkWalk(VersionCode version, IPEndPoint endpoint,
       OctetString community, ObjectIdentifier table, ObjectIdentifier rootOid,
       int timeout, int maxRepetitions, WalkMode mode, IPrivacyProvider privacy, ISnmpMessage report)
    {
      bool finished = false;
      int count = 0;
      ObjectIdentifier lastOid = null;
      IList<Variable> list = null;
      Variable next;

      if (rootOid == null)
        rootOid = new ObjectIdentifier("0.0");

      while (!finished && TryGetBulkVariables(version, endpoint, community, new Variable(rootOid), timeout, maxRepetitions, out list, privacy, ref report))
      {
        if (list.Count == 0)
          finished = true;

        foreach (Variable v in list)
        {
          ++count;
          if ((mode == WalkMode.WithinSubtree) && !v.Id.ToString().StartsWith(table.ToString() + "."))
          {
            finished = true;
            break;
          }

          // Inside a batch rootOid stays at the batch's start, so each item must lie above it and
          // differ from the one yielded just before.
          if (v.Id == lastOid || v.Id <= rootOid)
          {
            throw new InvalidOperationException(
                String.Format(@"OID not increasing: {0}
                              The loop may be caused by an agent-side bug,
                              or by varbinds not terminating on repetitive fields.",
                v.Id));
          }

          yield return v;
          lastOid = v.Id;
        }

        // Reached only when the whole batch was inside the subtree. The list is non-empty here
        // because TryGetBulkVariables returns true only for a non-empty result.
        if (!finished)
        {
          // The community argument is forwarded here, and under SNMPv3 it is sent as a username,
          // as in the bulk call.
          bool gotNext = version == VersionCode.V3
              ? TryGetNextVariableV3(version, endpoint, community, list[list.Count - 1], timeout, maxRepetitions, privacy, ref report, out next)
              : TryGetNextVariable(version, endpoint, community, list[list.Count - 1], timeout, out next);
          // No further variable from the agent ends the walk.
          if (!gotNext)
          {
            finished = true;
            log.Trace("OID: {0} no further OIDs to query", lastOid);
            break;
          }

          if (mode == WalkMode.WithinSubtree && !next.Id.ToString().StartsWith(table.ToString() + "."))
          {
            finished = true;
            log.Trace("OID: {0} did not start with the required subtree", next.Id);
            break;
          }

          if (lastOid == next.Id || next.Id <= rootOid)
          {
            throw new InvalidOperationException(
                String.Format(@"OID not increasing: {0}
                              The loop may be caused by an agent-side bug,
                              or by varbinds not terminating on repetitive fields.",
                next.Id));
          }

          yield return next;
          lastOid = next.Id;
          // The GetNext result becomes the start of the next bulk request.
          rootOid = next.Id;
        }
      }
    }

    #endregion

    #region Private methods
    
    
    
    /// <summary>
    /// Sends one GetNext for v's OID under the given community and reads the first returned
    /// variable. Error statuses other than NoSuchName are only logged, so the first variable is
    /// still returned.
    /// </summary>
    private static bool TryGetNextVariable(VersionCode version, IPEndPoint endpoint, OctetString community, Variable v, int timeout, out Variable result)
    {
      if (v == null)
        throw new ArgumentNullException("Invalid SNMP OID, cannot obtain the root or next OID.");

      List<Variable> vList = new List<Variable>() { new Variable(v.Id) };

      ISnmpPdu reply = new GetNextRequestMessage(Messenger.NextRequestId, version, community, vList).GetResponse(timeout, endpoint).Pdu();
      ErrorCode error = reply.ErrorStatus.ToErrorCode();
      if (error != ErrorCode.NoError)
        log.Trace("NON-ZERO SNMP ERROR.....{0}", error);

      // NoSuchName or an end-of-MIB value stops the walk.
      bool hasError = error == ErrorCode.NoSuchName || reply.Variables[0].Data.TypeCode == SnmpType.EndOfMibView;
      result = hasError ? null : reply.Variables[0];
      return !hasError;
    }

    /// <summary>
    /// SNMPv3 GetNext for one variable, built with the incoming report. If the agent answers with a
    /// report, an empty report ends the walk. A not-in-time-window report causes one resend built
    /// from that report, and any other report code throws ErrorException. A non-report reply with a
    /// non-zero error status also throws.
    /// </summary>
    private static bool TryGetNextVariableV3(VersionCode version, IPEndPoint endpoint, OctetString username,
          Variable v, int timeout, int maxRepetition,
          IPrivacyProvider privacy, ref ISnmpMessage report, out Variable result)
    {
      GetNextRequestMessage request = new GetNextRequestMessage(version,
          Messenger.NextMessageId,
          Messenger.NextRequestId,
          username,
          new List<Variable> { v },
          privacy, 65507, report);

      ISnmpMessage reply = request.GetResponse(timeout, endpoint);
      if (reply is ReportMessage)
      {
        if (reply.Pdu().Variables.Count == 0)
        {
          result = null;
          return false;
        }

        ObjectIdentifier code = reply.Pdu().Variables[0].Id;
        if (code != Messenger.NotInTimeWindow)
          throw new ErrorException(Messenger.GetErrorMessage(code));

        request = new GetNextRequestMessage(version,
            Messenger.NextMessageId,
            Messenger.NextRequestId,
            username,
            new List<Variable> { v },
            privacy, 65507, reply);
        reply = request.GetResponse(timeout, endpoint);
      }
      else if (reply.Pdu().ErrorStatus.ToInt32() != 0)
      {
        throw ErrorException.Create("error in response", endpoint.Address, reply);
      }

      // Handing the sent request back through report lets the caller's next request be built from
      // this one.
      report = request;
      ISnmpPdu pdu = reply.Pdu();
      bool hasError = pdu.ErrorStatus.ToErrorCode() == ErrorCode.NoSuchName || pdu.Variables[0].Data.TypeCode == SnmpType.EndOfMibView;
      result = hasError ? null : pdu.Variables[0];
      return !hasError;
    }

    /// <summary>
    /// Sends one GetBulk with zero non-repeaters and maxRepetitions repetitions after v's OID.
    /// Version 3 uses the message-id constructor with privacy and report; version 2 sends the
    /// username argument as the community. Report handling matches TryGetNextVariableV3, except
    /// that an empty report yields an empty list rather than null.
    /// </summary>
    private static bool TryGetBulkVariables(VersionCode version, IPEndPoint endpoint,
          OctetString username, Variable v, int timeout, int maxRepetitions,
          out IList<Variable> result,
          IPrivacyProvider privacy, ref ISnmpMessage report
      )
    {
      if (version == VersionCode.V1)
      {
        throw new ArgumentException("SNMP bulk not supported in v1", "VersionCode");
      }

      List<Variable> vList = new List<Variable>() { new Variable(v.Id) };
      GetBulkRequestMessage request;
      if (version == VersionCode.V3)
        request = new GetBulkRequestMessage(version, Messenger.NextMessageId, Messenger.NextRequestId, username, 0, maxRepetitions, vList, privacy, 65507, report);
      else
        request = new GetBulkRequestMessage(Messenger.NextRequestId, version, username, 0, maxRepetitions, vList);

      ISnmpMessage reply = request.GetResponse(timeout, endpoint);
      if (reply is ReportMessage)
      {
        if (reply.Pdu().Variables.Count == 0)
        {
          result = new List<Variable>(0);
          return false;
        }

        ObjectIdentifier code = reply.Pdu().Variables[0].Id;
        if (code != Messenger.NotInTimeWindow)
          throw new ErrorException(Messenger.GetErrorMessage(code));
        // Try again with synced EngineIds.
        request = new GetBulkRequestMessage(version, Messenger.NextMessageId, Messenger.NextRequestId,
            username, 0, maxRepetitions, vList, privacy, 65507, reply);
        reply = request.GetResponse(timeout, endpoint);
      }
      else if (reply.Pdu().ErrorStatus.ToInt32() != 0)
      {
        throw ErrorException.Create("error in response", endpoint.Address, reply);
      }

      result = reply.Pdu().Variables;
      report = request;
      // An empty variable list returns false, which ends the BulkWalk loop.
      return result.Count != 0;
    }
    #endregion

    /// <summary>
    /// Returns the prefix and factor for a scale code, or null for codes without an entry, such as
    /// 0 or 18. For example, code 8 gives milli and 1e-003, so a reading of 1500 is 1.5 base units.
    /// </summary>
    public static Tuple<string, double> GetSensorScaleValue(int variableValue)
    {
      return sensorScales.ContainsKey(variableValue) ? sensorScales[variableValue] : null;
    }

    /// <summary>
    /// Turns a script's type name into SnmpValueType, ignoring case, so "integer" and "INTEGER32"
    /// both give Integer32. Only the eight names listed are known and anything else throws; a null
    /// text throws NullReferenceException from ToUpperInvariant.
    /// </summary>
    public static SnmpValueType TextToSnmpValueType(string text)
    {
      switch (text.ToUpperInvariant())
      {
        case "INTEGER32": return SnmpValueType.Integer32;
        case "INTEGER": return SnmpValueType.Integer32;
        case "COUNTER32": return SnmpValueType.Counter32;
        case "GAUGE32": return SnmpValueType.Gauge32;
        case "OCTETSTRING": return SnmpValueType.OctetString;
        case "STRING": return SnmpValueType.OctetString;
        case "OID": return SnmpValueType.ObjectIdentifier;
        case "IPADDRESS": return SnmpValueType.IPAddress;
        default: throw new Exception("Script Parsing Error: '" + text + "' is not a valid indicator of the SNMP value type.");
      }
    }

    public static bool IsMatchOID(string oid, string oidPattern)
    {
      return IsMatchOID(oid, new string[] { oidPattern });
    }

    /// <summary>
    /// Returns true on the first pattern that matches. Leading dots are stripped from the OID and
    /// each pattern, so ".1.3.6" equals "1.3.6". A blank or null OID never matches, and an empty
    /// pattern list returns false.
    /// </summary>
    public static bool IsMatchOID(string oid, IEnumerable<string> patterns)
    {
      if (string.IsNullOrWhiteSpace(oid))
        return false;

      oid = Strings.TrimStart(oid, ".");
      foreach (var pattern in patterns)
      {
        bool found = false;
        var p = Strings.TrimStart(pattern, "."); /// OID always start with "."
        if (p.EndsWith("*"))
        {
          p = Strings.TrimEnd(p, "*");
          found = oid.StartsWith(p);
        }
        else
        {
          found = oid.Equals(p, StringComparison.Ordinal);
        }

        if (found)
          return true;
      }
      return false;
    }
  }
}
