/*
 * Encrypts strings with RC2 under a 128-bit key that is the MD5 hash of a passphrase, and decrypts
 * them back. After construction, the caller sets the passphrase through either string property,
 * since both write the same field. The caller then calls SetupKey, which hashes the key bytes,
 * installs the digest as the RC2 key and records the provider's IV. EncryptString uses that key
 * and IV. DecryptToString takes the IV as an argument, so the InitializationVector value must
 * travel with the ciphertext.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CryptoServices
{
    public class QuaveVikCrypto
    {
        private byte[] m_SymKeyData  = new byte[] { 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private string m_SymString = null;
        public string SymmetricKey
        {
            set { m_SymString = value; }
            get { return m_SymString; }
        }

        private byte[] m_MD5Key = new byte[16];
        const int m_MD5KeySizeBits = 128;

        private RC2CryptoServiceProvider m_RC2Crypto;
        private byte[] m_IVkey;


        private const int BufferSize = 256;

        /// <summary>
        /// Both key sizes are 128 bits so that they match the 16-byte MD5 digest assigned in
        /// SetupKey.
        /// </summary>
        public QuaveVikCrypto()
        {
            m_RC2Crypto = new RC2CryptoServiceProvider();
            m_RC2Crypto.KeySize = m_MD5KeySizeBits;
            m_RC2Crypto.EffectiveKeySize = m_MD5KeySizeBits;
        }

        public void SetupKey()
        {
            Encoding theEncoding = Encoding.UTF8;
            // If no passphrase was set, the field's initial bytes are hashed instead.
            if (m_SymString != null)
                m_SymKeyData = theEncoding.GetBytes(m_SymString);

            MD5 md5 = new MD5CryptoServiceProvider();
            m_MD5Key = md5.ComputeHash(m_SymKeyData);

            m_RC2Crypto.Key = m_MD5Key;

            // Reading IV returns the provider's IV, generating one if none exists yet. It is kept
            // so callers can hand it to DecryptToString.
            m_IVkey = m_RC2Crypto.IV;

        }
        public byte[] EncryptString(string sourceData)
        {
            byte[] encryptedData;
            ICryptoTransform icryptoTransform = m_RC2Crypto.CreateEncryptor();
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, icryptoTransform, CryptoStreamMode.Write);
            // Encoding.ASCII turns any character outside that range into '?'.
            byte[] sourceDataArray = System.Text.Encoding.ASCII.GetBytes(sourceData);
            cryptoStream.Write(sourceDataArray, 0, sourceDataArray.Length);
            // FlushFinalBlock pads and writes the last block. Without it, the final bytes would be
            // missing from memoryStream.
            cryptoStream.FlushFinalBlock();
            encryptedData = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();
            return encryptedData;
        }

        public string DecryptToString(byte[] encrypted, byte[] ivKey)
        {
            ICryptoTransform icryptoTransform = m_RC2Crypto.CreateDecryptor(m_RC2Crypto.Key, ivKey);
            MemoryStream memoryStream = new MemoryStream(encrypted);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, icryptoTransform, CryptoStreamMode.Read);
            // A single Read fills at most 256 bytes. The string always has 256 characters, and
            // positions left zero decode as NUL characters.
            byte[] asciiByteArray = new byte[BufferSize];
            cryptoStream.Read(asciiByteArray, 0, BufferSize);
            String asciiString = System.Text.Encoding.ASCII.GetString(asciiByteArray);
            memoryStream.Close();
            cryptoStream.Close();
            return asciiString;
        }

        public byte[] InitializationVector
        {
            get
            {
                return m_IVkey;
            }
        }

        public string SymKey
        {
            set { m_SymString = value; }
            get { return m_SymString; }
        }


    }
}
