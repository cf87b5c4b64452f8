/*
 * Makes random text, a SHA-384 digest of two strings joined together, and a character-by-character
 * equality test. Each hash or random result is raw bytes turned into text through code page 1252,
 * one character per byte. The three methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Coplink_Interface.Utility
{
    /// <summary>
    /// Random value, hashing and comparison helpers
    /// </summary>
    public class StringManipulationUtilities
    {
        /// <summary>
        /// Genereate a random byte array 
        /// </summary>
        public string GetByteArray(string value1)
        {
            // If any step throws, the catch drops the error and the caller gets this empty string.
            string result = "";

            try
            {
                Encoding windowsEnc = Encoding.GetEncoding(1252);
                // Ten random bytes, each mapped to one code-page-1252 character, so a successful
                // result is ten characters long.
                byte[] temp = new byte[10];
                RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider();
                rngCsp.GetBytes(temp);
                result = windowsEnc.GetString(temp);
            }
            catch (Exception ex)
            {
                
            }

            return result;
        }

        /// <summary>
        /// Generate SHA 384 bit key
        /// </summary>
        public string InString(string value1, string value2)
        {
            string result = "";

            try
            {
                Encoding windowsEnc = Encoding.GetEncoding(1252);

                byte[] retVal = new byte[value1.Length];

                // The bytes of value1 come first and value2's are appended, so swapping the
                // arguments gives a different digest.
                List<byte> input = new List<byte>(windowsEnc.GetBytes(value1));
                input.AddRange(windowsEnc.GetBytes(value2));

                // SHA-384 always returns 48 bytes, which become a 48-character string.
                retVal = SHA384.Create().ComputeHash(input.ToArray());
                result = windowsEnc.GetString(retVal);
            }
            catch (Exception ex)
            {
                // Unlike the other two methods, this one passes any error on to the caller.
                throw;
            }

            return result;
        }
        /// <summary>
        /// Comparing the key 
        /// </summary>
        public bool CompareString(string value1, string value2)
        {
            bool result = false;

            try
            {
                // Different lengths give false without entering the loop, e.g. "abc" against
                // "abcd". A null argument throws, the catch swallows it, and the result stays
                // false.
                bool retVal = (value1.Length == value2.Length);
                if (retVal)
                {
                    for (int aintCount = 0; aintCount < value1.Length; aintCount++)
                    {
                        // The loop stops at the first character that differs, e.g. "abc" against
                        // "abd" returns false after three comparisons.
                        retVal &= (value1[aintCount] == value2[aintCount]);
                        if (!(retVal))
                            break;
                    }
                }

                result = retVal;
            }
            catch(Exception ex)
            {

            }

            return result;
        }
    }
}
