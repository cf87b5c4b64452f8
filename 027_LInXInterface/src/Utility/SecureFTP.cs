/*
 * Uploads one local file to an SSH server over SFTP with the Chilkat library and returns a status
 * string that is empty when every attempted stage succeeded, or holds an error text taken from
 * Chilkat's last-error XML. The stages are unlock, connect, authenticate, initialize SFTP, open
 * remote file, upload and close. Each stage runs only while the status string is still empty, so a
 * failure skips the stages after it. FtpAuthentication, PrivateKeyName and PassPhrase must be set
 * before UploadFileSFTP is called, because authentication reads them.
 */
using System;
using System.Xml;
using System.IO;

namespace LInX_Interface.Utility
{
    public class SecureFTP
    {
        #region variables

        /// <summary>
        /// Passed to UnlockComponent at the start of every upload; a false result there stops every
        /// later stage.
        /// </summary>
        private readonly string _UnlockCode = "YOUR_CHILKAT_UNLOCK_CODE";
        /// <summary>
        /// Left unset, this is Password, the enum's first member with value 0, so only user name
        /// and password are sent.
        /// </summary>
        private AuthenticationType _ftpAuthentication;
        /// <summary>
        /// Read only when FtpAuthentication is not Password; if it is empty in that case, an error
        /// message is set and the upload stops.
        /// </summary>
        private string _privateKeyName = string.Empty;
        private string _passPhrase = string.Empty;
        public AuthenticationType FtpAuthentication
        {
            get { return _ftpAuthentication; }
            set { _ftpAuthentication = value; }
        }
        public string PrivateKeyName
        {
            get { return _privateKeyName; }
            set { _privateKeyName = value; }
        }
        public string PassPhrase
        {
            get { return _passPhrase; }
            set { _passPhrase = value; }
        }
        #endregion Variables

        /// <summary>
        /// The sftp object is disposed when the using block ends, so each call opens and closes its
        /// own session. The remote file takes only the local name's last part, so "C:\out\a.txt" is
        /// written as "a.txt".
        /// </summary>
        public string UploadFileSFTP(string hostName, int portNumber, string userName, string password, string fileName)
        {
            string estStatusMessage = string.Empty;
            string handle = String.Empty;
            bool success = false;

            using (Chilkat.SFtp sftp = new Chilkat.SFtp())
            {
                sftp.VerboseLogging = true;

                // Unlock the component.  This must be called once before using the component.
                if (string.IsNullOrEmpty(estStatusMessage))
                {
                    success = sftp.UnlockComponent(_UnlockCode);
                    if (!success)
                        estStatusMessage = GetErrorMessage(sftp.LastErrorXml);
                }

                // Set some timeouts, in milliseconds:
                sftp.ConnectTimeoutMs = 5000;
                sftp.IdleTimeoutMs = 10000;

                // Connect to the SSH server.
                // The hostname may be a hostname or IP address.
                if (string.IsNullOrEmpty(estStatusMessage))
                {
                    success = sftp.Connect(hostName, portNumber);
                    if (!success)
                        estStatusMessage = GetErrorMessage(sftp.LastErrorXml);
                }

                // Authenticate
                if (string.IsNullOrEmpty(estStatusMessage))
                {
                    // Both PublicKey and PublicKeyPassword take this branch and need a loaded key.
                    if (_ftpAuthentication != AuthenticationType.Password)
                    {
                        Chilkat.SshKey SSHKey = new Chilkat.SshKey();
                        // Load the private key from a file.

                        if (!string.IsNullOrEmpty(_privateKeyName))
                        {
                            string abc = _privateKeyName;
                            // LoadText replaces the path in abc with the file's contents; null
                            // means the file could not be read.
                            abc = SSHKey.LoadText(_privateKeyName);
                            // Set before FromOpenSshPrivateKey so that an encrypted key file can
                            // be decrypted while it is parsed.
                            SSHKey.Password = _passPhrase;
                            if (abc == null)
                                estStatusMessage = GetErrorMessage(sftp.LastErrorXml);
                            success = SSHKey.FromOpenSshPrivateKey(abc);
                            if (!success)
                                estStatusMessage = GetErrorMessage(sftp.LastErrorXml);
                        }
                        else
                        {
                            estStatusMessage = "Private Key path is empty with Public Key authentication";
                        }

                        // PublicKeyPassword falls to the else branch, which sends both the
                        // password and the key.
                        if (_ftpAuthentication == AuthenticationType.PublicKey)
                        {
                            success = sftp.AuthenticatePk(userName, SSHKey);
                        }
                        else
                        {
                            success = sftp.AuthenticatePwPk(userName, password, SSHKey);
                        }
                        if (SSHKey != null)
                            SSHKey.Dispose();
                    }
                    else
                    {
                        success = sftp.AuthenticatePw(userName, password);
                    }

                    // One failure check covers whichever of the three authentication calls ran.
                    if (!success)
                        estStatusMessage = GetErrorMessage(sftp.LastErrorXml);
                }

                // After authenticating, the SFTP subsystem must be initialized:
                if (string.IsNullOrEmpty(estStatusMessage))
                {
                    success = sftp.InitializeSftp();
                    if (!success)
                        estStatusMessage = GetErrorMessage(sftp.LastErrorXml);
                }
                // A null or empty fileName skips the transfer, so the call then only checks
                // connect and login and returns empty if they succeed.
                if (!string.IsNullOrEmpty(fileName))
                {
                    // Open a file on the server...
                    if (string.IsNullOrEmpty(estStatusMessage))
                    {
                        // "openOrCreate" opens an existing remote file of that name instead of
                        // failing; a null handle marks failure.
                        handle = sftp.OpenFile(Path.GetFileName(fileName), "writeOnly", "openOrCreate");
                        if (handle == null)
                            estStatusMessage = GetErrorMessage(sftp.LastErrorXml);
                    }
                    // Upload from the local file to the SFTP server.

                    if (string.IsNullOrEmpty(estStatusMessage))
                    {
                        success = sftp.UploadFile(handle, fileName);
                        if (!success)
                            estStatusMessage = GetErrorMessage(sftp.LastErrorXml);
                    }
                    // Close the file.
                    if (string.IsNullOrEmpty(estStatusMessage))
                    {
                        // The handle is closed only when the upload succeeded.
                        success = sftp.CloseHandle(handle);
                        if (!success)
                            estStatusMessage = GetErrorMessage(sftp.LastErrorXml);
                    }
                }

            }
            return estStatusMessage;
            
        }

        /// <summary>
        /// Parses Chilkat's error XML and returns the inner XML of the first "error" element under
        /// the root's first child, or "" if there is none. For example,
        /// &lt;r&gt;&lt;m&gt;&lt;error&gt;Timed out&lt;/error&gt;&lt;/m&gt;&lt;/r&gt; gives "Timed
        /// out".
        /// </summary>
        private static string GetErrorMessage(string lastErrorXML)
        {
            string errorMsg = "";
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps the parser from fetching any external DTD or entity the XML
            // refers to.
            doc.XmlResolver = null;
            doc.LoadXml(lastErrorXML);
            XmlNode xRoot = doc.DocumentElement;
            // The search looks at the children of the root's first child, not at the root's own
            // children.
            xRoot = xRoot.FirstChild;
            foreach (XmlNode tempNode in xRoot.ChildNodes)
            {
                if (tempNode.Name.Equals("error"))
                {
                    errorMsg = tempNode.InnerXml;
                    break;
                }
            }
            if (xRoot != null)
            {
                xRoot = null;
            }
            if (doc != null)
            {
                doc = null;
            }

            return errorMsg;
        }

        #region Enum
        /// <summary>
        /// Password leads to AuthenticatePw, PublicKey to AuthenticatePk, and PublicKeyPassword to
        /// AuthenticatePwPk.
        /// </summary>
        public enum AuthenticationType
        {
            Password,
            PublicKey,
            PublicKeyPassword
        }   
        #endregion Enum
    }
}
