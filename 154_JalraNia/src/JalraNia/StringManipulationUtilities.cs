using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace JalraNia
{
    /// <summary>
    /// Helpers that turn bytes into text through code page 1252. Any exception is swallowed, so
    /// they return an empty string or false instead of throwing.
    /// </summary>
    public class StringManipulationUtilities
    {
        public StringManipulationUtilities()
        {

        }

        /// <summary>
        /// Returns a string made up of random symbols.
        /// </summary>
        public string GetByteArray(string value1)
        {
            string retVal = string.Empty;
            // If anything here throws, the exception is discarded and the empty string is
            // returned.
            try
            {
                // Code page 1252 is single-byte, so each of the 11 random bytes becomes one
                // character, giving an 11-character string.
                System.Text.Encoding unicode = System.Text.Encoding.GetEncoding(1252);
                byte[] returnString = new byte[11];
                new RNGCryptoServiceProvider().GetBytes(returnString);
                retVal = unicode.GetString(returnString);

            }
            catch (Exception ex)
            {
                Exception suppressException = ex;

            }

            return retVal;
        }


        /// <summary>
        /// Converts a plain ascii string into a hashed string made up of symbols
        /// </summary>
        /// <param name="value1">The ascii string</param>
        /// <param name="value2">The string appended to the ascii string before hashing</param>
        /// <returns>A string value made up of hashed symbols representing the value1</returns>
        public string InString(string value1, string value2)
        {
            string retVal = string.Empty;

            // A null value1 or value2 throws inside the try, so the method returns an empty
            // string.
            try
            {
                System.Text.Encoding unicode = System.Text.Encoding.GetEncoding(1252);
                byte[] SHA384Data = new byte[value1.Length + 1];
                List<byte> dataToHash = new List<byte>();

                // The two values are joined with no separator before hashing, so ("ab", "c") and
                // ("a", "bc") hash identically.
                dataToHash.AddRange(unicode.GetBytes(value1)); //original string

                dataToHash.AddRange(unicode.GetBytes(value2)); //second string

                // SHA-384 always produces 48 bytes, so the returned string is always 48
                // characters.
                SHA384Data = SHA384.Create().ComputeHash(dataToHash.ToArray()); // one way hash conversion

                retVal = unicode.GetString(SHA384Data);
            }
            catch (Exception ex)
            {
                Exception suppressException = ex;

            }

            return retVal;
        }

        /// <summary>
        /// Compares two strings character by character
        /// </summary>
        /// <param name="value1">The first string</param>
        /// <param name="value2">The second string to compare to string1</param>
        /// <returns></returns>
        public bool CompareString(string value1, string value2)
        {
            bool retVal = false;
            // A null argument throws inside the try and yields false, even when both arguments are
            // null.
            try
            {
                // Strings of different lengths return false without their characters being
                // examined.
                retVal = value1.Length == value2.Length;

                if (retVal)
                {
                    // For empty strings the bound is -1, so the loop never runs and two empty
                    // strings compare equal. Characters are compared by code unit, so case
                    // matters, and the loop stops at the first difference.
                    for (int pos = 0; pos <= (value1.Length != 0 ? value1.Length - 1 : -1); pos++)
                    {
                        retVal = retVal && (value1[pos] == value2[pos]);
                        if (retVal == false)
                        {
                            //not a valid string break the loops
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Exception suppressException = ex;

            }

            return retVal;
        }
    }
}
