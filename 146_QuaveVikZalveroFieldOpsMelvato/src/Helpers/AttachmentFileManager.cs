using System;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// Files a media attachment for a case of one system: the file goes to the system's ATTACH folder beside
    /// its data files (named by the attachment GUID), its ATTACHMT record, the ATTACH link to the case and the
    /// ATTACHEX record with the comment. Failures leave the reason in LastErrorDescription.
    /// </summary>
    public class AttachmentFileManager : IDisposable
    {
        private readonly QuasaLin _quasaLin;
        private readonly string _system;

        public AttachmentFileManager(QuasaLin quasaLin, ZalveroSystem system)
        {
            _quasaLin = quasaLin;
            _system = system.ToString().ToUpper();
        }

        public string LastErrorDescription { get; private set; } = string.Empty;

        /// <summary>Largest file filed without an override, in bytes; 0 is no maximum.</summary>
        public long MaximumFileSize { get; set; }

        public bool IsSupportedFileType(string fileExtension)
        {
            string ext = (fileExtension ?? string.Empty).Trim().TrimStart('.');
            if (ext.Length == 0) return false;
            foreach (string name in Enum.GetNames(typeof(AttachmentNonSupportedFileType)))
                if (string.Equals(name, ext, StringComparison.OrdinalIgnoreCase)) return false;
            return true;
        }

        public bool DoesFileExceedMaximumConfigured(string fileName)
        {
            return MaximumFileSize > 0 && new FileInfo(fileName).Length > MaximumFileSize;
        }

        public bool SaveAttachment(Attachment attachment, string storageFolder, AttachmentFileModeType fileMode, string sourceFile, bool overwrite)
        {
            try
            {
                if (string.IsNullOrEmpty(storageFolder))
                    storageFolder = Path.Combine(Path.GetDirectoryName(_quasaLin.DataFilePath("ATTACHMT", _system)), "ATTACH");
                Directory.CreateDirectory(storageFolder);
                string target = Path.Combine(storageFolder, attachment.AttachmentGUID + (attachment.FiledWithExtension ? "." + attachment.FileExtension : string.Empty));
                if (File.Exists(target) && overwrite) File.Delete(target);
                if (fileMode == AttachmentFileModeType.Move) File.Move(sourceFile, target);
                else File.Copy(sourceFile, target);
                return true;
            }
            catch (Exception ex)
            {
                LastErrorDescription = ex.Message;
                return false;
            }
        }

        public Attachment SaveAttachmentRecord(Attachment attachment)
        {
            Attachmt rec = new Attachmt();
            rec.AttachmentGUID = attachment.AttachmentGUID;
            rec.FileDescription = attachment.FileDescription;
            rec.OriginalFileName = attachment.OriginalFileName;
            rec.OriginalFilePath = attachment.OriginalFilePath;
            rec.CreatedDate = attachment.CreatedDate;
            rec.CreatedTime = attachment.CreatedTime;
            rec.CreatedID = attachment.CreatedID;
            rec.ModifiedDate = attachment.ModifiedDate;
            rec.ModifiedTime = attachment.ModifiedTime;
            rec.ModifiedID = attachment.ModifiedID;
            rec.SensitiveYN = attachment.Sensitive ? "Y" : "N";
            rec.FiledWithExtensionYN = attachment.FiledWithExtension ? "Y" : "N";
            rec.IncludeOnComplaint = attachment.IncludeOnComplaint ? "Y" : "N";
            rec.AttachmentType = attachment.AttachmentType.Code;
            return Insert(() => { var d = new AttachmtDALC(_quasaLin.DataFilePath("ATTACHMT", _system)); var s = d.Insert(ref rec); d.CloseFile(); return s; }) ? attachment : null;
        }

        public bool SaveLinkToAttachment(string attachmentGUID, string caseNumber, string caseType)
        {
            Attach rec = new Attach();
            rec.AttachID = attachmentGUID;
            rec.IssueID = caseNumber;
            rec.TypeCode = caseType;
            return Insert(() => { var d = new AttachDALC(_quasaLin.DataFilePath("ATTACH", _system)); var s = d.Insert(ref rec); d.CloseFile(); return s; });
        }

        public bool SaveAttachExToAttachment(string attachmentGUID, string caseNumber, string caseType, string comment)
        {
            AttachEx rec = new AttachEx();
            rec.AttachmentGUID = attachmentGUID;
            rec.CaseNumber = caseNumber;
            rec.CaseType = caseType;
            rec.Comment = comment ?? string.Empty;
            return Insert(() => { var d = new AttachExDALC(_quasaLin.DataFilePath("ATTACHEX", _system)); var s = d.Insert(ref rec); d.CloseFile(); return s; });
        }

        private bool Insert(Func<BtrStatus> insert)
        {
            try
            {
                BtrStatus status = insert();
                if (status == BtrStatus.OK) return true;
                LastErrorDescription = "Btrieve status " + status;
            }
            catch (Exception ex)
            {
                LastErrorDescription = ex.Message;
            }
            return false;
        }

        public void Dispose()
        {
        }
    }
}
