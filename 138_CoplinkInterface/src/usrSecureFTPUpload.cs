/*
 * Hosts a tab page for sending case submissions to a secure FTP server and reports each upload's
 * progress through events instead of return values. Host, port, credentials and department ORI are
 * set through properties before an upload, and UploadFileSFTP passes them on for both upload
 * methods. UploadXMLFile can stamp the chosen add, update or delete action into the XML. It then
 * prefixes the file name with the ORI, uploads the file and, when DeleteFiles is set, removes the
 * related local files. UploadZipFile uploads an already named zip, and the case-number controls
 * raise UploadSingleCase for a handler to act on.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Hashtable = System.Collections.Hashtable;
using Timer = System.Windows.Forms.Timer;
using NameValueCollection = System.Collections.Specialized.NameValueCollection;
using System.Security.AccessControl;
using System.Runtime.InteropServices;

using Coplink_Interface;
using Coplink_Interface.Utility;
using Coplink_Interface.Enums;
using Coplink_Interface.Structures;
using Coplink_Interface.Properties;

namespace Coplink_Interface
{
    namespace CustomControls
    {
        #region Secure FTP

        #region Nested Secure FTP Upload Control
        public partial class usrSecureFTPUpload : UserControl
        {
            #region Class Level Declarations

            /// <summary>
            /// Connection settings passed to UploadFileSFTP; the ORI also becomes the file-name
            /// prefix in UploadXMLFile.
            /// </summary>
            private string m_hostName = "";
            private string m_userName = "";
            private string m_password = "";
            private string m_departmentORI = "";
            /// <summary>
            /// When true, a successful upload removes its local files.
            /// </summary>
            private bool m_deleteFiles = false;
            private int m_portNumber = 0;

            private System.ComponentModel.IContainer components;
            internal System.Windows.Forms.CheckBox DeleteCheckBox;
            internal System.Windows.Forms.TabPage tabSecureFTPUpload;
            internal System.Windows.Forms.GroupBox UploadQueryGroupBox;
            internal System.Windows.Forms.CheckBox UpdateCheckBox;
            internal System.Windows.Forms.CheckBox AddCheckBox;
            internal System.Windows.Forms.Label CaseNumberLabel;
            internal System.Windows.Forms.TextBox CaseNumberTextBox;
            internal System.Windows.Forms.Button ProcessCaseButton;
            internal System.Windows.Forms.ErrorProvider errorProvider;

            #endregion

            #region Public Procedures

            /// <summary>
            /// Raised by the Process Case button with the case number; this control does not upload
            /// the case itself.
            /// </summary>
            public event UploadSingleCaseEventHandler UploadSingleCase;
            public delegate void UploadSingleCaseEventHandler(string caseNumber);

            /// <summary>
            /// Progress events are raised without a null check, so a handler must be attached
            /// before either upload method runs. Each upload reports Processing, then either
            /// Submitted followed by Success, or Failed with a message.
            /// </summary>
            public event SecureFTPZipUploadProgressEventHandler SecureFTPZipUploadProgress;
            public delegate void SecureFTPZipUploadProgressEventHandler(ArrayList zipFileContents, string zipFileName, SubmissionStatus transactionStatus, string messageText);

            public event SecureFTPXMLUploadProgressEventHandler SecureFTPXMLUploadProgress;
            public delegate void SecureFTPXMLUploadProgressEventHandler(string caseNumber, string submissionID, SubmissionStatus transactionStatus, string messageText);
       
            #endregion

            #region Public Properties

            public bool DeleteFiles
            {
                get { return m_deleteFiles; }
                set { m_deleteFiles = value; }
            }

            /// <summary>
            /// Reflects the check boxes at the moment it is read: add, update, delete, or empty
            /// when none is checked.
            /// </summary>
            public string TransactionType
            {
                get { return GetTransactionType(); }
            }

            public string HostName
            {
                get { return m_hostName; }
                set { m_hostName = value; }
            }

            public int  PortNumber
            {
                get { return m_portNumber; }
                set { m_portNumber = value; }
            }
            public string  UserName
            {
                get { return m_userName; }
                set { m_userName = value; }
            }
            public string  Password
            {
                get { return m_password; }
                set { m_password = value; }
            }
            public string  DepartmentORI
            {
                get { return m_departmentORI; }
                set { m_departmentORI = value; }
            }

            #endregion

            #region Public Methods

            public usrSecureFTPUpload()
            {
                //This call is required by the Windows Form Designer.
                InitializeComponent();

                // A false argument asks DoSingleSubmission to enable the tab; any failure of that
                // marshalled call is swallowed there.
                DoSingleSubmission(false);
            }

            /// <summary>
		    /// Uploads an XML format file to SecureFTP server.
		    /// </summary>
		    /// <param name="fileName">Absolute path to file to be uploaded</param>
            public void UploadXMLFile(string caseNumber, string fileName)
            {
                // Read once at the start, so the whole upload uses one action even if the check
                // boxes change meanwhile.
                string strTransactionType = GetTransactionType();
                string strMessageText = "";
                // The bare file name, such as 1234 for C:\exp\1234.xml, identifies the submission
                // in the later progress events and in the cleanup file names.
                string strSubmissionID = Path.GetFileNameWithoutExtension(fileName);


                try
                {
                    SecureFTPXMLUploadProgress(caseNumber, fileName, SubmissionStatus.Processing, "");

                    object[] args = new object[] { true };
                    // Invoke runs the call on the control's UI thread, so this method can be
                    // called from a worker thread. DoSingleSubmission negates its argument, so
                    // true here disables the tab during the upload.
                    Invoke(new DoSingleSubmissionEventHandler(DoSingleSubmission), args);

                    //If specified, insert the transaction type (add, update or delete) in the xml document.
                    if (!string.IsNullOrEmpty(strTransactionType))
                    {
                        XmlDocument xmlImportData = new XmlDocument();
                        xmlImportData.Load(fileName);

                        // Only the first child of the root gets the recordAction attribute; if
                        // that fails, the text comes back unchanged and the file is rewritten as
                        // loaded.
                        string strXMLWithAction = SetTransactionType(xmlImportData.OuterXml, strTransactionType);

                        // Overwrite the import file with transaction type
                        if (File.Exists(fileName))
                            File.Delete(fileName);

                        // CreateFile writes the XML followed by a line break.
                        CreateFile(fileName, strXMLWithAction);

                    }

                    // Rename the file to reflect the file path and department's ORI
                    string strExportFilePath = Path.GetDirectoryName(fileName);

                    string strExportFileName = Path.GetFileNameWithoutExtension(fileName);
                    string strExportFileNameExt = Path.GetExtension(fileName);

                    // Example: C:\exp\1234.xml with DepartmentORI X1 becomes C:\exp\X1_1234.xml.
                    string strNewExportFileName = Path.Combine(strExportFilePath, m_departmentORI + "_" + strExportFileName + strExportFileNameExt);

                    // File.Move throws if the target exists, so an earlier file with the new name
                    // is removed first.
                    if (File.Exists(strNewExportFileName))
                        File.Delete(strNewExportFileName);

                    File.Move(fileName, strNewExportFileName);

                    // From here on, fileName refers to the renamed file, which is the one uploaded
                    // and later deleted.
                    fileName = strNewExportFileName;

                    //Upload the file  SecureFTP
                    strMessageText = UploadFileSFTP(fileName);
                    
                    // An empty message from UploadFileSFTP means the upload succeeded; any other
                    // text is the reason for the failure.
                    if (string.IsNullOrEmpty(strMessageText))
                    {
                        SecureFTPXMLUploadProgress(caseNumber, strSubmissionID, SubmissionStatus.Submitted, "");
                        SecureFTPXMLUploadProgress(caseNumber, strSubmissionID, SubmissionStatus.Success, "");

                        if (DeleteFiles)
                        {
                            // Errors while deleting are ignored; not every submission
                            // has each of these files in its directory.

                            try
                            {
                                // The settings paths are joined by plain concatenation, so each
                                // must end with a directory separator for these names to resolve.
                                File.Delete(Settings.Default.ExportPath + strSubmissionID + ".ZALVERO");
                            }

                            catch
                            {
                            }
                            try
                            {
                                File.Delete(Settings.Default.ZALVEROGenericSource + strSubmissionID + ".xml");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch
                            {
                            }
                            
                        }
                    }
                    else
                    {
                        SecureFTPXMLUploadProgress(caseNumber, strSubmissionID, SubmissionStatus.Failed, strMessageText);
                    }
                }
                catch (Exception ex)
                {
                    // An exception while loading, rewriting, renaming or uploading becomes a
                    // Failed event carrying its message instead of propagating.
                    SecureFTPXMLUploadProgress(caseNumber, strSubmissionID, SubmissionStatus.Failed, ex.Message);
                }
            }

            /// <summary>
		    /// Uploads a ZIP format file to SecureFTP server.
		    /// </summary>
		    /// <param name="zipFileName">Absolute path to file to be uploaded</param>
            public void UploadZipFile(ArrayList zipFileContents, string zipFileName)
            {
                try
                {
                    SecureFTPZipUploadProgress(zipFileContents, zipFileName, SubmissionStatus.Processing, "");

                    string strMessageText = "";
                    
                    object[] args = new object[] { true };
                    // Disables the tab, as in UploadXMLFile.
                    Invoke(new DoSingleSubmissionEventHandler(DoSingleSubmission), args);

                    // zip file is already renamed to reflect the path where it resides and the department's ORI.
					
					//Upload the zip file to the SecureFTP server.
                    strMessageText = UploadFileSFTP(zipFileName);

                    // Unlike the XML path, no action attribute is added and no rename happens; the
                    // zip is sent under the name it was given.
                    if (string.IsNullOrEmpty(strMessageText))
                    {
                        SecureFTPZipUploadProgress(zipFileContents, zipFileName, SubmissionStatus.Submitted, "");
                        SecureFTPZipUploadProgress(zipFileContents, zipFileName, SubmissionStatus.Success, "");

                        if (DeleteFiles)
                            File.Delete(zipFileName);
                    }
                    else
                    {
                        SecureFTPZipUploadProgress(zipFileContents, zipFileName, SubmissionStatus.Failed, strMessageText);
                    }

                }
                catch (Exception ex)
                {
                    SecureFTPZipUploadProgress(zipFileContents, zipFileName, SubmissionStatus.Failed, ex.Message);
                }
            }

            /// <summary>
            /// Creates a helper for this one upload and disposes it afterwards. The helper's result
            /// is returned unchanged, and callers read empty text as success.
            /// </summary>
            public string UploadFileSFTP(string fileName)
            {
                string ret = string.Empty;

                using (QuaveVik.Zalvero.Rms.Crash.Export.ChilkatTools ch = new QuaveVik.Zalvero.Rms.Crash.Export.ChilkatTools())
                {
                    ret = ch.UploadFileSFTP(HostName, PortNumber, UserName, Password, fileName);
                }
                return ret;
            }

            #endregion

            #region Form Control Events

            /// <summary>
            /// Upper-cases each typed character; pasted text does not pass through this handler.
            /// </summary>
            private void CaseNumberTextBox_KeyPress(object sender, KeyPressEventArgs e)
            {
                //force the letter to be upper case
                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
            }

            private void CaseNumberTextBox_Validating(object sender, CancelEventArgs e)
            {
                Control ctrl = (Control)sender;
                // Validation uses the trimmed text, but the spaces are not removed from the box
                // itself.
                string caseNumber = CaseNumberTextBox.Text.Trim();
                    
                // An empty box clears any error and lets focus leave, but keeps Process Case
                // disabled.
                if (string.IsNullOrEmpty(caseNumber))
                {
                    errorProvider.SetError(ctrl, "");
                    ProcessCaseButton.Enabled = false;
                    return;
                }

                if (!PendingSubmissionExists(caseNumber))
                {
                    errorProvider.SetError(ctrl, "Pending submission record does not exist for case number " + caseNumber);
                    ProcessCaseButton.Enabled = false;
                    // Cancelling keeps focus in the box until it holds a case number with a
                    // pending submission or is cleared.
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(ctrl, "");
                    ProcessCaseButton.Enabled = true;
                }
            }

            /// <summary>
            /// The three boxes act as an optional single choice. Checking one unchecks the other
            /// two, whose handlers then do nothing because they see Checked as false, and all three
            /// may stay unchecked.
            /// </summary>
            private void AddCheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
            {
                if (AddCheckBox.Checked)
                {
                    UpdateCheckBox.Checked = false;
                    DeleteCheckBox.Checked = false;
                }
            }

            private void UpdateCheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
            {
                if (UpdateCheckBox.Checked)
                {
                    AddCheckBox.Checked = false;
                    DeleteCheckBox.Checked = false;
                }
            }

            private void DeleteCheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
            {
                if (DeleteCheckBox.Checked)
                {
                    AddCheckBox.Checked = false;
                    UpdateCheckBox.Checked = false;
                }
            }

            private void ProcessCaseButton_Click(object sender, EventArgs e)
            {
                string caseNumber = CaseNumberTextBox.Text;
                // The button is enabled only after validation finds a pending submission for the
                // case number.
                if (!string.IsNullOrEmpty(caseNumber))
                    UploadSingleCase(caseNumber);
            }

            #endregion

            #region Private Procedures
            public delegate void DisableEnableTabsEventHandler(bool enabled);
            /// <summary>
            /// Only the SecureFTP tab page is toggled; its child controls follow its Enabled state.
            /// </summary>
            private void DisableEnableTabs(bool enabled)
            {
                tabSecureFTPUpload.Enabled = enabled;
            }


            public delegate void DoSingleSubmissionEventHandler(bool enableTab);
            /// <summary>
            /// The argument is inverted before it is passed on: true disables the tab and false
            /// enables it. The call goes through Invoke so that it runs on the UI thread. Any
            /// exception is ignored, such as Invoke failing before the control has a window handle.
            /// </summary>
            private void DoSingleSubmission(bool enableTab)
            {
                try
                {
                    object[] args3 = new object[] { !enableTab };
                    Invoke(new DisableEnableTabsEventHandler(DisableEnableTabs), args3);
                }
                catch 
                { 
                }
            }

            private static void CreateFile(string fullFileName, string fileData)
            {
                // FileMode.Create creates the file or truncates an existing one, and disposing the
                // writer closes the stream.
                using (StreamWriter sw = new StreamWriter(new FileStream(fullFileName, FileMode.Create, FileAccess.Write)))
                {
                    sw.WriteLine(fileData);
                }
            }

            private string GetTransactionType()
            {
                string strTransactionType = "";

                // If more than one box were checked, add would take precedence over update, and
                // update over delete.
                if (AddCheckBox.Checked)
                    strTransactionType = "add";
                else if (UpdateCheckBox.Checked)
                    strTransactionType = "update";
                else if (DeleteCheckBox.Checked)
                    strTransactionType = "delete";

                return strTransactionType;

            }

            private static string SetTransactionType(string xmlData, string transactionType )
            {
                string strXMLData = xmlData;

                try
                {
                    XmlDocument xmlDoc = new XmlDocument();

                    xmlDoc.LoadXml(xmlData);

                    // Example: <root><rec/></root> with update becomes <root><rec
                    // recordAction="update"/></root>. If the first child is not an element, or the
                    // root has no children, the cast or the call fails and the original text is
                    // returned.
                    XmlElement xmlElt = (XmlElement) xmlDoc.DocumentElement.ChildNodes.Item(0);
                   
                    xmlElt.SetAttribute("recordAction", transactionType);

                    strXMLData = xmlDoc.OuterXml.ToString();
                }
                catch
                {
                }

                return strXMLData;            
            }
            #endregion

            #region Windows Form Designer generated code

            /// <summary>
            /// Designer layout. The tab control is a local that the control collection keeps, and
            /// Process Case starts disabled until validation enables it.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.tabSecureFTPUpload = new System.Windows.Forms.TabPage();
                this.UploadQueryGroupBox = new System.Windows.Forms.GroupBox();
                this.DeleteCheckBox = new System.Windows.Forms.CheckBox();
                this.UpdateCheckBox = new System.Windows.Forms.CheckBox();
                this.AddCheckBox = new System.Windows.Forms.CheckBox();
                this.CaseNumberLabel = new System.Windows.Forms.Label();
                this.CaseNumberTextBox = new System.Windows.Forms.TextBox();
                this.ProcessCaseButton = new System.Windows.Forms.Button();
                this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
                System.Windows.Forms.TabControl tabSecureFTP = new System.Windows.Forms.TabControl();
                tabSecureFTP.SuspendLayout();
                this.tabSecureFTPUpload.SuspendLayout();
                this.UploadQueryGroupBox.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
                this.SuspendLayout();
                // 
                // tabSecureFTP
                // 
                tabSecureFTP.Controls.Add(this.tabSecureFTPUpload);
                tabSecureFTP.Cursor = System.Windows.Forms.Cursors.Hand;
                tabSecureFTP.Dock = System.Windows.Forms.DockStyle.Fill;
                tabSecureFTP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                tabSecureFTP.ItemSize = new System.Drawing.Size(79, 20);
                tabSecureFTP.Location = new System.Drawing.Point(0, 0);
                tabSecureFTP.Margin = new System.Windows.Forms.Padding(0);
                tabSecureFTP.Name = "tabSecureFTP";
                tabSecureFTP.SelectedIndex = 0;
                tabSecureFTP.Size = new System.Drawing.Size(566, 450);
                tabSecureFTP.TabIndex = 0;
                // 
                // tabSecureFTPUpload
                // 
                this.tabSecureFTPUpload.BackColor = System.Drawing.Color.White;
                this.tabSecureFTPUpload.Controls.Add(this.UploadQueryGroupBox);
                this.tabSecureFTPUpload.Cursor = System.Windows.Forms.Cursors.Default;
                this.tabSecureFTPUpload.Location = new System.Drawing.Point(4, 24);
                this.tabSecureFTPUpload.Name = "tabSecureFTPUpload";
                this.tabSecureFTPUpload.Padding = new System.Windows.Forms.Padding(3);
                this.tabSecureFTPUpload.Size = new System.Drawing.Size(558, 422);
                this.tabSecureFTPUpload.TabIndex = 1;
                this.tabSecureFTPUpload.Text = "SecureFTP";
                this.tabSecureFTPUpload.UseVisualStyleBackColor = true;
                // 
                // UploadQueryGroupBox
                // 
                this.UploadQueryGroupBox.Controls.Add(this.DeleteCheckBox);
                this.UploadQueryGroupBox.Controls.Add(this.UpdateCheckBox);
                this.UploadQueryGroupBox.Controls.Add(this.AddCheckBox);
                this.UploadQueryGroupBox.Controls.Add(this.CaseNumberLabel);
                this.UploadQueryGroupBox.Controls.Add(this.CaseNumberTextBox);
                this.UploadQueryGroupBox.Controls.Add(this.ProcessCaseButton);
                this.UploadQueryGroupBox.Location = new System.Drawing.Point(15, 6);
                this.UploadQueryGroupBox.Name = "UploadQueryGroupBox";
                this.UploadQueryGroupBox.Size = new System.Drawing.Size(529, 111);
                this.UploadQueryGroupBox.TabIndex = 0;
                this.UploadQueryGroupBox.TabStop = false;
                // 
                // DeleteCheckBox
                // 
                this.DeleteCheckBox.AutoSize = true;
                this.DeleteCheckBox.Location = new System.Drawing.Point(309, 51);
                this.DeleteCheckBox.Name = "DeleteCheckBox";
                this.DeleteCheckBox.Size = new System.Drawing.Size(62, 19);
                this.DeleteCheckBox.TabIndex = 4;
                this.DeleteCheckBox.Text = "Delete";
                this.DeleteCheckBox.UseVisualStyleBackColor = true;
                this.DeleteCheckBox.CheckedChanged += new System.EventHandler(this.DeleteCheckBox_CheckedChanged);
                // 
                // UpdateCheckBox
                // 
                this.UpdateCheckBox.AutoSize = true;
                this.UpdateCheckBox.Location = new System.Drawing.Point(204, 51);
                this.UpdateCheckBox.Name = "UpdateCheckBox";
                this.UpdateCheckBox.Size = new System.Drawing.Size(66, 19);
                this.UpdateCheckBox.TabIndex = 3;
                this.UpdateCheckBox.Text = "Update";
                this.UpdateCheckBox.UseVisualStyleBackColor = true;
                this.UpdateCheckBox.CheckedChanged += new System.EventHandler(this.UpdateCheckBox_CheckedChanged);
                // 
                // AddCheckBox
                // 
                this.AddCheckBox.AutoSize = true;
                this.AddCheckBox.Location = new System.Drawing.Point(108, 51);
                this.AddCheckBox.Name = "AddCheckBox";
                this.AddCheckBox.Size = new System.Drawing.Size(47, 19);
                this.AddCheckBox.TabIndex = 2;
                this.AddCheckBox.Text = "Add";
                this.AddCheckBox.UseVisualStyleBackColor = true;
                this.AddCheckBox.CheckedChanged += new System.EventHandler(this.AddCheckBox_CheckedChanged);
                // 
                // CaseNumberLabel
                // 
                this.CaseNumberLabel.AutoSize = true;
                this.CaseNumberLabel.Location = new System.Drawing.Point(14, 23);
                this.CaseNumberLabel.Name = "CaseNumberLabel";
                this.CaseNumberLabel.Size = new System.Drawing.Size(88, 15);
                this.CaseNumberLabel.TabIndex = 0;
                this.CaseNumberLabel.Text = "Case Number:";
                // 
                // CaseNumberTextBox
                // 
                this.CaseNumberTextBox.BackColor = System.Drawing.Color.White;
                this.CaseNumberTextBox.Location = new System.Drawing.Point(108, 20);
                this.CaseNumberTextBox.Name = "CaseNumberTextBox";
                this.CaseNumberTextBox.Size = new System.Drawing.Size(326, 21);
                this.CaseNumberTextBox.TabIndex = 1;
                this.CaseNumberTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CaseNumberTextBox_KeyPress);
                this.CaseNumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.CaseNumberTextBox_Validating);
                // 
                // ProcessCaseButton
                // 
                this.ProcessCaseButton.Enabled = false;
                this.ProcessCaseButton.Location = new System.Drawing.Point(108, 80);
                this.ProcessCaseButton.Name = "ProcessCaseButton";
                this.ProcessCaseButton.Size = new System.Drawing.Size(117, 25);
                this.ProcessCaseButton.TabIndex = 5;
                this.ProcessCaseButton.Text = "Process Case";
                this.ProcessCaseButton.UseVisualStyleBackColor = true;
                this.ProcessCaseButton.Click += new System.EventHandler(this.ProcessCaseButton_Click);
                // 
                // errorProvider
                // 
                this.errorProvider.ContainerControl = this;
                // 
                // usrSecureFTPUpload
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
                this.BackColor = System.Drawing.Color.White;
                this.Controls.Add(tabSecureFTP);
                this.Margin = new System.Windows.Forms.Padding(0);
                this.Name = "usrSecureFTPUpload";
                this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
                this.Size = new System.Drawing.Size(570, 450);
                tabSecureFTP.ResumeLayout(false);
                this.tabSecureFTPUpload.ResumeLayout(false);
                this.UploadQueryGroupBox.ResumeLayout(false);
                this.UploadQueryGroupBox.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
                this.ResumeLayout(false);
            }

            #endregion

        }
        #endregion

        #endregion
    }
}
