/*
 * Computes MD5 digests of a stream's or a file's contents, returning a 16-byte hash.
 */
using System.IO;
using System.Security.Cryptography;

namespace Melvato.Crypto
{
    public static class Storage
    {
        /// <summary>
        /// Hashes from the stream's current position to its end.
        /// </summary>
        public static byte[] CalculateChecksum(Stream stream)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(stream);
            }
        }

        /// <summary>
        /// FileShare.Read lets other readers keep the file open meanwhile.
        /// </summary>
        public static byte[] CalculateChecksum(string filePath)
        {
            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return CalculateChecksum(stream);
            }
        }
    }
}
