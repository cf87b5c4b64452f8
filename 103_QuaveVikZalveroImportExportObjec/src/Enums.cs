/*
 * Defines the direction a data object supports and the channel an export package is delivered
 * through. The primary members carry Description or PerformEnumerationAttribute labels.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Enumeration to use programmatically determine which objects are Crash-Import-capable
    /// </summary>
    public enum DataDirectionType
    {
        [Description("Import")]
        Import = 0,
        [Description("Export")]
        Export = 1,
        [Description("ImportExport")]
        ImportExport = 2,
        /// <summary>
        /// Outbound is an alias with the same value 1 as Export, so the two compare equal, and
        /// converting 1 back to a name may yield either one.
        /// </summary>
        Outbound = Export
    }

    /// <summary>
    /// Indicates which method the plugin should attempt to deliver the export package
    /// </summary>
    public enum ExportDeliveryType
    {
        [PerformEnumerationAttribute("", "File", "", "")]
        FileDelivery = 0,
        [PerformEnumerationAttribute("", "SMTP", "", "")]
        EmailDelivery = 1,
        [PerformEnumerationAttribute("", "FTP", "", "")]
        FtpDelivery = 2,
        [PerformEnumerationAttribute("", "Web Service", "", "")]
        WebServiceDelivery = 3,
        [PerformEnumerationAttribute("", "SFTP", "", "")]
        SftpDelivery = 4,
        /// <summary>
        /// These alias names add no values, so the type still has five distinct values, 0 to 4.
        /// Each alias compares equal to its primary member but carries no attribute of its own.
        /// </summary>
        File = FileDelivery, Email = EmailDelivery, Ftp = FtpDelivery, FTP = FtpDelivery, WebService = WebServiceDelivery,
        SFTP = SftpDelivery, Sftp = SftpDelivery, SecureFileTransferProtocol = SftpDelivery, FileTransferProtocol = FtpDelivery,
        Smtp = EmailDelivery, EmailWithAttachment = EmailDelivery, WebPost = WebServiceDelivery, Upload = WebServiceDelivery
    }

}
