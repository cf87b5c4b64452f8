/*
 * Turns a string into Base64 TripleDES ciphertext and back, using a caller-supplied key forced to
 * 24 characters and the same built-in IV in both directions, while WebQueueData simply pairs a
 * remote address with the data received from it. Encrypt and Decrypt repeat the same key fitting
 * and IV, so text from one round-trips through the other only while both stay identical. Both
 * report failure through ErrMsg rather than throwing.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.Web.Helpers
{
    public class CryptoManager
    {

        /// <summary>
        /// Fits the key, encrypts the ASCII bytes of the text with the TripleDES defaults (CBC,
        /// PKCS7) and Base64-encodes the result. For example, a 5-character text pads to one 8-byte
        /// block and yields 12 Base64 characters. Even empty text yields a full block, so an empty
        /// return here means failure.
        /// </summary>
        public static string Encrypt(string textToEncrypt, string keyToUse, out string ErrMsg)
        {
            string retVal = string.Empty;

            try
            {
                byte[] keyArray;
                byte[] toEncryptArray;
                var iv = Encoding.ASCII.GetBytes("CHANGEME");

                // A 3-character key gets 21 'x' characters appended and a 30-character key keeps
                // its first 24, so the ASCII encoding below gives the 24 bytes of a three-key
                // TripleDES key.
                if (keyToUse.Length < 24)
                    for (int padCount = 24 - keyToUse.Length, n = 1; n <= padCount; n++)
                        keyToUse += "x";
                else if (keyToUse.Length > 24)
                    keyToUse = keyToUse.Substring(0, 24);

                keyArray = Encoding.ASCII.GetBytes(keyToUse);
                var tdes = new TripleDESCryptoServiceProvider { Key = keyArray, IV = iv };

                toEncryptArray = Encoding.ASCII.GetBytes(textToEncrypt);
                retVal = Convert.ToBase64String(tdes.CreateEncryptor().
                                    TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length));
                tdes.Clear();
                ErrMsg = string.Empty;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.ToString();
                retVal = string.Empty;
            }

            return retVal;
        }

        /// <summary>
        /// Reverses Encrypt. Bad Base64, or a key or IV that differs from the encrypting one,
        /// raises an exception that ends up in ErrMsg. Empty plaintext also returns an empty
        /// string, so callers should test ErrMsg rather than the return value.
        /// </summary>
        public static string Decrypt(string textToDecrypt, string keyToUse, out string ErrMsg)
        {
            string retVal = string.Empty;

            try
            {
                byte[] keyArray;

                var iv = Encoding.ASCII.GetBytes("CHANGEME");

                if (keyToUse.Length < 24)
                    for (int padCount = 24 - keyToUse.Length, n = 1; n <= padCount; n++)
                        keyToUse += "x";
                else if (keyToUse.Length > 24)
                    keyToUse = keyToUse.Substring(0, 24);

                keyArray = Encoding.ASCII.GetBytes(keyToUse);

                byte[] toEncryptArray = Convert.FromBase64String(textToDecrypt);

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.IV = iv;

                retVal = Encoding.ASCII.GetString(tdes.CreateDecryptor().
                    TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length));
                tdes.Clear();
                ErrMsg = string.Empty;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.ToString();
                retVal = string.Empty;
            }

            return retVal;
        }
    }

    public class WebQueueData
    {

        private string _remoteAddress;
        private string _dataReceived;

        public WebQueueData(string remoteAddress, string dataReceived)
        {
            _remoteAddress = remoteAddress;
            _dataReceived = dataReceived;
        }

        public string RemoteAddress
        {
            get { return _remoteAddress; }
            set { _remoteAddress = value; }
        }

        public string DataReceived
        {
            get { return _dataReceived; }
            set { _dataReceived = value; }
        }
    }
}
