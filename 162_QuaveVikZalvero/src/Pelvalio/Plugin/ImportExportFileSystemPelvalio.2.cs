using System;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.FileSystem;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.ImportExport.Resources;


namespace QuaveVik.Zalvero.Pelvalio.Plugin
{
    internal interface IImportExportFileSystem
    {
        bool BeReadyForTransactions();
        bool BeNotReadyForTransactions();
        void SendExportFile(ImportExportFile importExportFile);
    }

    public partial class ImportExportFileSystemPelvalio
    {
        private string _lastErrorText = string.Empty;

        public ImportExportFileSystemPelvalio(QuasaLin quasaLin, string filePath, 
                                             bool useFtp, string ftpUser, string ftpPassword)
        {
            this.QuasaLin = quasaLin;
            this.ExportFilesWritePath = filePath;
            this.UseFtp = useFtp;
            this.FtpUser = ftpUser;
            this.FtpPassword = ftpPassword;

            if (this.UseFtp)
            {
                this.FtpExportFilesWritePath = "ftp://" + this.ExportFilesWritePath + "/"+this.QuasaLin.JDepart.Oriname;
            }

            this._lastErrorText = string.Empty;
        }

        public string ExportFilesWritePath { get; set; }
        public string FtpExportFilesWritePath { get; set; }
        public QuasaLin QuasaLin { get; set; }
        public bool UseFtp { get; set; }
        public string FtpUser { get; set; }
        public string FtpPassword { get; set; }

        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            bool successful = true;
            errorMessage = string.Empty;

            // These stamps are used only to rename a clashing file to "<yyyyMMdd><time>-<name>".
            string currentDate = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToLocalTime(DateTime.Now, QuasaLin.TimeZoneOffSetMinutes).ToString("yyyyMMdd");
            string currentTime = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToLocalTime(DateTime.Now, QuasaLin.TimeZoneOffSetMinutes).ToString("hhmmss");

            if (string.IsNullOrEmpty(ExportFilesWritePath))
            {
                errorMessage = "Delivery folder does not exist.";
            }

            string result = (UseFtp) ? FtpExportFilesWritePath : ExportFilesWritePath;

            // The trailing slash makes the package name a path segment of the FTP URL.
            if (!result.EndsWith("/") && UseFtp)
            {
                result += "/";
            }            

            // On a name clash, the caller's package.Name is changed and the message is appended to
            // errorMessage even when delivery then succeeds.
            if (similarFilesInFolderExist(result, package.Name))
            {
                string message = package.Name + " already exist in " + result;
                
                NotifyEvents(NotificationEventType.IMPORTER_WARNING, 
                             message, 
                             NotificationCaseType.ARREST, package.PerformCaseNumber, "1");

                string oldFileName = package.Name;
                package.Name = currentDate + currentTime + "-" + oldFileName;
                errorMessage += message + "\r\nA new file name will be supplied.";

                NotifyEvents(NotificationEventType.IMPORTER_INFO, 
                             message, 
                             NotificationCaseType.ARREST, package.PerformCaseNumber, "1");
            }

            if (UseFtp)
            {
                successful = SendFtpFile(result + package.Name, ref errorMessage);
            }
            else
            { 
                // File delivery does not add anything to errorMessage.
                successful = SendFileToFileSystem(result + package.Name);
            }

            return successful;
        }


        private void NotifyEvents(NotificationEventType notificationEventType, 
                                  string Message, 
                                  NotificationCaseType NotificationCaseTypeValue, 
                                  string caseNumber, 
                                  string arbitraryValue)
        {
            // With no subscriber, notifications are dropped instead of throwing.
            if( SendNotification != null)
            {
                SendNotification(notificationEventType, Message, NotificationCaseTypeValue, caseNumber, arbitraryValue);
            }
        }

        public string GetLastErrorText()
        {
            return _lastErrorText;
        }
    }
}
