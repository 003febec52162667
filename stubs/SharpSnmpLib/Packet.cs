// Stand-in for Lextm.SharpSnmpLib, written for this project (the library is served by no
// registry). Message encoding and decoding (RFC 1157, 3416, 3412, 3414) and the UDP exchange.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Lextm.SharpSnmpLib.Security;

namespace Lextm.SharpSnmpLib.Messaging
{
    internal interface IPacket
    {
        Packet Packet { get; }
    }

    internal sealed class Pdu : ISnmpPdu
    {
        internal Pdu(SnmpType type, int requestId, int errorStatus, int errorIndex, IList<Variable> variables)
        {
            Type = type;
            RequestId = requestId;
            ErrorStatus = new Integer32(errorStatus);
            ErrorIndex = new Integer32(errorIndex);
            Variables = variables ?? throw new ArgumentNullException(nameof(variables));
        }

        internal SnmpType Type { get; }
        internal int RequestId { get; }
        /// <summary>For GETBULK: non-repeaters.</summary>
        public Integer32 ErrorStatus { get; }
        /// <summary>For GETBULK: max-repetitions.</summary>
        internal Integer32 ErrorIndex { get; }
        public IList<Variable> Variables { get; }

        internal byte[] Encode() => Ber.Tlv((byte)Type,
            Ber.Integer(RequestId), Ber.Integer(ErrorStatus.ToInt32()), Ber.Integer(ErrorIndex.ToInt32()),
            Ber.Tlv(Ber.Sequence, Variables.Select(v => Ber.Tlv(Ber.Sequence, Ber.Oid(v.Id), Ber.Data(v.Data))).ToArray()));

        internal static Pdu Decode(BerReader reader)
        {
            var type = (SnmpType)reader.PeekTag();
            var pdu = reader.Enter((byte)type);
            int requestId = (int)pdu.ReadInteger();
            int status = (int)pdu.ReadInteger();
            int index = (int)pdu.ReadInteger();
            var list = pdu.Enter(Ber.Sequence);
            var variables = new List<Variable>();
            while (list.More)
            {
                var binding = list.Enter(Ber.Sequence);
                variables.Add(new Variable(binding.ReadOid(), binding.ReadData()));
            }
            return new Pdu(type, requestId, status, index, variables);
        }
    }

    /// <summary>One SNMP message: community based (v1, v2c) or SNMPv3 with USM.</summary>
    internal sealed class Packet
    {
        const byte AuthFlag = 1, PrivFlag = 2, ReportableFlag = 4;

        internal VersionCode Version;
        /// <summary>The community (v1, v2c) or the USM user name (v3).</summary>
        internal byte[] Community = new byte[0];
        internal int MessageId;
        internal int MaxSize = Messenger.MaxMessageSize;
        internal byte Flags;
        internal byte[] EngineId = new byte[0];
        internal int Boots;
        internal int Time;
        /// <summary>When Time was the agent's time (sent or received).</summary>
        internal DateTime Stamp = DateTime.UtcNow;
        internal byte[] ContextEngineId = new byte[0];
        internal byte[] ContextName = new byte[0];
        internal IPriv Privacy;
        internal Pdu Pdu;

        int Id => Version == VersionCode.V3 ? MessageId : Pdu.RequestId;

        internal static Packet Of(ISnmpMessage message) =>
            (message as IPacket)?.Packet ?? throw new ArgumentException("Unsupported message object.", nameof(message));

        internal static Packet ForCommunity(VersionCode version, OctetString community, Pdu pdu)
        {
            if (version == VersionCode.V3)
                throw new ArgumentException("SNMPv3 needs a user and a privacy provider.", nameof(version));
            return new Packet { Version = version, Community = community.GetRaw(), Pdu = pdu };
        }

        /// <summary>An SNMPv3 request addressed with the engine id, boots and time that the report
        /// (a Report from the agent, or an earlier request) carries; the time moves on with the clock.</summary>
        internal static Packet ForUser(VersionCode version, int messageId, OctetString user, IPrivacyProvider privacy,
            int maxSize, ISnmpMessage report, Pdu pdu)
        {
            if (version != VersionCode.V3)
                throw new ArgumentException("Only SNMPv3 messages take a user and a privacy provider.", nameof(version));
            var priv = privacy as IPriv ?? throw new ArgumentException("Unsupported privacy provider.", nameof(privacy));
            var known = Of(report ?? throw new ArgumentNullException(nameof(report)));
            return new Packet
            {
                Version = version,
                MessageId = messageId,
                MaxSize = maxSize,
                Community = user.GetRaw(),
                Flags = (byte)(ReportableFlag | (priv.Auth != null ? AuthFlag : 0) | (priv.Encrypts ? PrivFlag : 0)),
                EngineId = known.EngineId,
                Boots = known.Boots,
                Time = known.Time + (int)(DateTime.UtcNow - known.Stamp).TotalSeconds,
                ContextEngineId = known.EngineId,
                Privacy = priv,
                Pdu = pdu,
            };
        }

        /// <summary>RFC 3414 4: an unauthenticated request with no engine id or user; the agent
        /// answers with a Report that carries its engine id, boots and time.</summary>
        internal static Packet ForDiscovery(int messageId, int requestId, SnmpType type) => new Packet
        {
            Version = VersionCode.V3,
            MessageId = messageId,
            Flags = ReportableFlag,
            Privacy = (IPriv)DefaultPrivacyProvider.DefaultPair,
            Pdu = new Pdu(type, requestId, 0, 0, new List<Variable>()),
        };

        internal ISnmpMessage Wrap() => Pdu.Type == SnmpType.ReportPdu ? new ReportMessage(this) : (ISnmpMessage)new ResponseMessage(this);

        internal byte[] Encode()
        {
            var pdu = Pdu.Encode();
            if (Version != VersionCode.V3)
                return Ber.Tlv(Ber.Sequence, Ber.Integer((int)Version), Ber.Octets(Community), pdu);

            var scoped = Ber.Tlv(Ber.Sequence, Ber.Octets(ContextEngineId), Ber.Octets(ContextName), pdu);
            var privParameters = new byte[0];
            var data = (Flags & PrivFlag) != 0
                ? Ber.Octets(Privacy.Encrypt(scoped, EngineId, Boots, Time, out privParameters))
                : scoped;
            bool auth = (Flags & AuthFlag) != 0;
            var privOctets = Ber.Octets(privParameters);
            var security = Ber.Tlv(Ber.Sequence, Ber.Octets(EngineId), Ber.Integer(Boots), Ber.Integer(Time),
                Ber.Octets(Community), Ber.Octets(new byte[auth ? Usm.MacLength : 0]), privOctets);
            var header = Ber.Tlv(Ber.Sequence, Ber.Integer(MessageId), Ber.Integer(MaxSize), Ber.Octets(new[] { Flags }), Ber.Integer(3));
            var whole = Ber.Tlv(Ber.Sequence, Ber.Integer(3), header, Ber.Octets(security), data);
            if (auth)
            {
                // The MAC is computed with msgAuthenticationParameters zeroed, then put in its place,
                // which lies just before msgPrivacyParameters and the data.
                var mac = Usm.Mac(Privacy.Auth, EngineId, whole);
                Array.Copy(mac, 0, whole, whole.Length - data.Length - privOctets.Length - Usm.MacLength, Usm.MacLength);
            }
            return whole;
        }

        /// <summary>Decodes a message; an SNMPv3 one is authenticated and decrypted with the
        /// privacy provider of the request it answers.</summary>
        internal static Packet Decode(byte[] bytes, IPriv privacy)
        {
            var message = new BerReader(bytes).Enter(Ber.Sequence);
            var p = new Packet { Version = (VersionCode)message.ReadInteger() };
            if (p.Version != VersionCode.V3)
            {
                p.Community = message.ReadOctets();
                p.Pdu = Pdu.Decode(message);
                return p;
            }

            var header = message.Enter(Ber.Sequence);
            p.MessageId = (int)header.ReadInteger();
            p.MaxSize = (int)header.ReadInteger();
            var flags = header.ReadOctets();
            if (flags.Length != 1 || header.ReadInteger() != 3)
                throw new SnmpException("Not a USM message.");
            p.Flags = flags[0];

            if (message.Read(out int securityStart, out int securityLength) != 0x04)
                throw new SnmpException("Bad msgSecurityParameters.");
            var security = new BerReader(bytes, securityStart, securityStart + securityLength).Enter(Ber.Sequence);
            p.EngineId = security.ReadOctets();
            p.Boots = (int)security.ReadInteger();
            p.Time = (int)security.ReadInteger();
            p.Community = security.ReadOctets();
            var mac = security.ReadOctets(out int macOffset);
            var privParameters = security.ReadOctets();
            p.Privacy = privacy;

            if ((p.Flags & AuthFlag) != 0)
            {
                if (privacy?.Auth == null || mac.Length != Usm.MacLength)
                    throw new SnmpException("Cannot authenticate the message.");
                var zeroed = (byte[])bytes.Clone();
                Array.Clear(zeroed, macOffset, mac.Length);
                if (!Usm.Mac(privacy.Auth, p.EngineId, zeroed).SequenceEqual(mac))
                    throw new SnmpException("Message authentication failed.");
            }

            BerReader scoped;
            if ((p.Flags & PrivFlag) != 0)
            {
                if (privacy == null || !privacy.Encrypts)
                    throw new SnmpException("Cannot decrypt the message.");
                var plain = privacy.Decrypt(message.ReadOctets(), p.EngineId, p.Boots, p.Time, privParameters);
                scoped = new BerReader(plain).Enter(Ber.Sequence);
            }
            else
            {
                scoped = message.Enter(Ber.Sequence);
            }
            p.ContextEngineId = scoped.ReadOctets();
            p.ContextName = scoped.ReadOctets();
            p.Pdu = Pdu.Decode(scoped);
            return p;
        }

        /// <summary>Sends the message and waits for the answer with the same request id (v1, v2c)
        /// or message id (v3). Datagrams that do not decode or authenticate are dropped, as the
        /// RFCs say. A timeout of 0 or less waits without end.</summary>
        internal Packet Exchange(int timeout, IPEndPoint receiver)
        {
            var bytes = Encode();
            var deadline = DateTime.UtcNow.AddMilliseconds(Math.Max(timeout, 0));
            using (var socket = new Socket(receiver.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
            {
                var any = receiver.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any;
                socket.Bind(new IPEndPoint(any, 0));
                socket.SendTo(bytes, receiver);
                var buffer = new byte[65536];
                while (true)
                {
                    int wait = -1;
                    if (timeout > 0)
                    {
                        double left = (deadline - DateTime.UtcNow).TotalMilliseconds;
                        wait = left <= 0 ? 0 : (int)Math.Min(left * 1000, int.MaxValue);
                    }
                    if (wait == 0 || !socket.Poll(wait, SelectMode.SelectRead))
                        throw new TimeoutException($"No answer from {receiver} within {timeout} ms.");

                    EndPoint from = new IPEndPoint(any, 0);
                    int length;
                    try
                    {
                        length = socket.ReceiveFrom(buffer, ref from);
                    }
                    catch (SocketException)
                    {
                        continue;
                    }
                    Packet reply;
                    try
                    {
                        reply = Decode(buffer.Take(length).ToArray(), Privacy);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (reply.Version == Version && reply.Id == Id)
                        return reply;
                }
            }
        }
    }
}
