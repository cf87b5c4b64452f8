using Melvato.Crypto.Aes256HmacSha2;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System;
using System.Linq;

namespace Melvato.Crypto
{
    /// <summary>
    /// This defines the encryption and decryption interface for melvato. It takes a payload, and encrypts it using the AES-HMAC-SHA-256 standard
    /// </summary>
    /// <remarks>
    /// This seems to be some kind of hybrid of encrypt-then-mac and mac-then-encrypt!
    /// </remarks>
    public static class Core
    {
        /// <summary>
        /// Encrypts a message with a specified passphrase. This will encrypt and then HMAC
        /// </summary>
        /// <param name="passphrase"></param>
        /// <param name="payload"></param>
        /// <returns></returns>
        /// <remarks>
        /// The return structure contains the following information:
        /// 1. a header containing the random IV used for the CBC, and the random salt used to derive the AES-256 CBC key and the HMAC-SHA-256 key
        /// 2. the encrypted ciphertext
        /// 3. an HMAC-SHA-256 hash of the header and the encrypted ciphertext, using the derived HMAC key as a secret key
        /// </remarks>
        public static async Task<byte[]> EncryptPayloadWithPassphrase(byte[] passphrase, byte[] payload)
        {
            if (passphrase == null)
                throw new ArgumentNullException(nameof(passphrase));
            if (payload == null)
                throw new ArgumentNullException(nameof(payload));

            // This is the salt for the key derivation. this will be unencrypted header space
            byte[] plaintextHeaderSaltText = new byte[16];

            using (RandomNumberGenerator randomNumberGenerator = RandomNumberGenerator.Create())
            {
                randomNumberGenerator.GetBytes(plaintextHeaderSaltText);

                // A fresh 16-byte random salt per call means the same passphrase gives different
                // keys each time. The iteration count 52768 must stay equal to the one in
                // DecryptPayloadWithPassphrase, or existing messages can no longer be decrypted.
                // After this point the caller's passphrase array holds random bytes and cannot be
                // reused.
                using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(passphrase, plaintextHeaderSaltText, 52768)) // this is the number of iterations, which makes brute forcing the passphrase take longer (basically a way to slow down the algorithm intentionally)
                {
                    // overwrite the passphrase now that the key derivation has it
                    randomNumberGenerator.GetBytes(passphrase);

                    using (Aes aes = Aes.Create())
                    {
                        // The first 32 derived bytes become the AES key and the next 32 the HMAC
                        // key. Decryption draws them in the same order, so reordering these
                        // GetBytes calls breaks every existing message. Drawing the IV in between
                        // does not affect the derived sequence.
                        byte[] encryptedHeaderSaltText = key.GetBytes(32);

                        // Now we need to generate our IV for encrypting the payload

                        byte[] ivText = new byte[16];
                        randomNumberGenerator.GetBytes(ivText);

                        byte[] encryptedHMACKey = key.GetBytes(32);

                        aes.KeySize = 256; // bits NOT bytes
                        aes.BlockSize = 128; // BLOCK size in bits
                        aes.Key = encryptedHeaderSaltText;
                        aes.IV = ivText;
                        aes.Padding = PaddingMode.PKCS7;
                        aes.Mode = CipherMode.CBC;

                        // Start encrypting out stream
                        byte[] payloadCipherText;
                        // Output layout is IV (16) | salt (16) | ciphertext | HMAC (32). The IV
                        // and salt are written in the clear because decryption needs them before
                        // it can derive the keys.
                        using (MemoryStream ciphertextStream = new MemoryStream())
                        {
                            // Write the plaintext header
                            await ciphertextStream.WriteAsync(aes.IV, 0, aes.IV.Length).ConfigureAwait(false);
                            await ciphertextStream.WriteAsync(plaintextHeaderSaltText, 0, plaintextHeaderSaltText.Length).ConfigureAwait(false);

                            // Start encryptor instance
                            using (ICryptoTransform encryptor = aes.CreateEncryptor())
                            {
                                // Disposing the CryptoStream writes the final PKCS7 block and
                                // closes ciphertextStream. ToArray still works on a closed
                                // MemoryStream, so it must come after this block. A 20-byte
                                // payload pads to 32 bytes, and an empty payload still yields one
                                // 16-byte block.
                                using (CryptoStream cryptoStream = new CryptoStream(ciphertextStream, encryptor, CryptoStreamMode.Write))
                                {
                                    // This is the actual encryption of the payload
                                    await cryptoStream.WriteAsync(payload, 0, payload.Length);
                                }
                            }

                            // This holds IV, salt and ciphertext; it is both the input to the HMAC
                            // and the front of the final output.
                            payloadCipherText = ciphertextStream.ToArray();
                        }

                        // overwrite the AES key since we don't need it anymore
                        randomNumberGenerator.GetBytes(aes.Key);
                        randomNumberGenerator.GetBytes(encryptedHeaderSaltText);
                        // Hash the header and the ciphertext now for integrity checking
                        byte[] payloadHash;
                        // The HMAC covers IV, salt and ciphertext, so changes to the plaintext
                        // header are detected as well as changes to the body.
                        using (HMACSHA256 hmac = new HMACSHA256(encryptedHMACKey))
                        {
                            payloadHash = hmac.ComputeHash(payloadCipherText);
                        }

                        // overwrite the encryptedHmacKey again before we're done
                        randomNumberGenerator.GetBytes(encryptedHMACKey);

                        // Final payload is the IV, the salt, the encrypted payload, and it's 32-byte HMAC.
                        using (MemoryStream finalStream = new MemoryStream(payloadCipherText.Length))
                        {
                            // For a 20-byte payload this gives 16 + 16 + 32 + 32 = 96 bytes in
                            // total.
                            await finalStream.WriteAsync(payloadCipherText, 0, payloadCipherText.Length).ConfigureAwait(false);
                            await finalStream.WriteAsync(payloadHash, 0, payloadHash.Length).ConfigureAwait(false);
                            return finalStream.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decrypts an encrypted message
        /// </summary>
        /// <param name="passphrase"></param>
        /// <param name="encryptedPayload"></param>
        /// <returns></returns>
        public static async Task<byte[]> DecryptPayloadWithPassphrase(byte[] passphrase, byte[] encryptedPayload)
        {
            if (passphrase == null)
                throw new ArgumentNullException(nameof(passphrase));
            if (encryptedPayload == null)
                throw new ArgumentNullException(nameof(encryptedPayload));

            // We're going to need the header IV, the hash salt, the payload, and the hashed payload.

            // The header IV is the first 16 bytes
            if (encryptedPayload.Length < 16)
                throw new ArgumentOutOfRangeException(nameof(passphrase), "Encrypted message too short to contain a valid salt");

            // The sizes match the encrypt side: a 16-byte IV and a 16-byte salt at the front, and
            // a 32-byte HMAC at the end.
            byte[] headerIv = new byte[16];
            byte[] hashSalt = new byte[16];

            // the header hash is the last 32 bytes
            byte[] encryptedPayloadHash = new byte[32];

            // The actual payload size is therefore the total payload length minus the IV, the hash salt and the header hash count
            int payloadLengthWithoutHeaderOrHash = encryptedPayload.Length - (16 + 16 + 32);
            // Input of 64 bytes or fewer has no room for ciphertext. Since PKCS7 always adds at
            // least one block, the smallest message the encrypt side can produce is 80 bytes.
            if (payloadLengthWithoutHeaderOrHash <= 0)
                throw new CryptographicException("Encrypted payload doesn't contain a valid header and message");
            byte[] encryptedPayloadWithoutHeaderOrHash = new byte[payloadLengthWithoutHeaderOrHash];

            using (MemoryStream ms = new MemoryStream(encryptedPayload))
            {
                // Each MemoryStream read returns the full count requested, since the four lengths
                // add up to the array length checked above.
                await ms.ReadAsync(headerIv, 0, headerIv.Length).ConfigureAwait(false);
                await ms.ReadAsync(hashSalt, 0, hashSalt.Length).ConfigureAwait(false);
                await ms.ReadAsync(encryptedPayloadWithoutHeaderOrHash, 0, payloadLengthWithoutHeaderOrHash).ConfigureAwait(false);
                await ms.ReadAsync(encryptedPayloadHash, 0, encryptedPayloadHash.Length).ConfigureAwait(false);
            }

            // The iteration count, and the order of the two GetBytes calls below, must match
            // EncryptPayloadWithPassphrase.
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(passphrase, hashSalt, 52768))
            {
                byte[] encryptedHeaderSalt = key.GetBytes(32);
                byte[] encryptedHmacKey = key.GetBytes(32);
                using (HMACSHA256 hmac = new HMACSHA256(encryptedHmacKey))
                {
                    // The HMAC spans everything except the trailing 32 bytes, i.e. IV, salt and
                    // ciphertext, matching what the encrypt side hashed.
                    byte[] hashBytes = hmac.ComputeHash(encryptedPayload, 0, encryptedPayload.Length - encryptedPayloadHash.Length);
                    // The HMAC is checked before any decryption, so altered input or a wrong
                    // passphrase is rejected without running the cipher. A mismatch throws before
                    // the overwrite below, so the caller's passphrase array is left unchanged in
                    // that case.
                    if (!FixedTimeEquals(encryptedPayloadHash, hashBytes))
                    {
                        throw new CryptographicException("Calculated HMAC-SHA-256 hash does not match the encrypted messages hash");
                    }
                }

                using (RandomNumberGenerator randomNumberGenerator = RandomNumberGenerator.Create())
                {
                    // From here on the caller's passphrase array holds random bytes.
                    randomNumberGenerator.GetBytes(passphrase); // overwrite the passphrase now that it's no longer needed... ensures we don't leak any sensitive info
                    // overwrite the HMAC key
                    randomNumberGenerator.GetBytes(encryptedHmacKey);

                    using (Aes aes = Aes.Create())
                    {
                        aes.KeySize = 256;
                        aes.BlockSize = 128;
                        aes.Key = encryptedHeaderSalt;
                        aes.IV = headerIv;
                        aes.Padding = PaddingMode.PKCS7;
                        aes.Mode = CipherMode.CBC;

                        using (MemoryStream plaintext = new MemoryStream())
                        {
                            using (ICryptoTransform decryptor = aes.CreateDecryptor())
                            {
                                // Disposing the CryptoStream finishes the last block and removes
                                // the PKCS7 padding, so the plaintext is read only after this
                                // block ends.
                                using (CryptoStream cryptoStream = new CryptoStream(plaintext, decryptor, CryptoStreamMode.Write))
                                {
                                    await cryptoStream.WriteAsync(encryptedPayloadWithoutHeaderOrHash, 0, encryptedPayloadWithoutHeaderOrHash.Length).ConfigureAwait(false);
                                }
                            }

                            // Now we're done obtaining the plaintext, overwrite the key and IV
                            randomNumberGenerator.GetBytes(aes.Key);
                            randomNumberGenerator.GetBytes(aes.IV);
                            // another random iteration for encryptedHeaderSalt
                            randomNumberGenerator.GetBytes(encryptedHeaderSalt);

                            // another random iteration for the header IV
                            randomNumberGenerator.GetBytes(headerIv);

                            return plaintext.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Encrypts with a 512-bit key of 64 bytes. this is the AES key, and the HMAC key combined into it. They are composed as follows
        /// </summary>
        /// <remarks>
        /// 32 bytes for AES encryption + 32 bytes for HMAC-SHA-256 hash = 64 bytes total
        /// </remarks>
        /// <param name="key"></param>
        /// <param name="payload"></param>
        /// <returns></returns>
        public static Task<byte[]> EncryptPayloadWithKey(byte[] key, byte[] payload)
        {
            // The key-based variants use the key directly with no derivation step, and this method
            // does not overwrite the caller's key.
            ValidateFileEncryptionKey(key);
            if (payload == null)
                throw new ArgumentNullException(nameof(payload));

            ParseAesAndHmacKeys(key, out byte[] aesKey, out byte[] hmacKey);

            return Aes256HmacSha2.Encrypt.ArrayToArrayAsync(aesKey, hmacKey, payload);
        }

        /// <summary>
        /// Relies on ValidateFileEncryptionKey having checked for exactly 64 bytes. The first 32
        /// bytes are the AES key and the last 32 the HMAC key. Both are copied into new arrays, so
        /// the caller's key array is left as is.
        /// </summary>
        private static void ParseAesAndHmacKeys(byte[] key, out byte[] aesKey, out byte[] hmacKey)
        {
            aesKey = new byte[32];
            hmacKey = new byte[32];

            Buffer.BlockCopy(key, 0, aesKey, 0, 32);
            Buffer.BlockCopy(key, 32, hmacKey, 0, 32);
        }

        /// <summary>
        /// Compares two byte arrays in time that depends only on their length, not their contents.
        /// </summary>
        internal static bool FixedTimeEquals(byte[] left, byte[] right)
        {
            if (left.Length != right.Length)
                return false;
            int difference = 0;
            for (int i = 0; i < left.Length; i++)
                difference |= left[i] ^ right[i];
            return difference == 0;
        }

        /// <summary>
        /// Reads exactly count bytes, however few each read hands out; a stream that ends first throws.
        /// </summary>
        internal static async Task ReadExactAsync(Stream stream, byte[] buffer, int count)
        {
            int offset = 0;
            while (offset < count)
            {
                int read = await stream.ReadAsync(buffer, offset, count - offset).ConfigureAwait(false);
                if (read == 0)
                {
                    throw new EndOfStreamException();
                }
                offset += read;
            }
        }

        private static void ValidateFileEncryptionKey(byte[] key)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            // Only a length of exactly 64 is accepted, so a bare 32-byte AES key throws here.
            if (key.Length != 64)
                throw new ArgumentException(nameof(key), "The encryption key must be 64 bytes long");
        }

        /// <summary>
        /// decrypts a message to the plaintext with a 512 bit key
        /// </summary>
        /// <param name="key"></param>
        /// <param name="encryptedPayload"></param>
        /// <returns></returns>
        public static Task<byte[]> DecryptPayloadWithKey(byte[] key, byte[] encryptedPayload)
        {
            ValidateFileEncryptionKey(key);
            if (encryptedPayload == null)
                throw new ArgumentNullException(nameof(encryptedPayload));

            ParseAesAndHmacKeys(key, out byte[] aesKey, out byte[] hmacKey);

            return Aes256HmacSha2.Decrypt.ArrayToArrayAsync(aesKey, hmacKey, encryptedPayload);
        }

        /// <summary>
        /// Encrypts a file to a file using a 512-bit key. AES-CBC-PKCS7 and HMAC-SHA-256 are used (encrypt-then-mac)
        /// </summary>
        /// <param name="key"></param>
        /// <param name="payloadFilename"></param>
        /// <param name="encryptedFile"></param>
        /// <returns></returns>
        public static async Task EncryptFileToFileWithKey(byte[] key, string payloadFilename, string encryptedFile)
        {
            ValidateFileEncryptionKey(key);
            if (string.IsNullOrEmpty(payloadFilename))
                throw new ArgumentNullException(nameof(payloadFilename));
            if (string.IsNullOrEmpty(encryptedFile))
                throw new ArgumentNullException(nameof(encryptedFile));

            // we have 2 keys of 32 bytes -> 64 bytes total. This splits them up into AES key (first 32 bytes), HMAC key (second 32 bytes)
            ParseAesAndHmacKeys(key, out byte[] aesKey, out byte[] hmacKey);

            await Aes256HmacSha2.Encrypt.FileToFileAsync(aesKey, hmacKey, payloadFilename, encryptedFile).ConfigureAwait(false);
        }

        /// <summary>
        /// Encrypts and buffers a stream to a file with a 512 bit key
        /// </summary>
        /// <param name="key"></param>
        /// <param name="payload"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static Task EncryptStreamToFileWithKey(byte[] key, Stream payload, string filename)
        {
            ValidateFileEncryptionKey(key);
            if (string.IsNullOrEmpty(filename))
                throw new ArgumentNullException(nameof(filename));
            if (payload == null)
                throw new ArgumentNullException(nameof(payload));

            // we have 2 keys of 32 bytes -> 64 bytes total. This splits them up into AES key (first 32 bytes), HMAC key (second 32 bytes)
            ParseAesAndHmacKeys(key, out byte[] aesKey, out byte[] hmacKey);
            
            return Aes256HmacSha2.Encrypt.StreamToFileAsync(aesKey, hmacKey, payload, filename);
        }

        /// <summary>
        /// Encrypts a stream to a stream with a 512 bit key.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="payload"></param>
        /// <param name="encryptedStream"></param>
        /// <returns></returns>
        public static Task EncryptStreamToStreamWithKey(byte[] key, Stream payload, Stream encryptedStream)
        {
            ValidateFileEncryptionKey(key);
            if (encryptedStream == null)
                throw new ArgumentNullException(nameof(encryptedStream));
            if (payload == null)
                throw new ArgumentNullException(nameof(payload));

            // we have 2 keys of 32 bytes -> 64 bytes total. This splits them up into AES key (first 32 bytes), HMAC key (second 32 bytes)
            ParseAesAndHmacKeys(key, out byte[] aesKey, out byte[] hmacKey);

            return Aes256HmacSha2.Encrypt.StreamToStreamAsync(aesKey, hmacKey, payload, encryptedStream);
        }

        /// <summary>
        /// Reads a file and then decrypts it into a file with a 512 bit key.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="payloadFilename"></param>
        /// <param name="decryptFilename"></param>
        /// <returns></returns>
        public static Task DecryptFileToFileWithKey(byte[] key, string payloadFilename, string decryptFilename)
        {
            ValidateFileEncryptionKey(key);
            if (string.IsNullOrEmpty(payloadFilename))
                throw new ArgumentNullException(nameof(payloadFilename));

            // we have 2 keys of 32 bytes -> 64 bytes total. This splits them up into AES key (first 32 bytes), HMAC key (second 32 bytes)
            ParseAesAndHmacKeys(key, out byte[] aesKey, out byte[] hmacKey);

            return Aes256HmacSha2.Decrypt.FileToFileAsync(aesKey, hmacKey, payloadFilename, decryptFilename);
        }

        /// <summary>
        /// Reads a file and then decrypts it into a stream with a 512 bit key.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static Task<Stream> DecryptFileToStreamWithKey(byte[] key, string filename)
        {
            ValidateFileEncryptionKey(key);
            if (string.IsNullOrEmpty(filename))
                throw new ArgumentNullException(nameof(filename));

            // we have 2 keys of 32 bytes -> 64 bytes total. This splits them up into AES key (first 32 bytes), HMAC key (second 32 bytes)
            ParseAesAndHmacKeys(key, out byte[] aesKey, out byte[] hmacKey);

            return Aes256HmacSha2.Decrypt.FileToStreamAsync(aesKey, hmacKey, filename);
        }

        /// <summary>
        /// Reads an encrypted stream and decrypts it into the output stream.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="inputStream"></param>
        /// <param name="outputStream"></param>
        /// <returns></returns>
        public static Task DecryptStreamToStreamWithKey(byte[] key, Stream inputStream, Stream outputStream)
        {
            ValidateFileEncryptionKey(key);
            if (inputStream == null)
                throw new ArgumentNullException(nameof(inputStream));

            // we have 2 keys of 32 bytes -> 64 bytes total. This splits them up into AES key (first 32 bytes), HMAC key (second 32 bytes)
            ParseAesAndHmacKeys(key, out byte[] aesKey, out byte[] hmacKey);

            return Aes256HmacSha2.Decrypt.StreamToStreamAsync(aesKey, hmacKey, inputStream, outputStream);
        }
    }
}
