using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace QuaveVik.TorriRex.Utility.Cryptography
{
    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/ms229746(VS.80).aspx 
    /// identifies the proper Rijndael encryption block and key size to be used for an XML message element
    /// </summary>
    class XMLCipher
    {

        #region Private Properties
        string _agencyName = string.Empty;
        string _saltString = string.Empty;
        string _passWord = string.Empty;
        FileInfo _logFile = new FileInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, "XA_New_World_Msg1.log"));

        UTF8Encoding utf8 = new UTF8Encoding();
        Rfc2898DeriveBytes _byteDeriver;
        RijndaelManaged _symmetricKey;
        byte[] _saltBytes;

        #endregion

        #region Pulbic Properties
        public string AgencyName
        {
            get
            {
                return _agencyName;
            }
            set
            {
                _agencyName = value;
                setSaltString(value);
            }
        }

        public string SaltString
        {
            get { return _saltString; }
            set { setSaltString(value); }
        }

        public string PassWord
        {
            get { return _passWord; }
            set { _passWord = value; }
        }

        private void setSaltString(string newSaltString)
        {
            _saltString = newSaltString;
            _saltBytes = utf8.GetBytes(newSaltString);
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// This translates the message into an xml doc and sends the doc to the data decrypter
        /// based on the AesTypeElement id the calculations are performed to make the key
        /// yhe resulting string is returned
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public string decryptMessage(string message, string elementName)
        {

            string sTemp = string.Empty;
            if (_passWord == string.Empty)
            {
                if (!determinePassword(message, elementName))
                {
                    return sTemp;
                }
            }


            if (_saltBytes == null)
            {
                return sTemp;
            }

            if (_byteDeriver == null)
            {
                _byteDeriver = new Rfc2898DeriveBytes(_passWord, _saltBytes);
            }

            //We won't want to change the initial values unless the we want some sophisticated message and IV tracking
            if (_symmetricKey == null)
            {
                _symmetricKey = new RijndaelManaged();
                _symmetricKey.IV = _byteDeriver.GetBytes(_symmetricKey.BlockSize / 8);
                _symmetricKey.Key = _byteDeriver.GetBytes(_symmetricKey.KeySize / 8);
            }

            sTemp = decryptXMLMessage(message, elementName);

            return sTemp;
        }

        /// <summary>
        /// This translates the message into an xml doc and sends the doc to the data encrypter
        /// based on the AesTypeElement id the calculations are performed to make the key
        /// yhe resulting string is returned
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public string encryptMessage(string message, string elementName)
        {

            string sTemp = string.Empty;
            if (_passWord == null)
            {
                if (!determinePassword(message, elementName))
                {
                    return sTemp;
                }
            }

            if (_byteDeriver == null)
            {
                _byteDeriver = new Rfc2898DeriveBytes(_passWord, _saltBytes);
            }

            //We won't want to change the initial values unless the we want some sophisticated message and IV tracking
            if (_symmetricKey == null)
            {
                _symmetricKey = new RijndaelManaged();
                _symmetricKey.IV = _byteDeriver.GetBytes(_symmetricKey.BlockSize / 8);
                _symmetricKey.Key = _byteDeriver.GetBytes(_symmetricKey.KeySize / 8);
            }

            _symmetricKey.GenerateIV();
            sTemp = encryptXMLMessage(message, elementName);

            return sTemp;
        }


        #endregion

        #region Private Methods

        private bool determinePassword(string message, string elementName)
        {
            bool result = false;

            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.XmlResolver = null;
            doc.LoadXml(message);


            //build the array of keys from five minutes back to five minutes ahead
            DateTime aTime = DateTime.Now.AddMinutes(-5);
            string[] checkArray = new string[11];

            for (int numb = 0; numb < checkArray.Length; numb++)
            {
                checkArray[numb] = string.Format("{0}-{1}", _agencyName, aTime.ToString("yyyy-MM-ddTHH:mm"));
                logEvent3("DeterminePassword", DateTime.Now, "KeyArrayX-" + numb.ToString());
                aTime = aTime.AddMinutes(1);
            }

            // loop through the keys
            string keyTry = string.Empty;
            for (int i = 0; i < checkArray.Length; i++)
            {


                keyTry = checkArray[i];
                bool trySuccess = tryToDecryptXML(doc, elementName, keyTry, _agencyName);
                if (trySuccess)
                {
                    _passWord = keyTry;
                    result = true;
                    break;
                }
            }
            return result;

        }

        private bool tryToDecryptXML(XmlDocument xmlDoc, string elementName, string cipherKey, string cipherSalt)
        {
            bool result = true;

            RijndaelManaged deCipher = null;

            try
            {
                deCipher = new RijndaelManaged();
                logEvent3("TryToDecryptXML", DateTime.Now, "CipherSalt-" + cipherSalt);
                Rfc2898DeriveBytes byteDeriver = new Rfc2898DeriveBytes(cipherKey, Encoding.UTF8.GetBytes(cipherSalt));
                deCipher.IV = byteDeriver.GetBytes(deCipher.BlockSize / 8);
                deCipher.Key = byteDeriver.GetBytes(deCipher.KeySize / 8);


                XmlElement encrElement = xmlDoc.GetElementsByTagName(elementName)[0] as XmlElement;
                if (encrElement == null)
                    throw new XmlException("The EncryptedData element was not found.");

                EncryptedData edata = new EncryptedData();
                edata.LoadXml(encrElement);

                EncryptedXml exml = new EncryptedXml();
                byte[] rgbOutput = exml.DecryptData(edata, deCipher);
                exml.ReplaceData(encrElement, rgbOutput);


            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                logEvent3("TryToDecryptXML", DateTime.Now, "Exception-" + ex.ToString());
                result = false;
            }
            finally
            {
                if (deCipher != null)
                {
                    deCipher.Clear();
                }

            }
            return result;
        }

        public string decryptXMLMessage(string xmlMessage, string elementName)
        {
            string myResult = string.Empty;
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.PreserveWhitespace = true;
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlMessage);

                // Find the EncryptedData element in the XmlDocument.
                XmlElement encrElement = xmlDoc.GetElementsByTagName(elementName)[0] as XmlElement;
                if (encrElement == null)
                    throw new XmlException("The EncryptedData element was not found.");

                // Create an EncryptedData object.
                EncryptedData edata = new EncryptedData();
                edata.LoadXml(encrElement);

                //decrypt the data
                EncryptedXml exml = new EncryptedXml();
                byte[] rgbOutput = exml.DecryptData(edata, _symmetricKey);
                //replace the data in the dom to observe changes
                exml.ReplaceData(encrElement, rgbOutput);

                myResult = xmlDoc.InnerXml;

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                logEvent3("DecryptXMLMessage", DateTime.Now, "Exception-" + ex.ToString());
            }

            return myResult;

        }

        private string encryptXMLMessage(string xmlMessage, string elementName)
        {
            //Encrypt the specified element in an XmlDocument 
            //with a symmetric key.
            string encXmlMessage = string.Empty;

            // Initialize a new XmlDocument to encrypt.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);

            //encrypt the delaration in the dom
            try
            {
                XmlElement encrElement = xmlDoc.GetElementsByTagName(elementName)[0] as XmlElement;

                // Create an EncryptedXml object.
                EncryptedXml exml = new EncryptedXml();

                // Encrypt the element with the symmetric key.
                byte[] encryptedElement = exml.EncryptData(encrElement, _symmetricKey, false);

                // Construct an EncryptedData object and populate
                // it with the desired encryption information.
                EncryptedData edElement = new EncryptedData();
                edElement.Type = EncryptedXml.XmlEncElementUrl;

                // Create an EncryptionMethod element so that the 
                // receiver knows which algorithm to use for decryption.
                // Determine what kind of algorithm is being used and
                // supply the appropriate URL to the EncryptionMethod element.


                string encryptionMethod = null;

                if (_symmetricKey != null)
                {
                    switch (_symmetricKey.KeySize)
                    {
                        case 128:
                            encryptionMethod = EncryptedXml.XmlEncAES128Url;
                            break;

                        case 192:
                            encryptionMethod = EncryptedXml.XmlEncAES192Url;
                            break;

                        case 256:
                            encryptionMethod = EncryptedXml.XmlEncAES256Url;
                            break;

                    }

                }
                else
                    throw new CryptographicException("The specified algorithm is not supported for XML Encryption.");


                edElement.EncryptionMethod = new EncryptionMethod(encryptionMethod);

                // Set the CipherValue.
                edElement.CipherData.CipherValue =
                        encryptedElement;

                // Replace the element from the original XmlDocument
                //object with the EncryptedData element.
                EncryptedXml.ReplaceElement(encrElement,
                    edElement, false);

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                return encXmlMessage;
            }

            return xmlDoc.InnerXml;

        }



        private void logEvent3(string strEvent, DateTime date, string Message)
        {

            StringBuilder sb = new StringBuilder();
            sb.Append(date.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("-");
            sb.Append(strEvent);
            sb.Append("-");
            sb.Append(Message);
            sb.AppendLine();


            if (sb.Length > 0)
            {
                try
                {
                    using (StreamWriter logFile = _logFile.AppendText())
                    {
                        logFile.WriteLine(sb.ToString());
                        logFile.Close();
                    }

                }
                catch (System.Exception)
                {
                    //System must be going down, this is fine.
                }

            }
        }
        #endregion
    }
}
