using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Coplink_Interface.Enums;
using LInX_Interface.Utility;

namespace LInX_Interface.CustomControls
{
    /// <summary>
    /// The SecureFTP pane: a case number with its transaction type (add, update or delete) for a single submission,
    /// and the uploads of the converted XML files, the zip batches and the signal/complete files through SecureFTP
    /// with the connection and SSH key settings that frmContainer hands in. Each upload reports Processing, then
    /// Submitted and Success, or Failed with the error text.
    /// </summary>
    public class usrSecureFTPUpload : UserControl
    {
        public delegate void UploadSingleCaseEventHandler(string caseNumber);
        public delegate void SecureFTPXMLUploadProgressEventHandler(string caseNumber, string submissionID, SubmissionStatus transactionStatus, string messageText);
        public delegate void SecureFTPZipUploadProgressEventHandler(ArrayList zipFileContents, string zipFileName, SubmissionStatus transactionStatus, string messageText);
        public event UploadSingleCaseEventHandler UploadSingleCase;
        public event SecureFTPXMLUploadProgressEventHandler SecureFTPXMLUploadProgress;
        public event SecureFTPZipUploadProgressEventHandler SecureFTPZipUploadProgress;

        internal TabPage tabSecureFTPUpload = new TabPage("SecureFTP Upload");
        internal TextBox CaseNumberTextBox = new TextBox { Left = 100, Top = 20, Width = 160, CharacterCasing = CharacterCasing.Upper };
        internal CheckBox AddCheckBox = new CheckBox { Text = "Add", Left = 100, Top = 50 };
        internal CheckBox UpdateCheckBox = new CheckBox { Text = "Update", Left = 100, Top = 75 };
        internal CheckBox DeleteCheckBox = new CheckBox { Text = "Delete", Left = 100, Top = 100 };
        internal Button ProcessCaseButton = new Button { Text = "Process Case", Left = 100, Top = 130, Width = 100 };

        public string HostName { get; set; }
        public int PortNumber { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public SecureFTP.AuthenticationType AuthenticationMethod { get; set; }
        public string PrivateKeyPath { get; set; }
        public string PassPhrase { get; set; }
        public bool DeleteFiles { get; set; }

        public usrSecureFTPUpload()
        {
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabSecureFTPUpload.Controls.AddRange(new Control[] { new Label { Text = "Case Number:", Left = 10, Top = 22 }, CaseNumberTextBox, AddCheckBox, UpdateCheckBox, DeleteCheckBox, ProcessCaseButton });
            tabs.TabPages.Add(tabSecureFTPUpload);
            Controls.Add(tabs);
            ProcessCaseButton.Click += delegate
            {
                if (!string.IsNullOrEmpty(CaseNumberTextBox.Text.Trim()) && UploadSingleCase != null)
                {
                    UploadSingleCase(CaseNumberTextBox.Text.Trim());
                }
            };
        }

        /// <summary>
        /// Stamps the checked transaction type as recordAction on the document's first element, then uploads the file;
        /// the submission ID is the file's base name.
        /// </summary>
        public void UploadXMLFile(string caseNumber, string fileName)
        {
            string submissionID = Path.GetFileNameWithoutExtension(fileName);
            try
            {
                SecureFTPXMLUploadProgress(caseNumber, submissionID, SubmissionStatus.Processing, "");
                string transactionType = AddCheckBox.Checked ? "add" : UpdateCheckBox.Checked ? "update" : DeleteCheckBox.Checked ? "delete" : "";
                if (!string.IsNullOrEmpty(transactionType))
                {
                    XmlDocument document = new XmlDocument();
                    document.Load(fileName);
                    ((XmlElement)document.DocumentElement.FirstChild).SetAttribute("recordAction", transactionType);
                    document.Save(fileName);
                }
                string message = UploadFinalFile(fileName);
                if (string.IsNullOrEmpty(message))
                {
                    SecureFTPXMLUploadProgress(caseNumber, submissionID, SubmissionStatus.Submitted, "");
                    SecureFTPXMLUploadProgress(caseNumber, submissionID, SubmissionStatus.Success, "");
                    if (DeleteFiles)
                    {
                        File.Delete(fileName);
                    }
                }
                else
                {
                    SecureFTPXMLUploadProgress(caseNumber, submissionID, SubmissionStatus.Failed, message);
                }
            }
            catch (Exception ex)
            {
                SecureFTPXMLUploadProgress(caseNumber, submissionID, SubmissionStatus.Failed, ex.Message);
            }
        }

        public void UploadZipFile(ArrayList zipFileContents, string zipFileName)
        {
            try
            {
                SecureFTPZipUploadProgress(zipFileContents, zipFileName, SubmissionStatus.Processing, "");
                string message = UploadFinalFile(zipFileName);
                if (string.IsNullOrEmpty(message))
                {
                    SecureFTPZipUploadProgress(zipFileContents, zipFileName, SubmissionStatus.Submitted, "");
                    SecureFTPZipUploadProgress(zipFileContents, zipFileName, SubmissionStatus.Success, "");
                    if (DeleteFiles)
                    {
                        File.Delete(zipFileName);
                    }
                }
                else
                {
                    SecureFTPZipUploadProgress(zipFileContents, zipFileName, SubmissionStatus.Failed, message);
                }
            }
            catch (Exception ex)
            {
                SecureFTPZipUploadProgress(zipFileContents, zipFileName, SubmissionStatus.Failed, ex.Message);
            }
        }

        /// <summary>
        /// Uploads one file; empty on success, else the error text.
        /// </summary>
        public string UploadFinalFile(string fileName)
        {
            SecureFTP secureFTP = new SecureFTP { FtpAuthentication = AuthenticationMethod, PrivateKeyName = PrivateKeyPath, PassPhrase = PassPhrase };
            return secureFTP.UploadFileSFTP(HostName, PortNumber, UserName, Password, fileName);
        }
    }
}
