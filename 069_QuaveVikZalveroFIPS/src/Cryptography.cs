/*
 * Builds a TripleDES or AES provider from an enum value and runs a whole byte array through its
 * encryptor or decryptor in a single pass, returning the complete output.
 */
using System;
using System.Linq;
using System.IO;
using System.Security.Cryptography;

namespace QuaveVik.Zalvero.FIPS
{
    //Enum to provide the list of currently supported/available cryptography types.
    public enum CryptographyTypes
    {
        TripleDES = 1,
        AES_Rijndael = 2
    }

    public class CCryptographyHelper
    {
        /// <summary>
        /// Each call creates a new provider; an enum value outside the two handled cases throws
        /// NotImplementedException.
        /// </summary>
        private static SymmetricAlgorithm BuildServiceProvider(CryptographyTypes cryptType)
        {
            SymmetricAlgorithm cryptService = null;

            switch (cryptType)
            {
                case CryptographyTypes.TripleDES:
                    cryptService = new TripleDESCryptoServiceProvider();
                    break;
                case CryptographyTypes.AES_Rijndael:
                    cryptService = new AesCryptoServiceProvider();
                    break;
                default:
                    throw new NotImplementedException("The cryptography type " + cryptType.ToString() + " is not yet implemented.");
            }

            return cryptService;
        }

        /// <summary>
        /// The fourth argument is the data; the third becomes the cipher key and the second the IV,
        /// since CreateEncryptor takes the key first.
        /// </summary>
        public static Byte[] EncryptByteArray(CryptographyTypes cryptType, Byte[] iv, Byte[] key, Byte[] Value)
        {
            SymmetricAlgorithm cryptService = BuildServiceProvider(cryptType);
            
            Byte[] xBuff = Value;

            MemoryStream ms = new MemoryStream();

            CryptoStream cs = new CryptoStream(ms, cryptService.CreateEncryptor(key, iv), CryptoStreamMode.Write);
            
            cs.Write(xBuff, 0, xBuff.Length);
            
            // FlushFinalBlock pads and writes the last block into ms; without it the final partial
            // block would be absent from ToArray.
            cs.FlushFinalBlock();
            
            return ms.ToArray();
        }

        public static byte[] DecryptByteArray(CryptographyTypes cryptType, Byte[] iv, Byte[] key, Byte[] Value)
        {
            SymmetricAlgorithm cryptService = BuildServiceProvider(cryptType);
            
            Byte[] xBuff = Value;

            MemoryStream ms = new MemoryStream();

            // Here FlushFinalBlock also checks and strips the padding, throwing a
            // CryptographicException when the key, IV or ciphertext do not match.
            CryptoStream cs = new CryptoStream(ms, cryptService.CreateDecryptor(key, iv), CryptoStreamMode.Write);
            
            cs.Write(xBuff, 0, xBuff.Length);
            
            cs.FlushFinalBlock();
            
            return ms.ToArray();
        }  
    }
}
