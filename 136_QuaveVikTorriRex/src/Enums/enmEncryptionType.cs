/*
 * Names the encryption modes a Cipher can be set to. Cipher only encrypts for TripleDES,
 * AES_Rijndael and AES_Crypto. For None, XML, Other and Unknown, text passes through as plain
 * UTF-8 bytes.
 */
using System.ComponentModel;

namespace QuaveVik.TorriRex.Enums
{
    public enum enmEncryptionType
    {
        [Description("Encryption Types - None")]
        None = 0,
        [Description("Encryption Types - XML")]
        XML = 1,
        [Description("Encryption Types - TripleDESCryptoServiceProvider (FIPS140) Encoding")]
        TripleDES = 2,
        [Description("Encryption Types - RijndaelManaged Encoding")]
        AES_Rijndael = 3,
        [Description("Encryption Types - AesCryptoServiceProvider (FIPS140) Encoding")]
        AES_Crypto = 4,
        [Description("Encryption Types - Other")]
        Other = 5,
        [Description("Encryption Types - Unknown")]
        Unknown = 6
    }
}
