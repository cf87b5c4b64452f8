using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DorriTor
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmOBSANOInt : System.Windows.Forms.Form
    {
        internal virtual AxMSWinsockLib.AxWinsock wskZALVEROConnect
        {
            get
            {
                return _wskZALVEROConnect;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if ((_wskZALVEROConnect != null))
                {
                    _wskZALVEROConnect.DataArrival -= wskZALVEROConnect_DataArrival;
                    _wskZALVEROConnect.ConnectionRequest -= wskZALVEROConnect_ConnectionRequest;
                    _wskZALVEROConnect.CloseEvent -= wskZALVEROConnect_CloseEvent;
                    _wskZALVEROConnect.SendComplete -= wskZALVEROConnect_SendComplete;
                    _wskZALVEROConnect.Error -= wskZALVEROConnect_Error;
                }

                _wskZALVEROConnect = value;
                if ((_wskZALVEROConnect != null))
                {
                    _wskZALVEROConnect.DataArrival += wskZALVEROConnect_DataArrival;
                    _wskZALVEROConnect.ConnectionRequest += wskZALVEROConnect_ConnectionRequest;
                    _wskZALVEROConnect.CloseEvent += wskZALVEROConnect_CloseEvent;
                    _wskZALVEROConnect.SendComplete += wskZALVEROConnect_SendComplete;
                    _wskZALVEROConnect.Error += wskZALVEROConnect_Error;
                }
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox txtIPAddress
        {
            get
            {
                return _txtIPAddress;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtIPAddress = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox txtIPPort
        {
            get
            {
                return _txtIPPort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtIPPort = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblRequestQueue
        {
            get
            {
                return _lblRequestQueue;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblRequestQueue = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblRequest
        {
            get
            {
                return _lblRequest;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblRequest = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblQueryQueue
        {
            get
            {
                return _lblQueryQueue;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblQueryQueue = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblQuery
        {
            get
            {
                return _lblQuery;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblQuery = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblResultsQueue
        {
            get
            {
                return _lblResultsQueue;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblResultsQueue = value;
            }
        }

        internal virtual System.Windows.Forms.Panel Panel1
        {
            get
            {
                return _Panel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblStatsErrors
        {
            get
            {
                return _lblStatsErrors;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStatsErrors = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblStatsResults
        {
            get
            {
                return _lblStatsResults;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStatsResults = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblStatsQueries
        {
            get
            {
                return _lblStatsQueries;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStatsQueries = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label8
        {
            get
            {
                return _Label8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblRequestsPending
        {
            get
            {
                return _lblRequestsPending;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblRequestsPending = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label10
        {
            get
            {
                return _Label10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label10 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblResults
        {
            get
            {
                return _lblResults;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblResults = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblResponseQueue
        {
            get
            {
                return _lblResponseQueue;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblResponseQueue = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblResponse
        {
            get
            {
                return _lblResponse;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblResponse = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblWarning
        {
            get
            {
                return _lblWarning;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblWarning = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblStateIntStatus
        {
            get
            {
                return _lblStateIntStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStateIntStatus = value;
            }
        }

        internal virtual System.Windows.Forms.Label lbStateInt
        {
            get
            {
                return _lbStateInt;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbStateInt = value;
            }
        }

        internal virtual System.Windows.Forms.MenuStrip MainMenu1
        {
            get
            {
                return _MainMenu1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MainMenu1 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuFile
        {
            get
            {
                return _mnuFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuFile = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuOptions
        {
            get
            {
                return _mnuOptions;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuOptions != null)
                {
                    _mnuOptions.Click -= mnuOptions_Click;
                }

                _mnuOptions = value;
                if (_mnuOptions != null)
                {
                    _mnuOptions.Click += mnuOptions_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTroubleshoot
        {
            get
            {
                return _mnuTroubleshoot;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTroubleshoot != null)
                {
                    _mnuTroubleshoot.Click -= mnuTroubleShoot_Click;
                }

                _mnuTroubleshoot = value;
                if (_mnuTroubleshoot != null)
                {
                    _mnuTroubleshoot.Click += mnuTroubleShoot_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuFileDisconnect
        {
            get
            {
                return _mnuFileDisconnect;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuFileDisconnect != null)
                {
                    _mnuFileDisconnect.Click -= mnuFileDisconnect_Click;
                }

                _mnuFileDisconnect = value;
                if (_mnuFileDisconnect != null)
                {
                    _mnuFileDisconnect.Click += mnuFileDisconnect_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuFileCloseConnections
        {
            get
            {
                return _mnuFileCloseConnections;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuFileCloseConnections != null)
                {
                    _mnuFileCloseConnections.Click -= mnuFileCloseConnections_Click;
                }

                _mnuFileCloseConnections = value;
                if (_mnuFileCloseConnections != null)
                {
                    _mnuFileCloseConnections.Click += mnuFileCloseConnections_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuOptionsValXML
        {
            get
            {
                return _mnuOptionsValXML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuOptionsValXML != null)
                {
                    _mnuOptionsValXML.Click -= mnuOptionsValXML_Click;
                }

                _mnuOptionsValXML = value;
                if (_mnuOptionsValXML != null)
                {
                    _mnuOptionsValXML.Click += mnuOptionsValXML_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootRefreshQueues
        {
            get
            {
                return _mnuTShootRefreshQueues;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootRefreshQueues != null)
                {
                    _mnuTShootRefreshQueues.Click -= mnuTShootRefreshQueues_Click;
                }

                _mnuTShootRefreshQueues = value;
                if (_mnuTShootRefreshQueues != null)
                {
                    _mnuTShootRefreshQueues.Click += mnuTShootRefreshQueues_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootRestartQueues
        {
            get
            {
                return _mnuTShootRestartQueues;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootRestartQueues != null)
                {
                    _mnuTShootRestartQueues.Click -= mnuTShootRestartQueues_Click;
                }

                _mnuTShootRestartQueues = value;
                if (_mnuTShootRestartQueues != null)
                {
                    _mnuTShootRestartQueues.Click += mnuTShootRestartQueues_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuHelp
        {
            get
            {
                return _mnuHelp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuHelp = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuHelpAbout
        {
            get
            {
                return _mnuHelpAbout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuHelpAbout != null)
                {
                    _mnuHelpAbout.Click -= mnuHelpAbout_Click;
                }

                _mnuHelpAbout = value;
                if (_mnuHelpAbout != null)
                {
                    _mnuHelpAbout.Click += mnuHelpAbout_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootMultiLineDisplay
        {
            get
            {
                return _mnuTShootMultiLineDisplay;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootMultiLineDisplay != null)
                {
                    _mnuTShootMultiLineDisplay.Click -= mnuTShootMultiLineDisplay_Click;
                }

                _mnuTShootMultiLineDisplay = value;
                if (_mnuTShootMultiLineDisplay != null)
                {
                    _mnuTShootMultiLineDisplay.Click += mnuTShootMultiLineDisplay_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblNAMinTime
        {
            get
            {
                return _lblNAMinTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblNAMinTime = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label9
        {
            get
            {
                return _Label9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label9 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblNAMaxTime
        {
            get
            {
                return _lblNAMaxTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblNAMaxTime = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label12
        {
            get
            {
                return _Label12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label12 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblNACurrentTime
        {
            get
            {
                return _lblNACurrentTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblNACurrentTime = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label14
        {
            get
            {
                return _Label14;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label14 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblCPUThreadIdle
        {
            get
            {
                return _lblCPUThreadIdle;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblCPUThreadIdle = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblCPUThreadTotal
        {
            get
            {
                return _lblCPUThreadTotal;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblCPUThreadTotal = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label11
        {
            get
            {
                return _Label11;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label11 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblCPUUsage
        {
            get
            {
                return _lblCPUUsage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblCPUUsage = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label15
        {
            get
            {
                return _Label15;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label15 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblNCICMin
        {
            get
            {
                return _lblNCICMin;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblNCICMin = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label7
        {
            get
            {
                return _Label7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblNCICMax
        {
            get
            {
                return _lblNCICMax;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblNCICMax = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label16
        {
            get
            {
                return _Label16;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label16 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblNCICCurrent
        {
            get
            {
                return _lblNCICCurrent;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblNCICCurrent = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label18
        {
            get
            {
                return _Label18;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label18 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblWantedMin
        {
            get
            {
                return _lblWantedMin;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblWantedMin = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label20
        {
            get
            {
                return _Label20;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label20 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblWantedMax
        {
            get
            {
                return _lblWantedMax;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblWantedMax = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label22
        {
            get
            {
                return _Label22;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label22 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblWantedCurrent
        {
            get
            {
                return _lblWantedCurrent;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblWantedCurrent = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label24
        {
            get
            {
                return _Label24;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label24 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblDMVMin
        {
            get
            {
                return _lblDMVMin;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblDMVMin = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label26
        {
            get
            {
                return _Label26;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label26 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblDMVMax
        {
            get
            {
                return _lblDMVMax;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblDMVMax = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label28
        {
            get
            {
                return _Label28;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label28 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblDMVCurrent
        {
            get
            {
                return _lblDMVCurrent;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblDMVCurrent = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label30
        {
            get
            {
                return _Label30;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label30 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTrace
        {
            get
            {
                return _mnuTShootTrace;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuTShootTrace = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTraceXML
        {
            get
            {
                return _mnuTShootTraceXML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTraceXML != null)
                {
                    _mnuTShootTraceXML.Click -= mnuTShootTraceXML_Click;
                }

                _mnuTShootTraceXML = value;
                if (_mnuTShootTraceXML != null)
                {
                    _mnuTShootTraceXML.Click += mnuTShootTraceXML_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTraceWinsockConnection
        {
            get
            {
                return _mnuTShootTraceWinsockConnection;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTraceWinsockConnection != null)
                {
                    _mnuTShootTraceWinsockConnection.Click -= mnuTShootTraceWinsockConnection_Click;
                }

                _mnuTShootTraceWinsockConnection = value;
                if (_mnuTShootTraceWinsockConnection != null)
                {
                    _mnuTShootTraceWinsockConnection.Click += mnuTShootTraceWinsockConnection_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTraceAll
        {
            get
            {
                return _mnuTShootTraceAll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTraceAll != null)
                {
                    _mnuTShootTraceAll.Click -= mnuTShootTraceAll_Click;
                }

                _mnuTShootTraceAll = value;
                if (_mnuTShootTraceAll != null)
                {
                    _mnuTShootTraceAll.Click += mnuTShootTraceAll_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTraceTime
        {
            get
            {
                return _mnuTShootTraceTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuTShootTraceTime = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTimes
        {
            get
            {
                return _mnuTShootTimes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuTShootTimes = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTimesResetAll
        {
            get
            {
                return _mnuTShootTimesResetAll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTimesResetAll != null)
                {
                    _mnuTShootTimesResetAll.Click -= mnuTShootTimesResetAll_Click;
                }

                _mnuTShootTimesResetAll = value;
                if (_mnuTShootTimesResetAll != null)
                {
                    _mnuTShootTimesResetAll.Click += mnuTShootTimesResetAll_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTimesResetNA
        {
            get
            {
                return _mnuTShootTimesResetNA;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTimesResetNA != null)
                {
                    _mnuTShootTimesResetNA.Click -= mnuTShootTimesResetNA_Click;
                }

                _mnuTShootTimesResetNA = value;
                if (_mnuTShootTimesResetNA != null)
                {
                    _mnuTShootTimesResetNA.Click += mnuTShootTimesResetNA_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTimesResetNCIC
        {
            get
            {
                return _mnuTShootTimesResetNCIC;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTimesResetNCIC != null)
                {
                    _mnuTShootTimesResetNCIC.Click -= mnuTShootTimesResetNCIC_Click;
                }

                _mnuTShootTimesResetNCIC = value;
                if (_mnuTShootTimesResetNCIC != null)
                {
                    _mnuTShootTimesResetNCIC.Click += mnuTShootTimesResetNCIC_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTimesResetWanted
        {
            get
            {
                return _mnuTShootTimesResetWanted;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTimesResetWanted != null)
                {
                    _mnuTShootTimesResetWanted.Click -= mnuTShootTimesResetWanted_Click;
                }

                _mnuTShootTimesResetWanted = value;
                if (_mnuTShootTimesResetWanted != null)
                {
                    _mnuTShootTimesResetWanted.Click += mnuTShootTimesResetWanted_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuTShootTimesResetDMV
        {
            get
            {
                return _mnuTShootTimesResetDMV;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuTShootTimesResetDMV != null)
                {
                    _mnuTShootTimesResetDMV.Click -= mnuTShootTimesResetDMV_Click;
                }

                _mnuTShootTimesResetDMV = value;
                if (_mnuTShootTimesResetDMV != null)
                {
                    _mnuTShootTimesResetDMV.Click += mnuTShootTimesResetDMV_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label6
        {
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuView
        {
            get
            {
                return _mnuView;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuView = value;
            }
        }
    }
}
