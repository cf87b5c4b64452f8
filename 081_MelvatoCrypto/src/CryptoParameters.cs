/*
 * Holds an AES key and IV and packs them into one array, key first, so they can be RSA-encrypted
 * together and split apart after decryption.
 */
using System.Security.Cryptography;

namespace Melvato.Crypto
{
    public class CryptoParameters
    {
        public byte[] Key { get; set; }

        public byte[] IV { get; set; }

        public CryptoParameters()
        {
        }

        public CryptoParameters(SymmetricAlgorithm algorithm)
            : this(algorithm.Key, algorithm.IV)
        {
        }

        public CryptoParameters(byte[] key, byte[] iv)
        {
            Key = key;
            IV = iv;
        }

        /// <summary>
        /// Key bytes then IV bytes, so a 32-byte key and a 16-byte IV give 48 bytes. Both arrays
        /// must be set.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] result = new byte[Key.Length + IV.Length];
            System.Buffer.BlockCopy(Key, 0, result, 0, Key.Length);
            System.Buffer.BlockCopy(IV, 0, result, Key.Length, IV.Length);

            return result;
        }

        /// <summary>
        /// Treats the last 16 bytes as the IV and everything before them as the key, so 48 bytes
        /// give a 32-byte key. Input shorter than 16 bytes fails when the key array is sized.
        /// </summary>
        public static CryptoParameters FromBytes(byte[] bytes)
        {
            byte[] key = new byte[bytes.Length - 16];
            byte[] iv = new byte[16];
            System.Buffer.BlockCopy(bytes, 0, key, 0, key.Length);
            System.Buffer.BlockCopy(bytes, key.Length, iv, 0, iv.Length);
            return new CryptoParameters() { Key = key, IV = iv };
        }
    }
}
