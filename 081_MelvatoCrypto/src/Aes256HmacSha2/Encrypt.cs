/*
 * Encrypts data with AES-256 in CBC mode and authenticates the result with HMAC-SHA256. The array
 * entry point builds the IV, ciphertext and tag in memory. The file and stream entry points each
 * open a file and hand its stream on, so every path ends in StreamToStreamAsync. Once a method
 * completes, it has overwritten the caller's key arrays with random bytes, so callers must pass
 * fresh key copies on each call.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Melvato.Crypto.Streams;

namespace Melvato.Crypto.Aes256HmacSha2
{
    public static class Encrypt
    {
        /// <summary>
        /// Encrypts byte array with AES256+HMAC-SHA2
        /// </summary>
        /// <param name="encryptKey">Stream encryption key</param>
        /// <param name="hmacKey">Stream hmac key</param>
        /// <param name="payload">Payload to encrypt</param>
        /// <returns>Encrypted payload stream</returns>
        public static async Task<byte[]> ArrayToArrayAsync(byte[] encryptKey, byte[] hmacKey, byte[] payload)
        {
            if (encryptKey == null)
                throw new ArgumentNullException("encryptKey");

            // AesKeySize is 32, so only 256-bit keys pass.
            if (encryptKey.Length != Util.Constants.AesKeySize)
                throw new ArgumentException($"The encryption key must be {Util.Constants.AesKeySize} bytes long", "encryptKey");

            if (hmacKey == null)
                throw new ArgumentNullException("hmacKey");

            // This compares against HmacSize rather than HmacKeySize, but both are 32, so the key
            // must be exactly 32 bytes, as the message says.
            if (hmacKey.Length != Util.Constants.HmacSize)
                throw new ArgumentException($"The hmac key must be {Util.Constants.HmacKeySize} bytes long", "hmacKey");

            if (payload == null)
                throw new ArgumentNullException("payload");

            // One generator serves two purposes: it creates the IV and, afterwards, fills the key
            // arrays with random bytes.
            using (var random = RandomNumberGenerator.Create())
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                byte[] hmac;

                using (var intermediateStream = new MemoryStream())
                {
                    // The 16-byte IV matches the 128-bit AES block and is drawn fresh on each
                    // call, so equal payloads give different ciphertexts.
                    var iv = new byte[16];

                    random.GetBytes(iv);

                    aes.KeySize = 256;
                    aes.BlockSize = 128;
                    aes.Key = encryptKey;
                    aes.IV = iv;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.Mode = CipherMode.CBC;

                    // The IV is written in the clear ahead of the ciphertext so a decryptor can
                    // read it first, and the HMAC below covers it too.
                    await intermediateStream.WriteAsync(aes.IV, 0, aes.IV.Length).ConfigureAwait(false);

                    // Disposing the CryptoStream writes the final PKCS7-padded block and closes
                    // intermediateStream; ToArray still works on a closed MemoryStream.
                    using (var encryptor = aes.CreateEncryptor())
                    using (var cryptoStream = new CryptoStream(intermediateStream, encryptor, CryptoStreamMode.Write))
                        await cryptoStream.WriteAsync(payload, 0, payload.Length);

                    // This holds IV plus ciphertext: a 20-byte payload pads to 32 bytes, giving 16
                    // + 32 = 48 bytes, and an empty payload still yields one full padding block.
                    var encryptedPayload = intermediateStream.ToArray();

                    // Randomize sensitive memory (keys/ivs)
                    random.GetBytes(aes.Key);
                    // The caller's encryptKey array is overwritten here, so it is unusable after
                    // this call.
                    random.GetBytes(encryptKey);

                    // Encrypt-then-MAC: the tag is computed over the IV and ciphertext, not over
                    // the plaintext.
                    using (var hash = new HMACSHA256(hmacKey))
                        hmac = hash.ComputeHash(encryptedPayload);

                    //Randomize sensitive memory (hmac key)
                    random.GetBytes(hmacKey);

                    // The output layout is IV, ciphertext, then the 32-byte tag, so the 20-byte
                    // payload example ends as 48 + 32 = 80 bytes.
                    using (var outputStream = new MemoryStream(encryptedPayload.Length))
                    {
                        await outputStream.WriteAsync(encryptedPayload, 0, encryptedPayload.Length).ConfigureAwait(false);
                        await outputStream.WriteAsync(hmac, 0, hmac.Length).ConfigureAwait(false);

                        return outputStream.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Encrypts file with AES256+HMAC-SHA2
        /// </summary>
        /// <param name="encryptKey">Stream encryption key</param>
        /// <param name="hmacKey">Stream hmac key</param>
        /// <param name="payloadFilename">Payload file to encrypt</param>
        /// <param name="encryptedFilename">Encrypted output file</param>
        /// <returns>Encrypted file</returns>
        public static async Task<FileInfo> FileToFileAsync(byte[] encryptKey, byte[] hmacKey, string payloadFilename, string encryptedFilename)
        {
            // Validation is repeated here so bad keys fail before the payload file is opened.
            if (encryptKey == null)
                throw new ArgumentNullException("encryptKey");

            if (encryptKey.Length != Util.Constants.AesKeySize)
                throw new ArgumentException($"The encryption key must be {Util.Constants.AesKeySize} bytes long", "encryptKey");

            if (hmacKey == null)
                throw new ArgumentNullException("hmacKey");

            if (hmacKey.Length != Util.Constants.HmacKeySize)
                throw new ArgumentException($"The hmac key must be {Util.Constants.HmacKeySize} bytes long", "hmacKey");

            // An empty file name also throws ArgumentNullException, not ArgumentException.
            if (string.IsNullOrEmpty(payloadFilename))
                throw new ArgumentNullException("payloadFilename");

            if (string.IsNullOrEmpty(encryptedFilename))
                throw new ArgumentNullException("encryptedFilename");

            // The plaintext file stays open until the encryption and HMAC inside StreamToFileAsync
            // have finished.
            using (var plaintextStream = File.OpenRead(payloadFilename))
                await StreamToFileAsync(encryptKey, hmacKey, plaintextStream, encryptedFilename).ConfigureAwait(false);

            return new FileInfo(encryptedFilename);
        }

        /// <summary>
        /// Encrypts file with AES256+HMAC-SHA2 within a stream
        /// </summary>
        /// <param name="encryptKey">Stream encryption key</param>
        /// <param name="hmacKey">Stream hmac key</param>
        /// <param name="payload">Stream payload</param>
        /// <param name="encryptedFile">Encrypted payload file</param>
        /// <returns>Encrypted file</returns>
        public static async Task<FileInfo> StreamToFileAsync(byte[] encryptKey, byte[] hmacKey, Stream payload, string encryptedFile)
        {
            if (encryptKey == null)
                throw new ArgumentNullException("encryptKey");

            if (encryptKey.Length != Util.Constants.AesKeySize)
                throw new ArgumentException($"The encryption key must be {Util.Constants.AesKeySize} bytes long", "encryptKey");

            if (hmacKey == null)
                throw new ArgumentNullException("hmacKey");

            if (hmacKey.Length != Util.Constants.HmacKeySize)
                throw new ArgumentException($"The hmac key must be {Util.Constants.HmacKeySize} bytes long", "hmacKey");

            if (payload == null)
                throw new ArgumentNullException("payload");

            // File.Create overwrites any existing file and opens it for reading and writing, which
            // the HMAC read-back in StreamToStreamAsync depends on.
            using (var encryptedFileStream = File.Create(encryptedFile))
                await StreamToStreamAsync(encryptKey, hmacKey, payload, encryptedFileStream).ConfigureAwait(false);

            return new FileInfo(encryptedFile);
        }

        /// <summary>
        /// Encrypts stream with AES256+HMAC-SHA2 within a stream
        /// </summary>
        /// <param name="encryptKey">Stream encryption key</param>
        /// <param name="hmacKey">Stream hmac key</param>
        /// <param name="payload">Stream to encrypt</param>
        /// <param name="encryptedStream">Output encrypted payload</param>
        /// <returns>Task</returns>
        public static async Task StreamToStreamAsync(byte[] encryptKey, byte[] hmacKey, Stream payload, Stream encryptedStream)
        {
            if (encryptKey == null)
                throw new ArgumentNullException("encryptKey");

            if (encryptKey.Length != Util.Constants.AesKeySize)
                throw new ArgumentException($"The encryption key must be {Util.Constants.AesKeySize} bytes long", "encryptKey");

            if (hmacKey == null)
                throw new ArgumentNullException("hmacKey");

            if (hmacKey.Length != Util.Constants.HmacKeySize)
                throw new ArgumentException($"The hmac key must be {Util.Constants.HmacKeySize} bytes long", "hmacKey");

            if (encryptedStream == null)
                throw new ArgumentNullException("encryptedStream");

            // Seeking is needed because the tag is computed after the ciphertext by rewinding the
            // same stream.
            if (!encryptedStream.CanWrite || !encryptedStream.CanSeek)
                throw new ArgumentException("Intended output stream must support writing and seeking", "encryptedStream");

            if (payload == null)
                throw new ArgumentNullException("payload");

            // Reading from the wrapper yields encrypted bytes of payload, which CopyToAsync writes
            // into encryptedStream.
            using (var plaintextStream = new Aes256EncryptStream(payload, encryptKey))
                await plaintextStream.CopyToAsync(encryptedStream).ConfigureAwait(false);

            // Rewinding to offset 0 makes the tag cover everything in the stream from its start,
            // including any bytes it held before this call.
            encryptedStream.Seek(0, SeekOrigin.Begin);

            using (var hash = new HMACSHA256(hmacKey))
            {
                var result = hash.ComputeHash(encryptedStream);

                // ComputeHash leaves the position at the end already; seeking to the end makes
                // sure the 32-byte tag is appended after the ciphertext.
                encryptedStream.Seek(0, SeekOrigin.End);
                await encryptedStream.WriteAsync(result, 0, result.Length).ConfigureAwait(false);
            }

            // The keys are wiped only after the HMAC has been computed and written.
            using (var random = RandomNumberGenerator.Create())
            {
                //Randomize sensitive memory (encrypt/hmac keys)
                random.GetBytes(encryptKey);
                random.GetBytes(hmacKey);
            }
        }
    }
}
