using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Melvato.Crypto.Streams;
using Melvato.Crypto.Util;

namespace Melvato.Crypto.Aes256HmacSha2
{
    /// <summary>
    /// Every method expects the layout IV (16 bytes), then ciphertext, then an HMAC-SHA-256 tag
    /// over both, and verifies the tag before decrypting.
    /// </summary>
    public static class Decrypt
    {
        /// <summary>
        /// Method for decrypting byte[] to byte[]. Uses AES in CBC mode with the IV prepended to the payload and PKCS7 padding to decrypt.
        /// </summary>
        /// <param name="encryptKey">256 bit encryption key</param>
        /// <param name="hmacKey">256 bit hmac key</param>
        /// <param name="encryptedPayload">Encrypted bytes</param>
        /// <returns>Decrypted bytes</returns>
        public static async Task<byte[]> ArrayToArrayAsync(byte[] encryptKey, byte[] hmacKey, byte[] encryptedPayload)
        {
            if (encryptKey == null)
                throw new ArgumentNullException(nameof(encryptKey));
            if (encryptKey.Length != Constants.KEY_SIZE_256_IN_BYTES)
                throw new ArgumentException($"The encryption key must be {Constants.KEY_SIZE_256_IN_BYTES} bytes long", nameof(encryptKey));
            if (hmacKey == null)
                throw new ArgumentNullException(nameof(hmacKey));
            if (hmacKey.Length != Constants.KEY_SIZE_256_IN_BYTES)
                throw new ArgumentException($"The hmac key must be {Constants.KEY_SIZE_256_IN_BYTES} bytes long", nameof(hmacKey));
            if (encryptedPayload == null)
                throw new ArgumentNullException(nameof(encryptedPayload));

            var iv = new byte[16];
            var hash = new byte[32];
            // The 48 subtracted is the 16-byte IV plus the 32-byte tag, so a 100-byte input leaves
            // 52 bytes of ciphertext.
            var payloadLength = encryptedPayload.Length - (16 * 3);
            var payload = new byte[payloadLength];

            using (var ms = new MemoryStream(encryptedPayload))
            {
                // Reads follow the layout order; the whole array is in memory, so each read fills
                // its buffer.
                await ms.ReadAsync(iv, 0, 16).ConfigureAwait(false);
                await ms.ReadAsync(payload, 0, payloadLength).ConfigureAwait(false);
                await ms.ReadAsync(hash, 0, 32).ConfigureAwait(false);
            }

            // Make sure the calculated hmac matches the hmac we got with the payload
            using (var hmac = new HMACSHA256(hmacKey))
            {
                // The tag covers everything before it, the IV and ciphertext together, and is
                // checked before any AES work, so altered input never reaches decryption or
                // padding removal.
                var expectedHmac = hmac.ComputeHash(encryptedPayload, 0, encryptedPayload.Length - Constants.HASH_SIZE);
                if (!Core.FixedTimeEquals(hash, expectedHmac))
                    throw new CryptographicException("Calculated HMAC-SHA-256 hash does not match the encrypted messages hash");
            }

            using (var random = RandomNumberGenerator.Create())
            using (var aes = Aes.Create())
            {
                // KeySize is set before Key; the length checks above ensure the key matches it.
                aes.KeySize = Constants.KEY_SIZE_256_IN_BITS;
                aes.BlockSize = 128;
                aes.Key = encryptKey;
                aes.IV = iv;
                aes.Padding = PaddingMode.PKCS7;
                aes.Mode = CipherMode.CBC;

                using (var ms2 = new MemoryStream())
                {
                    using (var crypto = aes.CreateDecryptor())
                    using (var cstream = new CryptoStream(ms2, crypto, CryptoStreamMode.Write))
                        await cstream.WriteAsync(payload, 0, payload.Length);

                    // Generate random data to "overload" the array so we don't dispose with unecrypted keys/iv's
                    random.GetBytes(aes.Key);
                    // Both caller keys are overwritten only on success; a failed HMAC check throws
                    // first and leaves them intact.
                    random.GetBytes(encryptKey);
                    random.GetBytes(hmacKey);

                    // Read only after the inner using has disposed the CryptoStream, which flushes
                    // the final padded block; ToArray still works on the disposed MemoryStream.
                    return ms2.ToArray();
                }
            }
        }





        /// <summary>
        /// Decrypts a file to another file
        /// </summary>
        /// <param name="encryptKey">The 256 bit encryption key</param>
        /// <param name="hmacKey">The 256 bit hmac key</param>
        /// <param name="payloadFilename">The path to a file to decrypt</param>
        /// <param name="decryptedFilename">The path to create the decrypted file on. This file will be overwritten if it already exists</param>
        /// <returns>A FileInfo object containing info about the decrypted file</returns>
        public static async Task<FileInfo> FileToFileAsync(byte[] encryptKey, byte[] hmacKey, string payloadFilename, string decryptedFilename)
        {
            if (encryptKey == null)
                throw new ArgumentNullException(nameof(encryptKey));
            if (encryptKey.Length != Constants.KEY_SIZE_256_IN_BYTES)
                throw new ArgumentException($"The encryption key must be {Constants.KEY_SIZE_256_IN_BYTES} bytes long", nameof(encryptKey));
            if (hmacKey == null)
                throw new ArgumentNullException(nameof(hmacKey));
            if (hmacKey.Length != Constants.KEY_SIZE_256_IN_BYTES)
                throw new ArgumentException($"The hmac key must be {Constants.KEY_SIZE_256_IN_BYTES} bytes long", nameof(hmacKey));

            // The output is created before the HMAC check runs, so a failed check still leaves an
            // empty file at this path.
            using (var file = File.Create(decryptedFilename)) // Truncates the file if it already exists
            using (var payload = await FileToStreamAsync(encryptKey, hmacKey, payloadFilename).ConfigureAwait(false))
                await payload.CopyToAsync(file).ConfigureAwait(false);

            // Kept after the using block so encryptKey is not overwritten while the decrypting
            // stream that was given it is still in use.
            using (var rngCsp = RandomNumberGenerator.Create())
            {
                rngCsp.GetBytes(encryptKey);
                rngCsp.GetBytes(hmacKey);
            }

            // Describes the file as it is after the streams above have been closed.
            return new FileInfo(decryptedFilename);
        }

        /// <summary>
        /// Decrypts a file and returns it as a stream. The stream needs to be disposed by the caller.
        /// </summary>
        /// <param name="encryptKey">The 256 bit encryption key</param>
        /// <param name="hmacKey">The 256 bit hmac key</param>
        /// <param name="payloadFilename">The path to a file to decrypt</param>
        /// <returns>A stream of decrypted content</returns>
        public static async Task<Stream> FileToStreamAsync(byte[] encryptKey, byte[] hmacKey, string payloadFilename)
        {
            if (encryptKey == null)
                throw new ArgumentNullException(nameof(encryptKey));
            if (encryptKey.Length != Constants.KEY_SIZE_256_IN_BYTES)
                throw new ArgumentException($"The encryption key must be {Constants.KEY_SIZE_256_IN_BYTES} bytes long", nameof(encryptKey));
            if (hmacKey == null)
                throw new ArgumentNullException(nameof(hmacKey));
            if (hmacKey.Length != Constants.KEY_SIZE_256_IN_BYTES)
                throw new ArgumentException($"The hmac key must be {Constants.KEY_SIZE_256_IN_BYTES} bytes long", nameof(hmacKey));

            Stream payload = File.OpenRead(payloadFilename);
            try
            {
                // Verfy that the file is long enough
                if (payload.Length < Constants.HASH_SIZE)
                    throw new CryptographicException("File is not long enough to be encrypted");

                // Seek to where the hash has been appended
                payload.Seek(-Constants.HASH_SIZE, SeekOrigin.End);

                // Read the hash
                var hash = new byte[Constants.HASH_SIZE];
                await payload.ReadAsync(hash, 0, Constants.HASH_SIZE).ConfigureAwait(false);

                // Seek back to the start for the HMAC calculation
                payload.Seek(0, SeekOrigin.Begin);
                // Reassigned so the HMAC, the catch and the returned stream all see the file
                // without its trailing tag.
                payload = new SubStream(payload, 0, payload.Length - Constants.HASH_SIZE);

                using (var hmac = new HMACSHA256(hmacKey))
                {
                    // Check the HMAC appended to the file matches the HMAC of the file
                    var expectedHmac = hmac.ComputeHash(payload);
                    if (!Core.FixedTimeEquals(hash, expectedHmac))
                        throw new CryptographicException("Calculated HMAC-SHA-256 hash does not match the encrypted messages hash");
                }

                // Seek back to the start of the payload including the IV
                payload.Seek(0, SeekOrigin.Begin);

                // Only the HMAC key is overwritten here; encryptKey is handed to the returned
                // stream and left intact for it.
                using (var rngCsp = RandomNumberGenerator.Create())
                    rngCsp.GetBytes(hmacKey);

                // Return a stream that decrpyts and automatically disposes the underlying payload stream on dispose
                return new Aes256DecryptStream(payload, encryptKey);
            }
            catch
            {
                // On any failure the caller gets no stream to dispose, so the file handle is
                // released here.
                payload?.Dispose();
                // Rethrows the original exception with its stack intact.
                throw;
            }
        }

        /// <summary>
        /// Decrypts a stream (e.g. decrypts a file) asynchronously.
        /// </summary>
        /// <param name="encryptKey">The 256 bit encryption key</param>
        /// <param name="hmacKey">The 256 bit hmac key</param>
        /// <param name="encryptedStream">The stream of data to decrypt. Note that the stream will be disposed at the end of the process</param>
        /// <param name="decryptedStream">The stream to decrypt to</param>
        public static async Task StreamToStreamAsync(byte[] encryptKey, byte[] hmacKey, Stream encryptedStream, Stream decryptedStream)
        {
            // Validation sits inside the try so encryptedStream is disposed even when a key or
            // argument is rejected.
            try
            {
                if (encryptKey == null)
                    throw new ArgumentNullException(nameof(encryptKey));
                if (encryptKey.Length != Constants.KEY_SIZE_256_IN_BYTES)
                    throw new ArgumentException($"The encryption key must be {Constants.KEY_SIZE_256_IN_BYTES} bytes long", nameof(encryptKey));
                if (hmacKey == null)
                    throw new ArgumentNullException(nameof(hmacKey));
                if (hmacKey.Length != Constants.KEY_SIZE_256_IN_BYTES)
                    throw new ArgumentException($"The hmac key must be {Constants.KEY_SIZE_256_IN_BYTES} bytes long", nameof(hmacKey));
                if (encryptedStream == null)
                    throw new ArgumentNullException(nameof(encryptedStream));
                // Length and the seeks below need a seekable stream.
                if (encryptedStream.Length < Constants.HASH_SIZE)
                    throw new CryptographicException("Payload is not long enough to be encrypted");
                if (decryptedStream == null)
                    throw new ArgumentNullException(nameof(decryptedStream));

                // Read the SHA2 256 hash from the end of the file
                encryptedStream.Seek(-Constants.HASH_SIZE, SeekOrigin.End);
                var hash = new byte[Constants.HASH_SIZE];
                await Core.ReadExactAsync(encryptedStream, hash, Constants.HASH_SIZE).ConfigureAwait(false);
                encryptedStream.Seek(0, SeekOrigin.Begin);

                // Make sure we only calculate the HMAC of IV + Encrypted Content
                encryptedStream = new SubStream(encryptedStream, 0, encryptedStream.Length - Constants.HASH_SIZE);

                // Calculate the expected SHA2 256 of the data
                using (var hmac = new HMACSHA256(hmacKey))
                {
                    var isHashValid = hmac.ComputeHash(encryptedStream);
                    if (!Core.FixedTimeEquals(hash, isHashValid))
                        throw new CryptographicException("Calculated HMAC-SHA-256 hash does not match the encrypted messages hash");
                }

                // Rewinds the tag-free window so decryption starts at the IV.
                encryptedStream.Seek(0, SeekOrigin.Begin);
                hash = null;
            }
            catch
            {
                // The null-conditional call covers the case where encryptedStream itself was the
                // rejected argument.
                encryptedStream?.Dispose();

                throw;
            }

            // Streams the file data from the encrypted stream to the decrypted streams
            using (var decryptStream = new Aes256DecryptStream(encryptedStream, encryptKey))
                await decryptStream.CopyToAsync(decryptedStream);

            // Generate random data to "overload" the array so we don't dispose with unecrypted keys/iv's
            using (var random = RandomNumberGenerator.Create())
            {
                // Reached only if decryption and copying succeed; an exception on the way leaves
                // both keys unchanged.
                random.GetBytes(encryptKey);
                random.GetBytes(hmacKey);
            }
        }
    }
}
