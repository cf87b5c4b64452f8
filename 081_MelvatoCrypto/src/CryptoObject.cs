/*
 * Binds the payload type to the class, so an instance is always decrypted back to TType.
 * Encryption serializes the object to JSON, AES-encrypts the UTF-8 bytes with a fresh key and IV,
 * Base64-encodes the result and wraps the key and IV with the certificate's RSA public key.
 * Decryption runs the same stages backwards and needs the private key.
 */
using Newtonsoft.Json;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace Melvato.Crypto
{
    public class CryptoObject<TType>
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
        /// Base64 decoding feeds DecryptStream, whose output is read as text in full and then
        /// deserialized. EncryptedData and EncryptedKey must come from the same encryption call.
        /// </summary>
        public virtual async Task<TType> GetObjectAsync(X509Certificate2 certificate)
        {
            using (MemoryStream accessStream = new MemoryStream(EncryptedData))
            using (CryptoStream converterStream = new CryptoStream(accessStream, new FromBase64Transform(), CryptoStreamMode.Read))
            using (DecryptStream underlyingStream = new DecryptStream(converterStream, certificate, EncryptedKey))
            using (StreamReader textReader = new StreamReader(underlyingStream))
            {
                return JsonConvert.DeserializeObject<TType>(await textReader.ReadToEndAsync());
            }
        }

        public static async Task<CryptoObject<TType>> EncryptObjectAsync(TType dataObject, X509Certificate2 certificate)
        {
            CryptoObject<TType> result = new CryptoObject<TType>();
            string dataString = JsonConvert.SerializeObject(dataObject);

            using (MemoryStream initialStream = new MemoryStream(Encoding.UTF8.GetBytes(dataString)))
            using (EncryptStream encryptStr = new EncryptStream(initialStream))
            {
                // Taken before reading because the key and IV are fixed once EncryptStream is
                // constructed. The ciphertext does not affect them.
                result.EncryptedKey = encryptStr.GetEncryptedSharedKey(certificate);
                // Ciphertext is produced only as this stream is read, and is then Base64-encoded,
                // so the stored data is text bytes.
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
