using System;
using System.Collections;
using System.Xml;
using System.IO;
using Chilkat;

namespace QuaveVik.Zalvero.Rms.Crash.Export
{
    /// <summary>
    /// Handles the 'tools' used during export (file creation, zip'ing, and sending
    /// via FTP) and is independent of the services used to call it.
    /// </summary>
    public class ChilkatTools : IDisposable
    {
        #region Private Fields

        private bool _disposed;
        private const string SftpUnlockCode = "SFTP_UNLOCK_CODE_PLACEHOLDER";
        private const string ZipUnlockCode = "ZIP_UNLOCK_CODE_PLACEHOLDER";
        
        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// This function will dispose any managed and unmanaged objects created and managed
        /// by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // No finalizer is declared here, so this only matters for a derived type that adds
            // one.
            GC.SuppressFinalize(this);
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// A protected virtual construct, dispose is called on 'this' if the class performs the instantiation of an 
        /// object or it is called externally if the consuming object is performing the instantiation.  Used to
        /// consolidate the dispose functionality for the class.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {

            // This type holds nothing to release, because each Chilkat object is disposed inside
            // its own method. The flag makes repeated calls a no-op.
            if (!_disposed)
            {
                
                _disposed = true;
            }
        }

        #endregion Protected Methods

        #region Public Methods

        /// <summary>
        /// Each entry is "recordId|formName", e.g. "42|Intake" becomes directoryName\Intake.xml.
        /// With no '|', IndexOf gives -1, so Substring(0) uses the whole entry as the form name.
        /// </summary>
        public void ZipFile(ArrayList zipFileContents, string zipFile, string directoryName, 
            bool deleteTempFiles)
        {
            using (Zip zip = new Zip())
            {
                zip.UnlockComponent(ZipUnlockCode);

                zip.NewZip(zipFile);
                // Entries are stored under their bare file names, without the export directory.
                zip.DiscardPaths = true;

                foreach (string formData in zipFileContents)
                {
                    int pos = formData.IndexOf("|");
                    string formName = formData.Substring(pos + 1);

                    string fileName = directoryName + "\\" + formName + ".xml";

                    zip.AppendOneFileOrDir(fileName, false);
                }

                // Level 9 is the top of the 0 to 9 zip scale, so it gives the smallest archive for
                // the most CPU time.
                zip.SetCompressionLevel(9);

                // Loose files are deleted only after the archive is written, so a failed write
                // leaves every XML file in place.
                if (zip.WriteZipAndClose())
                {
                    //This must stay in this order so that if the zip file fails to create, then we don't
                    //have a problem deleting files...just leave the files in the temp directory for now.
                    foreach (string formData in zipFileContents)
                    {
                        int pos = formData.IndexOf("|");
                        //Record ID in formData[0]
                        string formName = formData.Substring(pos + 1);

                        string fileName = directoryName + "\\" + formName + ".xml";
                        // A file that cannot be deleted is left behind without stopping the
                        // others.
                        try
                        {
                            File.Delete(fileName);
                        }
                        catch { }
                    }//END OF...foreach (string formData in zipFileContents)
                }
            }
        }//END OF...public void ZipFile(ArrayList zipFileContents, string zipFile, string directoryName, bool deleteTempFiles)


        /// <summary>
        /// This section will handle the upload of the file through SFTP
        /// </summary>
        /// <param name="hostName">String.  This is the hostname to connect</param>
        /// <param name="portNumber">Int.  The port number to connect</param>
        /// <param name="userName">String.  The login user name</param>
        /// <param name="password">String.  The password</param>
        /// <param name="fileName">String.  The full path and filename to be uploaded.</param>
        /// <returns>String.  Empty string if successfull, otherwise error message</returns>
        public string UploadFileSFTP(string hostName, int portNumber, string userName, string password, string fileName)
        {
            // Each step below runs only while this is still empty, so the first failure's message
            // is the one returned.
            string returnErrorMsg = string.Empty;
            string handle = string.Empty;
            bool success;

            using (SFtp sftp = new SFtp())
            {
                sftp.VerboseLogging = true;

                if (String.IsNullOrEmpty(returnErrorMsg))
                {
                    success = sftp.UnlockComponent(ChilkatTools.SftpUnlockCode);
                    if (!success)
                    {
                        returnErrorMsg = GetErrorMessage(sftp.LastErrorXml);
                    }
                }
                // Both timeouts are 60000 ms, which is 60 seconds.
                sftp.ConnectTimeoutMs = 60000;
                sftp.IdleTimeoutMs = 60000;

                if (String.IsNullOrEmpty(returnErrorMsg))
                {
                    success = sftp.Connect(hostName, portNumber);
                    if (!success)
                    {
                        returnErrorMsg = GetErrorMessage(sftp.LastErrorXml);
                    }
                }
                if (String.IsNullOrEmpty(returnErrorMsg))
                {
                    success = sftp.AuthenticatePw(userName, password);
                    if (!success)
                    {
                        returnErrorMsg = GetErrorMessage(sftp.LastErrorXml);
                    }
                }
                if (String.IsNullOrEmpty(returnErrorMsg))
                {
                    success = sftp.InitializeSftp();
                    if (!success)
                    {
                        returnErrorMsg = GetErrorMessage(sftp.LastErrorXml);
                    }
                }
                // With an empty fileName the method still connects and authenticates but uploads
                // nothing, and returns empty on success.
                if (!string.IsNullOrEmpty(fileName))
                {
                    if (String.IsNullOrEmpty(returnErrorMsg))
                    {
                        // Only the file name is sent, so the server places it relative to the
                        // session's starting directory.
                        handle = sftp.OpenFile(Path.GetFileName(fileName), "writeOnly", "openOrCreate");
                        if (handle == null)
                        {
                            returnErrorMsg = GetErrorMessage(sftp.LastErrorXml);
                        }
                    }
                    if (String.IsNullOrEmpty(returnErrorMsg))
                    {
                        success = sftp.UploadFile(handle, fileName);
                        if (!success)
                        {
                            returnErrorMsg = GetErrorMessage(sftp.LastErrorXml);
                        }
                    }
                    if (String.IsNullOrEmpty(returnErrorMsg))
                    {
                        success = sftp.CloseHandle(handle);
                        if (!success)
                        {
                            returnErrorMsg = GetErrorMessage(sftp.LastErrorXml);
                        }
                    }
                } //END OF....if (!string.IsNullOrEmpty(fileName))

            }//END OF...using (SFtp sftp = new SFtp())
            return returnErrorMsg;
        }//END OF...public string UploadFileSFTP(string hostName, int portNumber, string userName, string password, string fileName)

        /// <summary>
        /// This section will handle the upload of the file through SFTP.  This will allow
        /// the caller to specify the directory location to upload the file, rather than this code
        /// doing a check for the /xxx/ syntax
        /// </summary>
        /// <param name="hostName">String.  This is the hostname to connect</param>
        /// <param name="portNumber">Int.  The port number to connect</param>
        /// <param name="userName">String.  The login user name</param>
        /// <param name="password">String.  The password</param>
        /// <param name="fileName">String.  The full path and filename to be uploaded.</param>
        /// <returns>String.  Empty string if successfull, otherwise error message</returns>
        public string UploadFileByNameSFTP(string hostName, int portNumber, string userName, string password, string fileName)
        {
            string returnErrorMsg = "";
            // Only a host with exactly one '/' is split. For example, "myhost/inbound" with
            // C:\exp\out.zip uploads to "inbound/out.zip" on "myhost". "a/b/c" gives three parts,
            // so the whole string stays as the host name. A null hostName throws here.
            string[] host = hostName.Split('/');
            String remoteFile = Path.GetFileName(fileName);

            using (SFtp sftp = new SFtp())
            {
                sftp.VerboseLogging = true;
                if (host.Length == 2)
                {
                    hostName = host[0];
                    remoteFile = host[1] + "/" + remoteFile;
                }
                if (string.IsNullOrEmpty(returnErrorMsg))
                {
                    bool success = sftp.UnlockComponent(ChilkatTools.SftpUnlockCode);
                    if (!success)
                    {
                        returnErrorMsg = "sftp.UnlockComponent error = '" +
                            GetErrorMessage(sftp.LastErrorXml) + "'";
                    }
                }
                sftp.ConnectTimeoutMs = 60000;
                sftp.IdleTimeoutMs = 60000;

                if (string.IsNullOrEmpty(returnErrorMsg))
                {
                    bool success = sftp.Connect(hostName, portNumber);
                    if (!success)
                    {
                        returnErrorMsg = "sftp.Connect(" + hostName + ", " + portNumber +
                            ") error = '" + GetErrorMessage(sftp.LastErrorXml) + "'";
                    }
                }
                if (string.IsNullOrEmpty(returnErrorMsg))
                {
                    bool success = sftp.AuthenticatePw(userName, password);
                    if (!success)
                    {
                        // The user name is kept in the message but the password is masked.
                        returnErrorMsg = "sftp.AuthenticatePw(" + userName + ", *******) error = '" +
                            GetErrorMessage(sftp.LastErrorXml) + "'";
                    }
                }
                if (string.IsNullOrEmpty(returnErrorMsg))
                {
                    bool success = sftp.InitializeSftp();
                    if (!success)
                    {
                        returnErrorMsg = "sftp.InitializeSftp error = '" +
                            GetErrorMessage(sftp.LastErrorXml) + "'";
                    }
                }
                if (!string.IsNullOrEmpty(fileName))
                {
                    if (string.IsNullOrEmpty(returnErrorMsg))
                    {
                        // The remote name is given as a path, so no handle has to be opened or
                        // closed here.
                        bool success = sftp.UploadFileByName(remoteFile, fileName);
                        if (!success)
                        {
                            returnErrorMsg = "sftp.UploadFileByName(" + remoteFile + ", " + fileName +
                                ") error = '" + GetErrorMessage(sftp.LastErrorXml) + "'";
                        }
                    }
                }
            }
            return returnErrorMsg;
        }//END OF...public string UploadFileByNameSFTP(string hostName, int portNumber, string userName, string password, string fileName)
        /// <summary>
        /// This function will read the 'LastErrorXml' string and extract just the 'error' node from the xml
        /// string and return that error description.
        /// </summary>
        /// <param name="lastErrorXML">Holds the return message from the FTP connection</param>
        /// <returns>The error message generated from the FTP connection.</returns>
        private static string GetErrorMessage(string lastErrorXML)
        {
            string errorMessage = "";

            XmlDocument xDoc = new XmlDocument();
            // Without a resolver, no external DTD or entity is fetched while parsing.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(lastErrorXML);
            XmlNode docNode = xDoc.DocumentElement;
            docNode = docNode.FirstChild; //We want to get the 'stack' node
            foreach (XmlNode subNode in docNode.ChildNodes)
            {
                if (subNode.Name.Equals("error"))
                {
                    // InnerXml keeps markup and escaped characters as they appear in the XML. Only
                    // the first "error" node is used, and the name match is case-sensitive.
                    errorMessage = subNode.InnerXml;
                    break;
                }
            }

            if (docNode != null)
                docNode = null;

            if (xDoc != null)
                xDoc = null;

            return errorMessage;
        }//END OF...private static string GetErrorMessage(string lastErrorXML)

        #endregion Public Methods
    }
}
