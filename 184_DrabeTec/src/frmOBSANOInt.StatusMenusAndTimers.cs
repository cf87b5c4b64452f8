/*
 * Handles the main form's diagnostics, identifiers, live statistics, menu commands and periodic
 * timers. Trace lines go to the status text box and, when tracing is on, to a text file beside the
 * executable. saveXMLMessage files a copy of each message, named by ids taken from its user
 * contexts. Message ids and UUIDs combine the local IP address, the time elapsed since a fixed
 * base and a per-timestamp sequence kept under a lock. The four Process*Status methods fold each
 * elapsed time into min, max and current fields, and label text updates here go through
 * ExecuteSecure so timer threads can call them; the heartbeat timer keeps the listener alive and
 * sets the connected flag that the send, reply and response timers check before restarting
 * themselves.
 */
namespace DrabeTec
{
    using global::DrabeTec.ZalveroSocket;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Web.Services;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using QuaveVik.Zalvero.Business.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.DataAccess.Messaging;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    public partial class frmOBSANOInt : Form
    {                           
        #region "File Logging"
        /// <summary>
        /// Always shows "heading - body" in the status box. Only when bLogAll is set does it also
        /// show the full timestamped line and append it to &lt;logFileName&gt;.txt in the startup
        /// folder. Failures inside the try, such as a locked file, are reported in the text box and
        /// are not thrown to the caller.
        /// </summary>
        private void writeTraceData(string logFileName, string HeadingText, string BodyText )
        {
            logFileName = string.Format("{0}.txt", logFileName);
            FileInfo fi = new FileInfo(Path.Combine(Application.StartupPath, logFileName));
            StringBuilder r = new StringBuilder();
            try
            {
                // The stamp is local ISO 8601 time with its UTC offset. The heading is
                // right-aligned in a 30-character column, so a 20-character heading such as
                // OnResponseTimerEvent gets 10 leading spaces.
                r.AppendFormat("{0}   {1,30}   {2}", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz"), HeadingText, BodyText);
                this.ShowText(HeadingText + " - " + BodyText);
                if (bLogAll)
                {
                    // ShowText replaces the box's whole text, so this full line overwrites the
                    // short message shown just above.
                    ShowText(r.ToString());
                    // AppendText creates the file when it is missing, and the using block closes
                    // it after each line, so the file is not held open between calls.
                    using (StreamWriter sw = fi.AppendText())
                    {
                        sw.WriteLine(r.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowText(string.Format("<Error> with {0}.   \r\n{1}", logFileName, ex.Message));
            }
            finally
            {
                fi = null;
                r = null;
            }
        }

        /// <summary>
        /// Saves a copy of an XML message as
        /// &lt;correlationId&gt;_&lt;queryNum&gt;_&lt;messageType&gt;_&lt;timestamp&gt;.xml in a
        /// fixed folder. Unparsable XML throws from Parse, and the lookups below expect a set
        /// structure, so a malformed message reaches the caller as an exception. Ids that are not
        /// found stay empty, which gives names starting with underscores.
        /// </summary>
        private void saveXMLMessage(string xmlMessage, string messageType)
        {
            string correlationId = string.Empty;
            string queryNum = string.Empty;
            // Six fraction-of-second digits keep two saves made in the same second apart when the
            // other name parts match.
            string timeStamp = DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ssffffff");

            XDocument xmlDoc = System.Xml.Linq.XDocument.Parse(xmlMessage);
            // A missing declaration is added, so the saved file states version 1.0, UTF-8 and
            // standalone yes.
            if (xmlDoc.Declaration == null)
            {
                xmlDoc.Declaration = new XDeclaration("1.0", "utf-8", "yes");
            }

            //Extract the correct elements based off the XML
            XNamespace nameSpace = "http://www.xfact.com/schemas/eopss/dcjis/1.0";
            // The element holding UserContexts is chosen in a fixed order: ResponseHeader,
            // RequestHeader, CJISResponseHeader, Acknowledgment, and finally the root itself.
            // Presence is tested anywhere in the tree, but the element is then read from one fixed
            // path under the root. A header found somewhere else therefore yields null, and the
            // next lookup throws.
            XElement userContextSrc = null;
            /* Get the correlation_ID */
            var responseHeaders = xmlDoc.Descendants(nameSpace + "ResponseHeader").Select(node => node).ToList();
            if (responseHeaders.ToList().Count > 0)
            {
                userContextSrc = xmlDoc.Root.Element(nameSpace + "ResponseTransaction").Element(nameSpace + "ResponseHeader");
            }
            else
            {
                var requestHeaders = xmlDoc.Descendants(nameSpace + "RequestHeader").Select(node => node).ToList();
                if (requestHeaders.ToList().Count > 0)
                {
                    userContextSrc = xmlDoc.Root.Element(nameSpace + "RequestTransaction").Element(nameSpace + "RequestHeader");
                }
                else
                {
                    var cjisResponseHeaders = xmlDoc.Descendants(nameSpace + "CJISResponseHeader").Select(node => node).ToList();
                    if (cjisResponseHeaders.ToList().Count > 0)
                    {
                        userContextSrc = xmlDoc.Root.Element(nameSpace + "CJISResponseHeader");
                    }
                    else
                    {
                        var acknowledgments = xmlDoc.Descendants(nameSpace + "Acknowledgment").Select(node => node).ToList();
                        if (acknowledgments.ToList().Count > 0)
                        {
                            userContextSrc = xmlDoc.Root.Element(nameSpace + "Acknowledgment").Element(nameSpace + "AcknowledgmentHeader");
                        }
                        else
                        {
                            userContextSrc = xmlDoc.Root;
                        }
                    }
                }
            }

            // UserContexts must exist under the chosen element; without it, Element returns null
            // and this line throws.
            var userContextList = from sysNodes in userContextSrc.Element(nameSpace + "UserContexts").Elements(nameSpace + "UserContext") select sysNodes;
            foreach (XElement userContext in userContextList)
            {
                if (userContext.HasAttributes)
                {
                    // Only the contextName values correlationid and querynum are kept, compared
                    // without regard to case after ToLower. Other names are ignored, and a later
                    // duplicate overwrites an earlier one. An element that has attributes but no
                    // namespaced contextName makes Attribute return null, which throws here.
                    switch (userContext.Attribute(nameSpace + "contextName").Value.ToLower())
                    {
                        case "correlationid":
                            correlationId = userContext.Value;
                            break;
                        case "querynum":
                            queryNum = userContext.Value;
                            break;                 
                    }
                }
             
            }

            //Write the xml message out to be tracked for errors
            string fileName = string.Format("{0}_{1}_{2}_{3}.xml", correlationId, queryNum, messageType, timeStamp);
            string baseFolder = Path.GetFullPath("C:\\OBSANO_Test\\");
            // GetFullPath normalizes the combined path, so a name part such as ..\x resolves above
            // the base folder. The StartsWith check then rejects it instead of letting it be
            // written there.
            string fullPath = Path.GetFullPath(baseFolder + fileName);
            if (!fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(string.Format("Message file name '{0}' is outside of {1}.", fileName, baseFolder));
            }
            // Save overwrites an existing file of the same name, and the folder must already
            // exist.
            xmlDoc.Save(fullPath);
           
            if (xmlDoc != null)
            {
                xmlDoc = null;
            }
            
        }
        #endregion

        #region "DrabeTec Unique Item Creation"
        /// <summary>
        /// Local time in ISO 8601 form with the UTC offset, the same stamp format writeTraceData
        /// uses.
        /// </summary>
        private string GetDateTime()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
        }
       
        private string GetTransactionSource()
        {          
            string result = string.Empty;
            // Only version "3" puts spaces around the slash; any other value takes the compact
            // form, e.g. "<ip>/<agency>(ZALVERO)". The agency code is trimmed first.
            if (CJISVersion == "3")
            {
                result = "{0} / {1}(ZALVERO)";
            }
            else   //version 4
            {
                result = "{0}/{1}(ZALVERO)";
            }
            // With version 3 and agency "AB1 ", the result is "<ip> / AB1(ZALVERO)".
            return string.Format(result, IPAddress.ToString(), AgencyCode.Trim());
        }     
      
        /// <summary>
        /// Builds "&lt;ip&gt;/&lt;ticks&gt;.&lt;seq&gt;", where ticks counts 100-nanosecond units
        /// since a fixed base time and seq numbers the calls that land on the same tick. Any
        /// exception is logged, and the literal "Error" is returned in place of an id.
        /// </summary>
        private string GetMessageIdentifier()
        {
            string result = string.Empty;
            try
            {               
              
                DateTime TimeNow = DateTime.Now;  //Used to get a timestamp
                // Neither value carries a time zone, so Subtract simply takes the tick difference
                // between them.
                DateTime TimeBase = DateTime.Parse("2000-01-01T00:00:00.00"); //base time for the id
                TimeSpan TimeDif = TimeNow.Subtract(TimeBase);
                int messageIdentifierSeq = 0;

                // The pattern pads to at least 13 digits and never truncates, so larger tick
                // counts keep all their digits.
                string TimeStamp = TimeDif.Ticks.ToString("0000000000000");

                // The compare and increment run under lockMessageIdentifierSeq. Calls sharing one
                // tick get .1, .2, .3 in turn, and the first call on a new tick resets to .1.
                lock (lockMessageIdentifierSeq)
                {
                    if (TimeStamp == LastTimeStamp)
                    {
                        GetMessageIdentifierSeq++;
                    }
                    else
                    {
                        GetMessageIdentifierSeq = 1;
                    }
                    // The number is copied inside the lock, so the id uses this call's value and
                    // not one bumped later by another thread.
                    messageIdentifierSeq = GetMessageIdentifierSeq;
                }
                // Recording the stamp is what lets the next call on the same tick continue the
                // sequence.
                LastTimeStamp = TimeStamp;
               
                result = string.Format("{0}/{1}.{2}", IPAddress.ToString(), TimeStamp, messageIdentifierSeq);
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.GetMessageIdentifier", "Error - " + ex.Message);
                result = "Error";
            }
            return result;
        }

        /// <summary>
        /// Gives an id with no base and no device value, so the result has no parenthesised suffix.
        /// </summary>
        private string GetUUID()
        {
            return GetUUID("","");
        }
        /// <summary>
        /// Keeps the given base and passes an empty device value.
        /// </summary>
        private string GetUUID(string BaseUUID)
        {
            return GetUUID(BaseUUID, "");
        }
        /// <summary>
        /// Uses the same scheme as GetMessageIdentifier, but counts whole milliseconds and has its
        /// own lock, sequence and last stamp, so the two id streams don't share numbers. A
        /// non-empty BaseUUID is appended in parentheses: base ABC on the second call in one
        /// millisecond gives "&lt;ip&gt;/&lt;ms&gt;.2(ABC)". There is no catch here, so errors
        /// reach the caller.
        /// </summary>
        private string GetUUID(string BaseUUID, string DeviceORI)
        {
            DateTime TimeNow = DateTime.Now;    //to get a timestamp
            DateTime TimeBase = DateTime.Parse("2000-01-01T00:00:00.00"); //base time for the id
            TimeSpan TimeDif = TimeNow.Subtract(TimeBase);  //find difference
            int deviceSeq = 0;

            //Grab the current timestamp
            string TimeStamp = TimeDif.TotalMilliseconds.ToString("0000000000000");

            lock (lockGetUUIDSeq)
            {
                if (TimeStamp == LastTimeDeviceStamp)
                {
                    GetUUIDSeq++;
                }
                else
                {
                    GetUUIDSeq = 1;
                }
                deviceSeq = GetUUIDSeq;
            }
            LastTimeDeviceStamp = TimeStamp;
            // An empty base gives no suffix at all, while a null base is not equal to "" and
            // becomes "()".
            string uuidEnd = BaseUUID != "" ? "(" + BaseUUID + ")" : "";

            // string.Format calls IPAddress.ToString, so this is the same text
            // GetMessageIdentifier gets explicitly.
            return string.Format("{0}/{1}.{2}{3}", this.IPAddress, TimeStamp, deviceSeq, uuidEnd);
        }

        #endregion

        #region "threading"     
        /// <summary>
        /// Folds one elapsed-seconds sample into the running min, max and current values, then
        /// pushes them to the NA labels. After ClearNACounts (min 9999, max 0), samples 3 then 7
        /// leave min 3, max 7 and current 7. Only strict comparisons move min and max, so an equal
        /// sample leaves them unchanged. Errors are logged, not thrown.
        /// </summary>
        private void ProcessNAStatus(int CurrentElapsedSec)
        {
            try
            {
                if (CurrentElapsedSec < NAMinTime)
                {
                    NAMinTime = CurrentElapsedSec;
                }
                if (CurrentElapsedSec > NAMaxTime)
                {
                    NAMaxTime = CurrentElapsedSec;
                }
                NACurrentTime = CurrentElapsedSec;
                UpdateNAStatus();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ProcessNAStatus", "Error - " + ex.Message);
            }
        }

        /// <summary>
        /// Same min/max/current folding as ProcessNAStatus, applied to the NCIC fields and labels.
        /// </summary>
        private void ProcessNCICStatus(int CurrentElapsedSec)
        {
            try
            {
                if (CurrentElapsedSec < NCICMinTime)
                {
                    NCICMinTime = CurrentElapsedSec;
                }
                if (CurrentElapsedSec > NCICMaxTime)
                {
                    NCICMaxTime = CurrentElapsedSec;
                }
                NCICCurrentTime = CurrentElapsedSec;
                UpdateNCICStatus();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ProcessNCICStatus", "Error - " + ex.Message);
            }
        }
        /// <summary>
        /// Same min/max/current folding as ProcessNAStatus, applied to the DMV fields and labels.
        /// </summary>
        private void ProcessDMVStatus(int CurrentElapsedSec)
        {
            try
            {
                if (CurrentElapsedSec < DMVMinTime)
                {
                    DMVMinTime = CurrentElapsedSec;
                }
                if (CurrentElapsedSec > DMVMaxTime)
                {
                    DMVMaxTime = CurrentElapsedSec;
                }
                DMVCurrentTime = CurrentElapsedSec;
                UpdateDMVStatus();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ProcessDMVStatus", "Error - " + ex.Message);
            }
        }
        /// <summary>
        /// Same min/max/current folding as ProcessNAStatus, applied to the Wanted fields and
        /// labels.
        /// </summary>
        private void ProcessWantedStatus(int CurrentElapsedSec)
        {
            try
            {

                if (CurrentElapsedSec < WantedMinTime)
                {
                    WantedMinTime = CurrentElapsedSec;
                }
                if (CurrentElapsedSec > WantedMaxTime)
                {
                    WantedMaxTime = CurrentElapsedSec;
                }
                WantedCurrentTime = CurrentElapsedSec;
                UpdateWantedStatus();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ProcessWantedStatus", "Error - " + ex.Message);
            }
        }
        #endregion

        #region "Update Displays"

        /// <summary>
        /// Replaces the whole text box content rather than appending, so only the latest message
        /// stays visible.
        /// </summary>
        private void ShowText(string text)
        {
            ExecuteSecure(() => { TextBox1.Text = text; });
        }
        /// <summary>
        /// Each counter is read and turned into text on the calling thread, and only the finished
        /// string is handed to the UI thread.
        /// </summary>
        private void UpdatePerfCount()
        {
            string CPUUsage = PerfMon.GetCPUUsage.ToString();
            ExecuteSecure(() => { lblCPUUsage.Text = CPUUsage; });

            string totalThreads = PerfMon.GetNumberOfThreads.ToString();
            ExecuteSecure(() => { lblCPUThreadTotal.Text = totalThreads; });

            string idleThreads = PerfMon.GetNumberOfIdleThreads.ToString();
            ExecuteSecure(() => { lblCPUThreadIdle.Text = idleThreads; });
        }
        private void UpdatePollInterval()
        {
            string tempString = PollInterval.ToString();
            ExecuteSecure(() => { txtPollInterval.Text = tempString; });
        }
      
        /// <summary>
        /// Unlike the other Update methods, these lambdas read the fields only when the UI thread
        /// runs them. A queued update therefore shows whatever the values are at that moment, not
        /// when this method was called.
        /// </summary>
        private void UpdateNAStatus()
        {
            ExecuteSecure(() => { lblNACurrentTime.Text = NACurrentTime.ToString(); });
            ExecuteSecure(() => { lblNAMinTime.Text = NAMinTime.ToString(); });
            ExecuteSecure(() => { lblNAMaxTime.Text = NAMaxTime.ToString(); });
        }

        /// <summary>
        /// Values are snapshot into locals first, so each queued update shows the value from when
        /// this method ran.
        /// </summary>
        private void UpdateNCICStatus()
        {
            string tempCurrent = NCICCurrentTime.ToString();
            ExecuteSecure(() => { lblNCICCurrent.Text = tempCurrent; });

            string tempMin = NCICMinTime.ToString();
            ExecuteSecure(() => { lblNCICMin.Text = tempMin; });

            string tempMax = NCICMaxTime.ToString();
            ExecuteSecure(() => { lblNCICMax.Text = tempMax; });
        }

        private void UpdateWantedStatus()
        {
            string TempCurrent = WantedCurrentTime.ToString();
            ExecuteSecure(() => { lblWantedCurrent.Text = TempCurrent; });

            string TempMin = WantedMinTime.ToString();
            ExecuteSecure(() => { lblWantedMin.Text = TempMin; });

            string TempMax = WantedMaxTime.ToString();
            ExecuteSecure(() => { lblWantedMax.Text = TempMax; });
        }

        private void UpdateDMVStatus()
        {
            string TempCurrent = DMVCurrentTime.ToString();
            ExecuteSecure(() => { lblDMVCurrent.Text = TempCurrent; });

            string TempMin = DMVMinTime.ToString();
            ExecuteSecure(() => { lblDMVMin.Text = TempMin; });

            string TempMax = DMVMaxTime.ToString();
            ExecuteSecure(() => { lblDMVMax.Text = TempMax; });
        }

        /// <summary>
        /// Seven counters, three of them queue lengths, are snapshot as text and queued one by one
        /// to their labels.
        /// </summary>
        private void UpdateStatusDisplay()
        {
            string TempRequestsPending = RequestsPending.ToString();
            ExecuteSecure(() => { lblRequestsPending.Text = TempRequestsPending; });

            string TempStatsQueries = StatsQueries.ToString();
            ExecuteSecure(() => { lblStatsQueries.Text = TempStatsQueries; });

            string TempStatsResults = StatsResults.ToString();
            ExecuteSecure(() => { lblStatsResults.Text = TempStatsResults; });

            string TempStatsErrors = StatsErrors.ToString();
            ExecuteSecure(() => { lblStatsErrors.Text = TempStatsErrors; });

            string TempResponseQue = ResponseQueue.Count.ToString();
            ExecuteSecure(() => { lblResponseQueue.Text = TempResponseQue; });

            string TempResultsQue = ResultsQueue.Count.ToString();
            ExecuteSecure(() => { lblResultsQueue.Text = TempResultsQue; });

            string TempRequestQue = RequestQueue.Count.ToString();
            ExecuteSecure(() => { lblRequestQueue.Text = TempRequestQue; });
        }



        /// <summary>
        /// The status text is shown exactly as the caller passes it.
        /// </summary>
        private void UpdateZALVEROConnectionLabel(string CurrentStatus)
        {
            ExecuteSecure(() => { lblStateIntStatus.Text = CurrentStatus; });
        }

        ///  <summary>
        /// Threadsafe thread execution, such as updating label
        ///  </summary>
        private void ExecuteSecure(System.Action a)
        {
            if (this.InvokeRequired)
            {
                // Under Mono the window sent to the tray has no handle until it is shown again; the update is
                // dropped then (BeginInvoke would throw, and the socket thread that called it would end).
                if (this.IsHandleCreated) { this.BeginInvoke(a); }
            }
            else
            {
                // On the UI thread the action runs at once and synchronously. From other threads
                // it is queued with BeginInvoke, and the caller does not wait for it.
                a();
            }
        }
        #endregion

        #region "MenuItemEvents"

        private void mnuFileCloseConnections_Click(object sender, EventArgs e)
        {
            // The flag is set before closeForm runs, so it is already in place when closeForm
            // reads it.
            _performExit = true;
            this.closeForm();
        }

        private void mnuFileDisconnect_Click(object sender, EventArgs e)
        {

            // The menu caption doubles as the connection state: the exact Disconnect text means
            // connected, and any other text means reconnect. Changing the caption format in only
            // one place would break this comparison.
            if (this.mnuFileDisconnect.Text == string.Format("&Disconnect from {0} State Interface", "ZALVERO"))
            {
                // The heartbeat is stopped first because its handler reopens the listener whenever
                // the socket is neither listening nor connected, which would undo the disconnect.
                HeartBeatTimer.Stop();
                CloseWinsock();
                stopWebService_Connection(enmSessionShutdownReason.UserRequest);
                // The response, reply and send timers are stopped too; their own handlers restart
                // them only while the connected flag is set.
                ResponseTimer.Stop();
                ReplyTimer.Stop();
                WebSendTimer.Stop();
                this.mnuFileDisconnect.Text = string.Format("&Reconnect to {0} State Interface", "ZALVERO");
                this.mnuFileDisconnect.Enabled = true;
            }
            else
            {
                // Reconnecting sets up the listener and the web service but starts no timers here.
                // The caption flips back to Disconnect before any connection actually arrives.
                this.ShowText(string.Format("Waiting for Connection from {0} Message Server...", "ZALVERO"));
                SetUpWinsockToListen("From File Connect");
                CreateWebServiceConnection();
                this.mnuFileDisconnect.Text = string.Format("&Disconnect from {0} State Interface", "ZALVERO");
            }
           

        }

        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            // The dialog is placed at this form's top-left corner, shown modally, and disposed
            // when the using block ends.
            using (var frm = new frmAbout())
            {
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = base.Location;
                frm.ShowDialog();
            }
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            // Runs when the Options menu opens, so the check mark reflects bValidateXML even if
            // the flag changed elsewhere.
            this.mnuOptionsValXML.Checked = bValidateXML;
        }

        private void mnuOptionsValXML_Click(object sender, EventArgs e)
        {
            // The flag is flipped first and the mark copies it, so the two stay equal.
            bValidateXML = !bValidateXML;
            mnuOptionsValXML.Checked = bValidateXML;
        }

        private void mnuTroubleShoot_Click(object sender, EventArgs e)
        {
            // Runs when the menu opens, so the Trace All mark matches bLogAll even after
            // mnuTShootActivateTracing_Click changed it.
            mnuTShootTraceAll.Checked = bLogAll;
        }

        private void mnuTShootActivateTracing_Click(object sender, EventArgs e)
        {
            // Only bLogAll changes here; unlike mnuTShootTraceAll_Click, this leaves bLogXML,
            // bLogWinsock and the trace-time settings as they were.
            bLogAll = !bLogAll;
            mnuTShootTraceAll.Checked = bLogAll;
        }


        private void mnuTShootMultiLineDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                this.bMultiLineDisplay = !this.bMultiLineDisplay;
                mnuTShootMultiLineDisplay.Checked = bMultiLineDisplay;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootMultiLineDisplay_Click", "Error - " + ex.Message);
            }
        }

        private void mnuTShootRefreshQueues_Click(object sender, EventArgs e)
        {
            // Forces an immediate refresh of the seven status labels.
            UpdateStatusDisplay();
        }

        private void mnuTShootRestartQueues_Click(object sender, EventArgs e)
        {
            RestartQueues();
        }



        private void mnuTShootTimesResetAll_Click(object sender, EventArgs e)
        {
            // Resets all four min/max/current sets to their starting values and redraws each set's
            // labels.
            ClearNCICCounts();
            ClearWantedCounts();
            ClearDMVCounts();
            ClearNACounts();
        }

        private void mnuTShootTimesResetDMV_Click(object sender, EventArgs e)
        {
            ClearDMVCounts();
        }

        private void mnuTShootTimesResetNA_Click(object sender, EventArgs e)
        {
            ClearNACounts();
        }

        private void mnuTShootTimesResetNCIC_Click(object sender, EventArgs e)
        {
            ClearNCICCounts();
        }

        private void mnuTShootTimesResetWanted_Click(object sender, EventArgs e)
        {
            ClearWantedCounts();
        }

        //Trace off Winsock receive and send message
        //they are a copy of what is displayed on the screen
        private void mnuTShootTraceAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The Trace All mark acts as the master. Its new state is copied to bLogAll, to
                // the XML and Winsock marks and flags, and to the trace-time setting, so one click
                // turns all of them on or off together.
                mnuTShootTraceAll.Checked = !mnuTShootTraceAll.Checked;
                bLogAll = this.mnuTShootTraceAll.Checked;
                this.mnuTShootTraceXML.Checked = bLogAll;
                this.mnuTShootTraceWinsockConnection.Checked = bLogAll;

                bLogXML = bLogAll;
                bLogWinsock = bLogAll;
                SetUpTraceTimes(bLogAll);
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootTraceAll_Click", "Error - " + ex.Message);
            }
        }

        private void mnuTShootTraceTimesAllTimes_Click(object sender, EventArgs e)
        {
            try
            {
                // The new state is the inverse of the All Times mark; this handler does not change
                // that mark itself.
                SetUpTraceTimes(!mnuTShootTraceTimesAllTimes.Checked);
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootTraceTimesAllTimes_Click", "Error - " + ex.Message);
            }
        }

        private void mnuTShootTraceTimesCPUUtilization_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of these handlers flips its menu mark and then copies the result into its
                // flag, so after a click the mark and flag agree.
                mnuTShootTraceTimesCPUUtilization.Checked = !mnuTShootTraceTimesCPUUtilization.Checked;
                bLogCPUUsageTime = mnuTShootTraceTimesCPUUtilization.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootTraceTimesCPUUtilization_Click", "Error - " + ex.Message);
            }
        }

        private void mnuTShootTraceTimesDMVTimes_Click(object sender, EventArgs e)
        {
            try
            {
                mnuTShootTraceTimesDMVTimes.Checked = !mnuTShootTraceTimesDMVTimes.Checked;
                bLogDMVTime = mnuTShootTraceTimesDMVTimes.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootTraceTimesDMVTimes_Click", "Error - " + ex.Message);
            }
        }

        private void mnuTshootTraceTimesNCICTimes_Click(object sender, EventArgs e)
        {
            try
            {
                mnuTshootTraceTimesNCICTimes.Checked = !mnuTshootTraceTimesNCICTimes.Checked;
                bLogNCICTime = mnuTshootTraceTimesNCICTimes.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootTraceTimesNCICTimes_Click", "Error - " + ex.Message);
            }
        }

        private void mnuTShootTraceTimesNothingAvailableTimes_Click(object sender, EventArgs e)
        {
            try
            {
                mnuTShootTraceTimesNothingAvailableTimes.Checked = !mnuTShootTraceTimesNothingAvailableTimes.Checked;
                bLogNATime = mnuTShootTraceTimesNothingAvailableTimes.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootTraceTimesNothingAvailableTimes_Click", "Error - " + ex.Message);
            }
        }

        private void mnuTShootTraceTimesWantedTimes_Click(object sender, EventArgs e)
        {
            try
            {
                mnuTShootTraceTimesWantedTimes.Checked = !mnuTShootTraceTimesWantedTimes.Checked;
                bLogWantedTime = mnuTShootTraceTimesWantedTimes.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootTraceTimesWantedTimes_Click", "Error - " + ex.Message);
            }
        }

        private void mnuTShootTraceWinsockConnection_Click(object sender, EventArgs e)
        {
            try
            {
                mnuTShootTraceWinsockConnection.Checked = !mnuTShootTraceWinsockConnection.Checked;
                bLogWinsock = mnuTShootTraceWinsockConnection.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootTraceWinsockConnection_Click", "Error - " + ex.Message);
            }
        }


        private void mnuTShootTraceXML_Click(object sender, EventArgs e)
        {
            try
            {
                mnuTShootTraceXML.Checked = !mnuTShootTraceXML.Checked;
                bLogXML = mnuTShootTraceXML.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootTraceXML_Click", "Error - " + ex.Message);
            }
        }

        private void mnuTShootSaveXMLIMC_Click(object sender, EventArgs e)
        {
            try
            {
                mnuTShootSaveXMLIMC.Checked = !mnuTShootSaveXMLIMC.Checked;
                bLogRequestXML = mnuTShootSaveXMLIMC.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootSaveXMLIMC_Click", "Error - " + ex.Message);
            }
        }

        private void mnuTShootSaveXMLState_Click(object sender, EventArgs e)
        {
            try
            {
                mnuTShootSaveXMLState.Checked = !mnuTShootSaveXMLState.Checked;
                bLogStateXML = mnuTShootSaveXMLState.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuTShootSaveXMLState_Click", "Error - " + ex.Message);
            }
        }
        private void mnuViewCPUUsage_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the CPU usage label and both thread-count labels together,
                // following the new check state.
                mnuViewCPUUsage.Checked = !mnuViewCPUUsage.Checked;
                this.lblCPUUsage.Visible = mnuViewCPUUsage.Checked;
                this.lblCPUThreadIdle.Visible = mnuViewCPUUsage.Checked;
                lblCPUThreadTotal.Visible = mnuViewCPUUsage.Checked;
                Label19.Visible = mnuViewWantedResponseTimes.Checked;
                Label22.Visible = mnuViewWantedResponseTimes.Checked;
                Label20.Visible = mnuViewWantedResponseTimes.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuViewCPUUsage_Click", "Error - " + ex.Message);
            }
        }

        private void mnuViewDMVResponseTimes_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the three DMV value labels and their three caption labels
                // together, following the new check state.
                mnuViewDMVResponseTimes.Checked = !mnuViewDMVResponseTimes.Checked;
                lblDMVCurrent.Visible = mnuViewDMVResponseTimes.Checked;
                lblDMVMin.Visible = mnuViewDMVResponseTimes.Checked;
                lblDMVMax.Visible = mnuViewDMVResponseTimes.Checked;
                Label17.Visible = mnuViewDMVResponseTimes.Checked;
                Label28.Visible = mnuViewDMVResponseTimes.Checked;
                Label26.Visible = mnuViewDMVResponseTimes.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuViewDMVResponseTimes_Click", "Error - " + ex.Message);
            }
        }

        private void mnuViewNAResponseTimes_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the three NA value labels and their caption labels together,
                // following the new check state.
                mnuViewNAResponseTimes.Checked = !mnuViewNAResponseTimes.Checked;
                lblNACurrentTime.Visible = mnuViewNAResponseTimes.Checked;
                lblNAMinTime.Visible = mnuViewNAResponseTimes.Checked;
                lblNAMaxTime.Visible = mnuViewNAResponseTimes.Checked;
                Label13.Visible = mnuViewNAResponseTimes.Checked;
                Label12.Visible = mnuViewNAResponseTimes.Checked;
                Label9.Visible = mnuViewNAResponseTimes.Checked;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuViewNAResponseTimes_Click", "Error - " + ex.Message);
            }
        }

        private void mnuViewNCICResponseTimes_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the three NCIC value labels and their caption labels together,
                // following the new check state.
                mnuViewNCICResponseTimes.Checked = !mnuViewNCICResponseTimes.Checked;
                lblNCICCurrent.Visible = mnuViewNCICResponseTimes.Checked;
                lblNCICMin.Visible = mnuViewNCICResponseTimes.Checked;
                lblNCICMax.Visible = mnuViewNCICResponseTimes.Checked;
                Label21.Visible = mnuViewNCICResponseTimes.Checked;
                Label16.Visible = mnuViewNCICResponseTimes.Checked;
                Label7.Visible = mnuViewNCICResponseTimes.Checked;

            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuViewNCICResponseTimes_Click", "Error - " + ex.Message);
            }
        }

        private void mnuViewWantedResponseTimes_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the three Wanted value labels and their caption labels together,
                // following the new check state.
                mnuViewWantedResponseTimes.Checked = !mnuViewWantedResponseTimes.Checked;
                lblWantedCurrent.Visible = mnuViewWantedResponseTimes.Checked;
                lblWantedMin.Visible = mnuViewWantedResponseTimes.Checked;
                lblWantedMax.Visible = mnuViewWantedResponseTimes.Checked;
                Label19.Visible = mnuViewWantedResponseTimes.Checked;
                Label22.Visible = mnuViewWantedResponseTimes.Checked;
                Label20.Visible = mnuViewWantedResponseTimes.Checked;

            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.mnuViewWantedResponseTimes_Click", "Error - " + ex.Message);
            }
        }

        #endregion


        #region "Timer Events"
        ///<summary>
        ///Every x-seconds,this logic is triggered.
        ///  1.  Check to see if StateIntManager is still connected
        ///  1.  if not connected it will start the process to connect.
        ///  2.  If connected, it will send a heartbeat to let StateIntManager that the System is working
        ///  </summary>

        public void OnHeartBeatTimerEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            //-----If TCPListener isn't active then return
            if (m_StatePlug_Connection == null)
            {
                //-----Restart the listener and try again next time
                this.SetUpWinsockToListen("HBTimer");
                // With no connection object, the listener is set up and the handler returns at
                // once; HeartBeatTimer is neither stopped nor restarted on this path.
                return;
            }

            // Stopping the timer for the body keeps a slow tick from overlapping the next one, and
            // finally starts it again.
            try
            {
                //------Stop the heartbeat until finished processing
                HeartBeatTimer.Stop();

                //-----If not in a listening or connected mode then connect
                if (m_StatePlug_Connection.SocketState != ZALVEROSocketState.Listening && m_StatePlug_Connection.SocketState != ZALVEROSocketState.Connected && !bShuttingDown)
                {
                    //-----Restart the listener and try again next time
                    this.SetUpWinsockToListen("HBTimer");
                }

                //-----Make sure we are connected to the ZALVERO State Interface before sending the heartbeat
                if (m_StatePlug_Connection.SocketState == ZALVEROSocketState.Connected && !bShuttingDown)
                {
                    // The send, reply and response timer handlers check this flag before working
                    // and before restarting themselves; within these methods it is only ever set
                    // true, here.
                    bZALVEROStateIntConnected = true;

                    //------Send heartbeat if nothing has been put in ResultsQueue
                    if (ResultsQueue.Count == 0)
                    {
                        // A heartbeat is queued only when no results are waiting, so it is not
                        // added behind pending replies.
                        enqueueResultsQueue(mImcheartBeat);
                    }
                  
                    // responseTimerQueCalls here is the number of response-timer ticks since the
                    // last heartbeat, because finally zeroes it after each run.
                    string TempInt = string.Format("HeartBeat Sent: {0}\r\nResponse Calls: {1}", DateTime.Now.ToString("HH:mm:ss"), responseTimerQueCalls);
                    ExecuteSecure(() => label23.Text = TempInt);
                }
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.OnHeartBeatTimerEvent", "Error - " + ex.Message);
            }
            finally
            {
                // This runs on every path through the try, including while shutting down, so the
                // heartbeat keeps firing.
                HeartBeatTimer.Start();
                responseTimerQueCalls = 0;
            }
        }

        public void OnWebSendTimerEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // The timer is stopped while the queue is processed so ticks don't overlap.
                // finally restarts it only while connected, so once the flag clears it stays
                // stopped until something starts it again.
                WebSendTimer.Stop();
                if (bZALVEROStateIntConnected && RequestQueue.Count > 0)
                {
                    ProcessRequestQueue();
                }
            }
            catch (Exception ex)
            {

                AddToErrorLog("frmOBSANOInt.OnWebSendTimerEvent", string.Format("Error - {0} \r\n", ex.Message));
            }
            finally
            {
                //-----Restart the timer if still connected
                if (bZALVEROStateIntConnected)
                {
                    WebSendTimer.Start();
                }
            }
        }

        public void OnReplyTimerEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Follows the same stop, process, restart-if-connected pattern as the send timer,
                // for ResultsQueue through ProcessReplyQueue.
                ReplyTimer.Stop();
                if (bZALVEROStateIntConnected && ResultsQueue.Count > 0)
                {
                    ProcessReplyQueue();
                }
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.OnReplyTimerEvent", "Error - " + ex.Message);
            }
            finally
            {
                if (bZALVEROStateIntConnected)
                {
                    ReplyTimer.Start();
                }
            }
        }
        public void OnResponseTimerEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            //Reset the counter if it gets to close the roll over.  Prevents the counter from resetting to 0 so that it could be used for later debugging
            //on heartbeat to let us see how many messages come back from ZALVERO
            if (responseTimerQueCalls > 32700)
            {
                // The counter is bumped first, on every tick, whether or not responses are
                // waiting. Past 32700 it wraps to 1, keeping it below 32767: 32700 becomes 32701,
                // and the next tick gives 1.
                responseTimerQueCalls = 1;
            }
            else
            {
                responseTimerQueCalls++;
            }

            ResponseTimer.Stop();

            try
            {
                if (ResponseQueue.Count > 0)
                {
                    // These trace lines bracket the processing, so the text box, or the log when
                    // bLogAll is on, shows whether ProcessResponseQueue returned or threw.
                    writeTraceData("OBSANOTraceLog", "OnResponseTimerEvent", string.Format("Calling ProcessResponseQueue: {0}", ResponseQueue.Count));
                    ProcessResponseQueue();
                    writeTraceData("OBSANOTraceLog", "OnResponseTimerEvent", "Finished calling ProcessResponseQueue");
                   
                }
            }
            catch (Exception ex)
            {
                writeTraceData("OBSANOTraceLog", "OnResponseTimerEvent", "Found an Error");
                AddToErrorLog("frmOBSANOInt.OnResponseTimerEvent", "Error - " + ex.Message);
            }
            finally
            {
                //------Restart Timer
                if (bZALVEROStateIntConnected)
                {
                    // As with the other timers, a cleared connected flag leaves this timer stopped
                    // after the tick.
                    ResponseTimer.Start();
                }
            }
        }

        /// <summary>
        /// Removes QueryElapsedTimes entries stamped 20 minutes ago or earlier. The test is &lt;=,
        /// so an entry exactly 20 minutes old is also removed.
        /// </summary>
        private void ElapsedTimeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //Clean up the dictionary every few minutes and remove requests that got lost and were never cleaned up
            DateTime SubtractTime = DateTime.Now.Subtract(new TimeSpan(0, 20, 0));

            //Check generic queue
            lock (QueryElapsedTimes)
            {
                // The loop runs over a copy, so entries can be removed from the live collection
                // during it. Other code touching QueryElapsedTimes must lock the same object for
                // this lock to exclude it.
                foreach (KeyValuePair<string, DateTime> item in QueryElapsedTimes.ToList())
                {
                    //If older than 20 minutes delete request
                    if (item.Value <= SubtractTime)
                    {
                        QueryElapsedTimes.Remove(item.Key);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Restores the starting values, max 0 and min 9999, so the next sample sets both. A first
        /// sample above 9999 leaves min at 9999, and the labels show 9999 as the min until a sample
        /// arrives.
        /// </summary>
        private void ClearNCICCounts()
        {
            try
            {
                NCICMaxTime = 0;
                NCICMinTime = 9999;
                NCICCurrentTime = 0;
                UpdateNCICStatus();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ClearNCICCounts", "Error - " + ex.Message);
            }
        }
        /// <summary>
        /// Same reset as ClearNCICCounts, applied to the DMV fields and labels.
        /// </summary>
        private void ClearDMVCounts()
        {
            try
            {
                DMVMaxTime = 0;
                DMVMinTime = 9999;
                DMVCurrentTime = 0;
                UpdateDMVStatus();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ClearDMVCounts", "Error - " + ex.Message);
            }
        }
        /// <summary>
        /// Same reset as ClearNCICCounts, applied to the Wanted fields and labels.
        /// </summary>
        private void ClearWantedCounts()
        {
            try
            {
                WantedMaxTime = 0;
                WantedMinTime = 9999;
                WantedCurrentTime = 0;
                UpdateWantedStatus();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ClearWantedCounts", "Error - " + ex.Message);
            }
        }
        /// <summary>
        /// Same reset as ClearNCICCounts, applied to the NA fields and labels.
        /// </summary>
        private void ClearNACounts()
        {
            try
            {
                NAMaxTime = 0;
                NAMinTime = 9999;
                NACurrentTime = 0;
                UpdateNAStatus();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ClearNACounts", "Error - " + ex.Message);
            }
        }

    }
}
