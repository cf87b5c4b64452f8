// Stand-in for the Xceed Zip ActiveX compression object (XceedZipLib.XceedCompression): in-memory Deflate
// compression, the compressed bytes sealed with AES under the encryption password when one is set. It holds no
// licence key, so License refuses every key and Compress/Uncompress then answer xceNotLicensed, as an unlicensed
// Xceed Zip does.
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace XceedZipLib
{
    public enum xcdCompressionLevel
    {
        xclNone = 0,
        xclLow = 1,
        xclMedium = 6,
        xclHigh = 9,
    }

    public enum xcdCompressionError
    {
        xceSuccess = 0,
        xceDataError = 1,
        xceNotLicensed = 2,
    }

    public class XceedCompression
    {
        private bool _licensed;

        public string EncryptionPassword { get; set; }

        public xcdCompressionLevel CompressionLevel { get; set; }

        public bool License(string license)
        {
            _licensed = false;
            return _licensed;
        }

        /// <summary>A string source is compressed as its UTF-16 bytes (a BSTR), a byte array as is.</summary>
        public xcdCompressionError Compress(ref object vaSource, out object vaCompressed, bool bEndOfData)
        {
            vaCompressed = null;
            if (!_licensed)
            {
                return xcdCompressionError.xceNotLicensed;
            }
            var source = vaSource as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(vaSource));
            using (var output = new MemoryStream())
            {
                using (var deflate = new DeflateStream(output, CompressionLevel == xcdCompressionLevel.xclLow ? System.IO.Compression.CompressionLevel.Fastest : System.IO.Compression.CompressionLevel.Optimal))
                {
                    deflate.Write(source, 0, source.Length);
                }
                vaCompressed = Seal(output.ToArray(), true);
            }
            return xcdCompressionError.xceSuccess;
        }

        public xcdCompressionError Uncompress(ref object vaSource, out object vaUncompressed, bool bEndOfData)
        {
            vaUncompressed = null;
            if (!_licensed)
            {
                return xcdCompressionError.xceNotLicensed;
            }
            try
            {
                var source = Seal((byte[])vaSource, false);
                using (var deflate = new DeflateStream(new MemoryStream(source), CompressionMode.Decompress))
                using (var output = new MemoryStream())
                {
                    deflate.CopyTo(output);
                    vaUncompressed = output.ToArray();
                }
                return xcdCompressionError.xceSuccess;
            }
            catch (Exception)
            {
                return xcdCompressionError.xceDataError;
            }
        }

        public string GetErrorDescription(int errorCode)
        {
            return ((xcdCompressionError)errorCode).ToString();
        }

        private byte[] Seal(byte[] data, bool encrypt)
        {
            if (string.IsNullOrEmpty(EncryptionPassword))
            {
                return data;
            }
            using (var aes = Aes.Create())
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(EncryptionPassword));
                aes.IV = new byte[16];
                var transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
