using System;
using System.Security.Cryptography;
using System.Text;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.Web.Helpers
{
    /// <summary>
    /// Encrypts and decrypts values passed to the methods.
    /// </summary>
    public class CryptoManager
    {
    
        /// <summary>
        /// Encrypt a string value.
        /// </summary>
        /// <param name="textToEncrypt">The string value to encrypt.</param>
        /// <param name="keyToUse">The encryption key.</param>
        /// <param name="ErrMsg">Output parameter, if errors are encountered, return the specific error message.</param>
        /// <returns>Returns an encrypted string value.</returns>
        public static string Encrypt (string textToEncrypt, string keyToUse, out string ErrMsg )
        {
            string encryptedValue = string.Empty ;
            try
            {
                byte[] IV = ASCIIEncoding.ASCII.GetBytes("SAMPLEIV");
                byte[] secretKey;
                ///
                /// Setup a key to use that is 24 characters
                /// 
                if (keyToUse.Length < 24)
                {
                    int lenDiff = 24 - keyToUse.Length;
                    for (int i = 1; i <= lenDiff; i++)
                        keyToUse += "x";
                }
                else if (keyToUse.Length > 24)
                {
                    keyToUse = keyToUse.Substring(0, 24);
                }
                ///
                /// Convert the key and IV
                /// to bytes.
                /// 
                secretKey = ASCIIEncoding.ASCII.GetBytes(keyToUse);

                TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
                des.Key = secretKey;
                des.IV = IV;
                ///
                /// Convert the textToEncrypt
                /// to bytes.
                /// 
                byte[] textBytes = ASCIIEncoding.ASCII.GetBytes(textToEncrypt);
                ///
                /// Convert the values which must be strings
                /// into a base 64 string,...
                /// 
                encryptedValue = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(textBytes, 0, textBytes.Length));
                ///
                /// Reset the service.
                /// 
                des.Clear(); 

                /// Return the output parameter indicating success.
                ErrMsg = string.Empty;
            }
            catch (Exception ex)
            {
                /// Return the output parameter indicating the error message.
                ErrMsg = ex.ToString();
                encryptedValue = string.Empty;
            }
            /// Return the encrypted value.
            return encryptedValue;
        }

        /// <summary>
        /// Decrypt a string value.
        /// </summary>
        /// <param name="textToDecrypt">The string value to decrypt.</param>
        /// <param name="keyToUse">The decryption key.</param>
        /// <param name="ErrMsg">Output parameter, if errors are encountered, return the specific error message.</param>
        /// <returns>Returns a decrypted string value.</returns>
        public static string Decrypt(string textToDecrypt, string keyToUse, out string ErrMsg)
        {                                                            
            string decryptedValue = string.Empty;
            try
            {
                byte[] IV = ASCIIEncoding.ASCII.GetBytes("SAMPLEIV");
                byte[] secretKey;
                ///
                /// Setup a key to use that is 24 characters
                /// 
                if (keyToUse.Length < 24)
                {
                    int lenDiff = 24 - keyToUse.Length;
                    for (int i = 1; i <= lenDiff; i++)
                        keyToUse += "x";
                }
                else if (keyToUse.Length > 24)
                {
                    keyToUse = keyToUse.Substring(0, 24);
                }
                ///
                /// Convert the key and IV
                /// to bytes.
                /// 
                secretKey = ASCIIEncoding.ASCII.GetBytes(keyToUse);
                ///
                /// Convert the base 64 textToDecrypt
                /// to bytes.
                /// 
                byte[] textBytes = Convert.FromBase64String(textToDecrypt);

                TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
                des.Key = secretKey;
                des.IV = IV;
                ///
                /// Decrypt the bytes back
                /// into a string,...
                /// 
                decryptedValue = ASCIIEncoding.ASCII.GetString(des.CreateDecryptor().TransformFinalBlock(textBytes, 0, textBytes.Length));
                ///
                /// Reset the service
                /// 
                des.Clear(); 

                /// Return the output parameter indicating success.
                ErrMsg = string.Empty;
            }
            catch (Exception ex)
            {
                /// Return the output parameter indicating the error message.
                ErrMsg = ex.ToString(); 
                decryptedValue = string.Empty;
            }
            /// Return the decrypted value.
            return decryptedValue;
        }
    }
}
