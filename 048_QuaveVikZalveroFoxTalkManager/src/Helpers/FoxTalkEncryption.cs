/*
 * Provides symmetric encryption in two styles plus random-number helpers. The constructor derives
 * a fixed 16-byte key and 16-byte IV from constant password and salt strings with PBKDF2, and
 * Encrypt and Decrypt use those for TripleDES on UTF-8 text, with Base64 as the outer form. The
 * AES methods instead take the key and IV from the caller, create a fresh RijndaelManaged per call
 * and swallow any failure, returning null. The shared _rijndael instance serves only GetAESKey and
 * GetAESIV, which let a caller generate a random key and IV to pass back into the AES methods;
 * Dispose releases it, the key generator and the supplied trace listener.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using QuaveVik.Zalvero.TraceListener;
using System.IO;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.FoxTalkManager.Helpers
{
    public class FoxTalkEncryption:IDisposable
    {
        #region Local Variables

         private RijndaelManaged _rijndael = null;

         private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        /// <summary>
        /// The salt and password are constants, so every instance derives the same key and IV, and
        /// text encrypted by one instance decrypts with another.
        /// </summary>
        byte[] salt;
        Rfc2898DeriveBytes keyGenerator;
        byte[] key;
        byte[] iv;

        private bool _isDisposed = false;

        private UTF8Encoding utf8 = new UTF8Encoding();
        #endregion Local Variables

        #region Constructor
        public FoxTalkEncryption(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            salt = utf8.GetBytes("SALT_PLACEHOLDER");
            keyGenerator = new Rfc2898DeriveBytes("PASSWORD_PLACEHOLDER", salt);
            // Rfc2898DeriveBytes continues its output stream across calls, so key is the first 16
            // derived bytes and iv the next 16, not a repeat of them.
            key = keyGenerator.GetBytes(16);
            iv = keyGenerator.GetBytes(16);
            _rijndael = new RijndaelManaged();
            // A 128-bit KeySize makes GenerateKey produce 16-byte keys; the block size stays at
            // the Rijndael default of 128 bits, so GenerateIV yields 16 bytes.
            _rijndael.KeySize = 128;
            _rijndael.Mode = CipherMode.CBC;
            _rijndael.Padding = PaddingMode.PKCS7;
            _tracelistener = tracelistener;
            _traceOn = traceOn;
        }
        #endregion Constructor

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    if (_rijndael != null) { _rijndael.Dispose(); }
                    if (keyGenerator != null) { keyGenerator.Dispose(); }
                    // The trace listener passed to the constructor is disposed here too, so this
                    // object owns it once constructed.
                    if (_tracelistener != null) { _tracelistener.Dispose(); }
                }

                _isDisposed = true;
            }
        }
        #endregion IDisposable

        #region Methods
        public ushort GetRandomUInt16()
        {
            byte[] TwoBytes = new byte[2];
            using (RNGCryptoServiceProvider rngCryptoServiceProvider = new RNGCryptoServiceProvider())
            {rngCryptoServiceProvider.GetBytes(TwoBytes);};

            // BitConverter reads the two random bytes in the machine's byte order, giving any
            // value from 0 to 65535.
            return BitConverter.ToUInt16(TwoBytes, 0);
        }

        public uint GetRandomUInt32()
        {
            byte[] TwoBytes = new byte[4];
            using (RNGCryptoServiceProvider rngCryptoServiceProvider = new RNGCryptoServiceProvider())
            {rngCryptoServiceProvider.GetBytes(TwoBytes);};

            // Four random bytes give any value from 0 to 4294967295.
            return BitConverter.ToUInt32(TwoBytes, 0);
        }

        public byte[] GetAESKey()
        {
            // Each call replaces the shared instance's key with a new random 16-byte one before
            // returning it, so two calls give different keys.
            _rijndael.GenerateKey();
            return _rijndael.Key;
        }

        public byte[] GetAESIV()
        {
            _rijndael.GenerateIV();
            return _rijndael.IV;
        }

        public byte[] EncryptStringToBytes_AES(string plainText, byte[] Key, byte[] IV)
        {
            // Empty input is rejected like null, both as ArgumentNullException; these guards sit
            // outside the try and so do reach the caller.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            if (Key == null || Key.Length == 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length == 0)
                throw new ArgumentNullException("IV");

            byte[] encrypted = null;
            RijndaelManaged rijAlg = null;
            try
            {
                rijAlg = new RijndaelManaged();
                rijAlg.Key = Key;
                rijAlg.IV = IV;

                // A fresh RijndaelManaged keeps its default CBC mode and PKCS7 padding; a Key of a
                // length AES does not accept throws into the catch below, giving a null result.
                ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            // StreamWriter encodes the text as UTF-8; closing it and then the
                            // CryptoStream flushes the last padded block into msEncrypt, which is
                            // why ToArray is read only after both inner using blocks end
                            // (MemoryStream.ToArray still works once the stream is closed).
                            swEncrypt.Write(plainText);
                        }
                    }
                    encrypted = msEncrypt.ToArray();
                }
            }
            catch (Exception) { }//do nothing
            finally
            {
                if (rijAlg != null) { rijAlg.Dispose(); }
            }
            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }

        public string DecryptStringFromBytes_AES(byte[] cipherText, byte[] Key, byte[] IV)
        {
            if (cipherText == null || cipherText.Length == 0)
                throw new ArgumentNullException("cipherText");
            if (Key == null || Key.Length == 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length == 0)
                throw new ArgumentNullException("IV");

            RijndaelManaged rijAlg = null;
            string plaintext = null;
            try
            {
                rijAlg = new RijndaelManaged();
                rijAlg.Key = Key;
                rijAlg.IV = IV;
                // Decryption needs the same Key and IV used to encrypt; with a wrong key the
                // padding check usually fails, the exception is swallowed and null is returned.
                ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for decryption.
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {

                        // StreamReader decodes the decrypted bytes as UTF-8 unless a byte-order
                        // mark says otherwise, which matches what EncryptStringToBytes_AES writes.
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception) { } //do nothing
            finally
            {
                if (rijAlg != null) { rijAlg.Dispose(); }
            }
            return plaintext;
        }
        #endregion Methods

        #region Trace
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
            { System.Diagnostics.Trace.WriteLine(string.Format("{0} : {1}:{2}", className, methodName, traceMessage), category); }
        }
        #endregion Trace

        public string Encrypt(string textToEncrypt)
        {
            byte[] bytesToEncrypt = utf8.GetBytes(textToEncrypt);
            // The ciphertext is returned as Base64 so it can travel as text; Decrypt must receive
            // exactly this string.
            return Convert.ToBase64String(EncryptByteArray(CryptographyTypes.TripleDES, key, iv, bytesToEncrypt));
        }

        public string Decrypt(string textToDecrypt)
        {
            // Text that is not valid Base64 throws FormatException here, and decryption failures
            // also propagate, since neither step is wrapped in a try.
            byte[] bytesToDecrypt = Convert.FromBase64String(textToDecrypt);
            byte[] decryptedBytes = DecryptByteArray(CryptographyTypes.TripleDES, key, iv, bytesToDecrypt);
            return utf8.GetString(decryptedBytes);
        }


        /// <summary>Builds the correct encryption service provider</summary>
        /// <param name="cryptType">Enum type of encryption to use</param>
        /// <returns>Symmetric encryption provider</returns>
        private SymmetricAlgorithm BuildServiceProvider(CryptographyTypes cryptType)
        {
            SymmetricAlgorithm serviceProvider=null;
            switch (cryptType)
            {
                case CryptographyTypes.TripleDES:
                    using (TripleDESCryptoServiceProvider tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider()) { serviceProvider = tripleDESCryptoServiceProvider; }
                    break;
                case CryptographyTypes.AES_Rijndael:
                    serviceProvider = new RijndaelManaged();
                    break;
                // Only the two enum members are handled; any other value, including a cast such as
                // (CryptographyTypes)0, throws NotImplementedException.
                default:
                    throw new NotImplementedException("The cryptography type " + cryptType.ToString() + " is not yet implemented.");
            }
            return serviceProvider;
        }

        /// <summary>Encrypts a string</summary>
        /// <param name="cryptType">Enum type of encryption to use</param>
        /// <param name="iv">byte array iv sent in to encrypt</param>
        /// <param name="key">byte array key sent in to encrypt</param>
        /// <param name="Value">String value to be encrypted</param>
        /// <returns>a byte array with the encrypted value</returns>
        private byte[] EncryptByteArray(CryptographyTypes cryptType, byte[] iv, byte[] key, byte[] Value)
        {
            SymmetricAlgorithm service = BuildServiceProvider(cryptType);
            // PKCS7 pads the plaintext to a whole number of blocks, so with TripleDES's 8-byte
            // block 5 input bytes encrypt to 8 and 8 input bytes to 16.
            service.Mode = CipherMode.CBC;
            service.Padding = PaddingMode.PKCS7;

            byte[] theValue = Value;

            // (byte[]) is different from .ToArray();
            // (byte[]) will turncate the array to 47kb but .ToArray() will be correct
            // so don't use that method to transfer bytes into byte arrays
            byte[] encrypted;
            using (MemoryStream msEncrypt = new MemoryStream())
            {
                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, service.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                {
                    csEncrypt.Write(theValue, 0, theValue.Length);
                    // FlushFinalBlock writes the padded last block before ToArray reads the
                    // stream; reading first would lose that block.
                    csEncrypt.FlushFinalBlock();
                    encrypted = msEncrypt.ToArray();
                    return encrypted;
                }
            }
        }

        /// <summary>Decrypts a string</summary>
        /// <param name="cryptType">Enum type of encryption that was used to encrypt</param>
        /// <param name="iv">byte array iv sent in to decrypt</param>
        /// <param name="key">byte array key sent in to decrypt</param>
        /// <param name="Value">String value to be decrypted</param>
        /// <returns>a byte array with the decrypted value</returns>
        private byte[] DecryptByteArray(CryptographyTypes cryptType, byte[] iv, byte[] key, byte[] Value)
        {
            using (SymmetricAlgorithm service = BuildServiceProvider(cryptType))
            {
                service.Mode = CipherMode.CBC;
                service.Padding = PaddingMode.PKCS7;
                byte[] THEVALUE = Value;

                // (byte[]) is different from .ToArray();
                // (byte[]) will turncate the array to 47kb but .ToArray() will be correct
                // so don't use that method to transfer bytes into byte arrays
                byte[] decryptedBytes;
                using (MemoryStream msDecrypt = new MemoryStream())
                {
                    // Decryption runs as a write into an empty MemoryStream, mirroring
                    // EncryptByteArray rather than reading from the ciphertext.
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, service.CreateDecryptor(key, iv), CryptoStreamMode.Write))
                    {
                        csDecrypt.Write(THEVALUE, 0, THEVALUE.Length);
                        // Here FlushFinalBlock checks and strips the PKCS7 padding, so the output
                        // has the original length; bad padding throws CryptographicException,
                        // which propagates through Decrypt.
                        csDecrypt.FlushFinalBlock();
                        decryptedBytes = msDecrypt.ToArray();
                        return decryptedBytes;
                    }
                }
            }
        }

        /// <summary>
        /// For Ensuring that all encryption uses the same cryptography types
        /// </summary>
        private enum CryptographyTypes
        {
            /// <summary>
            /// Members start at 1, so the default value 0 matches no case in BuildServiceProvider
            /// and would throw there.
            /// </summary>
            TripleDES = 1,
            AES_Rijndael = 2
        }
    }
}
