/*
 * Lets a user enter a case number and choose one transaction type, then sends an XML request to a
 * web service, or builds a local fake reply in test mode, and reports each stage to the host
 * through events. The path starts at ProcessCaseButton_Click, which raises UploadSingleCase. The
 * host then calls UploadFile with the file path and XML text. UploadFile stores them in m_fileName
 * and m_fileData and runs ZENRETORProcessRequest, which rewrites the transaction type, sends the
 * request, saves and parses the reply, and raises WebServiceProgress. Screen changes go through
 * Invoke so they run on the thread that owns the control, and the tab stays disabled from send
 * until the result is in.
 */
namespace JalraNia
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public partial class usrZENRETORWebServices
    {
        public delegate void ApplicationErrorEventHandler(string caseNumber, string className, string errorMessage);
        private delegate void DisableEnableTabsDelegate(bool Enabled);
        private delegate void DoWaitingForResultsDelegate(bool ShowLabel, Control objControl);
        public delegate void UploadSingleCaseEventHandler(string caseNumber);
        /// <summary>
        /// transactionStatus is 1 after the call returns without throwing, 2 when the reply's
        /// status code is "0", and 3 for any failure or non-zero code; confirmationNumber is filled
        /// only with status 2.
        /// </summary>
        public delegate void WebServiceProgressEventHandler(string caseNumber, string submissionID, int transactionStatus, string statusCode, string statusText, string confirmationNumber);
        public delegate void WebServiceRequestEventHandler(string caseNumber, string submissionID, string requestText);
        public delegate void WebServiceResponseEventHandler(string caseNumber, string submissionID, string responseText);
        private delegate void WriteErrorAsTextDelegate(string MessageText, Control objControl);
        private delegate void WriteGeneralMessageDelegate(string MessageText, Control objControl);
        private delegate void WriteZENRETORMessageDelegate(string MessageText, Control objControl);

        private enum ZENRETORError
        {
            ErrorXMLParsing = -998,
            InternalError = -999,
            InvalidSWISSXMLTags = -1000,
            InvalidCodeValues = -1001,
            InvalidHeaderValues = -1002,
            ZENRETORProcessError = -1003,
            Success = 0
        }

        /// <summary>
        /// Both are set by UploadFile before each request; m_fileData is then rewritten in place
        /// when a transaction type is chosen, so it holds the text actually sent.
        /// </summary>
        private string m_fileName;
        private string m_fileData;

        private string m_transactionType;

        /// <summary>
        /// The proxy is created once and reused; its Url is set from m_serviceURL just before each
        /// live call, so ServiceURL changes apply to the next request.
        /// </summary>
        private CHSBSWISSService.CHSBSWISSService m_webService;

        /// <summary>
        /// When true, the request file and its matching response file are removed after every
        /// request, whatever the outcome.
        /// </summary>
        private bool m_deleteFiles;
        /// <summary>
        /// Overwritten from TestModeCheckBox at the start of each request, so a value set through
        /// TestMode lasts only until the next request.
        /// </summary>
        private bool m_testMode;
        private string m_serviceURL;

        public event ApplicationErrorEventHandler ApplicationError;
        public event WebServiceRequestEventHandler WebServiceRequest;
        public event WebServiceResponseEventHandler WebServiceResponse;
        public event WebServiceProgressEventHandler WebServiceProgress;
        public event UploadSingleCaseEventHandler UploadSingleCase;

        public bool TestMode
        {
            get
            {
                return m_testMode;
            }

            set
            {
                m_testMode = value;
            }
        }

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

        public string ServiceURL
        {
            get
            {
                return m_serviceURL;
            }

            set
            {
                m_serviceURL = value;
            }
        }

        /// <summary>
        /// Read from the check boxes on each get, so it reflects the current ticks and is "" when
        /// none is ticked.
        /// </summary>
        public string TransactionType
        {
            get
            {
                return GetTransactionType();
            }
        }

        public usrZENRETORWebServices()
        {
            InitializeComponent();

            m_fileName = "";
            m_fileData = "";

            m_transactionType = "";

            m_webService = new CHSBSWISSService.CHSBSWISSService();

            m_serviceURL = "";

            // Hides the waiting label at start-up; the tab enable step inside may throw before the
            // control has a window handle, and that exception is swallowed there.
            DoWaitingForResults(false, UploadTabLabel);
        }

        private void DoGarbageCollection()
        {
            if (m_webService != null)
            {
                m_webService = null;
            }
        }

        /// <summary>
        /// Runs the whole request synchronously on the calling thread; Invoke blocks until the
        /// label and tab change are done on the owning thread, so the tab is locked before sending
        /// starts.
        /// </summary>
        public void UploadFile(string caseNumber, string fileName, string fileData)
        {
            m_fileName = fileName;
            m_fileData = fileData;

            Invoke(new DoWaitingForResultsDelegate(DoWaitingForResults), new object[] { true, this.UploadTabLabel });

            ZENRETORProcessRequest(caseNumber);
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file. Any exception during open or write gives
        /// false; the writer is closed before the stream so its buffer is flushed into the file.
        /// </summary>
        private bool CreateFile(string fullFileName, string fileData)
        {
            FileStream objFileStream = null;
            StreamWriter objStreamWriter = null;
            bool success = false;

            try
            {
                objFileStream = new FileStream(fullFileName, FileMode.Create);
                objStreamWriter = new StreamWriter(objFileStream);

                objStreamWriter.Write(fileData);

                success = true;
            }
            catch (Exception)
            {
                success = false;
            }

            if (objStreamWriter != null)
            {
                objStreamWriter.Close();
                objStreamWriter = null;
            }

            if (objFileStream != null)
            {
                objFileStream.Close();
                objFileStream = null;
            }

            return success;
        }

        /// <summary>
        /// The order insert, update, delete decides if more than one box is ticked; the click
        /// handlers below normally keep at most one ticked.
        /// </summary>
        private string GetTransactionType()
        {
            string result = "";

            if (InsertCheckBox.Checked)
            {
                result = "insert";
            }
            else if (UpdateCheckBox.Checked)
            {
                result = "update";
            }
            else if (DeleteCheckBox.Checked)
            {
                result = "delete";
            }

            return result;
        }

        private void DisableEnableTabs(bool Enabled)
        {
            tabWebService.Enabled = Enabled;
        }

        /// <summary>
        /// Only a control whose exact type is Label gets the colour, text and visibility change;
        /// the tab lock runs for any control. Errors from Invoke are ignored, so a failed call
        /// leaves the tab as it was.
        /// </summary>
        private void DoWaitingForResults(bool ShowLabel, Control objControl)
        {
            if (objControl.GetType() == typeof(Label))
            {
                objControl.BackColor = Color.PowderBlue;
                objControl.Text = "WAITING FOR RESULTS ..........";
                objControl.Visible = ShowLabel;
            }

            try
            {
                if (ShowLabel)
                {
                    Invoke(new DisableEnableTabsDelegate(DisableEnableTabs), new object[] { false });
                }
                else if (!ShowLabel)
                {
                    Invoke(new DisableEnableTabsDelegate(DisableEnableTabs), new object[] { true });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes the request file and a sibling named by replacing its last four characters with
        /// "_Response.xml", e.g. "C:\Out\ABC123.xml" also removes "C:\Out\ABC123_Response.xml". A
        /// name under four characters makes Substring throw, which is reported through
        /// ApplicationError.
        /// </summary>
        private void DoDelete(string caseNumber, string fileName)
        {
            try
            {
                if (fileName != "")
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                    if (File.Exists(fileName.Substring(0, fileName.Length - 4) + "_Response.xml"))
                    {
                        File.Delete(fileName.Substring(0, fileName.Length - 4) + "_Response.xml");
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationError?.Invoke(caseNumber, "ZALVERO_XMLConversion", ex.Message);
            }
        }

        /// <summary>
        /// Sends one request and turns every outcome into a WebServiceProgress event; exceptions
        /// after the send are caught by the outer handler, so the tab is always unlocked at the
        /// end.
        /// </summary>
        private void ZENRETORProcessRequest(string caseNumber)
        {
            XmlDocument transactionXMLDoc = null;

            string responseData = "";
            string submissionID = "";
            string statusCode = "";
            string statusText = "";
            string confirmationNumber = "";

            string transactionType = GetTransactionType();

            m_testMode = TestModeCheckBox.Checked;

            Invoke(new DoWaitingForResultsDelegate(DoWaitingForResults), new object[] { true, this.UploadTabLabel });
            try
            {
                // With no type ticked, the file and data are left as the host supplied them and
                // sent unchanged.
                if (transactionType != "")
                {
                    // Set This Report to Use The Appropriate Transaction Type
                    m_fileData = SetRequestTransactionType(m_fileData, transactionType);

                    if (File.Exists(m_fileName))
                    {
                        File.Delete(m_fileName);
                    }
                    CreateFile(m_fileName, m_fileData);
                }

                // The submission ID is the file name without folder or ".xml" in any case, e.g.
                // "C:\Out\ABC123.XML" gives "ABC123"; a name shorter than four characters throws
                // here and ends in the outer catch with status 3.
                submissionID = m_fileName.Substring(m_fileName.LastIndexOf("\\") + 1);
                if (submissionID.Substring(submissionID.Length - 4).ToUpper() == ".XML")
                {
                    submissionID = submissionID.Substring(0, submissionID.Length - 4);
                }

                try
                {
                    WebServiceRequest?.Invoke(caseNumber, submissionID, m_fileData);
                    // Test mode never contacts the service; the fake reply is built from the
                    // request itself.
                    if (m_testMode)
                    {
                        responseData = GenerateFakeResponse(m_fileData).Trim();
                    }
                    else
                    {
                        m_webService.Url = m_serviceURL;
                        responseData = m_webService.processRequest(m_fileData).Trim();
                    }
                    WebServiceProgress?.Invoke(caseNumber, submissionID, 1, "", "", "");
                }
                catch (Exception ex)
                {
                    // Setting a status text here makes the empty-response branch below report this
                    // error with code "999" instead of a "not received" message.
                    statusCode = "999";
                    statusText = ex.Message;
                    if (statusText == "Unable to connect to the remote server")
                    {
                        statusText = statusText + " at " + m_serviceURL;
                    }
                }

                // An empty reply is either a caught send error or a reply that was blank after
                // trimming.
                if (responseData != "")
                {
                    // Line breaks are stripped before the reply is raised, saved and parsed, so
                    // listeners and the saved file see one line.
                    responseData = responseData.Replace("\r", "");
                    responseData = responseData.Replace("\n", "");
                    responseData = responseData.Replace("\r\n", "");

                    WebServiceResponse?.Invoke(caseNumber, submissionID, responseData);
                    // The reply file goes to the DestinationPath setting, named from the
                    // submission ID, e.g. "ABC123_Response.xml".
                    CreateFile(My.MySettingsProperty.Settings.DestinationPath + "\\" + submissionID + "_Response.xml", responseData);

                    transactionXMLDoc = new XmlDocument();
                    // A null resolver stops the parser from fetching any external resources named
                    // in the reply.
                    transactionXMLDoc.XmlResolver = null;
                    // Malformed XML throws here and is reported by the outer catch as status 3
                    // with code "999".
                    transactionXMLDoc.LoadXml(responseData);

                    XmlNode rootNode = transactionXMLDoc.DocumentElement;
                    // Only the first child of the root is checked; if the root has no children,
                    // reading Name throws and the outer catch reports it.
                    rootNode = rootNode.FirstChild; // response header

                    if (rootNode.Name == "zenretor:ZENRETORResponseHeader")
                    {
                        // Child names are matched by substring, so any namespace prefix is
                        // accepted; the first match wins.
                        foreach (XmlNode statusTextNode in rootNode.ChildNodes)
                        {
                            if (statusTextNode.Name.Contains("ZENRETORTransactionStatusText"))
                            {
                                statusText = statusTextNode.InnerXml;
                                statusText = statusText.Replace("\r", "");
                                statusText = statusText.Replace("\n", "");
                                statusText = statusText.Replace("\r\n", "");
                                break;
                            }
                        }

                        foreach (XmlNode statusCodeNode in rootNode.ChildNodes)
                        {
                            if (statusCodeNode.Name.Contains("ZENRETORTransactionStatusCode"))
                            {
                                statusCode = statusCodeNode.InnerXml;
                                break;
                            }
                        }

                        foreach (XmlNode confNumberNode in rootNode.ChildNodes)
                        {
                            if (confNumberNode.Name.Contains("ZENRETORIncidentID"))
                            {
                                confirmationNumber = confNumberNode.InnerXml;
                                break;
                            }
                        }
                    }

                    WriteMessage("ZENRETOR MESSAGE", UploadResponseTextBox, responseData);

                    // If the header was missing or had no status code, statusCode stays "" and the
                    // request counts as failed.
                    if (statusCode == "0")
                    {
                        WebServiceProgress?.Invoke(caseNumber, submissionID, 2, statusCode, statusText, confirmationNumber);
                    }
                    else
                    {
                        WebServiceProgress?.Invoke(caseNumber, submissionID, 3, statusCode, statusText, "");
                    }
                }
                else
                {
                    if (statusText == "")
                    {
                        if (m_testMode)
                        {
                            WebServiceProgress?.Invoke(caseNumber, submissionID, 3, "-1", "Response not received from Test Process", "");
                        }
                        else
                        {
                            WebServiceProgress?.Invoke(caseNumber, submissionID, 3, "-1", "Response not received from ZENRETOR", "");
                        }
                    }
                    else
                    {
                        WebServiceProgress?.Invoke(caseNumber, submissionID, 3, statusCode, statusText, "");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteMessage("DEFAULT ERROR", UploadResponseTextBox, ex.Message);
                WebServiceProgress?.Invoke(caseNumber, submissionID, 3, "999", ex.Message, "");
            }

            // Lets pending window messages run before the tab is unlocked.
            Application.DoEvents();

            Invoke(new DoWaitingForResultsDelegate(DoWaitingForResults), new object[] { false, this.UploadTabLabel });

            if (m_deleteFiles)
            {
                DoDelete(caseNumber, m_fileName);
            }

            if (transactionXMLDoc != null)
            {
                transactionXMLDoc = null;
            }
        }

        /// <summary>
        /// Turns a request into a reply of the shape ZENRETORProcessRequest expects: the root and
        /// header tags are renamed by text replace, the root's second child is removed, and the
        /// header gets status code "0" and text "Success", so a test run ends with status 2. Any
        /// failure, such as a root with fewer than two children, returns "", which the caller
        /// reports as "Response not received from Test Process".
        /// </summary>
        private string GenerateFakeResponse(string xmlData)
        {
            string responseXML = "";

            XmlDocument xmlDoc = new XmlDocument();

            XmlNode childNode = null;
            XmlNode parentNode = null;

            try
            {
                xmlData = xmlData.Replace("zenretor:ZENRETORRequestTransaction", "zenretor:ZENRETORResponseTransaction");
                xmlData = xmlData.Replace("zenretor:ZENRETORSubmitRequestHeader", "zenretor:ZENRETORResponseHeader");

                xmlDoc.LoadXml(xmlData);

                childNode = xmlDoc.DocumentElement;
                childNode.RemoveChild(childNode.ChildNodes[1]);

                parentNode = xmlDoc.DocumentElement.ChildNodes[0];

                childNode = xmlDoc.CreateElement("zenretor:ZENRETORTransactionStatusCode");
                childNode.InnerText = "0";
                parentNode.AppendChild(childNode);

                childNode = xmlDoc.CreateElement("zenretor:ZENRETORTransactionStatusText");
                childNode.InnerText = "Success";
                parentNode.AppendChild(childNode);

                childNode = xmlDoc.CreateElement("zenretor:ZENRETORResponseBody");
                xmlDoc.DocumentElement.AppendChild(childNode);

                responseXML = xmlDoc.OuterXml;
            }
            catch (Exception)
            {
            }

            Application.DoEvents();

            if (childNode != null)
            {
                childNode = null;
            }

            if (parentNode != null)
            {
                parentNode = null;
            }

            if (xmlDoc != null)
            {
                xmlDoc = null;
            }

            return responseXML;
        }

        /// <summary>
        /// Each tag pair is edited as text, not parsed; only the first opening and first closing
        /// tag count, and a tag at index 0 is not matched, leaving that part unchanged.
        /// </summary>
        private string SetRequestTransactionType(string xmlData, string transactionType)
        {
            string result = xmlData;
            try
            {
                string beginningOfNode = "<zenretor:ZENRETORTransactionType>";
                string endingOfNode = "</zenretor:ZENRETORTransactionType>";
                int nodeStart;
                int nodeEnd;
                nodeStart = xmlData.IndexOf(beginningOfNode);
                nodeEnd = xmlData.IndexOf(endingOfNode);
                if ((nodeStart > 0) && (nodeEnd > 0) && (nodeEnd > nodeStart))
                {
                    // For "<zenretor:ZENRETORTransactionType>insert</zenretor:ZENRETORTransactionType>" and
                    // "update", this keeps both tags and puts "update" between them.
                    result = xmlData.Substring(0, nodeStart + beginningOfNode.Length) + transactionType + xmlData.Substring(nodeEnd);
                }

                string incidentReportTypeCode = "";
                beginningOfNode = "<incident:IncidentReportTypeCode>";
                endingOfNode = "</incident:IncidentReportTypeCode>";
                nodeStart = result.IndexOf(beginningOfNode);
                nodeEnd = result.IndexOf(endingOfNode);
                // Insert gives code "I"; update and delete both give "S", e.g.
                // "<incident:IncidentReportTypeCode>I</incident:IncidentReportTypeCode>" with
                // "delete" becomes the same tags around "S".
                if (transactionType == "insert")
                {
                    incidentReportTypeCode = "I";
                }
                else
                {
                    incidentReportTypeCode = "S";
                }
                if ((nodeStart > 0) && (nodeEnd > 0) && (nodeEnd > nodeStart))
                {
                    result = result.Substring(0, nodeStart + beginningOfNode.Length) + incidentReportTypeCode + result.Substring(nodeEnd);
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Writes only when the control's exact type is TextBox; a derived type or other control is
        /// left unchanged.
        /// </summary>
        private void WriteGeneralMessage(string MessageText, Control objControl)
        {
            if (objControl.GetType() == typeof(TextBox))
            {
                objControl.Text = MessageText;
            }
        }

        private void WriteZENRETORMessage(string MessageText, Control objControl)
        {
            if (objControl.GetType() == typeof(TextBox))
            {
                objControl.Text = MessageText;
            }
        }

        private void WriteErrorAsText(string MessageText, Control objControl)
        {
            if (objControl.GetType() == typeof(TextBox))
            {
                objControl.Text = MessageText;
            }
        }

        /// <summary>
        /// The type is matched case-insensitively, and an unknown type writes nothing. All but
        /// "TEXT BOX" prefix the message, e.g. "ZENRETOR MESSAGE : " then two new lines, then the
        /// text.
        /// </summary>
        private void WriteMessage(string MessageType, Control objControl, string Message)
        {
            string upperCaseMessageType = MessageType.ToUpper();

            switch (upperCaseMessageType)
            {
                case "ZENRETOR MESSAGE":
                case "ZENRETOR RESULT":
                    // The prefix uses MessageType as the caller passed it, not the upper-case form
                    // used for matching.
                    Invoke(new WriteZENRETORMessageDelegate(WriteZENRETORMessage), new object[] { MessageType + " : " + Environment.NewLine + Environment.NewLine + Message, objControl });
                    break;
                case "DEFAULT ERROR":
                    Invoke(new WriteErrorAsTextDelegate(WriteErrorAsText), new object[] { MessageType + " : " + Environment.NewLine + Environment.NewLine + Message, objControl });
                    break;
                case "USER MESSAGE":
                    Invoke(new WriteGeneralMessageDelegate(WriteGeneralMessage), new object[] { MessageType + " : " + Environment.NewLine + Environment.NewLine + Message, objControl });
                    break;
                case "TEXT BOX":
                    Invoke(new WriteGeneralMessageDelegate(WriteGeneralMessage), new object[] { Message, objControl });
                    break;
            }
        }

        private void CaseNumberTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-cases each typed character before the box shows it.
            e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
        }

        /// <summary>
        /// An empty box clears the error and disables the button without cancelling, so focus can
        /// leave; an unknown case number sets the error and cancels, which keeps focus in the box.
        /// </summary>
        private void CaseNumberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control objControl = (Control)sender;
            string caseNumber = CaseNumberTextBox.Text.Trim();

            if (caseNumber == "")
            {
                errorProvider.SetError(objControl, "");
                ProcessCaseButton.Enabled = false;
            }
            else if (!PendingSubmissionExists(caseNumber))
            {
                errorProvider.SetError(objControl, "Pending submission record does not exist for case number " + caseNumber);
                ProcessCaseButton.Enabled = false;
                e.Cancel = true;
            }
            else
            {
                errorProvider.SetError(objControl, "");
                ProcessCaseButton.Enabled = true;
            }
        }

        /// <summary>
        /// The response box is cleared and repainted at once, before the host handles
        /// UploadSingleCase and may start a long request.
        /// </summary>
        private void ProcessCaseButton_Click(object sender, EventArgs e)
        {
            string caseNumber = CaseNumberTextBox.Text;
            if (caseNumber != "")
            {
                UploadResponseTextBox.Text = string.Empty;
                UploadResponseTextBox.Refresh();
                UploadSingleCase?.Invoke(caseNumber);
            }
        }

        /// <summary>
        /// Ticking one type clears the other two; unticking leaves all clear, which sends the
        /// request without rewriting its type.
        /// </summary>
        private void InsertCheckBox_Click(object sender, EventArgs e)
        {
            if (InsertCheckBox.Checked)
            {
                UpdateCheckBox.Checked = false;
                DeleteCheckBox.Checked = false;
            }
        }

        private void UpdateCheckBox_Click(object sender, EventArgs e)
        {
            if (UpdateCheckBox.Checked)
            {
                InsertCheckBox.Checked = false;
                DeleteCheckBox.Checked = false;
            }
        }

        private void DeleteCheckBox_Click(object sender, EventArgs e)
        {
            if (DeleteCheckBox.Checked)
            {
                InsertCheckBox.Checked = false;
                UpdateCheckBox.Checked = false;
            }
        }
    }
}
