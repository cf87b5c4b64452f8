/*
 * Exposes string encryption to COM callers. Encrypt turns text into UTF-8 bytes, encrypts them
 * with TripleDES through CCryptographyHelper, gzips the ciphertext and returns Base64, and Decrypt
 * undoes those steps in reverse order. The key and IV are derived once in the constructor and
 * shared by both calls, so text round-trips between any instances.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace QuaveVik.Zalvero.FIPS
{
    /// <summary>
    /// The fixed Guid gives the class a stable COM identity, and AutoDual generates a class
    /// interface from its public COM-visible members.
    /// </summary>
    [ComSourceInterfaces(typeof(IFips))]
    [Guid("4FD874D4-D2C5-45d0-B42B-767F8AFC1110"), ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public class CCW
    {
        private byte[] salt;
        private Rfc2898DeriveBytes keyGenerator;
        private byte[] key;
        private byte[] iv;

        private System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();

        /// <summary>
        /// Successive GetBytes calls continue one PBKDF2 output stream, so key is its first 16
        /// bytes and iv the next 16; both inputs are constant literals, so every instance derives
        /// identical values.
        /// </summary>
        public CCW()
        {
            salt = utf8.GetBytes("SALT_PLACEHOLDER");
            keyGenerator = new Rfc2898DeriveBytes("PASSWORD_PLACEHOLDER", salt);

            key = keyGenerator.GetBytes(16);
            iv = keyGenerator.GetBytes(16);
        }

        [ComVisible(true)]
        public string Encrypt(string textToEncrypt)
        {
            byte[] buf = utf8.GetBytes(textToEncrypt);
            // The helper treats its second argument as the IV and its third as the cipher key;
            // Decrypt passes them in the same order, so both directions agree.
            byte[] encryptedText = CCryptographyHelper.EncryptByteArray(CryptographyTypes.TripleDES, key, iv, buf);
            return Convert.ToBase64String(Compress(encryptedText));
        }

        [ComVisible(true)]
        public string Decrypt(string textToDecrypt)
        {
            byte[] buf = Convert.FromBase64String(textToDecrypt);
            byte[] decryptedText = CCryptographyHelper.DecryptByteArray(CryptographyTypes.TripleDES, key, iv, Decompress(buf));
            return utf8.GetString(decryptedText);
        }

        [ComVisible(false)]
        private byte[] Compress(byte[] data)
        {
            try
            {
                System.IO.MemoryStream outStream = new System.IO.MemoryStream();

                // leaveOpen is true so closing zipStream writes the gzip trailer without disposing
                // outStream, which is read afterwards.
                System.IO.Compression.GZipStream zipStream = new System.IO.Compression.GZipStream(outStream, System.IO.Compression.CompressionMode.Compress, true);

                zipStream.Write(data, 0, data.Length);
                zipStream.Close();

                outStream.Position = 0;

                byte[] compressedData = new byte[outStream.Length];
                outStream.Read(compressedData, 0, compressedData.Length);
                return compressedData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        [ComVisible(false)]
        private byte[] Decompress(byte[] data)
        {
            try
            {
                System.IO.MemoryStream inStream = new MemoryStream(data);
                Stream mStream = null;

                mStream = new System.IO.Compression.GZipStream(inStream, System.IO.Compression.CompressionMode.Decompress);

                // The compressed length serves only as the read block size; larger output is still
                // collected because the buffer grows each pass.
                return ExtractBytesFromStream(mStream, data.Length);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        [ComVisible(false)]
        private byte[] ExtractBytesFromStream(Stream stream, int dataBlock)
        {
            byte[] buffer = null;
            int totalBytesReceived = 0;

            try
            {
                // Each pass grows the buffer to hold dataBlock more bytes and reads at most
                // dataBlock, stopping when Read returns 0. For dataBlock 40 and 100 decompressed
                // bytes, reads of 40, 40 and 20 give totals 40, 80 and 100, then a read of 0 ends
                // the loop and the buffer is trimmed to 100.
                for (; ; )
                {
                    // Ensure that our target buffer has enough space for our incoming data
                    // Increase the amount of bytes that we can put into our target buffer
                    Array.Resize(ref buffer, totalBytesReceived + dataBlock + 1);

                    //Since we have already prepped our array, just read the data right out of the uncompressed stream
                    int bytesReceived = stream.Read(buffer, totalBytesReceived, dataBlock);

                    //If we did not receive any data, we're done
                    if (bytesReceived == 0)
                    {
                        break;
                    }

                    //Keep track of how many bytes we've got so far
                    totalBytesReceived += bytesReceived;
                }

                //Once done, trim off the excess
                Array.Resize(ref buffer, totalBytesReceived);

                return buffer;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
