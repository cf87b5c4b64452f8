/*
 * Provides the form's manual controls and lifecycle steps: trace-time toggles, replaying a saved
 * XML response to a local web service, restarting and reporting the timers and queues, exiting,
 * hiding to the tray, and reacting to marker files. The response replay reads a file and stamps
 * the last correlation and query numbers into its header. It then posts the result to the CJIS
 * service or the OBSANO service, chosen by CJISVersion. Timers started by RestartQueues are
 * stopped in closeForm before the connections are killed and the process exits. Watchers created
 * by checkForZalveroDown are kept in a list so Dispose can release them.
 */
#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DrabeTec.ZalveroSocket;
using DrabeTec.Properties;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using Timer = System.Timers.Timer;
using Settings = DrabeTec.Properties.Settings;

#endregion

namespace DrabeTec
{
    public partial class frmOBSANOInt : Form
    {
        /// <summary>
        /// Sets all six trace menu checks and the six matching logging flags to the same value, so
        /// one call turns every timing trace on or off together.
        /// </summary>
        private void SetUpTraceTimes(bool bTraceAllTimes)
        {
            try
            {
                mnuTShootTraceTimesAllTimes.Checked = bTraceAllTimes;
                mnuTshootTraceTimesNCICTimes.Checked = bTraceAllTimes;
                mnuTShootTraceTimesNothingAvailableTimes.Checked = bTraceAllTimes;
                mnuTShootTraceTimesWantedTimes.Checked = bTraceAllTimes;
                mnuTShootTraceTimesDMVTimes.Checked = bTraceAllTimes;
                mnuTShootTraceTimesCPUUtilization.Checked = bTraceAllTimes;

                bLogTime = bTraceAllTimes;
                bLogNCICTime = bTraceAllTimes;
                bLogNATime = bTraceAllTimes;
                bLogWantedTime = bTraceAllTimes;
                bLogDMVTime = bTraceAllTimes;
                bLogCPUUsageTime = bTraceAllTimes;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.SetUpTraceTimes", "Error - " + ex.Message);
            }
        }

        #region Button Events


        /// <summary>
        /// Loads a saved XML response chosen by the user and posts it to the local web service, as
        /// if it had come back for the last query.
        /// </summary>
        private void btnResponse_Click(object sender, EventArgs e)
        {
            // Stays empty when the dialog is cancelled, which skips all of the processing below.
            var sPath = String.Empty;
            //OPEN EXISTING FILE
            var dlgOpenCreateRespFile = new OpenFileDialog();
            dlgOpenCreateRespFile.InitialDirectory = Application.StartupPath;
            dlgOpenCreateRespFile.DefaultExt = "xml";
            dlgOpenCreateRespFile.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            dlgOpenCreateRespFile.FilterIndex = 1;
            dlgOpenCreateRespFile.CheckFileExists = true;
            dlgOpenCreateRespFile.CheckPathExists = true;
            dlgOpenCreateRespFile.RestoreDirectory = true;
            dlgOpenCreateRespFile.Title = "Select test file to return to Mobile";
            if (dlgOpenCreateRespFile.ShowDialog() == DialogResult.OK)
            {
                sPath = dlgOpenCreateRespFile.FileName;
            }

            // only do if we have a path to get
            if (!String.IsNullOrEmpty(sPath))
            {
                // read in from file
                var LogData = new StringBuilder();
                var RespStr = String.Empty;
                TextReader fL;
                // Path.Combine returns sPath unchanged when it is already absolute, which is what
                // the dialog returns, so the startup folder only matters for a relative name.
                using (fL = new StreamReader(Path.Combine(Application.StartupPath, sPath)))
                {
                    // Reads line by line and re-appends each line with AppendLine, so the text
                    // ends up with the platform's line endings whatever the file used.
                    for (String sL = null; (sL = fL.ReadLine()) != null; LogData.AppendLine(sL))
                    {
                    }
                }
                RespStr = LogData.ToString();

                // do xml transformation
                XDocument oResponse_Document;
                oResponse_Document = XDocument.Parse(RespStr);

                // Only the exact string "3" selects the CJIS 3 layout; any other value is handled
                // as the version 2 layout in the else branch.
                if (CJISVersion == "3")
                {
                    XNamespace oNamespace = "http://www.xfact.com/schemas/eopss/dcjis/1.0";
                    XElement oTransactionMessageKey = oResponse_Document.Root.Element(oNamespace + "ResponseTransaction").Element(oNamespace + "ResponseHeader").Element(oNamespace + "TransactionMessageKey");
                    XElement oUUID = oResponse_Document.Root.Element(oNamespace + "ResponseTransaction").Element(oNamespace + "ResponseHeader").Element(oNamespace + "UUID");
                    // Appends the correlation number and message key to the file's UUID; for
                    // example, UUID "U1", correlation "57" and key "Q2SX" give "U1(57.Q2SX)".
                    oUUID.Value = string.Format("{0}({1}.{2})", oUUID.Value, LastCorrelationNumber, oTransactionMessageKey.Value);
                    XElement oCreatedateTime = oResponse_Document.Root.Element(oNamespace + "ResponseTransaction").Element(oNamespace + "ResponseHeader").Element(oNamespace + "CreateDateTime");
                    // Stamps the current local time with its UTC offset, so each replay carries a
                    // fresh creation time.
                    oCreatedateTime.Value = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");

                    // Collects every UserContext element under
                    // ResponseTransaction/ResponseHeader/UserContexts; only these are rewritten
                    // below.
                    IEnumerable<XElement> Nodes =
                        from sysNodes in oResponse_Document.Root.Element(oNamespace + "ResponseTransaction").Element(
                            oNamespace + "ResponseHeader").Element(oNamespace + "UserContexts").Elements(
                                oNamespace + "UserContext")
                        select sysNodes;

                    foreach (XElement xNode in Nodes)
                    {
                        if (xNode.HasAttributes)
                        {
                            // Matches contextName case-insensitively through ToLower; contexts
                            // other than correlationid and querynum keep their values from the
                            // file.
                            switch (xNode.Attribute(oNamespace + "contextName").Value.ToLower())
                            {
                                case "correlationid":
                                    {
                                        xNode.Value = LastCorrelationNumber;
                                        break;
                                    }
                                case "querynum":
                                    {
                                        xNode.Value = LastQueryNum;
                                        break;
                                    }
                            }
                        }
                    }

                    // The declaration is written out separately because XDocument.ToString leaves
                    // it out.
                    RespStr = string.Format("{0}\r\n{1}", oResponse_Document.Declaration, oResponse_Document.ToString());

                    // Sends only when the configured URL passes validURL and a correlation number
                    // exists; otherwise each failing condition is logged and nothing is sent.
                    if (validURL(Settings.Default.DrabeTec_LocalCJISWebService_CJISService) == true &&
                        LastCorrelationNumber.Length > 0)
                    {
                        using (var oCJISService = new CJISService.CJISService())
                        {

                            oCJISService.Url = Settings.Default.DrabeTec_LocalCJISWebService_CJISService;
                            // Adds the endpoint page when the setting holds only the base address.
                            if (oCJISService.Url.EndsWith("/CJISService.asmx") == false)
                            {
                                oCJISService.Url = oCJISService.Url + "/CJISService.asmx";
                            }

                            // Calls verify first and logs its result, then posts the rewritten
                            // document; the second log entry records the XML that was sent.
                            string sResult = oCJISService.verify();
                            writeLogData("CHSBWSockLog", "Verify Response...", sResult);
                            sResult = oCJISService.processResponse(RespStr);
                            writeLogData("CHSBWSockLog", "...Verify Response", RespStr);
                        }
                    }
                    else
                    {
                        if (validURL(Settings.Default.DrabeTec_LocalCJISWebService_CJISService) == false) {
                            writeLogData("CHSBWSockLog", "CJISService URL???", Settings.Default.DrabeTec_LocalCJISWebService_CJISService);
                        }

                        if (LastCorrelationNumber.Length <= 0) {
                            writeLogData("CHSBWSockLog", "LastCorrelationNumber???", LastCorrelationNumber);
                        }
                        return;
                    }
                }
                else        // 2
                {
                    // Version 2 documents keep CJISResponseHeader directly under the root instead
                    // of inside ResponseTransaction.
                    XNamespace oNamespace = CJXURLv2; 
                    XElement oUUID = oResponse_Document.Root.Element(oNamespace + "CJISResponseHeader").Element(oNamespace + "UUID");
                    // Uses the fixed key Q2SX in the UUID suffix rather than a key read from the
                    // document.
                    oUUID.Value = string.Format("{0}({1}.Q2SX)", oUUID.Value, LastCorrelationNumber);
                    XElement oCreatedateTime = oResponse_Document.Root.Element(oNamespace + "CJISResponseHeader").Element(oNamespace + "CreateDateTime");
                    oCreatedateTime.Value = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");

                    IEnumerable<XElement> Nodes =
                        from sysNodes in oResponse_Document.Root.Element(oNamespace + "CJISResponseHeader").Element(
                            oNamespace + "UserContexts").Elements(
                                oNamespace + "UserContext")
                        select sysNodes;

                    foreach (XElement xNode in Nodes)
                    {
                        if (xNode.HasAttributes)
                        {
                            switch (xNode.Attribute(oNamespace + "contextName").Value.ToLower())
                            {
                                case "correlationid":
                                    {
                                        xNode.Value = LastCorrelationNumber;
                                        break;
                                    }
                                case "querynum":
                                    {
                                        xNode.Value = LastQueryNum;
                                        break;
                                    }
                            }
                        }
                    }

                    RespStr = string.Format("{0}\r\n{1}", oResponse_Document.Declaration, oResponse_Document.ToString());

                    if (validURL(Settings.Default.DrabeTec_LocalOBSANOWebService_OBSANOService) == true &&
                        LastCorrelationNumber.Length > 0)
                    {
                        // Here the URL is taken from the setting exactly as stored, with no
                        // endpoint page appended.
                        using (
                            var oOBSANOService = new LocalOBSANOWebService.OBSANOService
                            {
                                Url =
                                    Settings.Default.DrabeTec_LocalOBSANOWebService_OBSANOService
                            })
                        {
                            string sResult = oOBSANOService.verify();
                            writeLogData("CHSBWSockLog", "Verify Response...", sResult);
                            oOBSANOService.processResponse(RespStr);
                            writeLogData("CHSBWSockLog", "...Verify Response", RespStr);
                        }
                    }
                    else
                    {
                        if (validURL(Settings.Default.DrabeTec_LocalOBSANOWebService_OBSANOService) == false) {
                            writeLogData("CHSBWSockLog", "OBSANOService URL???", Settings.Default.DrabeTec_LocalOBSANOWebService_OBSANOService);
                        }

                        if (LastCorrelationNumber.Length <= 0) {
                            writeLogData("CHSBWSockLog", "LastCorrelationNumber???", LastCorrelationNumber);
                        }
                    }
                }
            }
        }



        private void btnRestartAllQueues_Click(object sender, EventArgs e)
        {
            RestartQueues();
        }        



        private void btnProcessResponseQue_Click(object sender, EventArgs e)
        {
        }



        private void btnResetZALVEROConnectStatus_Click(object sender, EventArgs e)
        {
            // Reads the status before the delegate, so the delegate passed to ExecuteSecure only
            // assigns the label text.
            string newStatus = m_StatePlug_Connection.ConnectionStatus.ToString();
            ExecuteSecure(delegate
                {
                    lblStateIntStatus.Text = newStatus;
                });
        }



        /// <summary>
        /// Shows each timer's enabled state beside the count of its queue, plus the connection
        /// states, so a stalled queue can be spotted.
        /// </summary>
        private void btnShowTimerQueueStatus_Click(object sender, EventArgs e)
        {
            var displayBuilder = new StringBuilder();
            displayBuilder.AppendLine("");
            displayBuilder.AppendLine("Timer/Queue Status");
            displayBuilder.AppendLine(String.Format("ResponseTimer:  {0}  Queued={1}", 
                ResponseTimer.Enabled.ToString(), ResponseQueue.Count));
            displayBuilder.AppendLine(String.Format("WebSendTimer:   {0}  Queued={1}", 
                WebSendTimer.Enabled.ToString(), RequestQueue.Count));
            displayBuilder.AppendLine(String.Format("ReplyTimer:     {0}  Queued={1}", 
                ReplyTimer.Enabled.ToString(), ResultsQueue.Count));
            displayBuilder.AppendLine(String.Format("HeartBeatTimer: {0}",
                HeartBeatTimer.Enabled.ToString()));
            displayBuilder.AppendLine(String.Format("bZALVEROStateIntConnected = {0}",
                bZALVEROStateIntConnected));
            displayBuilder.AppendLine(String.Format("m_WebService_Connection Status = {0}",
                m_WebService_Connection.ConnectionStatus.ToString()));
            displayBuilder.AppendLine(String.Format("m_StatePlug_Connection Status =  {0}",
                m_StatePlug_Connection.ConnectionStatus.ToString()));
            displayBuilder.AppendLine("");
            ShowText(displayBuilder.ToString());
        }      

        /// <summary>
        /// Adds and clamps the result to 0..Int16.MaxValue even though it is a long; for example,
        /// 32760 + 10 gives 32767 and 2 + -5 gives 0.
        /// </summary>
        private long incrementRequestPending(long incrementee, int incrementor)
        {
            incrementee += incrementor;
            if (incrementee > Int16.MaxValue)
            {
                incrementee = Int16.MaxValue;
            }
            else if (incrementee < 0)
            {
                incrementee = 0;
            }
            return incrementee;
        }

        /// <summary>
        /// Stops the timers before the sockets and servers are shut down, so no timer keeps running
        /// while they are torn down.
        /// </summary>
        private void closeForm()
        {
            // stop all timers
            ResponseTimer.Stop();
            WebSendTimer.Stop();
            ReplyTimer.Stop();
            HeartBeatTimer.Stop();

            // close winsock always
            CloseWinsock();

            if (m_StatePlug_Connection != null)
                m_StatePlug_Connection.killServer(enmSessionShutdownReason.UserRequest);

            // Called whether or not m_WebService_Connection is null; only killServer is guarded.
            stopWebService_Connection(enmSessionShutdownReason.UserRequest);
            if (m_WebService_Connection != null)
                m_WebService_Connection.killServer(enmSessionShutdownReason.UserRequest);

            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Ends the process with exit code -1 whatever other threads are running; nothing after
            // this line runs.
            Environment.Exit(-1);
        }

        private void sendToSysTray()
        {
            // Saved so removeFromSysTray can put the window back into the state it had.
            _lastState = WindowState;
            sysTrayIcon.Visible = true;
            sysTrayIcon.BalloonTipTitle = "Zalvero OBSANO Interface";
            sysTrayIcon.BalloonTipText = "Zalvero OBSANO Interface Plug";
            // The argument is the balloon timeout in milliseconds.
            sysTrayIcon.ShowBalloonTip(2000);
            this.Hide();
        }

        private void removeFromSysTray()
        {
            sysTrayIcon.Visible = false;
            ShowInTaskbar = true;
            WindowState = _lastState;
            BringToFront();
            Show();
        }

        /// <summary>
        /// Starts the five timers in a fixed order.
        /// </summary>
        private void RestartQueues()
        {
            // Records which timer was being started so the error log names it; if, for example,
            // ReplyTimer.Start throws, the log reads "Timer - ReplyTimer Error - ..." and the
            // timers after it are not started.
            var sTimer = String.Empty;
            try
            {
                sTimer = "Response";
                ResponseTimer.Start();
                sTimer = "ReplyTimer";
                ReplyTimer.Start();
                sTimer = "WebSendTimer";
                WebSendTimer.Start();
                sTimer = "HeartBeatTimer";
                HeartBeatTimer.Start();
                sTimer = "ElapsedTimeTimer";
                ElapsedTimeTimer.Start();

            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.RestartQueues", string.Format("Timer - {0} Error - {1}", sTimer, ex.Message));
            }
        }

        /// <summary>
        /// Holds every watcher created by checkForZalveroDown so Dispose can release them.
        /// </summary>
        private readonly List<FileSystemWatcher> _shutdownWatchers = new List<FileSystemWatcher>();

        /// <summary>
        /// Exits at once if a down or update marker already exists, then watches the folder for
        /// markers created later.
        /// </summary>
        private void checkForZalveroDown(string watcherPath, string filterFile)
        {
            // Joined by plain concatenation, so watcherPath must end with a directory separator
            // for this to find the file.
            if (File.Exists(watcherPath + _zalveroDownFile))
            {
                _performExit = true;
                Close();
            }

            if (File.Exists(watcherPath + _zalveroUpdateFile))
            {
                _performExit = true;
                Close();
            }

            // A watcher is created even if a marker was found above.
            var watcher = new FileSystemWatcher();
            {
                _shutdownWatchers.Add(watcher);
                // Raises Created events on the form's thread, which lets the handler call Close
                // directly.
                watcher.SynchronizingObject = this;
                watcher.Path = watcherPath;
                watcher.Created += shutdownWatcher_OnCreated;
                watcher.EnableRaisingEvents = true;
                // Only files whose names match filterFile raise events.
                watcher.Filter = filterFile;
            }
        }

        /// <summary>
        /// e.Name is relative to the watched folder; after trimming, a match with the down, shut or
        /// update marker sets _performExit and closes the form, and any other name is ignored.
        /// </summary>
        private void shutdownWatcher_OnCreated(object sender, FileSystemEventArgs e)
        {
            string sName = e.Name.Trim();
            if (sName == _zalveroDownFile)
            {
                _performExit = true;
                Close();
                return;
            }
            if (sName == _zalveroShutFile )
            {
                _performExit = true;
                Close();
                return;
            }
            if (sName == _zalveroUpdateFile)
            {
                _performExit = true;
                Close();
                return;
            }

        }

        /// <summary>
        /// Watchers are disposed only on an explicit dispose; clearing the list keeps a second call
        /// from disposing them again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var shutdownWatcher in _shutdownWatchers)
                {
                    shutdownWatcher.Dispose();
                }
                _shutdownWatchers.Clear();
            }
            base.Dispose(disposing);
            // Set after the base class has finished its own disposal.
            _isDisposed = true;
        }

        #endregion
    }
}
