using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DorriTor
{
    // The menu handlers and queue timer events that the designer files wire up and no file holds, on the
    // pattern of 184 DrabeTec's twin form, and the method-static state of the form's methods.
    public partial class frmOBSANOInt
    {
        private string d;
        private string h;
        private StaticLocalInitFlag mStaticLocalInit;
        private StaticLocalInitFlag mMessageIdentifierInit;
        private StaticLocalInitFlag mUUIDInit;
        private long mlRequestCount;
        private long mlUUIDCount;
        private string mlLastTransactionStart;
        private string mlLastUUIDStart;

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

        private void mnuTShootRestartQueues_Click(object sender, EventArgs e)
        {
            RestartQueues();
        }

        private void mnuTShootTimesResetAll_Click(object sender, EventArgs e)
        {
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
                mnuTShootTraceAll.Checked = !mnuTShootTraceAll.Checked;
                // Turning trace-all on or off forces the XML and Winsock traces and the trace
                // times to the same state.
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
                // Passes the opposite of the current check; SetUpTraceTimes sets the check marks
                // itself.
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

        private void mnuViewCPUUsage_Click(object sender, EventArgs e)
        {
            try
            {
                mnuViewCPUUsage.Checked = !mnuViewCPUUsage.Checked;
                this.lblCPUUsage.Visible = mnuViewCPUUsage.Checked;
                this.lblCPUThreadIdle.Visible = mnuViewCPUUsage.Checked;
                lblCPUThreadTotal.Visible = mnuViewCPUUsage.Checked;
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

        private void RestartQueues()
        {
            string sTimer = "";
            try
            {
                sTimer = "ResponseTimer";
                ResponseTimer.Start();
                sTimer = "ReplyTimer";
                ReplyTimer.Start();
                sTimer = "WebSendTimer";
                WebSendTimer.Start();
                sTimer = "WebRequestTimer";
                WebRequestTimer.Start();
                sTimer = "HeartBeatTimer";
                HeartBeatTimer.Start();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.RestartQueues", "Timer - " + sTimer + " Error - " + ex.Message);
            }
        }

        private void SetUpTraceTimes(bool bTraceAllTimes)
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

        // The reset menus set a kind's times back to their start values (as the constructor does) and show them.
        private void ClearNCICCounts()
        {
            NCICMaxTime = 0; NCICMinTime = 999; NCICCurrentTime = 0;
            UpdateNCICStatus();
        }

        private void ClearDMVCounts()
        {
            DMVMaxTime = 0; DMVMinTime = 999; DMVCurrentTime = 0;
            UpdateDMVStatus();
        }

        private void ClearWantedCounts()
        {
            WantedMaxTime = 0; WantedMinTime = 999; WantedCurrentTime = 0;
            UpdateWantedStatus();
        }

        private void ClearNACounts()
        {
            NAMaxTime = 0; NAMinTime = 999; NACurrentTime = 0;
            UpdateNAStatus();
        }

        public void OnResponseTimerEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            RunQueueTimer(ResponseTimer, ProcessResponseQueue, "OnResponseTimerEvent");
        }

        public void OnReplyTimerEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            RunQueueTimer(ReplyTimer, ProcessReplyQueue, "OnReplyTimerEvent");
        }

        public void OnWebRequestTimerEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            RunQueueTimer(WebRequestTimer, ProcessRetrieveRequest, "OnWebRequestTimerEvent");
        }

        // Always on: takes what arrived on the socket into the query queue.
        public void OnWinsockResponseTimerEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            WinsockResponseTimer.Enabled = false;
            try { ProcessDataArrived(); }
            catch (Exception ex) { AddToErrorLog("frmOBSANOInt.OnWinsockResponseTimerEvent", "Error-" + ex.Message); }
            finally { if (!bShuttingDown) WinsockResponseTimer.Enabled = true; }
        }

        // As OnWebSendTimerEvent: the timer is off while its queue is worked and back on after, while connected.
        private void RunQueueTimer(System.Timers.Timer timer, MethodInvoker process, string name)
        {
            try
            {
                timer.Enabled = false;
                process();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt." + name, "Error-" + ex.Message);
            }
            finally
            {
                if (bZALVEROStateIntConnected && !bShuttingDown) timer.Enabled = true;
            }
        }
    }
}
