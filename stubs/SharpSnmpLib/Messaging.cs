// Stand-in for Lextm.SharpSnmpLib, written for this project (the library is served by no
// registry). The manager side of SNMP as the project calls it: v1/v2c GET, GETNEXT, GETBULK and
// SET with a community, SNMPv3 requests after engine discovery, error and timeout exceptions.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Lextm.SharpSnmpLib.Security;

namespace Lextm.SharpSnmpLib.Messaging
{
    /// <summary>The msgVersion values: 0 for v1, 1 for v2c, 3 for v3.</summary>
    public enum VersionCode
    {
        V1 = 0,
        V2 = 1,
        V3 = 3,
    }

    public enum WalkMode
    {
        Default,
        WithinSubtree,
    }

    public interface ISnmpMessage { }

    public interface ISnmpPdu
    {
        Integer32 ErrorStatus { get; }
        IList<Variable> Variables { get; }
    }

    /// <summary>No answer came within the timeout.</summary>
    public sealed class TimeoutException : SnmpException
    {
        public TimeoutException(string message) : base(message) { }
    }

    /// <summary>The agent answered with an error status; Body is its answer when there is one.</summary>
    public sealed class ErrorException : SnmpException
    {
        public ErrorException(string message) : base(message) { }

        public ErrorException(string message, Exception inner) : base(message, inner) { }

        public ISnmpMessage Body { get; private set; }

        public static ErrorException Create(string message, IPAddress agent, ISnmpMessage body)
        {
            var pdu = body.Pdu();
            int index = pdu is Pdu p ? p.ErrorIndex.ToInt32() : 0;
            return new ErrorException($"{message}: agent {agent}, status {pdu.ErrorStatus.ToErrorCode()}, index {index}")
            {
                Body = body,
            };
        }
    }

    public static class SnmpMessageExtension
    {
        /// <summary>Sends the request and returns the agent's answer (a response or a report).</summary>
        public static ISnmpMessage GetResponse(this ISnmpMessage request, int timeout, IPEndPoint receiver) =>
            Packet.Of(request).Exchange(timeout, receiver).Wrap();

        public static ISnmpPdu Pdu(this ISnmpMessage message) => Packet.Of(message).Pdu;
    }

    public sealed class GetRequestMessage : ISnmpMessage, IPacket
    {
        readonly Packet _packet;
        Packet IPacket.Packet => _packet;

        public GetRequestMessage(VersionCode version, int messageId, int requestId, OctetString userName,
            IList<Variable> variables, IPrivacyProvider privacy, int maxMessageSize, ISnmpMessage report)
        {
            _packet = Packet.ForUser(version, messageId, userName, privacy, maxMessageSize, report,
                new Pdu(SnmpType.GetRequestPdu, requestId, 0, 0, variables));
        }
    }

    public sealed class SetRequestMessage : ISnmpMessage, IPacket
    {
        readonly Packet _packet;
        Packet IPacket.Packet => _packet;

        public SetRequestMessage(VersionCode version, int messageId, int requestId, OctetString userName,
            IList<Variable> variables, IPrivacyProvider privacy, int maxMessageSize, ISnmpMessage report)
        {
            _packet = Packet.ForUser(version, messageId, userName, privacy, maxMessageSize, report,
                new Pdu(SnmpType.SetRequestPdu, requestId, 0, 0, variables));
        }
    }

    public sealed class GetNextRequestMessage : ISnmpMessage, IPacket
    {
        readonly Packet _packet;
        Packet IPacket.Packet => _packet;

        public GetNextRequestMessage(int requestId, VersionCode version, OctetString community, IList<Variable> variables)
        {
            _packet = Packet.ForCommunity(version, community, new Pdu(SnmpType.GetNextRequestPdu, requestId, 0, 0, variables));
        }

        public GetNextRequestMessage(VersionCode version, int messageId, int requestId, OctetString userName,
            IList<Variable> variables, IPrivacyProvider privacy, int maxMessageSize, ISnmpMessage report)
        {
            _packet = Packet.ForUser(version, messageId, userName, privacy, maxMessageSize, report,
                new Pdu(SnmpType.GetNextRequestPdu, requestId, 0, 0, variables));
        }
    }

    public sealed class GetBulkRequestMessage : ISnmpMessage, IPacket
    {
        readonly Packet _packet;
        Packet IPacket.Packet => _packet;

        public GetBulkRequestMessage(int requestId, VersionCode version, OctetString community,
            int nonRepeaters, int maxRepetitions, IList<Variable> variables)
        {
            if (version == VersionCode.V1)
                throw new ArgumentException("GETBULK is not part of SNMPv1.", nameof(version));
            _packet = Packet.ForCommunity(version, community,
                new Pdu(SnmpType.GetBulkRequestPdu, requestId, nonRepeaters, maxRepetitions, variables));
        }

        public GetBulkRequestMessage(VersionCode version, int messageId, int requestId, OctetString userName,
            int nonRepeaters, int maxRepetitions, IList<Variable> variables, IPrivacyProvider privacy,
            int maxMessageSize, ISnmpMessage report)
        {
            _packet = Packet.ForUser(version, messageId, userName, privacy, maxMessageSize, report,
                new Pdu(SnmpType.GetBulkRequestPdu, requestId, nonRepeaters, maxRepetitions, variables));
        }
    }

    /// <summary>A Report PDU from the agent (discovery answer or a USM error).</summary>
    public sealed class ReportMessage : ISnmpMessage, IPacket
    {
        readonly Packet _packet;
        Packet IPacket.Packet => _packet;

        internal ReportMessage(Packet packet) { _packet = packet; }
    }

    /// <summary>A Response PDU from the agent.</summary>
    internal sealed class ResponseMessage : ISnmpMessage, IPacket
    {
        readonly Packet _packet;
        Packet IPacket.Packet => _packet;

        internal ResponseMessage(Packet packet) { _packet = packet; }
    }

    /// <summary>SNMPv3 engine discovery (RFC 3414 4).</summary>
    public sealed class Discovery
    {
        readonly Packet _packet;

        internal Discovery(int messageId, int requestId, SnmpType type)
        {
            _packet = Packet.ForDiscovery(messageId, requestId, type);
        }

        public ReportMessage GetResponse(int timeout, IPEndPoint receiver)
        {
            var reply = _packet.Exchange(timeout, receiver);
            if (reply.Pdu.Type != SnmpType.ReportPdu)
                throw new SnmpException("The agent answered the discovery without a report.");
            return new ReportMessage(reply);
        }
    }

    public static class Messenger
    {
        static int _requestId = new Random().Next(1, int.MaxValue / 2);
        static int _messageId = new Random().Next(1, int.MaxValue / 2);

        public static int NextRequestId => Next(ref _requestId);

        public static int NextMessageId => Next(ref _messageId);

        /// <summary>The largest UDP payload over IPv4.</summary>
        public static int MaxMessageSize => 65507;

        /// <summary>usmStatsNotInTimeWindows.0</summary>
        public static ObjectIdentifier NotInTimeWindow { get; } = new ObjectIdentifier("1.3.6.1.6.3.15.1.1.2.0");

        static int Next(ref int counter)
        {
            int value = Interlocked.Increment(ref counter) & int.MaxValue;
            return value == 0 ? 1 : value;
        }

        /// <summary>v1/v2c GET; an error status in the answer throws ErrorException.</summary>
        public static IList<Variable> Get(VersionCode version, IPEndPoint endpoint, OctetString community,
            IList<Variable> variables, int timeout) =>
            Exchange(SnmpType.GetRequestPdu, version, endpoint, community, variables, timeout);

        /// <summary>v1/v2c SET; an error status in the answer throws ErrorException.</summary>
        public static IList<Variable> Set(VersionCode version, IPEndPoint endpoint, OctetString community,
            IList<Variable> variables, int timeout) =>
            Exchange(SnmpType.SetRequestPdu, version, endpoint, community, variables, timeout);

        static IList<Variable> Exchange(SnmpType type, VersionCode version, IPEndPoint endpoint, OctetString community,
            IList<Variable> variables, int timeout)
        {
            var request = Packet.ForCommunity(version, community, new Pdu(type, NextRequestId, 0, 0, variables));
            var reply = request.Exchange(timeout, endpoint);
            if (reply.Pdu.ErrorStatus.ToInt32() != 0)
                throw ErrorException.Create("error in response", endpoint.Address, reply.Wrap());
            return reply.Pdu.Variables;
        }

        /// <summary>Text for the report OIDs of RFC 3414 (usmStats) and RFC 3412 (snmpMPDStats).</summary>
        public static string GetErrorMessage(ObjectIdentifier id)
        {
            switch (id?.ToString())
            {
                case "1.3.6.1.6.3.15.1.1.1.0": return "unsupported security level";
                case "1.3.6.1.6.3.15.1.1.2.0": return "not in time window";
                case "1.3.6.1.6.3.15.1.1.3.0": return "unknown user name";
                case "1.3.6.1.6.3.15.1.1.4.0": return "unknown engine ID";
                case "1.3.6.1.6.3.15.1.1.5.0": return "wrong digest (authentication failure)";
                case "1.3.6.1.6.3.15.1.1.6.0": return "decryption error";
                case "1.3.6.1.6.3.11.2.1.1.0": return "unknown security model";
                case "1.3.6.1.6.3.11.2.1.2.0": return "invalid message";
                case "1.3.6.1.6.3.11.2.1.3.0": return "unknown PDU handler";
                default: return "unknown report " + id;
            }
        }

        public static Discovery GetNextDiscovery(SnmpType type) => new Discovery(NextMessageId, NextRequestId, type);
    }
}
