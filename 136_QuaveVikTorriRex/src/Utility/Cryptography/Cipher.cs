/*
 * Turns a string into bytes and back according to the encryption mode held in EncryptionState.
 * Callers set EncryptionState, Key, Iv and, if needed, KeySize before use. EncryptToByteArray
 * UTF-8 encodes the text and, for the three cipher modes, passes it with those settings to
 * CCryptographyHelper. DecryptByteMessage reverses only the cipher step and returns bytes, so
 * UTF-8 decoding is left to the caller.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace QuaveVik.TorriRex.Utility.Cryptography
{
    public class Cipher
    {
        #region Private Members

        Enums.enmEncryptionType encryptionState;
        byte[] salt;
        byte[] key;
        byte[] iv;
        /// <summary>
        /// Key length in bits handed to the helper. The default of 128 needs a 16-byte Key and is a
        /// legal size for both AES and TripleDES.
        /// </summary>
        int keySize = 128;

        UTF8Encoding utf8 = new UTF8Encoding();

        #endregion

        #region Public Properties

        public Enums.enmEncryptionType EncryptionState { get { return encryptionState; } set { encryptionState = value; } }
        public byte[] Salt { get { return salt; } set { salt = value; } }
        public byte[] Key { get { return key; } set { key = value; } }
        public byte[] Iv { get { return iv; } set { iv = value; } }
        public int KeySize { get { return keySize; } set { keySize = value; } }

        #endregion

        #region Public Methods

        public byte[] EncryptToByteArray(string message)
        {
            switch (encryptionState)
            {

                // Modes without a cipher step, and values outside the enum through the default
                // branch, return the plain UTF-8 bytes of the message.
                case Enums.enmEncryptionType.None:
                    return utf8.GetBytes(message);

                case Enums.enmEncryptionType.XML:
                    return utf8.GetBytes(message);

                // All three cipher modes share keySize, key and iv. The Iv must match the block
                // size: 16 bytes for AES, 8 bytes for TripleDES.
                case Enums.enmEncryptionType.AES_Rijndael:
                    return CCryptographyHelper.EncryptByteArray(CryptographyTypes.AES_Rijndael, keySize, key, iv, utf8.GetBytes(message));

                case Enums.enmEncryptionType.TripleDES:
                    return CCryptographyHelper.EncryptByteArray(CryptographyTypes.TripleDES, keySize, key, iv, utf8.GetBytes(message));

                case Enums.enmEncryptionType.AES_Crypto:
                    return CCryptographyHelper.EncryptByteArray(CryptographyTypes.AES_Crypto, keySize, key, iv, utf8.GetBytes(message));

                case Enums.enmEncryptionType.Other:
                    return utf8.GetBytes(message);

                case Enums.enmEncryptionType.Unknown:
                    return utf8.GetBytes(message);

                default:
                    return utf8.GetBytes(message);

            }
        }

        public byte[] DecryptByteMessage(byte[] message)
        {
            // Mirrors EncryptToByteArray. Non-cipher modes hand back the same input array, which
            // is still UTF-8 text.
            switch (encryptionState)
            {

                case Enums.enmEncryptionType.None:
                    return message;

                case Enums.enmEncryptionType.XML:
                    return message;

                case Enums.enmEncryptionType.AES_Rijndael:
                    return CCryptographyHelper.DecryptByteArray(CryptographyTypes.AES_Rijndael, keySize, key, iv, message);

                case Enums.enmEncryptionType.TripleDES:
                    return CCryptographyHelper.DecryptByteArray(CryptographyTypes.TripleDES, keySize, key, iv, message);

                case Enums.enmEncryptionType.AES_Crypto:
                    return CCryptographyHelper.DecryptByteArray(CryptographyTypes.AES_Crypto, keySize, key, iv, message);

                case Enums.enmEncryptionType.Other:
                    return message;

                case Enums.enmEncryptionType.Unknown:
                    return message;

                default:
                    return message;

            }
        }

        #endregion
    }
}
