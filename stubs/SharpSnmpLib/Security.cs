// Stand-in for Lextm.SharpSnmpLib, written for this project (the library is served by no
// registry). User-based Security Model pieces: HMAC-MD5-96 and HMAC-SHA-96 with
// password-to-key localisation (RFC 3414), DES-CBC (RFC 3414 8.1) and AES-128-CFB (RFC 3826).
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;

namespace Lextm.SharpSnmpLib.Security
{
    /// <summary>
    /// The library's interface declares key and digest members; this one declares none, and the
    /// providers here work through IAuth instead.
    /// </summary>
    public interface IAuthenticationProvider { }

    /// <summary>
    /// The library's interface declares encryption, decryption and the authentication provider it
    /// uses; this one declares none, and the providers here work through IPriv.
    /// </summary>
    public interface IPrivacyProvider { }

    /// <summary>What an authentication protocol gives the message processing.</summary>
    internal interface IAuth
    {
        byte[] Passphrase { get; }
        HashAlgorithm CreateHash();
        HMAC CreateHmac(byte[] key);
    }

    /// <summary>What a privacy protocol gives the message processing.</summary>
    internal interface IPriv
    {
        /// <summary>Null for noAuthNoPriv.</summary>
        IAuth Auth { get; }
        bool Encrypts { get; }
        byte[] Encrypt(byte[] plain, byte[] engineId, int boots, int time, out byte[] privParameters);
        byte[] Decrypt(byte[] cipher, byte[] engineId, int boots, int time, byte[] privParameters);
    }

    internal static class Usm
    {
        internal const int MacLength = 12;

        /// <summary>Ku per protocol and password: hashing a megabyte for every message would slow walks.</summary>
        static readonly ConcurrentDictionary<string, byte[]> UserKeys = new ConcurrentDictionary<string, byte[]>();

        /// <summary>RFC 3414 A.2: hash one megabyte of the repeated password (Ku), then localise
        /// it with the engine id: H(Ku | engineID | Ku).</summary>
        internal static byte[] LocalizedKey(IAuth auth, byte[] password, byte[] engineId)
        {
            if (password == null || password.Length == 0)
                throw new ArgumentException("An empty SNMPv3 password cannot make a key.");
            var ku = UserKeys.GetOrAdd(auth.GetType().Name + ":" + Convert.ToBase64String(password), _ =>
            {
                using (var hash = auth.CreateHash())
                {
                    var block = new byte[64];
                    int index = 0;
                    for (int count = 0; count < 1048576; count += 64)
                    {
                        for (int i = 0; i < 64; i++)
                            block[i] = password[index++ % password.Length];
                        hash.TransformBlock(block, 0, 64, null, 0);
                    }
                    hash.TransformFinalBlock(block, 0, 0);
                    return hash.Hash;
                }
            });
            using (var hash = auth.CreateHash())
                return hash.ComputeHash(ku.Concat(engineId).Concat(ku).ToArray());
        }

        /// <summary>The first 12 octets of the HMAC over the whole message.</summary>
        internal static byte[] Mac(IAuth auth, byte[] engineId, byte[] message)
        {
            using (var hmac = auth.CreateHmac(LocalizedKey(auth, auth.Passphrase, engineId)))
                return hmac.ComputeHash(message).Take(MacLength).ToArray();
        }

        internal static byte[] BigEndian(long value, int size)
        {
            var bytes = new byte[size];
            for (int i = size - 1; i >= 0; i--, value >>= 8)
                bytes[i] = (byte)value;
            return bytes;
        }

        internal static IAuth Require(IAuthenticationProvider auth) =>
            auth as IAuth ?? throw new ArgumentException("Privacy needs an authentication provider.", nameof(auth));
    }

    public sealed class MD5AuthenticationProvider : IAuthenticationProvider, IAuth
    {
        readonly byte[] _passphrase;
        public MD5AuthenticationProvider(OctetString phrase) { _passphrase = phrase.GetRaw(); }
        byte[] IAuth.Passphrase => _passphrase;
        HashAlgorithm IAuth.CreateHash() => MD5.Create();
        HMAC IAuth.CreateHmac(byte[] key) => new HMACMD5(key);
    }

    public sealed class SHA1AuthenticationProvider : IAuthenticationProvider, IAuth
    {
        readonly byte[] _passphrase;
        public SHA1AuthenticationProvider(OctetString phrase) { _passphrase = phrase.GetRaw(); }
        byte[] IAuth.Passphrase => _passphrase;
        HashAlgorithm IAuth.CreateHash() => SHA1.Create();
        HMAC IAuth.CreateHmac(byte[] key) => new HMACSHA1(key);
    }

    /// <summary>No encryption: authNoPriv with an authentication provider, noAuthNoPriv as DefaultPair.</summary>
    public sealed class DefaultPrivacyProvider : IPrivacyProvider, IPriv
    {
        public static readonly DefaultPrivacyProvider DefaultPair = new DefaultPrivacyProvider();

        readonly IAuth _auth;

        DefaultPrivacyProvider() { }

        public DefaultPrivacyProvider(IAuthenticationProvider auth) { _auth = Usm.Require(auth); }

        IAuth IPriv.Auth => _auth;
        bool IPriv.Encrypts => false;
        byte[] IPriv.Encrypt(byte[] plain, byte[] engineId, int boots, int time, out byte[] privParameters)
        {
            privParameters = new byte[0];
            return plain;
        }
        byte[] IPriv.Decrypt(byte[] cipher, byte[] engineId, int boots, int time, byte[] privParameters) => cipher;
    }

    /// <summary>CBC-DES: key and pre-IV from the localised privacy key, salt = engine boots + counter.</summary>
    public sealed class DESPrivacyProvider : IPrivacyProvider, IPriv
    {
        static int _salt = new Random().Next();
        readonly byte[] _phrase;
        readonly IAuth _auth;

        public DESPrivacyProvider(OctetString phrase, IAuthenticationProvider auth)
        {
            _phrase = phrase.GetRaw();
            _auth = Usm.Require(auth);
        }

        IAuth IPriv.Auth => _auth;
        bool IPriv.Encrypts => true;

        ICryptoTransform Transform(byte[] engineId, byte[] salt, bool encrypt)
        {
            var key = Usm.LocalizedKey(_auth, _phrase, engineId);
            var iv = new byte[8];
            for (int i = 0; i < 8; i++)
                iv[i] = (byte)(key[8 + i] ^ salt[i]);
            using (var des = DES.Create())
            {
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.None;
                var desKey = key.Take(8).ToArray();
                return encrypt ? des.CreateEncryptor(desKey, iv) : des.CreateDecryptor(desKey, iv);
            }
        }

        byte[] IPriv.Encrypt(byte[] plain, byte[] engineId, int boots, int time, out byte[] privParameters)
        {
            privParameters = Usm.BigEndian(boots, 4).Concat(Usm.BigEndian(Interlocked.Increment(ref _salt), 4)).ToArray();
            var padded = new byte[(plain.Length + 7) / 8 * 8];
            Array.Copy(plain, padded, plain.Length);
            using (var t = Transform(engineId, privParameters, true))
                return t.TransformFinalBlock(padded, 0, padded.Length);
        }

        byte[] IPriv.Decrypt(byte[] cipher, byte[] engineId, int boots, int time, byte[] privParameters)
        {
            if (privParameters.Length != 8 || cipher.Length % 8 != 0)
                throw new SnmpException("Bad DES encrypted PDU.");
            using (var t = Transform(engineId, privParameters, false))
                return t.TransformFinalBlock(cipher, 0, cipher.Length);
        }
    }

    /// <summary>AES-128 in CFB-128 mode: IV = engine boots | engine time | 64-bit salt.</summary>
    public sealed class AESPrivacyProvider : IPrivacyProvider, IPriv
    {
        static long _salt = new Random().Next();
        readonly byte[] _phrase;
        readonly IAuth _auth;

        public AESPrivacyProvider(OctetString phrase, IAuthenticationProvider auth)
        {
            _phrase = phrase.GetRaw();
            _auth = Usm.Require(auth);
        }

        IAuth IPriv.Auth => _auth;
        bool IPriv.Encrypts => true;

        /// <summary>CFB-128 from the block cipher: C_i = P_i xor E(C_i-1), C_0 = IV.</summary>
        byte[] Cfb(byte[] input, byte[] engineId, int boots, int time, byte[] salt, bool encrypt)
        {
            var key = Usm.LocalizedKey(_auth, _phrase, engineId).Take(16).ToArray();
            var feedback = Usm.BigEndian(boots, 4).Concat(Usm.BigEndian(time, 4)).Concat(salt).ToArray();
            var output = new byte[input.Length];
            var stream = new byte[16];
            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                using (var e = aes.CreateEncryptor(key, new byte[16]))
                {
                    for (int offset = 0; offset < input.Length; offset += 16)
                    {
                        e.TransformBlock(feedback, 0, 16, stream, 0);
                        int n = Math.Min(16, input.Length - offset);
                        for (int i = 0; i < n; i++)
                            output[offset + i] = (byte)(input[offset + i] ^ stream[i]);
                        Array.Copy(encrypt ? output : input, offset, feedback, 0, n);
                    }
                }
            }
            return output;
        }

        byte[] IPriv.Encrypt(byte[] plain, byte[] engineId, int boots, int time, out byte[] privParameters)
        {
            privParameters = Usm.BigEndian(Interlocked.Increment(ref _salt), 8);
            return Cfb(plain, engineId, boots, time, privParameters, true);
        }

        byte[] IPriv.Decrypt(byte[] cipher, byte[] engineId, int boots, int time, byte[] privParameters)
        {
            if (privParameters.Length != 8)
                throw new SnmpException("Bad AES privacy parameters.");
            return Cfb(cipher, engineId, boots, time, privParameters, false);
        }
    }
}
