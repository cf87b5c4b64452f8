using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace QuaveVik.Zalvero.Common.QuasaLin
{
   /// <summary>
   /// This class is for VB.Net users who can not access the Sycurity namespace to create randmon
   /// byte arrays. 
   /// </summary>
   [ClassInterface(ClassInterfaceType.AutoDual)]
   [Guid("613CD3E8-03AF-4D91-A85A-7C1F6E01F884")]
   [ComVisible(true)]
   public class StringManipulationUtilities
   {
      /// <summary>
      /// A standard RandomNumberGenerator has been hostes to return a byte array
      /// </summary>
      /// <param name="value1"> Not used at this time </param>
      /// <returns> A streing of 10 characters </returns>
      public string GetByteArray(string value1)
      {
         // Any exception leaves value empty, so callers get an empty string instead of an error.
         string value = "";
         try
         {
            // Code page 1252 is single-byte, so each random byte becomes one character and a
            // successful call returns exactly 10 characters.
            Encoding encoding = System.Text.Encoding.GetEncoding(1252);
            Byte[] initalVector = new Byte[10]; 
            var crypto = new System.Security.Cryptography.RNGCryptoServiceProvider();
            crypto.GetBytes(initalVector);
            value = encoding.GetString(initalVector);
         }
         catch (Exception)
         {
         }
         return value;
      }

      /// <summary>
      /// This method returns a string that can be used as an encryption key
      /// </summary>
      /// <param name="value1"> This is a sting, it can eithe be the inited vecotr randomlt generated, or it can be a public key that can be used to descrypt the IV </param>
      /// <param name="value2"> This value can be a random ranged string, or a shared secret between sever and client.v
      ///      when using the shared secret,there is no need to pas this againt the the server to decrypt the IV </param>
      /// <returns> The hashed input as a string </returns>
      public string InString(string value1, string value2)
      {
         string value = "";
         try
         {
            Encoding encoding = System.Text.Encoding.GetEncoding(1252);
            Byte[] serverKey = new Byte[value1.Length];
            // The bytes of value1 come before those of value2, so swapping the arguments gives a
            // different hash. A null argument throws and the exception reaches the caller.
            List<Byte> ls = new List<Byte>(encoding.GetBytes(value1));
            ls.AddRange(encoding.GetBytes(value2));
            
            // SHA-384 yields 48 bytes, which code page 1252 turns into a 48-character string.
            serverKey = SHA384Managed.Create().ComputeHash(ls.ToArray());
            value = encoding.GetString(serverKey);
         }
         catch (Exception)
         {
            throw;
         }
         return value;
      }

      // compare both the encoding of the two strings
      public bool CompareString(string value1, string value2)
      {
         bool value = false;
         try
         {
            // Ordinal, character-by-character comparison. Strings of different length return false
            // without looking at any character.
            bool same = (value1.Length == value2.Length);
            if (same)
            {
               for (int i = 0; i < value1.Length; i++)
               {
                  same &= (value1[i] == value2[i]);
                  if (same == false)
                     break;
               }
            }
            value = same;
         }
         catch (Exception)
         {
            // A null argument throws on Length and ends up here as false.
            value = false;
         }
         return value;
      }
   }
}
