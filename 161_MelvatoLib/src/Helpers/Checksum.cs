/*
 * Hashes the UTF-8 bytes of a string with MD5 and returns the 16-byte digest as 32 uppercase hex
 * characters, without dashes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Melvato.Lib.Helpers
{
    public static class Checksum
    {
        public static string md5(string input) =>
            BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
    }
}
