using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DorriTor
{
    public partial class frmOBSANOInt : Form
    {

        internal virtual ToolStripMenuItem mnuViewQueueCounts
        {
            get
            {
                return _mnuViewQueueCounts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuViewQueueCounts = value;
            }
        }

        internal virtual ToolStripMenuItem mnuViewNAResponseTimes
        {
            get
            {
                return _mnuViewNAResponseTimes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuViewNAResponseTimes is object)
                {
                    _mnuViewNAResponseTimes.Click -= new EventHandler(mnuViewNAResponseTimes_Click);
                }

                _mnuViewNAResponseTimes = value;
                if (_mnuViewNAResponseTimes is object)
                {
                    _mnuViewNAResponseTimes.Click += new EventHandler(mnuViewNAResponseTimes_Click);
                }
            }
        }

        internal virtual ToolStripMenuItem mnuViewNCICResponseTimes
        {
            get
            {
                return _mnuViewNCICResponseTimes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuViewNCICResponseTimes is object)
                {
                    _mnuViewNCICResponseTimes.Click -= new EventHandler(mnuViewNCICResponseTimes_Click);
                }

                _mnuViewNCICResponseTimes = value;
                if (_mnuViewNCICResponseTimes is object)
                {
                    _mnuViewNCICResponseTimes.Click += new EventHandler(mnuViewNCICResponseTimes_Click);
                }
            }
        }

        internal virtual ToolStripMenuItem mnuViewWantedResponseTimes
        {
            get
            {
                return _mnuViewWantedResponseTimes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuViewWantedResponseTimes is object)
                {
                    _mnuViewWantedResponseTimes.Click -= new EventHandler(mnuViewWantedResponseTimes_Click);
                }

                _mnuViewWantedResponseTimes = value;
                if (_mnuViewWantedResponseTimes is object)
                {
                    _mnuViewWantedResponseTimes.Click += new EventHandler(mnuViewWantedResponseTimes_Click);
                }
            }
        }

        internal virtual ToolStripMenuItem mnuViewDMVResponseTimes
        {
            get
            {
                return _mnuViewDMVResponseTimes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuViewDMVResponseTimes is object)
                {
                    _mnuViewDMVResponseTimes.Click -= new EventHandler(mnuViewDMVResponseTimes_Click);
                }

                _mnuViewDMVResponseTimes = value;
                if (_mnuViewDMVResponseTimes is object)
                {
                    _mnuViewDMVResponseTimes.Click += new EventHandler(mnuViewDMVResponseTimes_Click);
                }
            }
        }

        internal virtual ToolStripMenuItem mnuViewCPUUsage
        {
            get
            {
                return _mnuViewCPUUsage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuViewCPUUsage is object)
                {
                    _mnuViewCPUUsage.Click -= new EventHandler(mnuViewCPUUsage_Click);
                }

                _mnuViewCPUUsage = value;
                if (_mnuViewCPUUsage is object)
                {
                    _mnuViewCPUUsage.Click += new EventHandler(mnuViewCPUUsage_Click);
                }
            }
        }

        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual TextBox txtPollInterval
        {
            get
            {
                return _txtPollInterval;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtPollInterval = value;
            }
        }

        internal virtual Label Label13
        {
            get
            {
                return _Label13;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label13 = value;
            }
        }

        internal virtual Label Label17
        {
            get
            {
                return _Label17;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label17 = value;
            }
        }

        internal virtual Label Label19
        {
            get
            {
                return _Label19;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label19 = value;
            }
        }

        internal virtual Label Label21
        {
            get
            {
                return _Label21;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label21 = value;
            }
        }

        internal virtual ToolStripMenuItem mnuTShootTraceTimesAllTimes
        {
            get
            {
                return _mnuTShootTraceTimesAllTimes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTraceTimesAllTimes is object)
                {
                    _mnuTShootTraceTimesAllTimes.Click -= new EventHandler(mnuTShootTraceTimesAllTimes_Click);
                }

                _mnuTShootTraceTimesAllTimes = value;
                if (_mnuTShootTraceTimesAllTimes is object)
                {
                    _mnuTShootTraceTimesAllTimes.Click += new EventHandler(mnuTShootTraceTimesAllTimes_Click);
                }
            }
        }

        internal virtual ToolStripMenuItem mnuTshootTraceTimesNCICTimes
        {
            get
            {
                return _mnuTshootTraceTimesNCICTimes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTshootTraceTimesNCICTimes is object)
                {
                    _mnuTshootTraceTimesNCICTimes.Click -= new EventHandler(mnuTshootTraceTimesNCICTimes_Click);
                }

                _mnuTshootTraceTimesNCICTimes = value;
                if (_mnuTshootTraceTimesNCICTimes is object)
                {
                    _mnuTshootTraceTimesNCICTimes.Click += new EventHandler(mnuTshootTraceTimesNCICTimes_Click);
                }
            }
        }

        internal virtual ToolStripMenuItem mnuTShootTraceTimesNothingAvailableTimes
        {
            get
            {
                return _mnuTShootTraceTimesNothingAvailableTimes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTraceTimesNothingAvailableTimes is object)
                {
                    _mnuTShootTraceTimesNothingAvailableTimes.Click -= new EventHandler(mnuTShootTraceTimesNothingAvailableTimes_Click);
                }

                _mnuTShootTraceTimesNothingAvailableTimes = value;
                if (_mnuTShootTraceTimesNothingAvailableTimes is object)
                {
                    _mnuTShootTraceTimesNothingAvailableTimes.Click += new EventHandler(mnuTShootTraceTimesNothingAvailableTimes_Click);
                }
            }
        }

        internal virtual ToolStripMenuItem mnuTShootTraceTimesWantedTimes
        {
            get
            {
                return _mnuTShootTraceTimesWantedTimes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTraceTimesWantedTimes is object)
                {
                    _mnuTShootTraceTimesWantedTimes.Click -= new EventHandler(mnuTShootTraceTimesWantedTimes_Click);
                }

                _mnuTShootTraceTimesWantedTimes = value;
                if (_mnuTShootTraceTimesWantedTimes is object)
                {
                    _mnuTShootTraceTimesWantedTimes.Click += new EventHandler(mnuTShootTraceTimesWantedTimes_Click);
                }
            }
        }

        internal virtual ToolStripMenuItem mnuTShootTraceTimesDMVTimes
        {
            get
            {
                return _mnuTShootTraceTimesDMVTimes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTraceTimesDMVTimes is object)
                {
                    _mnuTShootTraceTimesDMVTimes.Click -= new EventHandler(mnuTShootTraceTimesDMVTimes_Click);
                }

                _mnuTShootTraceTimesDMVTimes = value;
                if (_mnuTShootTraceTimesDMVTimes is object)
                {
                    _mnuTShootTraceTimesDMVTimes.Click += new EventHandler(mnuTShootTraceTimesDMVTimes_Click);
                }
            }
        }

        internal virtual ToolStripMenuItem mnuTShootTraceTimesCPUUtilization
        {
            get
            {
                return _mnuTShootTraceTimesCPUUtilization;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTraceTimesCPUUtilization is object)
                {
                    _mnuTShootTraceTimesCPUUtilization.Click -= new EventHandler(mnuTShootTraceTimesCPUUtilization_Click);
                }

                _mnuTShootTraceTimesCPUUtilization = value;
                if (_mnuTShootTraceTimesCPUUtilization is object)
                {
                    _mnuTShootTraceTimesCPUUtilization.Click += new EventHandler(mnuTShootTraceTimesCPUUtilization_Click);
                }
            }
        }

        private ValXML oValXML
        {
            get
            {
                return _oValXML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _oValXML = value;
            }
        }

        private void frmOBSANOInt_Load(object sender, EventArgs e)
        {
            if (Strings.InStr(Interaction.Command(), "/log", CompareMethod.Text) != 0)
            {
                bLogAll = true;
            }

            if (Strings.InStr(Environment.CommandLine, "/logW", CompareMethod.Text) != 0)
            {
                bLogWinsock = true;
            }

            if (Strings.InStr(Environment.CommandLine, "/logXML", CompareMethod.Text) != 0)
            {
                bLogXML = true;
            }

            if (Strings.InStr(Environment.CommandLine, "/logT", CompareMethod.Text) != 0)
            {
                bLogTime = true;
            }

            long IPStartPos = Strings.InStr(Environment.CommandLine, "/IP", CompareMethod.Text);
            if (IPStartPos > 0L)
            {
                long IPPortStartPos = Strings.InStr(Environment.CommandLine, "/Port", CompareMethod.Text);
                IPAddress = Strings.Mid(Environment.CommandLine, (int)(IPStartPos + 3L), (int)(IPPortStartPos - IPStartPos - 3L));
                IPPort = Strings.Mid(Environment.CommandLine, (int)(IPPortStartPos + 5L));
                IPAddress = IPAddress.Trim();
                IPPort = IPPort.Trim();
            }

            PerfMon = new clsZALVERO_PerformanceCounter();
            QueryElapsedTimes = new Hashtable();
            ThreadSafeShowTextDelegate = new ShowTextDelegate(ShowText);
            ThreadSafeStatusDelegate = new UpdateStatusDelegate(UpdateStatusDisplay);
            ThreadSafeZALVEROConnectionDelegate = new UpdateZALVEROConnectionDelegate(UpdateZALVEROConnectionLabel);
            ThreadSafeUpdateNAStatus = new UpdateNAStatusDelegate(UpdateNAStatus);
            ThreadSafeUpdateNCICStatus = new UpdateNCICStatusDelegate(UpdateNCICStatus);
            ThreadSafeUpdateWantedStatus = new UpdateWantedStatusDelegate(UpdateWantedStatus);
            ThreadSafeUpdateDMVStatus = new UpdateDMVStatusDelegate(UpdateDMVStatus);
            ThreadSafeUpdatePerfCount = new UpdatePerfCountDelegate(UpdatePerfCount);
            ThreadSafeUpdatePollInterval = new UpdatePollIntervalDelegate(UpdatePollInterval);
            SetUpWinsockToListen("From Load");
        }

        private void wskZALVEROConnect_CloseEvent(object sender, EventArgs e)
        {
            try
            {
                CloseWinsock();
                if (!bShuttingDown)
                {
                    SetUpWinsockToListen("From Close");
                }
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.CloseEvent", "Error-" + ex.Message.ToString());
            }
        }

        private void wskZALVEROConnect_ConnectionRequest(object sender, AxMSWinsockLib.DMSWinsockControlEvents_ConnectionRequestEvent e)
        {
            try
            {
                wskZALVEROConnect.Close();
                wskZALVEROConnect.Accept(e.requestID);
                UpdateZALVEROConnectionLabel("Accepted Connection");
                mnuFileDisconnect.Enabled = true;
                if (!bLogWinsock)
                {
                    ShowText("Connection to ZALVERO established From IP " + wskZALVEROConnect.RemoteHostIP + "From Port " + Conversions.ToString(wskZALVEROConnect.RemotePort));
                }
                else
                {
                    AddToWSockLog("frmOBSANOInt.ConnectionRequest", "Connection to ZALVERO established From IP " + wskZALVEROConnect.RemoteHostIP + "From Port " + Conversions.ToString(wskZALVEROConnect.RemotePort));
                }

                bZALVEROStateIntConnected = true;
                ResponseTimer.Start();
                WebRequestTimer.Start();
                WebSendTimer.Start();
                ReplyTimer.Start();
                HeartBeatTimer.Interval = 40000.0d;
                HeartBeatTimer.Start();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ConnectionRequest", "Error-" + ex.Message.ToString());
            }
        }

        private void wskZALVEROConnect_DataArrival(object sender, AxMSWinsockLib.DMSWinsockControlEvents_DataArrivalEvent e)
        {
            var objAscii = Encoding.ASCII;
            try
            {
                byte[] bytes = null;
                object data = bytes;
                wskZALVEROConnect.GetData(ref data);
                bytes = (byte[])data;
                string strReceivedData = objAscii.GetString(bytes);
                QueryQueue.Enqueue(strReceivedData);
                long Bytes = strReceivedData.Length;
                UpdateZALVEROConnectionLabel("Data-" + Conversions.ToString(Bytes));
                AddToWSockLog("frmOBSANOInt.wskZALVEROConnect_DataArrival", "DATA RECEIVED from ZALVERO - " + Conversions.ToString(Bytes) + " # Bytes  - " + strReceivedData.ToString());
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.wskZALVEROConnect_DataArrival", "Error-" + ex.Message.ToString());
            }
            finally
            {
                ResetHBTimer();
            }
        }

        private void ProcessDataArrived()
        {
            lock (this)
            {
                if (d == null)
                {
                    d = "";
                }
            }

            bool bLockTaken = false;
            try
            {
                bLockTaken = Monitor.TryEnter(QueryQueueLockMon, 8);
                if (bLockTaken)
                {
                    if (d.Length == 0 & QueryQueue.Count == 0)
                        return;
                    while (QueryQueue.Count != 0)
                        d = Conversions.ToString(d + QueryQueue.Dequeue());
                    AddToWSockLog("frmOBSANOInt.ProcessDataArrived", "Arrival Queue Dequeued Data" + d.ToString());
                    long ZALVERODataStart, ZALVERODataEnd;
                    while (Operators.CompareString(Strings.Mid(d, 1, 1), Constants.vbNullChar, false) == 0)
                        d = Strings.Mid(d, 2);
                    ZALVERODataEnd = Strings.InStr(1, d, mZalveroTrailer, CompareMethod.Text);
                    string strMessage;
                    long ZALVEROTagStart = Strings.InStr(1, d, mZalveroStart, CompareMethod.Text);
                    if (ZALVEROTagStart != 0L)
                    {
                        if (ZALVERODataEnd >= ZALVEROTagStart + Strings.Len(mZalveroStart))
                        {
                        // We got the start and end tags.  Strip em off
                        while (ZALVERODataEnd >= ZALVEROTagStart + Strings.Len(mZalveroStart))
                        {
                            ZALVERODataStart = ZALVEROTagStart + Strings.Len(mZalveroStart);
                            strMessage = Strings.Mid(d, (int)ZALVERODataStart, (int)(ZALVERODataEnd - ZALVERODataStart));
                            d = Strings.Mid(d, (int)(ZALVERODataEnd + Strings.Len(mZalveroTrailer)));
                            if (Operators.CompareString(strMessage, "", false) != 0)
                            {
                                PrepareRequest(strMessage);
                            }

                            ZALVERODataEnd = Strings.InStr(1, d, mZalveroTrailer, CompareMethod.Text);
                            ZALVEROTagStart = Strings.InStr(1, d, mZalveroStart, CompareMethod.Text);
                        }

                        }
                        else if (ZALVERODataEnd > 0L)
                        {
                            d = Strings.Mid(d, (int)(ZALVERODataEnd + Strings.Len(mZalveroTrailer)));
                            return;
                        }
                    }
                    else if (ZALVERODataEnd > 0L)
                    {
                        // We got a bogus strMessage.  Strip it so we can continue.  Old data
                        d = Strings.Mid(d, (int)(ZALVERODataEnd + Strings.Len(mZalveroTrailer)));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ProcessDataArrived", "Error-" + ex.Message.ToString());
            }
            finally
            {
                if (bLockTaken)
                {
                    Monitor.Exit(QueryQueueLockMon);
                }
            }
        }

        private void ResetHBTimer()
        {
            try
            {
                HeartBeatTimer.Stop();
                HeartBeatTimer.Start();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ResetHBTimer", "Error-" + ex.Message.ToString());
            }
        }

        private void CloseWinsock()
        {
            try
            {
                wskZALVEROConnect.Close();
                wskZALVEROConnect.LocalPort = 0;
                bZALVEROStateIntConnected = false;
                UpdateZALVEROConnectionLabel("Closed");
                HeartBeatTimer.Enabled = false;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.CloseWisock", "Winsock Error-" + ex.Message.ToString());
                AddToWSockLog("frmOBSANOInt.CloseWisock", "Winsock Error-" + ex.Message.ToString());
            }
        }

        private void SetUpWinsockToListen(string LocListenStarted)
        {
            try
            {
                ResponseTimer.Enabled = false;
                WebRequestTimer.Enabled = false;
                WebSendTimer.Enabled = false;
                ReplyTimer.Enabled = false;
                HeartBeatTimer.Enabled = false;
                bZALVEROStateIntConnected = false;
                if (Operators.CompareString(txtIPAddress.Text, "", false) != 0)
                {
                    IPAddress = txtIPAddress.Text.Trim();
                }

                if (Operators.CompareString(txtIPPort.Text, "", false) != 0)
                {
                    IPPort = Strings.RTrim(txtIPPort.Text);
                }
                else if (wskZALVEROConnect.LocalPort == 0 && string.IsNullOrEmpty(IPPort))
                {
                    IPPort = "6800"; // ZALVEROIntPort
                    IPAddress = wskZALVEROConnect.LocalIP;
                }

                if (Operators.CompareString(IPAddress, "", false) != 0)
                {
                    wskZALVEROConnect.Bind(IPPort, IPAddress);
                }
                else
                {
                    wskZALVEROConnect.Bind();
                }

                txtIPAddress.Text = wskZALVEROConnect.LocalIP;
                txtIPPort.Text = Conversions.ToString(wskZALVEROConnect.LocalPort);
                AddToWSockLog("Winsock Connection", LocListenStarted + " listening on IP " + wskZALVEROConnect.LocalIP + " Port " + Conversions.ToString(wskZALVEROConnect.LocalPort));
                wskZALVEROConnect.Listen();
                UpdateZALVEROConnectionLabel("Listening");
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.SetUpWinsockToListen", "Winsock Error-" + ex.Message.ToString());
                UpdateZALVEROConnectionLabel("Listening Error");
            }
            finally
            {
                HeartBeatTimer.Interval = 30000.0d;
                HeartBeatTimer.Enabled = true;
                bFirstConnect = true;
            }
        }
    }
}
