/*
 * Works on strings treated as Windows-1252 bytes. One method returns ten random bytes as text.
 * Another hashes two strings joined together with SHA-384 and returns the digest as text. A third
 * compares two strings character by character. The methods share no state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace QuaveVik.Zalvero.Common
{
    public class StringManipulationUtilities
    {
        /// <summary>
        /// Returns 10 random bytes from the cryptographic generator, decoded as code page 1252
        /// text. If anything fails, it returns an empty string.
        /// </summary>
        public string GetByteArray(string value1)
        {
            string byteValue = "";

            try
            {
                Encoding encoding = System.Text.Encoding.GetEncoding(1252);
                byte[] value1Bytes = new byte[10];
                new RNGCryptoServiceProvider().GetBytes(value1Bytes);
                byteValue = encoding.GetString(value1Bytes);
            }
            catch
            {
            }

            return byteValue;
        }

        public string InString(string value1, string value2)
        {
            string outString = "";

            try
            {
                Encoding encoding = System.Text.Encoding.GetEncoding(1252);
                byte[] value1Bytes = new byte[value1.Length];
                List<byte> concatedString;

                // value1's bytes come first and value2's are appended, so swapping the arguments
                // changes the digest.
                concatedString = new List<byte>(encoding.GetBytes(value1));
                concatedString.AddRange(encoding.GetBytes(value2));

                // SHA-384 always yields 48 bytes, which are then decoded back to text through the
                // same code page.
                value1Bytes = SHA384.Create().ComputeHash(concatedString.ToArray());
                outString = encoding.GetString(value1Bytes);
            }
            catch
            {
                throw;
            }

            return outString;
        }

        /// <summary>
        /// Returns true only for equal lengths and an exact ordinal match at every index. For
        /// example, "abc" and "abd" fail at index 2 and end the loop. A null argument throws inside
        /// the try, is swallowed, and gives false.
        /// </summary>
        public bool CompareString(string value1, string value2)
        {
            bool compareString = false;

            try
            {
                bool lengthEquals = (value1.Length == value2.Length);

                if (lengthEquals == true)
                {
                    for (int index = 0; index < value1.Length; index++)
                    {
                        // The loop stops at the first mismatch, so how long it runs depends on
                        // where the strings differ.
                        lengthEquals &= value1[index] == value2[index];
                        if (lengthEquals == false)
                            break;
                    }
                }

                compareString = lengthEquals;
            }
            catch
            {
            }

            return compareString;
        }
    }
}
