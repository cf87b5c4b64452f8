/*
 * Holds the connection settings and notification helper of ImportExportFileSystemPelvalio, the
 * delivery object that the Pelvalio export plugin builds from its export folder and FTP
 * credentials. It also declares a small internal interface for readiness and file sending.
 * NotifyEvents raises SendNotification only when a handler is attached, and GetLastErrorText
 * exposes the stored error text.
 */
using System;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.ImportExport.Objects;


namespace QuaveVik.Zalvero.Pelvalio.Plugin
{
    /// <summary>
    /// Declares two readiness toggles that return a Boolean and a method that sends one
    /// ImportExportFile.
    /// </summary>
    internal interface IImportExportFileSystem
    {
        bool BeReadyForTransactions();
        bool BeNotReadyForTransactions();
        void SendExportFile(ImportExportFile importExportFile);
    }

    public partial class ImportExportFileSystemPelvalio
    {
        private string _lastErrorText = string.Empty;

        public string ExportFilesWritePath { get; set; }
        public string FtpExportFilesWritePath { get; set; }
        public QuasaLin QuasaLin { get; set; }
        public bool UseFtp { get; set; }
        public string FtpUser { get; set; }
        public string FtpPassword { get; set; }

        private void NotifyEvents(NotificationEventType notificationEventType, 
                                  string Message, 
                                  NotificationCaseType NotificationCaseTypeValue, 
                                  string caseNumber, 
                                  string arbitraryValue)
        {
            // With no subscriber the notification is dropped rather than raised.
            if( SendNotification != null)
            {
                SendNotification(notificationEventType, Message, NotificationCaseTypeValue, caseNumber, arbitraryValue);
            }
        }

        public string GetLastErrorText()
        {
            // Returns the stored text, which starts empty.
            return _lastErrorText;
        }
    }
}
