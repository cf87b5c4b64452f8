/*
 * Holds the state of a Windows Forms window that hosts an ActiveX Winsock control and an
 * OBSANOService client. That state covers the window's labels, text boxes and menu items,
 * connection and agency settings, four work queues with matching lock objects, six
 * System.Timers.Timer fields, counters, response-time figures, and delegates for updating the
 * window from other threads. Fields marked AccessedThroughProperty are tied to the property of the
 * given name, which other code uses instead of the field. The one method here, Dispose, releases
 * the component container and then hands off to Form's own disposal.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using System.Xml.XPath;
using DorriTor;
using DorriTor.OBSANOService;
using DorriTor.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DorriTor
{
	public partial class frmOBSANOInt : Form
	{
		/// <summary>
		/// Container for the window's non-visual components; Dispose releases it only on the
		/// disposing path and only when it is not null.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// ActiveX socket control hosted on the window; like the other controls, it belongs to the
		/// thread that created the window.
		/// </summary>
		[AccessedThroughProperty("wskZALVEROConnect")]
		private AxMSWinsockLib.AxWinsock _wskZALVEROConnect;

		[AccessedThroughProperty("TextBox1")]
		private TextBox _TextBox1;

		[AccessedThroughProperty("txtIPAddress")]
		private TextBox _txtIPAddress;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("txtIPPort")]
		private TextBox _txtIPPort;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[AccessedThroughProperty("lblRequestQueue")]
		private Label _lblRequestQueue;

		[AccessedThroughProperty("lblRequest")]
		private Label _lblRequest;

		[AccessedThroughProperty("lblQueryQueue")]
		private Label _lblQueryQueue;

		[AccessedThroughProperty("lblQuery")]
		private Label _lblQuery;

		[AccessedThroughProperty("lblResultsQueue")]
		private Label _lblResultsQueue;

		[AccessedThroughProperty("Panel1")]
		private Panel _Panel1;

		[AccessedThroughProperty("lblStatsErrors")]
		private Label _lblStatsErrors;

		[AccessedThroughProperty("Label4")]
		private Label _Label4;

		[AccessedThroughProperty("lblStatsResults")]
		private Label _lblStatsResults;

		[AccessedThroughProperty("lblStatsQueries")]
		private Label _lblStatsQueries;

		[AccessedThroughProperty("Label8")]
		private Label _Label8;

		[AccessedThroughProperty("lblRequestsPending")]
		private Label _lblRequestsPending;

		[AccessedThroughProperty("Label10")]
		private Label _Label10;

		[AccessedThroughProperty("lblResults")]
		private Label _lblResults;

		[AccessedThroughProperty("lblResponseQueue")]
		private Label _lblResponseQueue;

		[AccessedThroughProperty("lblResponse")]
		private Label _lblResponse;

		[AccessedThroughProperty("lblWarning")]
		private Label _lblWarning;

		[AccessedThroughProperty("lblStateIntStatus")]
		private Label _lblStateIntStatus;

		[AccessedThroughProperty("lbStateInt")]
		private Label _lbStateInt;

		[AccessedThroughProperty("MainMenu1")]
		private MenuStrip _MainMenu1;

		[AccessedThroughProperty("mnuFile")]
		private ToolStripMenuItem _mnuFile;

		[AccessedThroughProperty("mnuOptions")]
		private ToolStripMenuItem _mnuOptions;

		[AccessedThroughProperty("mnuTroubleshoot")]
		private ToolStripMenuItem _mnuTroubleshoot;

		[AccessedThroughProperty("mnuFileDisconnect")]
		private ToolStripMenuItem _mnuFileDisconnect;

		[AccessedThroughProperty("mnuFileCloseConnections")]
		private ToolStripMenuItem _mnuFileCloseConnections;

		[AccessedThroughProperty("mnuOptionsValXML")]
		private ToolStripMenuItem _mnuOptionsValXML;

		[AccessedThroughProperty("mnuTShootRefreshQueues")]
		private ToolStripMenuItem _mnuTShootRefreshQueues;

		[AccessedThroughProperty("mnuTShootRestartQueues")]
		private ToolStripMenuItem _mnuTShootRestartQueues;

		[AccessedThroughProperty("mnuHelp")]
		private ToolStripMenuItem _mnuHelp;

		[AccessedThroughProperty("mnuHelpAbout")]
		private ToolStripMenuItem _mnuHelpAbout;

		[AccessedThroughProperty("mnuTShootMultiLineDisplay")]
		private ToolStripMenuItem _mnuTShootMultiLineDisplay;

		[AccessedThroughProperty("lblNAMinTime")]
		private Label _lblNAMinTime;

		[AccessedThroughProperty("Label9")]
		private Label _Label9;

		[AccessedThroughProperty("lblNAMaxTime")]
		private Label _lblNAMaxTime;

		[AccessedThroughProperty("Label12")]
		private Label _Label12;

		[AccessedThroughProperty("lblNACurrentTime")]
		private Label _lblNACurrentTime;

		[AccessedThroughProperty("Label14")]
		private Label _Label14;

		[AccessedThroughProperty("lblCPUThreadIdle")]
		private Label _lblCPUThreadIdle;

		[AccessedThroughProperty("Label5")]
		private Label _Label5;

		[AccessedThroughProperty("lblCPUThreadTotal")]
		private Label _lblCPUThreadTotal;

		[AccessedThroughProperty("Label11")]
		private Label _Label11;

		[AccessedThroughProperty("lblCPUUsage")]
		private Label _lblCPUUsage;

		[AccessedThroughProperty("Label15")]
		private Label _Label15;

		[AccessedThroughProperty("lblNCICMin")]
		private Label _lblNCICMin;

		[AccessedThroughProperty("Label7")]
		private Label _Label7;

		[AccessedThroughProperty("lblNCICMax")]
		private Label _lblNCICMax;

		[AccessedThroughProperty("Label16")]
		private Label _Label16;

		[AccessedThroughProperty("lblNCICCurrent")]
		private Label _lblNCICCurrent;

		[AccessedThroughProperty("Label18")]
		private Label _Label18;

		[AccessedThroughProperty("lblWantedMin")]
		private Label _lblWantedMin;

		[AccessedThroughProperty("Label20")]
		private Label _Label20;

		[AccessedThroughProperty("lblWantedMax")]
		private Label _lblWantedMax;

		[AccessedThroughProperty("Label22")]
		private Label _Label22;

		[AccessedThroughProperty("lblWantedCurrent")]
		private Label _lblWantedCurrent;

		[AccessedThroughProperty("Label24")]
		private Label _Label24;

		[AccessedThroughProperty("lblDMVMin")]
		private Label _lblDMVMin;

		[AccessedThroughProperty("Label26")]
		private Label _Label26;

		[AccessedThroughProperty("lblDMVMax")]
		private Label _lblDMVMax;

		[AccessedThroughProperty("Label28")]
		private Label _Label28;

		[AccessedThroughProperty("lblDMVCurrent")]
		private Label _lblDMVCurrent;

		[AccessedThroughProperty("Label30")]
		private Label _Label30;

		[AccessedThroughProperty("mnuTShootTrace")]
		private ToolStripMenuItem _mnuTShootTrace;

		[AccessedThroughProperty("mnuTShootTraceXML")]
		private ToolStripMenuItem _mnuTShootTraceXML;

		[AccessedThroughProperty("mnuTShootTraceWinsockConnection")]
		private ToolStripMenuItem _mnuTShootTraceWinsockConnection;

		[AccessedThroughProperty("mnuTShootTraceAll")]
		private ToolStripMenuItem _mnuTShootTraceAll;

		[AccessedThroughProperty("mnuTShootTraceTime")]
		private ToolStripMenuItem _mnuTShootTraceTime;

		[AccessedThroughProperty("mnuTShootTimes")]
		private ToolStripMenuItem _mnuTShootTimes;

		[AccessedThroughProperty("mnuTShootTimesResetAll")]
		private ToolStripMenuItem _mnuTShootTimesResetAll;

		[AccessedThroughProperty("mnuTShootTimesResetNA")]
		private ToolStripMenuItem _mnuTShootTimesResetNA;

		[AccessedThroughProperty("mnuTShootTimesResetNCIC")]
		private ToolStripMenuItem _mnuTShootTimesResetNCIC;

		[AccessedThroughProperty("mnuTShootTimesResetWanted")]
		private ToolStripMenuItem _mnuTShootTimesResetWanted;

		[AccessedThroughProperty("mnuTShootTimesResetDMV")]
		private ToolStripMenuItem _mnuTShootTimesResetDMV;

		[AccessedThroughProperty("Label6")]
		private Label _Label6;

		[AccessedThroughProperty("mnuView")]
		private ToolStripMenuItem _mnuView;

		[AccessedThroughProperty("mnuViewQueueCounts")]
		private ToolStripMenuItem _mnuViewQueueCounts;

		[AccessedThroughProperty("mnuViewNAResponseTimes")]
		private ToolStripMenuItem _mnuViewNAResponseTimes;

		[AccessedThroughProperty("mnuViewNCICResponseTimes")]
		private ToolStripMenuItem _mnuViewNCICResponseTimes;

		[AccessedThroughProperty("mnuViewWantedResponseTimes")]
		private ToolStripMenuItem _mnuViewWantedResponseTimes;

		[AccessedThroughProperty("mnuViewDMVResponseTimes")]
		private ToolStripMenuItem _mnuViewDMVResponseTimes;

		[AccessedThroughProperty("mnuViewCPUUsage")]
		private ToolStripMenuItem _mnuViewCPUUsage;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("txtPollInterval")]
		private TextBox _txtPollInterval;

		[AccessedThroughProperty("Label13")]
		private Label _Label13;

		[AccessedThroughProperty("Label17")]
		private Label _Label17;

		[AccessedThroughProperty("Label19")]
		private Label _Label19;

		[AccessedThroughProperty("Label21")]
		private Label _Label21;

		[AccessedThroughProperty("mnuTShootTraceTimesAllTimes")]
		private ToolStripMenuItem _mnuTShootTraceTimesAllTimes;

		[AccessedThroughProperty("mnuTshootTraceTimesNCICTimes")]
		private ToolStripMenuItem _mnuTshootTraceTimesNCICTimes;

		[AccessedThroughProperty("mnuTShootTraceTimesNothingAvailableTimes")]
		private ToolStripMenuItem _mnuTShootTraceTimesNothingAvailableTimes;

		[AccessedThroughProperty("mnuTShootTraceTimesWantedTimes")]
		private ToolStripMenuItem _mnuTShootTraceTimesWantedTimes;

		[AccessedThroughProperty("mnuTShootTraceTimesDMVTimes")]
		private ToolStripMenuItem _mnuTShootTraceTimesDMVTimes;

		[AccessedThroughProperty("mnuTShootTraceTimesCPUUtilization")]
		private ToolStripMenuItem _mnuTShootTraceTimesCPUUtilization;

		/// <summary>
		/// Settings held as text, including the port; as string fields they are null until
		/// assigned, and C# concatenation treats a null operand as empty text.
		/// </summary>
		private string AgencyCode;

		private string AgencyORI;

		private string WebServiceAddress;

		private string IPAddress;

		private string IPPort;

		private int PollInterval;

		private string mZalveroTrailer;

		private string mZalveroStart;

		/// <summary>
		/// Trace and display switches; like every bool field in this class they start false, so
		/// each reads false until something sets it.
		/// </summary>
		private bool bLogAll;

		private bool bLogXML;

		private bool bLogWinsock;

		private bool bLogTime;

		private bool bMultiLineDisplay;

		private bool bValidateXML;

		private bool bLogNCICTime;

		private bool bLogNATime;

		private bool bLogWantedTime;

		private bool bLogDMVTime;

		private bool bLogCPUUsageTime;

		/// <summary>
		/// State flags for shutdown, first connection and availability; these also default to
		/// false.
		/// </summary>
		private bool bShuttingDown;

		private bool bFirstConnect;

		private bool bCJISAvailable;

		private bool bZALVEROStateIntConnected;

		/// <summary>
		/// DateTime fields start as DateTime.MinValue, so subtracting one that was never assigned
		/// from the current time gives a huge span instead of a short one.
		/// </summary>
		private DateTime LastWSAccessStartTime;

		private DateTime LastWSAccessEndTime;

		private int NextWebRequestInterval;

		/// <summary>
		/// System.Collections.Queue is not safe for concurrent writers, and System.Timers.Timer
		/// raises Elapsed on thread-pool threads unless SynchronizingObject is set. For that reason
		/// the four queues sit beside the four lock objects that follow.
		/// </summary>
		private Queue QueryQueue;

		private Queue RequestQueue;

		private Queue ResponseQueue;

		private Queue ResultsQueue;

		/// <summary>
		/// Lock targets; each one must hold a non-null object before it is locked on, because
		/// Monitor.Enter on a null reference throws ArgumentNullException.
		/// </summary>
		private object QueryQueueLockMon;

		private object RequestQueueLockMon;

		private object ResponseQueueLockMon;

		private object ResultsQueueLockMon;

		/// <summary>
		/// There is a separate lock object for each of the time, XML, Winsock and error logs. A
		/// thread holding one of them need not block a thread holding another.
		/// </summary>
		private object FileLogTimeLockMon;

		private object FileLogXMLLockMon;

		private object FileLogWSockLockMon;

		private object FileLogErrorLockMon;

		/// <summary>
		/// Six timers. Their Elapsed handlers run on pool threads by default, and if a handler runs
		/// longer than the interval, the next Elapsed can start while it is still running.
		/// </summary>
		private System.Timers.Timer ResponseTimer;

		private System.Timers.Timer WebRequestTimer;

		private System.Timers.Timer WebSendTimer;

		private System.Timers.Timer WinsockResponseTimer;

		private System.Timers.Timer ReplyTimer;

		private System.Timers.Timer HeartBeatTimer;

		/// <summary>
		/// Running totals as int; in C#'s default unchecked arithmetic they wrap to negative values
		/// past 2,147,483,647.
		/// </summary>
		private int StatsQueries;

		private int StatsResults;

		private int StatsErrors;

		private string StatusReturned;

		/// <summary>
		/// Kept as long, so these can count well past the int limit of the totals above.
		/// </summary>
		private long StatusTally;

		private long RequestsPending;

		/// <summary>
		/// Response-time figures kept per category as maximum, minimum and current; every int field
		/// starts at 0 until assigned.
		/// </summary>
		private int NAMaxTime;

		private int NAMinTime;

		private int NACurrentTime;

		private int NCICMaxTime;

		private int NCICMinTime;

		private int NCICCurrentTime;

		private int WantedMaxTime;

		private int WantedMinTime;

		private int WantedCurrentTime;

		private int DMVMaxTime;

		private int DMVMinTime;

		private int DMVCurrentTime;

		private OBSANOService.OBSANOService MyOBSANOServiceLive;

		private clsZALVERO_PerformanceCounter PerfMon;

		/// <summary>
		/// A non-generic Hashtable keyed by object. It supports one writer alongside concurrent
		/// readers, but not several writers at once.
		/// </summary>
		private Hashtable QueryElapsedTimes;

		private DateTime LastPurgeTime;

		/// <summary>
		/// Of the two ValXML fields, only this one carries AccessedThroughProperty;
		/// oValXMLPollRequest is a plain field.
		/// </summary>
		[AccessedThroughProperty("oValXML")]
		private ValXML _oValXML;

		private ValXML oValXMLPollRequest;

		/// <summary>
		/// Windows Forms controls may only be touched from the thread that created them. These
		/// fields hold delegates of the kinds that Control.Invoke or BeginInvoke can carry from
		/// timer threads back to that thread.
		/// </summary>
		private UpdateStatusDelegate ThreadSafeStatusDelegate;

		private ShowTextDelegate ThreadSafeShowTextDelegate;

		private UpdateZALVEROConnectionDelegate ThreadSafeZALVEROConnectionDelegate;

		private UpdateNAStatusDelegate ThreadSafeUpdateNAStatus;

		private UpdateNCICStatusDelegate ThreadSafeUpdateNCICStatus;

		private UpdateWantedStatusDelegate ThreadSafeUpdateWantedStatus;

		private UpdateDMVStatusDelegate ThreadSafeUpdateDMVStatus;

		private UpdatePerfCountDelegate ThreadSafeUpdatePerfCount;

		private UpdatePollIntervalDelegate ThreadSafeUpdatePollInterval;

		/// <summary>
		/// The fields marked SpecialName are named by the runtime pattern rather than by hand, and
		/// the ones below pair with StaticLocalInitFlag guards.
		/// </summary>
		[SpecialName]
		private string staticString1;

		[SpecialName]
		private int staticInt1;

		[SpecialName]
		private int staticInt2;

		[SpecialName]
		private string staticString2;

		[SpecialName]
		private string staticString3;

		/// <summary>
		/// StaticLocalInitFlag is the Visual Basic runtime's guard for a one-time initializer. Its
		/// State is checked under a lock on the flag, so the initializer runs once even when
		/// several threads reach it.
		/// </summary>
		[SpecialName]
		private StaticLocalInitFlag staticInitFlag1;

		[SpecialName]
		private string staticString4;

		[SpecialName]
		private StaticLocalInitFlag staticInitFlag2;

		[SpecialName]
		private StaticLocalInitFlag staticInitFlag3;

		/// <summary>
		/// The debugger steps over this method because of DebuggerNonUserCode. Dispose() calls it
		/// with disposing true and the finalizer path calls it with false; in the false case other
		/// managed objects may already be finalized, so components is touched only when disposing
		/// is true.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Called last and on every path, so Form still releases its handle and child controls
			// when components is null or disposing is false.
			base.Dispose(disposing);
		}
	}
}
