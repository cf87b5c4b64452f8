using System;
using System.Xml;
using Chilkat;

namespace QuaveVik.Zalvero.Export.AuditReport.Plugin
    {
    /// <summary>
    /// SFTP upload for DeliverViaSFTP, through the Chilkat SFtp component (the same steps as the crash export's
    /// ChilkatTools, with a remote path).
    /// </summary>
    public class ChilkatTools : IDisposable
        {
        private const string SftpUnlockCode = "SFTP_UNLOCK_CODE_PLACEHOLDER";

        public void Dispose()
            {
            }

        /// <summary>
        /// Uploads localFile to remotePath; returns an empty string on success, otherwise the error message.
        /// </summary>
        public string UploadFileSFTP(string hostName, int portNumber, string userName, string password, string localFile, string remotePath)
            {
            using (SFtp sftp = new SFtp())
                {
                sftp.ConnectTimeoutMs = 60000;
                sftp.IdleTimeoutMs = 60000;
                if (sftp.UnlockComponent(SftpUnlockCode) && sftp.Connect(hostName, portNumber) && sftp.AuthenticatePw(userName, password)
                    && sftp.InitializeSftp() && sftp.UploadFileByName(remotePath, localFile))
                    {
                    return string.Empty;
                    }
                return GetErrorMessage(sftp.LastErrorXml);
                }
            }

        private static string GetErrorMessage(string lastErrorXml)
            {
            XmlDocument document = new XmlDocument();
            document.LoadXml(lastErrorXml);
            XmlNode error = document.SelectSingleNode("//error");
            return error != null ? error.InnerText : lastErrorXml;
            }
        }
    }
