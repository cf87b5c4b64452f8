/*
 * Gathers security tasks behind one disposable class. It toggles encryption of sections in an
 * executable's .config file and builds and checks MD5 hex hashes. It also does password-based
 * Rijndael encryption to Base64 and validates Windows credentials against the machine or the
 * domain. Encrypt and Decrypt share the `_key` constant as their password, so text only
 * round-trips between them while that constant is unchanged. The config methods each open, change
 * and save the file in one call, and need no other setup.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Configuration;
using System.IO;


namespace QuaveVik.Zalvero.Common
{
    public class SecurityHelper : IDisposable
    {
        #region fields

        /// <summary>
        /// Password passed by Encrypt and Decrypt to the key derivation. Changing it makes every
        /// value encrypted earlier undecryptable by Decrypt.
        /// </summary>
        private const string _key = "YOUR_ENCRYPTION_KEY_HERE";
        private bool _disposed;
        #endregion fields


        #region main section
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _disposed = true;
                }
            }
        }
        #endregion main section


        #region config file section

        public void ProtectConnectionString(string exePath)
        {
            ToggleConnectionStringProtection(exePath, true);
        }

        public void UnprotectConnectionString(string exePath)
        {
            ToggleConnectionStringProtection(exePath, false);
        }

        /// <summary>
        /// Opens the .config that belongs to the executable at `pathName` and encrypts or decrypts
        /// its connectionStrings section. The file is saved only when the section's protected state
        /// really changes, so protecting an already protected section writes nothing.
        /// </summary>
        private void ToggleConnectionStringProtection(string pathName, bool protect)
        {
            bool update = false;
            Configuration config = null;
            ConnectionStringsSection connectStrings = null;


            try
            {
                // Open the  app.config file
                config = ConfigurationManager.OpenExeConfiguration(pathName);
                if (config != null)
                {
                    // The `as` cast yields null when the file has no connectionStrings section,
                    // and the method then does nothing.
                    connectStrings = config.GetSection("connectionStrings") as ConnectionStringsSection;

                    //Got our connectionStrings Section, let's encrypt it
                    if (connectStrings != null)
                    {
                        // A locked section is left as it is without any error, and since `update`
                        // stays false nothing is saved.
                        if (!connectStrings.ElementInformation.IsLocked && !connectStrings.SectionInformation.IsLocked)
                        {
                            if (protect)
                            {
                                if (!connectStrings.SectionInformation.IsProtected)
                                {
                                    update = true;
                                    // The DPAPI provider ties the encrypted section to the
                                    // machine's data protection keys, so the file can normally be
                                    // decrypted only on the machine that protected it.
                                    connectStrings.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                                }
                            }
                            else //unprotect 
                            {
                                if (connectStrings.SectionInformation.IsProtected)
                                {
                                    update = true;
                                    // Decryption writes the section back in plain text on the next
                                    // save.
                                    connectStrings.SectionInformation.UnprotectSection();
                                }
                            }
                        }

                        if (update)
                        {
                            // ForceSave makes sure the changed section is written out by Save.
                            connectStrings.SectionInformation.ForceSave = true;
                            config.Save();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        public void ProtectConfigurationSection(string exePath, string sectionName)
        {
            ToggleConfigurationSectionProtection(exePath, true, sectionName);
        }

        public void UnprotectConfigurationSection(string exePath, string sectionName)
        {
            ToggleConfigurationSectionProtection(exePath, false, sectionName);
        }

        /// <summary>
        /// Same flow as the connection-string version, but for any section named by `sectionName`.
        /// A name that GetSection cannot find returns null and leaves the file unchanged.
        /// </summary>
        private void ToggleConfigurationSectionProtection(string pathName, bool protect, string sectionName)
        {
            bool update = false;
            Configuration config = null;
            ConfigurationSection configSection = null;


            try
            {
                // Open the  app.config file
                config = ConfigurationManager.OpenExeConfiguration(pathName);
                if (config != null)
                {
                    configSection = config.GetSection(sectionName);

                    //Got the Section, let's encrypt it
                    if (configSection != null)
                    {
                        if (!configSection.ElementInformation.IsLocked && !configSection.SectionInformation.IsLocked)
                        {
                            if (protect)
                            {
                                if (!configSection.SectionInformation.IsProtected)
                                {
                                    update = true;
                                    configSection.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                                }
                            }
                            else //unprotect 
                            {
                                if (configSection.SectionInformation.IsProtected)
                                {
                                    update = true;
                                    configSection.SectionInformation.UnprotectSection();
                                }
                            }
                        }

                        if (update)
                        {
                            configSection.SectionInformation.ForceSave = true;
                            config.Save();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion config file section


        #region hashing

        /// <summary>
        /// Returns the MD5 digest as 32 uppercase hex characters, two per byte of the 16-byte hash.
        /// For example, a byte of 10 becomes "0A".
        /// </summary>
        public string GenerateHash(string thisValue)
        {
            try
            {
                MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
                // ASCII encoding turns every non-ASCII character into '?', so strings that differ
                // only in such characters hash the same.
                byte[] data = Encoding.ASCII.GetBytes(thisValue);
                byte[] hashData = md5Hasher.ComputeHash(data);

                var sbHash = new StringBuilder(hashData.Length);

                for (int i = 0; i < hashData.Length; i++)
                {
                    // "X2" pads to two uppercase digits. Without the padding, byte 5 would become
                    // "5" and the hex string would no longer map one-to-one to the bytes.
                    sbHash.Append(hashData[i].ToString("X2"));
                }

                return sbHash.ToString();
            }
            catch
            {
                throw;
            }
        }

        public bool VerifyHashedValue(string thisValue, string thisHash)
        {
            try
            {
                bool retVal = false;
                // The comparison is ordinal and case-sensitive, so a stored hash in lowercase hex
                // never matches even when it is the same digest.
                if (GenerateHash(thisValue) == thisHash)
                {
                    retVal = true;
                }

                return retVal;
            }
            catch
            {
                throw;
            }
        }

        #endregion hashing

        #region encryption

        /// <summary>
        /// Encrypts the string provided
        /// </summary>
        /// <param name="plainText">the string to encrypt</param>
        /// <returns>encrypted string</returns>
        public string Encrypt(string plainText)
        {
            // An empty string is returned unchanged without encryption, and Decrypt mirrors this,
            // so "" round-trips. A null input throws on `.Length`.
            if (plainText.Length == 0) return plainText;

            return EncryptString(plainText, _key);
        }

        /// <summary>
        /// Encrypt the provided string
        /// </summary>
        /// <param name="inputText">the text to encrypt</param>
        /// <param name="password">the password to use when encrypting it</param>
        /// <returns>a base64 encoded string</returns>
        protected string EncryptString(string inputText, string password)
        {
            // RijndaelManaged defaults to a 128-bit block, CBC mode and PKCS7 padding, and
            // DecryptString relies on the same defaults.
            var RijndaelCipher = new RijndaelManaged();
            byte[] PlainText = Encoding.Unicode.GetBytes(inputText);
            // The salt is the ASCII text of the password's length. A 9-character password gives
            // the one-byte salt "9", a 12-character one gives "12".
            var Salt = Encoding.ASCII.GetBytes(password.Length.ToString());
            var SecretKey = new PasswordDeriveBytes(password, Salt);
            // Successive GetBytes calls continue the same derived stream: the first 16 bytes
            // become the 128-bit key and the next 16 the IV. DecryptString must call them in the
            // same order to get the same pair.
            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(16), SecretKey.GetBytes(16));

            using (var memoryStream = new MemoryStream())
            {
                using (var encryptStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write))
                {
                    encryptStream.Write(PlainText, 0, PlainText.Length);
                    encryptStream.FlushFinalBlock();
                    // FlushFinalBlock writes the last padded block before the buffer is read.
                    // Without it, ToArray would lack the final block and decryption would fail.
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
        }

        public string Decrypt(string encryptedText)
        {
            // An empty input returns "" at once. Any other input must be Base64 made by
            // EncryptString with the same password.
            if (encryptedText.Length == 0) return encryptedText;

            return DecryptString(encryptedText, _key);
        }

        /// <summary>
        /// Decrypts the specified string
        /// </summary>
        /// <param name="InputText">the data to decrypt</param>
        /// <param name="Password">the password to use when decrypting it</param>
        /// <returns>plain text</returns>
        protected string DecryptString(string InputText, string Password)
        {
            try
            {
                var RijndaelCipher = new RijndaelManaged();
                // Non-Base64 input throws here, before any decryption.
                byte[] EncryptedData = Convert.FromBase64String(InputText);
                var Salt = Encoding.ASCII.GetBytes(Password.Length.ToString());
                var SecretKey = new PasswordDeriveBytes(Password, Salt);
                ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(16), SecretKey.GetBytes(16));

                using (var memoryStream = new MemoryStream(EncryptedData))
                {
                    using (var decryptStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read))
                    {
                        // The buffer is sized to the ciphertext, which is always at least as long
                        // as the padded plaintext. DecryptedCount then trims the output to the
                        // real number of bytes.
                        var plainText = new byte[EncryptedData.Length];
                        int DecryptedCount = decryptStream.Read(plainText, 0, plainText.Length);
                        return Encoding.Unicode.GetString(plainText, 0, DecryptedCount);
                    }
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        #region network/AD helpers

        /// <summary>
        /// Picks the machine's local account store unless IsMachineConnectedToDomain reports a
        /// domain, then checks the user name and password with Negotiate authentication.
        /// `contextName` is passed as the context's name, a machine or domain name.
        /// </summary>
        public bool ValidateNetworkCredentials(string contextName, string userName, string password)
        {
            var contextType = System.DirectoryServices.AccountManagement.ContextType.Machine;
            
            if (IsMachineConnectedToDomain())
                contextType = System.DirectoryServices.AccountManagement.ContextType.Domain;

            try
            {
                using (var ctx = new System.DirectoryServices.AccountManagement.PrincipalContext(contextType, contextName))
                {
                    return ctx.ValidateCredentials(userName, password, System.DirectoryServices.AccountManagement.ContextOptions.Negotiate);
                }
            }
            catch (System.DirectoryServices.AccountManagement.PrincipalServerDownException)
            {
                return false;
            }
        }

        public bool IsMachineConnectedToDomain()
        {
            // A local logon sets USERDOMAIN to the computer name. For example, USERDOMAIN "PC01"
            // and COMPUTERNAME "pc01" compare equal ignoring case and give false, while a domain
            // logon such as "CORP" gives true. When both variables are missing, both values are
            // null, compare equal, and the result is false.
            return (string.Compare(Environment.GetEnvironmentVariable("USERDOMAIN"), Environment.GetEnvironmentVariable("COMPUTERNAME"), StringComparison.OrdinalIgnoreCase) != 0);
        }
        #endregion network/active directory helpers

        #endregion encryption
    }
}
