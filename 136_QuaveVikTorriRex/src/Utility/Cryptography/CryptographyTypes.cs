/*
 * Selects which symmetric algorithm CCryptographyHelper builds. Values start at 1, so a zero value
 * matches no member and the helper throws NotImplementedException.
 */
using System.ComponentModel;

namespace QuaveVik.TorriRex.Utility.Cryptography
{
    public enum CryptographyTypes
    {
        [Description("Cryptography Types - TripleDES")]
        TripleDES = 1,
        [Description("Cryptography Types - AES_RijndaelManaged")]
        AES_Rijndael = 2,
        [Description("Cryptography Types - AES_CryptoServiceProvider")]
        AES_Crypto = 3
    }
}
