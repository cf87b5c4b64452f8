/*
 * Creates a 2048-bit RSA key pair with Chilkat and writes the private key as encrypted OpenSSH
 * text, and the public key as OpenSSH or RFC 4716 text, to the given file paths.
 */
namespace LInX_Interface.Utility
{
    public class SshKeys
    {
        #region Structure
        /// <summary>
        /// indicates keys type
        /// </summary>
        public enum PublicKeyType
        {
            OpenSSH = 0,
            Rfc4716 = 1
        }
        #endregion Structure
        /// <summary>
        /// Returns a non-empty message only when key generation fails; the results of SaveText are
        /// not checked.
        /// </summary>
        public string GenerateKeyPairs(string passPhrase, string privateKey, string publicKey, PublicKeyType publicKeyType)
        {
            const int numBits = 2048;
            const int exponent = 65537;
            string estStatusMessage = string.Empty;
            using (Chilkat.SshKey sshKey = new Chilkat.SshKey())
            {
                if (!sshKey.GenerateRsaKey(numBits, exponent))
                {
                    estStatusMessage += "Bad params passed to RSA key generation method.\r\n";
                    return estStatusMessage;
                }
                // Set before the export so that ToOpenSshPrivateKey(true) encrypts the private key
                // under this pass phrase.
                sshKey.Password = passPhrase;

                string myPrivateKeyStr = sshKey.ToOpenSshPrivateKey(true);
                sshKey.SaveText(myPrivateKeyStr, privateKey);

                // Any value other than Rfc4716 writes the OpenSSH public-key format.
                if (publicKeyType == PublicKeyType.Rfc4716)
                {
                    myPrivateKeyStr = sshKey.ToRfc4716PublicKey();
                    sshKey.SaveText(myPrivateKeyStr, publicKey);
                }
                else
                {
                    myPrivateKeyStr = sshKey.ToOpenSshPublicKey();
                    sshKey.SaveText(myPrivateKeyStr, publicKey);
                }
            }
            return estStatusMessage;
        }
    }
}
