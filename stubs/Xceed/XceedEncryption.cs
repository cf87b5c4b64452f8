// Stand-in for the Xceed Encryption ActiveX objects (XceedEncryptionLib): Rijndael and Twofish block ciphers from
// BouncyCastle, the secret key derived from a pass phrase by the SHA hashing method. The cipher text travels as
// Base64 text, an init vector in front of it in chained-block mode. No served package has HAVAL, so the Haval
// hashing method refuses to derive a key. It holds no licence key, so License refuses every key and Encrypt/Decrypt
// then throw, as an unlicensed Xceed Encryption does.
using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace XceedEncryptionLib
{
    public enum EXEEncryptionMode
    {
        emoFreeBlocks = 0,
        emoChainedBlocks = 1,
    }

    public enum EXEPaddingMethod
    {
        epmFIPS81 = 0,
        epmRFC1423 = 1,
    }

    public abstract class XceedHashingMethod
    {
        public short HashSize { get; set; }

        public abstract byte[] Hash(byte[] data);
    }

    public class XceedSHAHashingMethod : XceedHashingMethod
    {
        public override byte[] Hash(byte[] data)
        {
            using (var sha = HashSize == 160 ? (HashAlgorithm)SHA1.Create() : HashSize == 384 ? SHA384.Create() : HashSize == 512 ? (HashAlgorithm)SHA512.Create() : SHA256.Create())
            {
                return sha.ComputeHash(data);
            }
        }
    }

    public class XceedHavalHashingMethod : XceedHashingMethod
    {
        public override byte[] Hash(byte[] data)
        {
            throw new NotSupportedException("HAVAL hashing is not available");
        }
    }

    public abstract class XceedEncryptionMethod
    {
        private byte[] _key;
        private byte[] _iv;

        public XceedHashingMethod HashingMethod { get; set; }

        public EXEEncryptionMode EncryptionMode { get; set; }

        public EXEPaddingMethod PaddingMethod { get; set; }

        protected abstract IBlockCipher CreateEngine();

        /// <summary>The key is the pass phrase's hash (of its UTF-16 bytes), cut to keySize bits.</summary>
        public void SetSecretKeyFromPassPhrase(string passPhrase, short keySize)
        {
            var hash = HashingMethod.Hash(Encoding.Unicode.GetBytes(passPhrase));
            _key = new byte[Math.Min(keySize / 8, hash.Length)];
            Array.Copy(hash, _key, _key.Length);
        }

        public void SetRandomInitVector()
        {
            _iv = new byte[CreateEngine().GetBlockSize()];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(_iv);
            }
        }

        internal byte[] Run(byte[] data, bool encrypt)
        {
            var engine = CreateEngine();
            var blockSize = engine.GetBlockSize();
            var chained = EncryptionMode == EXEEncryptionMode.emoChainedBlocks;
            var offset = 0;
            var iv = _iv ?? new byte[blockSize];
            if (chained && !encrypt)
            {
                iv = new byte[blockSize];
                Array.Copy(data, iv, blockSize);
                offset = blockSize;
            }
            var cipher = new PaddedBufferedBlockCipher(chained ? (IBlockCipher)new CbcBlockCipher(engine) : engine,
                PaddingMethod == EXEPaddingMethod.epmRFC1423 ? (IBlockCipherPadding)new Pkcs7Padding() : new ISO10126d2Padding());
            var key = new KeyParameter(_key);
            cipher.Init(encrypt, chained ? (ICipherParameters)new ParametersWithIV(key, iv) : key);
            var result = cipher.DoFinal(data, offset, data.Length - offset);
            if (chained && encrypt)
            {
                var withIv = new byte[blockSize + result.Length];
                Array.Copy(iv, withIv, blockSize);
                Array.Copy(result, 0, withIv, blockSize, result.Length);
                result = withIv;
            }
            return result;
        }
    }

    public class XceedRijndaelEncryptionMethod : XceedEncryptionMethod
    {
        protected override IBlockCipher CreateEngine()
        {
            return new RijndaelEngine(128);
        }
    }

    public class XceedTwofishEncryptionMethod : XceedEncryptionMethod
    {
        protected override IBlockCipher CreateEngine()
        {
            return new TwofishEngine();
        }
    }

    public class XceedEncryption
    {
        private bool _licensed;

        public XceedEncryptionMethod EncryptionMethod { get; set; }

        public bool License(string license)
        {
            _licensed = false;
            return _licensed;
        }

        /// <summary>A string source is encrypted as its UTF-16 bytes; the cipher comes back as Base64 text.</summary>
        public string Encrypt(ref object vaSource, bool bEndOfData)
        {
            CheckLicense();
            var source = vaSource as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(vaSource));
            return Convert.ToBase64String(EncryptionMethod.Run(source, true));
        }

        public string Decrypt(ref object vaSource, bool bEndOfData)
        {
            CheckLicense();
            return Encoding.Unicode.GetString(EncryptionMethod.Run(Convert.FromBase64String(Convert.ToString(vaSource)), false));
        }

        private void CheckLicense()
        {
            if (!_licensed)
            {
                throw new InvalidOperationException("The component is not licensed");
            }
        }
    }
}
