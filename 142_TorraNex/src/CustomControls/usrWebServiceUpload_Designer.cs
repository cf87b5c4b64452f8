/*
 * Lets a user enter a case number, check that it has a pending submission, pick at most one record
 * action (add, update or delete) and raise UploadSingleCase. UploadXMLFile takes one XML file,
 * reports each stage through WebServiceXMLUploadProgress, writes the chosen action into the file,
 * publishes it through the encrypted web service and can remove the related export files. Log
 * writes and tab enabling go through Invoke, so they need a created window handle, and their
 * failures are swallowed.
 */
using System;
using Enums = Coplink_Interface.Enums;

namespace TorraNex.CustomControls
{
    partial class usrWebServiceUpload : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backs DeleteFiles; when true, a successful upload deletes the export .ZALVERO file, the
        /// generic source .xml and the uploaded file itself.
        /// </summary>
        private bool m_deleteFiles;
        /// <summary>
        /// BatchID and ORI are sent with every publish call in both UploadFileWebService overloads.
        /// </summary>
        public int BatchID { get; set; }

        public string ORI { get; set; }

        public bool DeleteFiles
        {
            get
            {
                return m_deleteFiles;
            }
            set
            {
                m_deleteFiles = value;
            }
        }

		#region Public Types
		public delegate void DisableEnableTabsEventHandler(bool enabled);

		public delegate void DoSingleSubmissionEventHandler(bool enableTab);

		public delegate void UploadSingleCaseEventHandler(string caseNumber);

		public delegate void WebServiceXMLUploadProgressEventHandler(string caseNumber, string submissionID, Enums.SubmissionStatus transactionStatus, string messageText);
		#endregion
		#region Variables

        private string SubmissionType = "13";

        /// <summary>
        /// Folder from the LogPath setting, combined by the trace writer with a daily file name in
        /// LogMessages.
        /// </summary>
        private string m_localLogFilePath = string.Empty;
        /// <summary>
        /// Matches the signature of ZalveroTraceWriter.WriteToLogFile so the write can be
        /// marshalled through Control.Invoke.
        /// </summary>
        private delegate void WriteToLogFileEventHandler(System.Diagnostics.TraceEventType messageType, string messageText, string logFilePath, string m_logFileName);

        ValdeRaWebService.Listener _WebService = new ValdeRaWebService.Listener();
        /// <summary>
        /// The one-argument UploadFileWebService publishes through this encrypted proxy; the
        /// two-argument overload uses the unencrypted one below.
        /// </summary>
        ValdeRaWebServiceEncrypted.Listener _WebServiceEncrypted = new ValdeRaWebServiceEncrypted.Listener();
        ValdeRaWebServiceUnencrypted.Listener _WebServiceUnencrypted = new ValdeRaWebServiceUnencrypted.Listener();

        private Coplink_Interface.Utility.ZalveroTraceWriter m_localTraceWriter;
        #endregion
        #region Events

		/// <summary>
		/// Raised by ProcessCaseButton_Click without a null check, so a handler must be attached
		/// before the button can be clicked.
		/// </summary>
		public event UploadSingleCaseEventHandler UploadSingleCase;

		/// <summary>
		/// Raised by UploadXMLFile, also without a null check: Processing first, then Submitted and
		/// Success, or Failed with the error text.
		/// </summary>
		public event WebServiceXMLUploadProgressEventHandler WebServiceXMLUploadProgress;
		#endregion
        #region Properties

		/// <summary>
		/// Reflects the checkbox state at the moment it is read; empty when no box is ticked.
		/// </summary>
		public string TransactionType
		{
			get
			{
				return GetTransactionType();
			}
		}
		#endregion
		#region Constructors

		/// <summary>
		/// The log path is read before any logging can run; DoSingleSubmission(false) asks for the
		/// tab page to be enabled.
		/// </summary>
		public usrWebServiceUpload()
		{
			InitializeComponent();

			m_localLogFilePath = Properties.Settings.Default.LogPath;
			m_localTraceWriter = new Coplink_Interface.Utility.ZalveroTraceWriter();
            //  Enable Submit tab so user can submit single records
			DoSingleSubmission(false);
		}
		#endregion
		#region Methods

        private void LogMessages(System.Diagnostics.TraceEventType traceType, string message)
        {
            LogMessages(traceType, message, string.Empty);
        }

		/// <summary>
		/// Critical, Error and Warning messages go to a dated ValdeRa_ErrorLog_yyyyMMdd.txt; when
		/// EnableLocalLogging is on, every message also goes to ValdeRa_Log_yyyyMMdd.txt, so an
		/// error is written to both files. Any exception is swallowed.
		/// </summary>
		private void LogMessages(System.Diagnostics.TraceEventType traceType, string message, string submissionID)
		{
			try
			{
                if (traceType == System.Diagnostics.TraceEventType.Critical | traceType == System.Diagnostics.TraceEventType.Error | traceType == System.Diagnostics.TraceEventType.Warning)
                {
                    string filename = "ValdeRa_ErrorLog_" + System.DateTime.Now.ToString("yyyyMMdd") + ".txt";
                    object[] argsmessage = { traceType, message, m_localLogFilePath, filename };
                    Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), argsmessage);
                }

                if (Properties.Settings.Default.EnableLocalLogging)
				{
					string filename = "ValdeRa_Log_" + System.DateTime.Now.ToString("yyyyMMdd") + ".txt";
                    object[] argsmessage = { traceType, message, m_localLogFilePath, filename };
                    Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), argsmessage);
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Needs the control's handle, since it calls Invoke; errors before the upload stop it and
		/// are reported as Failed.
		/// </summary>
		public void UploadXMLFile(string caseNumber, string fileName)
		{
			// This first event carries the full file name, while the later events carry the
			// submission ID.
			WebServiceXMLUploadProgress.Invoke(caseNumber, fileName, Enums.SubmissionStatus.Processing, "");
			string transactionType = GetTransactionType();
			string responseMessage = "";
            // Path "C:\out\12345.xml" gives submission ID "12345", which is also used to find the
            // matching .ZALVERO and generic .xml copies.
            string submissionid = System.IO.Path.GetFileNameWithoutExtension(fileName);
			
			object[] args1 = {true};
			// Passing true disables the tab page while the upload runs.
			Invoke(new DoSingleSubmissionEventHandler(DoSingleSubmission), args1);
			
			// An empty type means no checkbox is ticked, and the file is uploaded as it is.
			if (!(string.IsNullOrEmpty(transactionType)))
			{
				System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
				// The file is read into memory before it is deleted; if CreateFile then fails, the
				// original is gone and the upload is skipped.
				xmlDoc.Load(fileName);
				string newXMLData = SetTransactionType(xmlDoc.OuterXml, transactionType);
				if (System.IO.File.Exists(fileName))
				{
					System.IO.File.Delete(fileName);
				}
				try
				{
					CreateFile(fileName, newXMLData);
				}
				catch (Exception ex)
				{
					LogMessages(System.Diagnostics.TraceEventType.Error, "UploadXMLFile:CreateFile - " + ex.Message);
					responseMessage = "CreateFile - " + ex.Message;
				}
			}
			if (string.IsNullOrEmpty(responseMessage))
			{
				// Returns an empty string when the service answers SUCCESS, and the service text
				// or "FAILURE" otherwise.
				responseMessage = UploadFileWebService(fileName);
			}
			if (string.IsNullOrEmpty(responseMessage))
			{
				WebServiceXMLUploadProgress.Invoke(caseNumber, submissionid, Enums.SubmissionStatus.Submitted, "");
				WebServiceXMLUploadProgress.Invoke(caseNumber, submissionid, Enums.SubmissionStatus.Success, "");
				// Each delete has its own try, so a missing file does not stop the others.
				// ExportPath and ZALVEROGenericSource are joined to the ID directly, so they must
				// end with a path separator.
				if (DeleteFiles)
				{
					try { System.IO.File.Delete(Properties.Settings.Default.ExportPath + submissionid + ".ZALVERO"); }
                    catch { }
					try { System.IO.File.Delete(Properties.Settings.Default.ZALVEROGenericSource + submissionid + ".xml"); }
                    catch { }
					try { System.IO.File.Delete(fileName); }
                    catch { }
				}
			}
			else
			{
				WebServiceXMLUploadProgress.Invoke(caseNumber, submissionid, Enums.SubmissionStatus.Failed, responseMessage);
			}
		}
		#endregion
		#region Form Events

		private void CaseNumberTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            // Upper-cases each typed character; only keystrokes raise KeyPress, so pasted text
            // keeps its case.
            e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
		}
		
		/// <summary>
		/// An empty box clears the error without cancelling, so focus can leave. A case with no
		/// pending submission cancels validation and keeps focus in the box. The button is enabled
		/// only when a pending record is found.
		/// </summary>
		private void CaseNumberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			System.Windows.Forms.Control textBoxControl = (System.Windows.Forms.Control)sender;
			string caseNumber = CaseNumberTextBox.Text.Trim();
			if (string.IsNullOrEmpty(caseNumber))
			{
				errorProvider.SetError(textBoxControl, "");
				ProcessCaseButton.Enabled = false;
			}
			else
			{
				if (! PendingSubmissionExists(caseNumber))
				{
					errorProvider.SetError(textBoxControl, "Pending submission record does not exist for case number " + caseNumber);
					ProcessCaseButton.Enabled = false;
					e.Cancel = true;
				}
				else
				{
					errorProvider.SetError(textBoxControl, "");
					ProcessCaseButton.Enabled = true;
				}
			}
		}
		
		/// <summary>
		/// The three boxes act as exclusive choices but allow none; clearing the others re-enters
		/// their handlers, which do nothing while unchecked.
		/// </summary>
		private void AddCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (AddCheckBox.Checked)
			{
				UpdateCheckBox.Checked = false;
				DeleteCheckBox.Checked = false;
			}
		}

		private void UpdateCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (UpdateCheckBox.Checked)
			{
				AddCheckBox.Checked = false;
				DeleteCheckBox.Checked = false;
			}
		}
		
		private void DeleteCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (DeleteCheckBox.Checked)
			{
				AddCheckBox.Checked = false;
				UpdateCheckBox.Checked = false;
			}
		}

		private void ProcessCaseButton_Click(object sender, System.EventArgs e)
		{
			// Sends the untrimmed text, whereas validation checked the trimmed value.
			string caseNumber = CaseNumberTextBox.Text;
			if (!string.IsNullOrEmpty(caseNumber))
			{
				UploadSingleCase.Invoke(caseNumber);
			}
		}
		#endregion
		#region Other Events

		private void DisableEnableTabs(bool enabled)
		{
			tabWebServiceUpload.Enabled = enabled;
		}

		/// <summary>
		/// The logic is inverted: true disables the tab page and false enables it; a failed Invoke
		/// is ignored.
		/// </summary>
		private void DoSingleSubmission(bool enableTab)
		{
			try
			{
				if (enableTab)
				{
					object[] args = {false};
					Invoke(new DisableEnableTabsEventHandler(DisableEnableTabs), args);
				}
				else
				{
					object[] args = {true};
					Invoke(new DisableEnableTabsEventHandler(DisableEnableTabs), args);
				}
			}
			catch
			{
			}
		}
		#endregion
		#region Functions

		/// <summary>
		/// FileMode.Create truncates an existing file; exceptions are rethrown to UploadXMLFile,
		/// which logs them and reports the upload as Failed.
		/// </summary>
		private void CreateFile(string fullFileName, string fileData)
		{
            System.IO.FileStream fileStream = null;
            System.IO.StreamWriter sw = null;
			try
			{
				fileStream = new System.IO.FileStream(fullFileName, System.IO.FileMode.Create);
				sw = new System.IO.StreamWriter(fileStream);
				sw.Write(fileData);
				sw.Close();
			}
			catch
			{
				throw;
			}
			finally
			{
				if (sw != null)
				{
					sw = null;
				}
				if (fileStream != null)
				{
					fileStream.Close();
					fileStream = null;
				}
			}
		}
		
		/// <summary>
		/// Priority when several are ticked is add, then update, then delete; returns "" when none
		/// is ticked.
		/// </summary>
		private string GetTransactionType()
		{
			string transactionType = "";
			if (AddCheckBox.Checked)
			{
				transactionType = "add";
			}
			else if (UpdateCheckBox.Checked)
			{
				transactionType = "update";
			}
			else if (DeleteCheckBox.Checked)
			{
				transactionType = "delete";
			}
			return transactionType;
		}
		
		/// <summary>
		/// Sets recordAction on the root's first child: &lt;Root&gt;&lt;Rec/&gt;&lt;/Root&gt; with
		/// "add" becomes &lt;Root&gt;&lt;Rec recordAction="add"/&gt;&lt;/Root&gt;. On a parse
		/// error, no child, or a non-element child, the input is returned unchanged.
		/// </summary>
		private string SetTransactionType(string xmlData, string transactionType)
		{
			string xmlDataOut = xmlData;
			try
			{
				System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
				xmlDoc.LoadXml(xmlData);
				((System.Xml.XmlElement) xmlDoc.DocumentElement.ChildNodes.Item(0)).SetAttribute("recordAction", transactionType);
				xmlDataOut = xmlDoc.OuterXml.ToString();
			}
			catch
			{
			}
			
			return xmlDataOut;
		}
		

		/// <summary>
		/// Loads, compresses and encrypts the XML, then publishes it with the buffer size and a
		/// Base64 copy of the buffer. A load failure is only logged, and processing continues with
		/// the empty document.
		/// </summary>
		private string UploadFileWebService(string fileName)
        {
            string sResults = string.Empty;
            int intBufferSize = 0;
            byte[] byteBuffer = null;
            string strImportErrorMessage = string.Empty;
            string strErrorIncidentFilePath = string.Empty;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            string responseMessage = string.Empty;
            string encryptData = string.Empty;
			try
			{
				doc.Load(fileName);
			}
			catch (Exception ex)
			{
				LogMessages(System.Diagnostics.TraceEventType.Error, "UploadFileWebService:Load - " + ex.Message);
			}

            try
            {
                encryptData = new Rallezo.CompressionEncryption.Encrypt().CompressAndEncrypt(doc.OuterXml.ToString(), out intBufferSize, out byteBuffer);
            }
            catch (Exception ex)
            {
				LogMessages(System.Diagnostics.TraceEventType.Error, "UploadFileWebService:Encrypt - " + ex.Message);
            }

            try
            {
                // CompressAndEncrypt fills intBufferSize and byteBuffer through out. If encryption
                // threw, byteBuffer is still null and Convert.ToBase64String throws, so the error
                // is caught below as a publish failure.
                responseMessage = _WebServiceEncrypted.PublishEncryptedGJXDMI3XML(encryptData, BatchID, ORI, intBufferSize, Convert.ToBase64String(byteBuffer));
            }
            catch (Exception ex)
            {
				LogMessages(System.Diagnostics.TraceEventType.Error, "UploadFileWebService:Publish - " + ex.Message);
                responseMessage = "FAILURE";
            }
            
            if (doc != null)
            {
                doc = null;
            }
            // The service signals success with "SUCCESS", which becomes an empty string so callers
            // test IsNullOrEmpty; any other reply is returned as the error.
            if (responseMessage == "SUCCESS")
            {
                responseMessage = "";
            }
            return responseMessage;
		}
		
		/// <summary>
		/// The nonEncrypted flag only selects this overload; plain XML is sent, and exceptions are
		/// not caught here.
		/// </summary>
		private string UploadFileWebService(string fileName, bool nonEncrypted)
		{
            string responseMessage = string.Empty;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

            doc.Load(fileName);
            string XMLData = doc.OuterXml.ToString();
            responseMessage = _WebServiceUnencrypted.publishGJXDMI3XML(XMLData, BatchID, ORI);
			if (responseMessage == "SUCCESS")
			{
				responseMessage = "";
			}
			return responseMessage;
		}
		#endregion
	}
}
