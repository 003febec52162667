// Stand-in for Lextm.SharpSnmpLib, written for this project (the library is served by no
// registry). SNMP data types as the project's callers use them; BER forms from RFC 1157/3416.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace Lextm.SharpSnmpLib
{
    /// <summary>Type codes; the values are the BER tags of the types and PDUs.</summary>
    public enum SnmpType
    {
        Integer32 = 0x02,
        OctetString = 0x04,
        Null = 0x05,
        ObjectIdentifier = 0x06,
        IPAddress = 0x40,
        Counter32 = 0x41,
        Gauge32 = 0x42,
        TimeTicks = 0x43,
        Opaque = 0x44,
        Counter64 = 0x46,
        NoSuchObject = 0x80,
        NoSuchInstance = 0x81,
        EndOfMibView = 0x82,
        GetRequestPdu = 0xA0,
        GetNextRequestPdu = 0xA1,
        ResponsePdu = 0xA2,
        SetRequestPdu = 0xA3,
        GetBulkRequestPdu = 0xA5,
        ReportPdu = 0xA8,
        Unknown = 0xFFFF,
    }

    /// <summary>error-status values of RFC 3416.</summary>
    public enum ErrorCode
    {
        NoError = 0,
        TooBig = 1,
        NoSuchName = 2,
        BadValue = 3,
        ReadOnly = 4,
        GenericError = 5,
        NoAccess = 6,
        WrongType = 7,
        WrongLength = 8,
        WrongEncoding = 9,
        WrongValue = 10,
        NoCreation = 11,
        InconsistentValue = 12,
        ResourceUnavailable = 13,
        CommitFailed = 14,
        UndoFailed = 15,
        AuthorizationError = 16,
        NotWritable = 17,
        InconsistentName = 18,
    }

    public interface ISnmpData
    {
        SnmpType TypeCode { get; }
    }

    public class SnmpException : Exception
    {
        public SnmpException() { }
        public SnmpException(string message) : base(message) { }
        public SnmpException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class Integer32 : ISnmpData
    {
        readonly int _value;
        public Integer32(int value) { _value = value; }
        public SnmpType TypeCode => SnmpType.Integer32;
        public int ToInt32() => _value;
        public override string ToString() => _value.ToString(CultureInfo.InvariantCulture);
    }

    public static class Integer32Extension
    {
        public static ErrorCode ToErrorCode(this Integer32 status) => (ErrorCode)status.ToInt32();
    }

    public sealed class Counter32 : ISnmpData
    {
        internal readonly uint Value;
        public Counter32(long value) { Value = Marker.ToUInt32(value); }
        public SnmpType TypeCode => SnmpType.Counter32;
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class Gauge32 : ISnmpData
    {
        internal readonly uint Value;
        public Gauge32(long value) { Value = Marker.ToUInt32(value); }
        public SnmpType TypeCode => SnmpType.Gauge32;
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>Hundredths of a second.</summary>
    public sealed class TimeTicks : ISnmpData
    {
        internal readonly uint Value;
        public TimeTicks(uint value) { Value = value; }
        public SnmpType TypeCode => SnmpType.TimeTicks;
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class Counter64 : ISnmpData
    {
        internal readonly ulong Value;
        public Counter64(ulong value) { Value = value; }
        public SnmpType TypeCode => SnmpType.Counter64;
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>IpAddress: four octets.</summary>
    public sealed class IP : ISnmpData
    {
        internal readonly byte[] Bytes;
        public IP(string address)
        {
            var bytes = IPAddress.Parse(address).GetAddressBytes();
            if (bytes.Length != 4)
                throw new ArgumentException("IpAddress must be an IPv4 address.", nameof(address));
            Bytes = bytes;
        }
        internal IP(byte[] bytes) { Bytes = bytes; }
        public SnmpType TypeCode => SnmpType.IPAddress;
        public override string ToString() => new IPAddress(Bytes).ToString();
    }

    public sealed class OctetString : ISnmpData
    {
        readonly byte[] _raw;
        public OctetString(string text) : this(Encoding.UTF8.GetBytes(text ?? string.Empty)) { }
        public OctetString(byte[] raw) { _raw = (byte[])raw.Clone(); }
        public SnmpType TypeCode => SnmpType.OctetString;
        public byte[] GetRaw() => (byte[])_raw.Clone();
        internal byte[] Raw => _raw;
        public string ToHexString() => string.Concat(_raw.Select(b => b.ToString("X2", CultureInfo.InvariantCulture)));
        public override string ToString() => Encoding.UTF8.GetString(_raw);
    }

    /// <summary>
    /// An OID in dotted form ("1.3.6.1.2.1", a leading dot is allowed). Equality and ordering
    /// compare the arcs one by one (lexicographic order, as GETNEXT walks the tree).
    /// </summary>
    public sealed class ObjectIdentifier : ISnmpData
    {
        internal readonly uint[] Arcs;

        public ObjectIdentifier(string text)
        {
            if (text == null)
                throw new ArgumentNullException(nameof(text));
            var trimmed = text.Trim().TrimStart('.');
            if (trimmed.Length == 0)
                throw new ArgumentException("Empty OID.", nameof(text));
            Arcs = trimmed.Split('.').Select(a => uint.Parse(a, NumberStyles.None, CultureInfo.InvariantCulture)).ToArray();
        }

        internal ObjectIdentifier(uint[] arcs) { Arcs = arcs; }

        public SnmpType TypeCode => SnmpType.ObjectIdentifier;

        public override string ToString() => string.Join(".", Arcs.Select(a => a.ToString(CultureInfo.InvariantCulture)));

        static int Compare(ObjectIdentifier a, ObjectIdentifier b)
        {
            int n = Math.Min(a.Arcs.Length, b.Arcs.Length);
            for (int i = 0; i < n; i++)
            {
                if (a.Arcs[i] != b.Arcs[i])
                    return a.Arcs[i] < b.Arcs[i] ? -1 : 1;
            }
            return a.Arcs.Length.CompareTo(b.Arcs.Length);
        }

        public override bool Equals(object obj) => obj is ObjectIdentifier other && Compare(this, other) == 0;

        public override int GetHashCode() => Arcs.Aggregate(17, (h, a) => unchecked(h * 31 + (int)a));

        public static bool operator ==(ObjectIdentifier left, ObjectIdentifier right)
        {
            if (ReferenceEquals(left, right))
                return true;
            if (left is null || right is null)
                return false;
            return Compare(left, right) == 0;
        }

        public static bool operator !=(ObjectIdentifier left, ObjectIdentifier right) => !(left == right);

        public static bool operator <=(ObjectIdentifier left, ObjectIdentifier right) => Compare(left, right) <= 0;

        public static bool operator >=(ObjectIdentifier left, ObjectIdentifier right) => Compare(left, right) >= 0;
    }

    public sealed class Variable
    {
        public Variable(ObjectIdentifier id) : this(id, Marker.Null) { }

        public Variable(ObjectIdentifier id, ISnmpData data)
        {
            Id = id ?? throw new ArgumentNullException(nameof(id));
            Data = data ?? throw new ArgumentNullException(nameof(data));
        }

        public ObjectIdentifier Id { get; }
        public ISnmpData Data { get; }

        public override string ToString() => Id + " = " + Data;
    }

    /// <summary>
    /// Values without content (NULL, and the v2 exceptions noSuchObject, noSuchInstance and
    /// endOfMibView) and Opaque, which is kept as its raw bytes.
    /// </summary>
    internal sealed class Marker : ISnmpData
    {
        internal static readonly Marker Null = new Marker(SnmpType.Null, new byte[0]);
        internal readonly byte[] Content;
        internal Marker(SnmpType type, byte[] content) { TypeCode = type; Content = content; }
        public SnmpType TypeCode { get; }

        internal static uint ToUInt32(long value)
        {
            if (value < 0 || value > uint.MaxValue)
                throw new ArgumentOutOfRangeException(nameof(value));
            return (uint)value;
        }

        public override string ToString() => TypeCode == SnmpType.Opaque
            ? string.Concat(Content.Select(b => b.ToString("X2", CultureInfo.InvariantCulture)))
            : TypeCode.ToString();
    }
}
