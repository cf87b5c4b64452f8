/*
 * Pairs AES-encrypted JSON with the RSA-wrapped AES key and IV needed to read it back, with the
 * payload type chosen per call. EncryptObjectAsync serializes the object to JSON and encrypts its
 * UTF-8 bytes through EncryptStream. It stores the ciphertext as Base64 text bytes, and wraps the
 * key with the certificate's public key. GetObjectAsync undoes those stages in reverse order and
 * needs the certificate's private key.
 */
using Newtonsoft.Json;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace Melvato.Crypto
{
    public class CryptoObject
    {

        public byte[] EncryptedData { get; set; }

        public byte[] EncryptedKey { get; set; }

        public CryptoObject()
        {
        }

        public CryptoObject(byte[] data, byte[] key)
        {
            EncryptedData = data;
            EncryptedKey = key;
        }

        /// <summary>
        /// Bytes pass through Base64 decoding, then AES decryption with the key DecryptStream
        /// unwraps, then a text reader. The whole JSON string is read before it is deserialized.
        /// </summary>
        public virtual async Task<TType> GetObjectAsync<TType>(X509Certificate2 certificate)
        {
            using (MemoryStream accessStream = new MemoryStream(EncryptedData))
            using (CryptoStream converterStream = new CryptoStream(accessStream, new FromBase64Transform(), CryptoStreamMode.Read))
            using (DecryptStream underlyingStream = new DecryptStream(converterStream, certificate, EncryptedKey))
            using (StreamReader textReader = new StreamReader(underlyingStream))
            {
                return JsonConvert.DeserializeObject<TType>(await textReader.ReadToEndAsync());
            }
        }

        public static async Task<CryptoObject> EncryptObjectAsync<TType>(TType dataObject, X509Certificate2 certificate)
        {
            CryptoObject result = new CryptoObject();
            string dataString = JsonConvert.SerializeObject(dataObject);

            using (MemoryStream initialStream = new MemoryStream(Encoding.UTF8.GetBytes(dataString)))
            using (EncryptStream encryptStr = new EncryptStream(initialStream))
            {
                // The wrapped key depends only on the key and IV fixed when EncryptStream was
                // built, so it can be taken before any ciphertext is read.
                result.EncryptedKey = encryptStr.GetEncryptedSharedKey(certificate);
                // Reading pulls plaintext through the AES encryptor and then Base64-encodes the
                // ciphertext, so EncryptedData holds ASCII characters rather than raw cipher
                // bytes.
                using (CryptoStream trfStr = new CryptoStream(encryptStr, new ToBase64Transform(), CryptoStreamMode.Read))
                using (MemoryStream finalStream = new MemoryStream())
                {
                    await trfStr.CopyToAsync(finalStream);
                    result.EncryptedData = finalStream.ToArray();
                    return result;
                }
            }
        }
    }
}
