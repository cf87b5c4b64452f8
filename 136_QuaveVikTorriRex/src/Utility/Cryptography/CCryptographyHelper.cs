using System;
using System.IO;
using System.Security.Cryptography;

namespace QuaveVik.TorriRex.Utility.Cryptography
{
    public class CCryptographyHelper
    {
        #region Private Methods

        /// <summary>
        /// Build the symmetric algorithm for the specified encryption type (CryptographyTypes).
        /// </summary>
        /// <param name="cryptType"> The encryption type (CryptographyTypes) </param>
        /// <param name="keySize"> The size of the key used for the encoder. </param>
        static private SymmetricAlgorithm BuildServiceProvider(CryptographyTypes cryptType, int keySize)
        {
            SymmetricAlgorithm symmetricAlgorithsm = null;

            switch (cryptType)
            {
                // Https://msdn.microsoft.com/en-us/library/system.security.cryptography.tripledescryptoserviceprovider(v=vs.110).aspx (FIPS140 Compliant) 
                // The TripleDESCryptoServiceProvider object implements the triple Data Encryption Algorithm (DEA) encryption standard 
                // to provide encryption to data.
                // FIPS-Approved Algorithm
                // FIPS 46-3 Triple Data Encryption Algorithm (3-key TDEA)
                case CryptographyTypes.TripleDES:
                    {
                        symmetricAlgorithsm = new TripleDESCryptoServiceProvider();
                        symmetricAlgorithsm.KeySize = keySize;
                        symmetricAlgorithsm.Padding = PaddingMode.PKCS7;
                        symmetricAlgorithsm.Mode = CipherMode.CBC;
                    }
                    break;

                // https://msdn.microsoft.com/en-us/library/system.security.cryptography.rijndaelmanaged(v=vs.110).aspx
                // The RijndaelManaged class implements the Rijndael encryption standard to secure data.  As of .NET Framework 4, 
                // only managed language implementations are available.
                case CryptographyTypes.AES_Rijndael:
                    {
                        symmetricAlgorithsm = new RijndaelManaged();
                        symmetricAlgorithsm.KeySize = keySize;
                        symmetricAlgorithsm.Padding = PaddingMode.PKCS7;
                        symmetricAlgorithsm.Mode = CipherMode.CBC;
                    }
                    break;

                // Https://msdn.microsoft.com/en-us/library/system.security.cryptography.aescryptoserviceprovider(v=vs.110).aspx
                // The AesCryptoServiceProvider class implements the AES encryption standard to secure data.
                case CryptographyTypes.AES_Crypto:
                    {
                        symmetricAlgorithsm = new AesCryptoServiceProvider();
                        symmetricAlgorithsm.KeySize = keySize;
                        symmetricAlgorithsm.Padding = PaddingMode.PKCS7;
                        symmetricAlgorithsm.Mode = CipherMode.CBC;
                    }
                    break;

                default:
                    throw new NotImplementedException("The cryptography type " + cryptType.ToString() + " is not yet implemented.");

            }

            return symmetricAlgorithsm;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Encrypt the provided ByteArray and pass it back.
        /// </summary>
        static public byte[] EncryptByteArray(CryptographyTypes cryptType, int keySize, byte[] key, byte[] iv, byte[] Value)
        {
            SymmetricAlgorithm engine = BuildServiceProvider(cryptType, keySize);
            byte[] buffer = Value;
            MemoryStream stream = new MemoryStream();
            CryptoStream crStream = new CryptoStream(stream, engine.CreateEncryptor(key, iv), CryptoStreamMode.Write);
            crStream.Write(buffer, 0, buffer.Length);
            crStream.FlushFinalBlock();

            return stream.ToArray();
        }

        /// <summary>
        /// Decrypt the provided ByteArray and pass it back.
        /// </summary>
        static public byte[] DecryptByteArray(CryptographyTypes cryptType, int keySize, byte[] key, byte[] iv, byte[] Value)
        {
            SymmetricAlgorithm engine = BuildServiceProvider(cryptType, keySize);
            byte[] buffer = Value;
            MemoryStream stream = new MemoryStream();
            CryptoStream crStream = new CryptoStream(stream, engine.CreateDecryptor(key, iv), CryptoStreamMode.Write);
            crStream.Write(buffer, 0, buffer.Length);
            crStream.FlushFinalBlock();

            return stream.ToArray();
        }

        #endregion
    }
}
