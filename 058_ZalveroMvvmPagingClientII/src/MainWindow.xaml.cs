/*
 * Runs a WPF paging client that sits in the notification area. It keeps a framed XML TCP link to a
 * console and a UDP listener for alarm-interface messages, and turns incoming NewCall and NewPage
 * messages into page requests for the view model. SetupListenerTCP opens both sockets. TCP data
 * arrives through the event board subscription and UDP data through WaitForAlarmMessages, and both
 * feed ProcessMessages. A 20-second heartbeat timer sends heartbeats and, after long silence,
 * greys the status bar and reopens the sockets, while two retry timers re-run setup or re-arm the
 * UDP receive. Many methods use the static localViewModel, so DataContext must be set before the
 * sockets start.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.Interfaces;

using Zalvero.Mvvm.Paging.ClientII.HelperClasses;
using Zalvero.Mvvm.Paging.ClientII.ViewModels;
using Zalvero.DataModel.Message;
using Zalvero.Business.Message;

using Zalvero.DataModel.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using WinForms = System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace Zalvero.Mvvm.Paging.ClientII
{
    public partial class MainWindow : Window, IEventBoardSubscriber
    {
        /// <summary>
        /// Trace output goes to whatever listeners the application configuration attaches to the
        /// source named here; every status and error path in this window logs through it.
        /// </summary>
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);  // used for logging  *229

        const int cPagingConsoleRxPort = 9998;     // This is hardCoded as a backup if it is not in the command line
        const int cPagingAlarmIntRxPort = 9997;     // This is hardCoded as a backup if it is not in the command line
        /// <summary>
        /// SetupListenerTCP overwrites this from the ConsolePort argument on every call; a
        /// non-numeric value makes Convert.ToInt32 throw into the setup's general catch, and the
        /// port keeps its previous value because the assignment never happens.
        /// </summary>
        int consolePort = cPagingConsoleRxPort;    // This is set by command line, it defaults to this (9998), but it can be set to another value by the .bat command line
        /// <summary>
        /// Read the same way from AlarmPort and used, together with clientIP, as the local endpoint
        /// the UDP alarm socket binds to.
        /// </summary>
        int alarmPort = cPagingAlarmIntRxPort;     // This is set by command line, it defaults to this (9997), but it can be set to another value by the .bat command line

        /// <summary>
        /// Used twice: as the address the TCP client connects to and as the local address the UDP
        /// alarm socket binds to, so it must parse as an IP address or IPAddress.Parse throws into
        /// the setup's general catch.
        /// </summary>
        string clientIP = string.Empty;    // This is set by command line; the ClientIP value carries both IP and port, but we extract those from ClientIP and only store the IP here
        /// <summary>
        /// Appended to every outgoing frame, handed to the TCP client as its EndOfText marker, and
        /// removed from incoming text in ProcessMessages; only the constructor sets it, so it is
        /// empty until construction reaches that point.
        /// </summary>
        string msgEndDelimiter = string.Empty;     // This is "CMI\u0003", i.e., 'C', 'M', 'I', (ASCII-3)
        /// <summary>
        /// Paired with msgEndDelimiter: prefixed to outgoing frames, set as the TCP client's
        /// StartOfText, and removed from incoming text before XML parsing. The constructor builds
        /// it from control character 2 followed by the letters ZALVERO.
        /// </summary>
        string msgStartDelimiter = string.Empty;   // This is "\u0002ZALVERO", i.e., (ASCII-2), 'I', 'M', 'C'
        IPEndPoint consoleReceiveEndpoint = null;
        /// <summary>
        /// Starts as the local endpoint for the UDP socket; EndReceive in WaitForAlarmMessages then
        /// overwrites it by reference with the sender's endpoint of each datagram received.
        /// </summary>
        IPEndPoint alarmIntReceiveEndpoint = null;
        /// <summary>
        /// Replaced on every SetupListenerTCP call: the old client is disconnected if connected,
        /// closed and dropped before a new one is created, so heartbeats and contact lists go
        /// through the newest instance.
        /// </summary>
        QuaveVik.Zalvero.State.Generic.AsyncTcpClient.TcpClient consoleSocket = null;
        /// <summary>
        /// Created by SetupListenerTCP and re-armed after each datagram by WaitForAlarmMessages or,
        /// after a receive error, by the alarm retry timer.
        /// </summary>
        UdpClient alarmIntSocket = null;

        /// <summary>
        /// Event board this window subscribes to in the constructor and passes to each new TCP
        /// client; connect, data, sent and error events posted to it reach EventBoard_EventPosted.
        /// </summary>
        EventBoard _eventBoard = null;

        /// <summary>
        /// Supplies data file paths, the current system and the context for MessageBusiness when
        /// logging NewCall pages, reading settings and applying auto-page rules; only the property
        /// assigns it, so it must be set before those paths run.
        /// </summary>
        QuasaLin _quasaLin;    // This is to pass along from the parent class to this child class

        #region Timers (declared)
        /// <summary>
        /// Five-second retry for SetupListenerTCP: enabled by setup on a console socket or general
        /// error and by its own handler when an exception escapes; the handler disables it first,
        /// so each elapse makes one attempt.
        /// </summary>
        private Timer retryConsoleSocketResetTimer = new Timer(5000);
        /// <summary>
        /// Six-minute (360000 ms) retry that re-arms the UDP BeginReceive after an alarm receive
        /// failure; its handler disables it and does not turn it back on when the re-arm fails.
        /// </summary>
        private Timer retryAlarmBeginReceiveTimer = new Timer(360000);
        /// <summary>
        /// Twenty-second tick driving heartbeat sends and loss checks; it starts only through
        /// ResetHeartBeatTimer, when the TCP client connects or a message is processed, and stops
        /// when the client reports a disconnect.
        /// </summary>
        private Timer heartbeatTimer = new Timer(20000);
        #endregion Timers (declared)

        #region Public Variables
        public QuasaLin QuasaLin
        {
            get { return _quasaLin; }
            set { _quasaLin = value; }
        }   // This must match to what the parent call has (which will be calling this child class but passing itself, and thus its QuasaLin)

        public static ManualResetEvent allDone = new ManualResetEvent(false);
        /// <summary>
        /// Static, so it is shared by every window of this type; assigned in OnDataContextChanged
        /// and dereferenced without null checks by the socket, heartbeat and status methods, which
        /// throw until a DataContext of type MainWindowViewModel is set.
        /// </summary>
        public static MainWindowViewModel localViewModel = null;
        #endregion Public Variables

        #region Private/Protected Variables
        /// <summary>
        /// Only ResetHeartBeatTimer updates this, whenever a parsed message or a connect event
        /// arrives; because that same call is what starts the heartbeat timer, the timer never
        /// compares against the MinValue default.
        /// </summary>
        DateTime lastHeartbeatReceivedTime = DateTime.MinValue;
        /// <summary>
        /// Starting at MinValue makes the first heartbeat tick send, since the gap from MinValue is
        /// far above 40 seconds.
        /// </summary>
        DateTime lastHeartbeatSentTime = DateTime.MinValue;
        DateTime lastBeginReceiveTime = DateTime.MinValue;
        /// <summary>
        /// Written when the lost-communication text is shown; while it is later than
        /// lastHeartbeatReceivedTime that text is not written again, so it appears once per silence
        /// until a new message moves the received time past it.
        /// </summary>
        DateTime lastSocketResetTime = DateTime.MinValue;
        /// <summary>
        /// Created in the constructor and set to null when the window closes; OnWindowLoaded gives
        /// it its icon and UseNotify shows it.
        /// </summary>
        WinForms.NotifyIcon notifyIcon = null;
        WinForms.ContextMenuStrip contextMenuStrip = null;
        /// <summary>
        /// Resource manager over the project's Resources class; OnWindowLoaded reads the tray icon
        /// from it by name.
        /// </summary>
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(Zalvero.Mvvm.Paging.ClientII.Properties.Resources));
        #endregion Private/Protected Variables

        /// <summary>
        /// Only logs the exception message and the IsTerminating flag; returning from it does not
        /// keep the runtime alive. The cast assumes the thrown object is an Exception.
        /// </summary>
        protected void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Unhandled exception caught", e.Message, "Runtime terminating", args.IsTerminating);
        }   // End   protected void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)

        // Constructor
        public MainWindow()
        {
            string currentDllPath = AppDomain.CurrentDomain.BaseDirectory;
            WriteItSpecial("Constructor", string.Format("Starting"));

            TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}", "Info Message", "Starting Paging.ClientII");

            InitializeComponent();

            notifyIcon = new WinForms.NotifyIcon();
            contextMenuStrip = new WinForms.ContextMenuStrip();

            // The event board must exist before SetupListenerTCP, which hands it to each new TCP
            // client; subscribing this window routes that client's events to
            // EventBoard_EventPosted.
            _eventBoard = new EventBoard();
            _eventBoard.AddSubscriber(this);

            // The delimiters are fixed here, before any socket exists, because SetupListenerTCP
            // copies them into each TCP client as its start and end markers and every send wraps
            // its XML in them.
            msgEndDelimiter = "CMI" + Convert.ToChar(3);
            msgStartDelimiter = Convert.ToChar(2) + "ZALVERO";

            // Loaded triggers OnWindowLoaded, which opens the sockets; OnDataContextChanged
            // captures the view model those later steps dereference.
            DataContextChanged += OnDataContextChanged;
            Loaded += OnWindowLoaded;
            Closed += OnWindowClosed;
            notifyIcon.DoubleClick += OnNotifyDoubleClick;

            // All three timers are wired here but left disabled; heartbeatTimer starts on the
            // first connect or message, and the two retry timers only after a failure.
            retryConsoleSocketResetTimer.Elapsed += retryConsoleSocketResetTimer_Elapsed;
            retryAlarmBeginReceiveTimer.Elapsed += retryAlarmBeginReceiveTimer_Elapsed;
            heartbeatTimer.Elapsed += new ElapsedEventHandler(heartbeatTimer_Elapsed);

            // AutoReset keeps the 20-second tick repeating; overlapping ticks are dropped by the
            // inHeartbeatTimerEventHandler flag.
            heartbeatTimer.AutoReset = true;

            // The window starts hidden; a double-click on the tray icon or an incoming page that
            // is not an automatic Ping test makes it visible.
            Hide();

            TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}", "Info Message", "Paging.ClientII - finished initializing");

            WriteItSpecial("Constructor", string.Format("Completed"));
        }   // End   public MainWindow()

        /// <summary>
        /// Re-entrancy flag for heartbeatTimer_Elapsed: System.Timers.Timer can raise Elapsed on
        /// another pool thread while a previous handler is still running, for example during a slow
        /// SetupListenerTCP, and such a tick returns at once. Being static, it is shared by every
        /// MainWindow.
        /// </summary>
        private static Boolean inHeartbeatTimerEventHandler = false;

        /// <summary>
        /// Worked timeline with the last message at time T: ticks up to T+80 only send heartbeats;
        /// after T+80 the bar turns gray and reads Checking console communication; the first tick
        /// after T+180 writes the lost-communication text once; every tick after T+190 reopens both
        /// sockets through SetupListenerTCP. A new message moves T and ends the sequence.
        /// </summary>
        private void heartbeatTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (inHeartbeatTimerEventHandler)
                return;

            inHeartbeatTimerEventHandler = true;
            try
            {
                // If we haven't sent a heartbeat in the last 40 seconds, then send one.
                if (Math.Abs((DateTime.Now - lastHeartbeatSentTime).TotalMilliseconds) > Math.Abs(new TimeSpan(0, 0, 40).TotalMilliseconds))
                {
                    TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1} ({2} seconds since last heartbeat sent)", "Info Message", "Paging.ClientII sending heartbeat", (DateTime.Now - lastHeartbeatSentTime));
                    // If SendMessage throws, lastHeartbeatSentTime is not updated, so the next
                    // tick tries to send again; the finally block still clears the re-entrancy
                    // flag.
                    SendHeartbeatToConsole(); //***NOTE: replaced with two-way socket
                    lastHeartbeatSentTime = DateTime.Now;
                }

                // If we don't receive a heartbeat within 80 secs (2 - 40 second intervals), then the polling listening thread is likely dead.  Restart it.
                if (Math.Abs((DateTime.Now - lastHeartbeatReceivedTime).TotalMilliseconds) > Math.Abs(new TimeSpan(0, 0, 80).TotalMilliseconds))
                {
                    // Gray marks a link silent for over 80 seconds; the next heartbeat's Lavender
                    // or LightGreen replaces it.
                    localViewModel.StatusBarBackground = Brushes.Gray;

                    if (Math.Abs((DateTime.Now - lastHeartbeatReceivedTime).TotalMilliseconds) > Math.Abs(new TimeSpan(0, 0, 180).TotalMilliseconds))
                    {
                        if (lastSocketResetTime <= lastHeartbeatReceivedTime)
                        {
                            lastSocketResetTime = DateTime.Now;
                            UpdatePrimaryStatusInStatusBar("Lost console communication.  Click File>Exit so Console can restart paging.  (Last message:" +
                                lastHeartbeatReceivedTime + " Now:" + DateTime.Now + ")");
                        }
                    }

                    // Restart the socket if we've missed several heartbeats (after 190 seconds, restart it on every tick), after a console restart this should finally connect
                    if (Math.Abs((DateTime.Now - lastHeartbeatReceivedTime).TotalMilliseconds) > Math.Abs(new TimeSpan(0, 0, 190).TotalMilliseconds))
                    {
                        // SetupListenerTCP tears down and recreates the TCP client on each call,
                        // so from 190 seconds of silence on, a reconnect is tried every 20-second
                        // tick until a message or connect event resets the clock.
                        SetupListenerTCP();
                    }
                    else
                    {
                        // Between 80 and 190 seconds of silence, each tick writes this status
                        // instead of reconnecting.
                        UpdatePrimaryStatusInStatusBar("Checking console communication");
                    }
                }
            }   // End   try
            finally
            {
                inHeartbeatTimerEventHandler = false;
            }
        }   // End   private void heartbeatTimer_Elapsed(object sender, ElapsedEventArgs e)

        /// <summary>
        /// Replaces the text before the last ' &gt;&gt; ' and refreshes the time stamp; the added '
        /// &gt;&gt; ' prefix guarantees at least two parts even when the bar has no separator.
        /// Example: 'Ready &gt;&gt;  (ConsoleIP=a, ...) DT: old' splits into '', 'Ready' and '
        /// (ConsoleIP=a, ...) DT: old'; cutting the last part before 'DT: ' gives ' (ConsoleIP=a,
        /// ...) ', and the result is the new status, ' &gt;&gt; ', that part, 'DT: ' and the
        /// current time.
        /// </summary>
        private void UpdatePrimaryStatusInStatusBar(string newPrimaryStatus)
        {
            string[] curText = (@" >> " + localViewModel.StatusBarText).Split(new string[] { @" >> " }, StringSplitOptions.None);
            string oboText = curText[curText.Length - 1];
            // A last part without 'DT: ' makes IndexOf return -1 and Substring throw, so the
            // status texts written elsewhere in this window keep a 'DT: ' time stamp at the end.
            oboText = oboText.Substring(0, oboText.IndexOf("DT: "));
            localViewModel.StatusBarText = newPrimaryStatus + @" >> " + oboText + "DT: " + DateTime.Now.ToString();

        }   // End   private void UpdatePrimaryStatusInStatusBar(string newPrimaryStatus)

        /// <summary>
        /// Wraps the heartbeat XML in the same start and end delimiters that every outgoing message
        /// uses.
        /// </summary>
        private void SendHeartbeatToConsole()
        {
            string x = GetHeartbeatXmlString();
            consoleSocket.SendMessage(msgStartDelimiter + x + msgEndDelimiter);     // Send new socket message          //***NOTE: replaced with two-way socket
        }   // End   private void SendHeartbeatToConsole()

        /// <summary>
        /// Builds an indented document whose ZalveroPager root holds MessageType elements set to
        /// Heartbeat, matching the root and MessageType path that ProcessMessages reads on incoming
        /// messages. The writer targets a StringWriter, so the XML declaration it emits names
        /// UTF-16 as the encoding.
        /// </summary>
        public string GetHeartbeatXmlString()
        {
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(stringWriter);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 4;

            xw.WriteStartDocument();
            xw.WriteStartElement("ZalveroPager");
            xw.WriteElementString("MessageType", "Heartbeat");   // Write "heartbeat" if we are a hearbeat
            xw.WriteElementString("MessageType", "Heartbeat");   // Write "heartbeat" if we are a hearbeat
            xw.WriteEndElement();
            xw.WriteEndDocument();
            // Flush and Close push all buffered output into the StringWriter before ToString reads
            // it; reading earlier could miss the closing tags.
            xw.Flush();
            xw.Close();
            stringWriter.Flush();

            return stringWriter.ToString();
        }   // End   GetHeartbeatXmlString()

        #region Window Loaded/Closing
        /// <summary>
        /// Cancelling the close and hiding keeps the process and its sockets alive behind the tray
        /// icon; shutdown happens through other paths, such as the Cancel button in OnWindowLoaded.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Hiding the tray icon before dropping the reference removes it from the notification
        /// area; notifyIcon is null from here on.
        /// </summary>
        void OnWindowClosed(object sender, EventArgs e)
        {
            notifyIcon.Visible = false;
            notifyIcon = null;
        }

        /// <summary>
        /// Brings the window up and passes the page to the view model. The condition reduces to
        /// showing the window unless the page is an automatic Ping test: Ping with
        /// IsSituationAutomatic true stays hidden, while Ping with it false, or any other type, is
        /// shown and activated. A null argument does nothing. Callers on other threads reach it
        /// through Dispatcher.Invoke because it sets window properties.
        /// </summary>
        protected void SendPageFromConsole(NewPageParameters newPageParams)
        {
            if (newPageParams != null)
            {
                if (newPageParams.AutomaticPageType != PagingAutoPageTestType.Ping || // do not turn on if testing and response is through the UI
                    (newPageParams.AutomaticPageType == PagingAutoPageTestType.Ping && !newPageParams.IsSituationAutomatic))
                {
                    Visibility = Visibility.Visible;
                    WindowState = WindowState.Normal;
                    Activate();
                }

                localViewModel.SendPageFromConsole(newPageParams);
            }
        }

        /// <summary>
        /// Captures the view model into the static field; if contacts finished loading after the
        /// console had already asked for them, so that consoleRequestedContactList is true, the
        /// deferred list is sent now. A non-null DataContext of another type makes the cast throw.
        /// </summary>
        protected void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                localViewModel = (MainWindowViewModel)DataContext;

                if (localViewModel.contactsAndGroupsLoaded && localViewModel.consoleRequestedContactList)
                {
                    WriteItSpecial("OnDataContextChanged", "Before Method SendContactListToConsole");
                    SendContactListToConsole();
                }
            }
        }   // ENd   protected void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)

        /// <summary>
        /// Opens the tray icon and the sockets, looping until setup returns normally or the user
        /// cancels. Only exceptions that escape SetupListenerTCP reach the catch, since that method
        /// traps socket and general errors itself and arms its own retries. Retry repeats the whole
        /// sequence; Cancel shuts the application down with exit code 0.
        /// </summary>
        protected void OnWindowLoaded(object sender, EventArgs e)
        {
            // The trace call is wrapped so that a failing listener cannot stop the window from
            // loading.
            try
            {
                TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}", "Info Message", "Paging.ClientII - OnWindowLoaded()");    //*229
            }
            catch
            {
            }

            WriteItSpecial("OnWindowLoaded", string.Format("Starting"));

            Boolean letsContinue = true;
            while (letsContinue == true)
            {
                try
                {
                    // The icon is looked up by resource name; if the lookup or the cast to Icon
                    // throws, control lands in the retry prompt below.
                    notifyIcon.Icon = (System.Drawing.Icon)resources.GetObject("PHONE14"); 
                    UseNotify();
                    SetupListenerTCP();
                    letsContinue = false;
                }
                catch (Exception genEx)
                {
                    WinForms.DialogResult retryCancel = WinForms.DialogResult.None;

                    // The prompt wording is chosen by searching the full exception text, which
                    // includes inner exceptions and the stack trace, for 'network error'.
                    if (genEx.ToString().Contains("network error"))
                    {
                        retryCancel = WinForms.MessageBox.Show("Paging Client had a" +
                            " network communication problem.",
                            "Setting up Paging Client",
                            WinForms.MessageBoxButtons.RetryCancel);
                    }
                    else
                    {
                        retryCancel = WinForms.MessageBox.Show("Paging Client had a problem" +
                        " setting up connection for paging.",
                        "Setting up Paging Client",
                        WinForms.MessageBoxButtons.RetryCancel);
                    }

                    if (retryCancel == WinForms.DialogResult.Cancel)
                    {
                        letsContinue = false;   // Exit the while loop
                        // Shutdown is requested while letsContinue is already false, so the loop
                        // exits and the method returns normally.
                        System.Windows.Application.Current.Shutdown(0);
                    }
                }   // End   catch (Exception genEx)
            }   // End   while (letsContinue == true)

            WriteItSpecial("OnWindowLoaded", string.Format("Completed"));
        }   // ENd   protected void OnWindowLoaded(object sender, EventArgs e)
        #endregion

        /// <summary>
        /// Restores the hidden window from the tray icon.
        /// </summary>
        protected void OnNotifyDoubleClick(object sender, EventArgs e)
        {
            Show();
            WindowState = WindowState.Normal;
        }

        #region Get Workstation Name (within Citrix)
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        private struct WTS_SESSION_INFO
        {
            public Int32 iSessionID;
            [MarshalAs(UnmanagedType.LPStr)]
            public String sWinsWorkstationName;
            public WTS_CONNECTSTATE_CLASS oState;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct WTS_CLIENT_DISPLAY
        {
            public Int32 iHorizontalResolution;
            public Int32 iVerticalResolution;
            public Int32 iColorDepth;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WTS_CLIENT_ADDRESS
        {
            public Int32 iAddressFamily;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Byte[] bAddress;
        }

        /// <summary>
        /// Member order sets the numeric values passed straight to WTSQuerySessionInformation, so
        /// members must not be reordered or inserted.
        /// </summary>
        public enum WTS_INFO_CLASS
        {
            WTSInitialProgram,
            WTSApplicationName,
            WTSWorkingDirectory,
            WTSOEMId,
            WTSSessionId,
            WTSUserName,
            WTSWinStationName,
            WTSDomainName,
            WTSConnectState,
            WTSClientBuildNumber,
            WTSClientName,
            WTSClientDirectory,
            WTSClientProductId,
            WTSClientHardwareId,
            WTSClientAddress,
            WTSClientDisplay,
            WTSClientProtocolType,
            WTSIdleTime,
            WTSLogonTime,
            WTSIncomingBytes,
            WTSOutgoingBytes,
            WTSIncomingFrames,
            WTSOutgoingFrames,
            WTSClientInfo,
            WTSSessionInfo,
            WTSConfigInfo,
            WTSValidationInfo,
            WTSSessionAddressV4,
            WTSIsRemoteSession
        }

        /// <summary>
        /// Numeric values follow declaration order and must stay aligned with the native connection
        /// states.
        /// </summary>
        public enum WTS_CONNECTSTATE_CLASS
        {
            WTSActive,
            WTSConnected,
            WTSConnectQuery,
            WTSShadow,
            WTSDisconnected,
            WTSIdle,
            WTSListen,
            WTSReset,
            WTSDown,
            WTSInit
        }

        [DllImport("kernel32.dll")]
        static extern bool ProcessIdToSessionId(uint dwProcessId, out uint pSessionId);

        [DllImport("wtsapi32.dll")]
        private static extern Int32 WTSEnumerateSessions(
            IntPtr pServer,
            [MarshalAs(UnmanagedType.U4)] Int32 iReserved,
            [MarshalAs(UnmanagedType.U4)] Int32 iVersion,
            ref IntPtr pSessionInfo,
            [MarshalAs(UnmanagedType.U4)] ref Int32 iCount
        );

        /// <summary>
        /// The native call allocates the result buffer; every successful call must be followed by
        /// WTSFreeMemory, which QuerySessionInfo does in its finally block.
        /// </summary>
        [DllImport("Wtsapi32.dll")]
        public static extern bool WTSQuerySessionInformation(
             System.IntPtr pServer,
             int iSessionID,
             WTS_INFO_CLASS oInfoClass,
             out System.IntPtr pBuffer,
             out uint iBytesReturned);

        [DllImport("wtsapi32.dll")]
        static extern void WTSFreeMemory(IntPtr pMemory);

        /// <summary>
        /// Reads the session's client protocol type as a 16-bit value and returns true only when it
        /// equals 1; console sessions read 0 and RDP sessions 2. A failed query yields the default
        /// 0, so it returns false.
        /// </summary>
        public Boolean IsCitrixSession(UInt32 sessionID)
        {
            IntPtr sessionPtr = IntPtr.Zero; // (IntPtr.Zero -> this server), that is intended to hold a handle to a server. 
            short sessionType = QuerySessionInfo<short>(sessionPtr, (int)sessionID, WTS_INFO_CLASS.WTSClientProtocolType);

            TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}", "Info Message", "IsCitrixSession - sessionType=" + sessionType.ToString());
            if (sessionType == 1)
            { return true; }
            else
            { return false; }
        }   // End   public Boolean IsCitrixSession(UInt32 sessionID)

        /// <summary>
        /// Returns null if the session check is true but CLIENTNAME is not set in this process's
        /// environment.
        /// </summary>
        public string GetWorkstationName(UInt32 sessionID)
        {
            string thisWorkstation = IsCitrixSession(sessionID) ?
                Environment.GetEnvironmentVariable("CLIENTNAME") :  // Citrix has this environment variable set if "ICA Sessions" are used
                Environment.MachineName;    // Gets the local computer's net-bios name

            return thisWorkstation;
        }   // End   public string GetWorkstationName(UInt32 sessionID)

        /// <summary>
        /// Reads one session value of type T from the native buffer. Enum types are read as their
        /// underlying integer type and then cast; other types are marshalled directly. The buffer
        /// is freed in finally even if marshalling throws. A failed query returns default(T) rather
        /// than throwing, so callers cannot tell a failure from a zero value.
        /// </summary>
        private static T QuerySessionInfo<T>(IntPtr hServer, Int32 sessionId, WTS_INFO_CLASS wtsInfoClass)
        {
            IntPtr buffer = IntPtr.Zero;
            uint count;
            if (WTSQuerySessionInformation(hServer, sessionId, wtsInfoClass, out buffer, out count))
            {
                try
                {
                    if (typeof(T).IsEnum)
                    {
                        Type underlyingType = Enum.GetUnderlyingType(typeof(T));
                        return (T)Marshal.PtrToStructure(buffer, underlyingType);
                    }
                    else
                        return (T)Marshal.PtrToStructure(buffer, typeof(T));
                }
                finally
                {
                    WTSFreeMemory(buffer);
                    buffer = IntPtr.Zero;
                }
            }
            else
            {
                return default(T);
            }
        }   // End   QuerySessionInfo
        #endregion Get Workstation Name (within Citrix)

        #region Set
        /// <summary>
        /// Rebuilds both listeners in a fixed order: apply command-line overrides, reset the status
        /// bar, replace the TCP client and connect, bind the UDP socket, then start the UDP
        /// receive. A TCP socket error arms the five-second retry and paints the bar Cornsilk; any
        /// other error in the first stages does the same through the general catch. A failed UDP
        /// receive start arms the six-minute alarm retry instead. Called from OnWindowLoaded, the
        /// console retry timer and the heartbeat loss path.
        /// </summary>
        protected void SetupListenerTCP()
        {
            WriteItSpecial("SetupListenerTCP***", string.Format("Starting"));

            string thisSessionId = string.Empty;
            IntPtr ppSessionInfo = IntPtr.Zero;
            IntPtr server = IntPtr.Zero;    // This is NOT the workstation name; IntPtr.Zero means "no server"
            IntPtr remoteUserName = IntPtr.Zero;
            string netBiosWksName = string.Empty;

            // The linker time stamp of this assembly is only written into the trace lines below.
            DateTime linkerTime = Utils.GetLinkerDateTime(Assembly.GetExecutingAssembly(), null);

            TS.TraceEvent(TraceEventType.Information, 1, "{0}:[{1}] {2}", "Info Message", linkerTime, "Paging.ClientII - SetupListenerTCP() ... starting");

            try
            {
                // Empty command-line values leave the fields as they were, so repeated calls keep
                // earlier overrides or the defaults.
                if (!String.IsNullOrEmpty(App.CommandLine.ClientIP))
                {
                    clientIP = App.CommandLine.ClientIP;
                }
                if (!String.IsNullOrEmpty(App.CommandLine.PagingPort))
                {
                    //"PagingPort" has been deprecated, instead, use "ConsolePort"
                }
                if (!String.IsNullOrEmpty(App.CommandLine.ConsolePort))
                {
                    consolePort = Convert.ToInt32(App.CommandLine.ConsolePort);
                }
                if (!String.IsNullOrEmpty(App.CommandLine.AlarmPort))
                {
                    alarmPort = Convert.ToInt32(App.CommandLine.AlarmPort);
                }

                // The status texts written here end with 'DT: ' and a time, which
                // UpdatePrimaryStatusInStatusBar and the heartbeat spinner cut at. The values
                // shown come straight from the command line, not from the parsed fields.
                localViewModel.StatusBarText = string.Format(" (ConsoleIP={1}, ConsolePort={2}, AlarmPort={3}, Workstation={4}, SessionID={5}, Citrix={6}) DT: {0}",
                        DateTime.Now.ToString(), App.CommandLine.ClientIP, App.CommandLine.ConsolePort, App.CommandLine.AlarmPort,
                        App.CommandLine.WorkstationName, App.CommandLine.SessionID, App.CommandLine.Citrix);

                #region ConsoleSocket, the listening socket that we've created for Console to communicate with us
                try
                {
                    TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}", "Info Message", "Creating Socket to connect to IP-" + clientIP + " Port-" + consolePort.ToString());

                    // Close runs whether or not the old client was still connected; Disconnect is
                    // called only when it was.
                    if (consoleSocket != null)
                    {
                        if (consoleSocket.IsConnected)
                        {
                            consoleSocket.Disconnect(false);
                        }

                        consoleSocket.Close();
                        consoleSocket = null;
                    }

                    // Set the DataFormatType (in TcpClient) to "XML"
                    consoleSocket = new QuaveVik.Zalvero.State.Generic.AsyncTcpClient.TcpClient(QuaveVik.Zalvero.State.Generic.AsyncTcpClient.Enums.DataFormatType.Xml, _eventBoard);
                    consoleSocket.UseSendQueue = false;
                    consoleSocket.UseReceiveQueue = false;
                    consoleSocket.StartOfText = msgStartDelimiter;   //*229 Span messages with a STX (and ETX) on both sides
                    consoleSocket.EndOfText = msgEndDelimiter;
                    // A connect failure raised as SocketException goes to the catch below; other
                    // exception types fall through to the general catch further down, which also
                    // arms the retry.
                    consoleSocket.ConnectByIPAddress(clientIP, consolePort);
                    TS.TraceEvent(TraceEventType.Information, 1, "{0}:[{1}] {2}", "Info Message", linkerTime, "Socket Created for " + consoleSocket._clientSocket.LocalEndPoint.ToString() + " on " + consolePort.ToString());
                }   // End   try
                catch (SocketException sockEx)
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Socket Console Exception", sockEx.ToString());

                    retryConsoleSocketResetTimer.Enabled = true; // Try to fix after a console reboot. I.E. retry even if the error wasn't during a reset.

                    localViewModel.StatusBarText = string.Format("Not ready for Console messages.  (socket error)  >> (ConsoleIP={1}, ConsolePort={2}, AlarmPort={3}, Workstation={4}, SessionID={5}, Citrix={6}) DT: {0}",
                        DateTime.Now.ToString(), App.CommandLine.ClientIP, App.CommandLine.ConsolePort, App.CommandLine.AlarmPort,
                        App.CommandLine.WorkstationName, App.CommandLine.SessionID, App.CommandLine.Citrix);

                    localViewModel.StatusBarBackground = Brushes.Cornsilk;
                }   // End   catch (SocketException sockEx)

                // This runs after a caught TCP socket error too, and the status text written here
                // replaces the socket-error text from that catch whenever this point is reached.
                TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}", "Info Message", "Console Socket LocalEndPoint=" + consoleSocket._clientSocket.LocalEndPoint.ToString());
                localViewModel.StatusBarText = string.Format(" (ConsoleIP={1}, ConsolePort={2}, AlarmPort={3}, Workstation={4}, SessionID={5}, Citrix={6}) DT: {0}",
                    DateTime.Now.ToString(), App.CommandLine.ClientIP, App.CommandLine.ConsolePort, App.CommandLine.AlarmPort,
                        App.CommandLine.WorkstationName, App.CommandLine.SessionID, App.CommandLine.Citrix);
                #endregion ConsoleSocket, the listening socket that we've created for Console to communicate with us

                #region AlarmInterface (AI)
                try
                {
                    // IPAddress.Parse throws FormatException for a blank or malformed clientIP;
                    // that is not a SocketException, so it skips this catch and reaches the
                    // general catch, which arms the console retry.
                    System.Net.IPAddress cIP = System.Net.IPAddress.Parse(clientIP);
                    alarmIntReceiveEndpoint = new IPEndPoint(cIP, alarmPort);
                    // A port that cannot be bound raises SocketException, which is only logged;
                    // alarmIntSocket then keeps whatever value it had before.
                    alarmIntSocket = new UdpClient(alarmIntReceiveEndpoint);
                }   // End   try
                catch (SocketException sockEx)
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}: {1}", "alarmIntSocket Error Message", sockEx.ToString());
                }   // End   catch (SocketException sockEx)

                // Reaching here means both socket stages returned, even if the UDP bind was only
                // logged, so the bar turns Lavender and reads ready.
                localViewModel.StatusBarText = string.Format("Ready for Console messages. >> (ConsoleIP={1}, ConsolePort={2}, AlarmPort={3}, Workstation={4}, SessionID={5}, Citrix={6}) DT: {0}",
                   DateTime.Now.ToString(), App.CommandLine.ClientIP, App.CommandLine.ConsolePort, App.CommandLine.AlarmPort,
                   App.CommandLine.WorkstationName, App.CommandLine.SessionID, App.CommandLine.Citrix);

                localViewModel.StatusBarBackground = Brushes.Lavender;
                #endregion AlarmInterface (AI) UdpClient

            }   // ENd   try
            #region catch setup listener exceptions
            catch (Exception generalEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Setup Listener (General) Error", generalEx.ToString());
                localViewModel.StatusBarText = string.Format("Not ready for Console messages.  (general error) >> (ConsoleIP={1}, ConsolePort={2}, AlarmPort={3}, Workstation={4}, SessionID={5}, Citrix={6}) DT: {0}",
                        DateTime.Now.ToString(), App.CommandLine.ClientIP, App.CommandLine.ConsolePort, App.CommandLine.AlarmPort,
                        App.CommandLine.WorkstationName, App.CommandLine.SessionID, App.CommandLine.Citrix);
                localViewModel.StatusBarBackground = Brushes.Cornsilk;

                retryConsoleSocketResetTimer.Enabled = true;
            }   // End   catch (Exception generalEx)
            #endregion catch setup listener exceptions

            #region Begin Receive ... waiting for an AlarmIntMessage (UDP)
            try
            {
                // Runs even after the setup errors above; if alarmIntSocket is still null this
                // throws NullReferenceException, which the general catch turns into a six-minute
                // alarm retry.
                IAsyncResult res = alarmIntSocket.BeginReceive(new AsyncCallback(WaitForAlarmMessages), alarmIntSocket);
            }   // End   try
            catch (SocketException sockEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Setup *Alarm Interface* Listener (Socket) Error", sockEx.ToString());
                localViewModel.StatusBarText = string.Format("Ready for Console messages but retrying alarm interface (socket). >> (ConsoleIP={1}, ConsolePort={2}, AlarmPort={3}, Workstation={4}, SessionID={5}, Citrix={6}) DT: {0}",
                        DateTime.Now.ToString(), App.CommandLine.ClientIP, App.CommandLine.ConsolePort, App.CommandLine.AlarmPort,
                        App.CommandLine.WorkstationName, App.CommandLine.SessionID, App.CommandLine.Citrix);
                retryAlarmBeginReceiveTimer.Enabled = true;
            }
            catch (Exception generalEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Setup *Alarm Interface* Listener (General) Error", generalEx.ToString());
                localViewModel.StatusBarText = string.Format("Ready for Console messages but retrying alarm interface (general). >> (ConsoleIP={1}, ConsolePort={2}, AlarmPort={3}, Workstation={4}, SessionID={5}, Citrix={6}) DT: {0}",
                        DateTime.Now.ToString(), App.CommandLine.ClientIP, App.CommandLine.ConsolePort, App.CommandLine.AlarmPort,
                        App.CommandLine.WorkstationName, App.CommandLine.SessionID, App.CommandLine.Citrix);
                retryAlarmBeginReceiveTimer.Enabled = true;
            }
            #endregion Begin Receive ... waiting for an AlarmIntMessage (UDP)

            WriteItSpecial("SetupListenerTCP***", string.Format("Completed"));
        }   // End   protected void SetupListenerTCP()

        private void SaveLocalIpToWksSet(string consoleLocalEndpointIP, string consoleLocalEndpointPort)
        {
            // Write "LocalEndPt" to WksSet (for pinging of the Console); saves overwriting "App.CommandLine.ClientIP" in runtimeSettings)
            DateTime thisDateTime = DateTime.Now;
            string thisDate = string.Empty;
            string thisTime = string.Empty;

            string thisWorkstation = System.Net.Dns.GetHostName();  // http://http://msdn.microsoft.com/en-us/library/system.net.dns.gethostname.aspx 
            string thisAgencyCode = "";     // At least for 2013, MPS has no AgencyCode (although it has been marked as a "Mobile Client" so we COULD track and check for it)
            thisWorkstation = App.CommandLine.WorkstationName;

            TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}", "Info Message", "Writing WksSet record");

            WksSetDALC wksSetDALC = null;
            QuaveVik.Zalvero.Common.Objects.WksSet wksSet = null;

            try
            {
                wksSetDALC = new WksSetDALC(_quasaLin.DataFilePath(@"WKSSET"), " ", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, -1, " ");
                wksSet = new QuaveVik.Zalvero.Common.Objects.WksSet();

                wksSet.AgencyCode = thisAgencyCode;                 // AgencyCode
                wksSet.WorkstationName = thisWorkstation.ToString();                      // this may or may not be the computer name. For paging terminals it should for sure be different from the standard ws name
                wksSet.System = QuasaLin.CurrentSystem.ToString().ToUpper();       // SystemName (CAD, CMN, RMS, MPS)
                wksSet.SettingID = "LocalEndPt";            // SettingID         
                wksSet.SeqOrCode = "";                       // SeqOrCode

                if (wksSetDALC.Get(ref wksSet))
                {
                    string[] components = wksSet.VarPortion.Split('|');
                    if (components.Length >= 8)
                    {
                        components[7] = consoleLocalEndpointIP;
                    }
                    else
                    {
                        components = (wksSet.VarPortion + new string('|', 8 - components.Length) + consoleLocalEndpointIP).Split('|');
                    }
                    wksSet.VarPortion = string.Join("|", components);
                    wksSetDALC.Update(ref wksSet);

                    TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}", "Info Message", "Updated WksSet record");
                }

                TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1} = {2}", "Info Message", "WksSet record written", wksSet.tRecBuffer.Trim());
            }   // End   try
            catch (Exception genEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", genEx.ToString());
                WinForms.MessageBox.Show("Paging Client database error. See error log for details.", "Paging Client Error", WinForms.MessageBoxButtons.OK);
            }   // End   catch (Exception genEx)
            finally
            {
                if (wksSetDALC != null)
                    wksSetDALC.CloseFile();

                wksSet = null;
                wksSetDALC = null;
            }   // End   finally
        }   // End   private void SaveLocalIpToWksSet(string consoleLocalEndpointIP, string consoleLocalEndpointPort)
        #endregion

        #region ProcessMessages
        /// <summary>
        /// Records the arrival time used by the heartbeat loss checks and starts the 20-second
        /// heartbeat timer.
        /// </summary>
        private void ResetHeartBeatTimer()
        {
            lastHeartbeatReceivedTime = DateTime.Now;
            heartbeatTimer.Enabled = true;
        }

        /// <summary>
        /// Decodes the raw UDP datagram as ASCII, so any byte above 127 becomes '?', then hands the
        /// text to the string overload.
        /// </summary>
        private void ProcessMessages(byte[] messageData)
        {
            try
            {
                string UTFdatagram = System.Text.Encoding.ASCII.GetString(messageData);

                ProcessMessages(UTFdatagram);
            }   // End   try
            catch (Exception genEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:(Socket Error) {1}", "Error Message", genEx.ToString());
            }   // End   catch (Exception genEx)
        }   // End   private void ProcessMessages(byte[] messageData)

        /// <summary>
        /// Parses one framed XML message and acts on its MessageType: Heartbeat animates the status
        /// bar, RequestContactList pushes contacts, NewCall builds page parameters and runs the
        /// auto-page rules, and NewPage pages the listed officers. Unknown types still count as
        /// heartbeats because the timer reset runs before the switch. Any exception, such as
        /// malformed XML, a missing MessageType node or a missing required child, is logged and the
        /// message is dropped.
        /// </summary>
        private void ProcessMessages(string xmlDatagram)
        {
            try
            {
                // Both delimiters are removed anywhere in the text, not only at the ends, so a
                // payload containing them would be altered too.
                xmlDatagram = xmlDatagram.Replace(msgEndDelimiter, string.Empty);    //*229 This removes it if it was passed through
                xmlDatagram = xmlDatagram.Replace(msgStartDelimiter, string.Empty);  //*229 This removes it if it was passed through
                string messageType = string.Empty;
                XmlNode node = null;
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps LoadXml from fetching external DTDs or entities referenced
                // by the message.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlDatagram);
                node = xmlDoc.SelectSingleNode(@"//ZalveroPager/MessageType");
                messageType = node.InnerText;
                QuaveVik.Zalvero.Common.Objects.MsgPage thisMsgPage = new QuaveVik.Zalvero.Common.Objects.MsgPage();
                QuaveVik.Zalvero.Common.DataAccess.MsgPageDALC thisMsgPageDALC = new QuaveVik.Zalvero.Common.DataAccess.MsgPageDALC();
                string messageID = "";
                NewPageParameters newPageParams = new NewPageParameters();
                newPageParams.Recipients = new List<ContactForPages>();

                // Every message that parses and has a MessageType node counts as proof of life,
                // whatever its type, so the heartbeat loss path only trips on silence or
                // unparsable traffic.
                ResetHeartBeatTimer();
                string oboText = string.Empty;

                // Parse the datagram

                WriteItSpecial("Process Message", string.Format("MessageType={0}", messageType));


                switch (messageType)   //*191 changed from "if" to "switch" b/c VS/Wpf made the string "Heartbeat" the default and thus paging was sending
                //* heartbeats on all incoming messages.  It was fixed (on the Console side) along with this switch statement.
                {
                    case "Heartbeat":    // This is a simple heartbeat (it inherently reset the timer, above); cycle the activity indicator in the status bar
                        // Lavender marks a healthy link; comparing against the shared Brushes
                        // instance works because every path in this window assigns those same
                        // static brushes.
                        if (!(localViewModel.StatusBarBackground == Brushes.Lavender))
                        {
                            localViewModel.StatusBarBackground = Brushes.Lavender;
                        }

                        // These branches keep one copy of the configuration segment. With a
                        // separator, only the last segment is kept, and the configuration block is
                        // appended again if the text lacked it. Example: 'Ready >>
                        // (ConsoleIP=...) DT: x' contains 'ConsoleIP=', so it becomes '
                        // (ConsoleIP=...) DT: x', dropping the primary status.
                        if (localViewModel.StatusBarText.Contains(@" >> "))
                        {
                            string[] curText = localViewModel.StatusBarText.Split(new string[] { @" >> " }, StringSplitOptions.None);

                            if (!localViewModel.StatusBarText.Contains(@"ConsoleIP="))
                            {
                                localViewModel.StatusBarText = curText[curText.Length - 1] + " >> " + String.Format(" (ConsoleIP={1}, ConsolePort={2}, AlarmPort={3}, Workstation={4}, SessionID={5}, Citrix={6}) DT: {0}",
                                    DateTime.Now.ToString(), App.CommandLine.ClientIP, App.CommandLine.ConsolePort, App.CommandLine.AlarmPort,
                                    App.CommandLine.WorkstationName, App.CommandLine.SessionID, App.CommandLine.Citrix);
                            }
                            else
                            {
                                localViewModel.StatusBarText = curText[curText.Length - 1];
                            }
                        }
                        else
                        {
                            if (!localViewModel.StatusBarText.Contains(@"ConsoleIP="))
                            {
                                localViewModel.StatusBarText = localViewModel.StatusBarText + " >> " + String.Format(" (ConsoleIP={1}, ConsolePort={2}, AlarmPort={3}, Workstation={4}, SessionID={5}, Citrix={6}) DT: {0}",
                                        DateTime.Now.ToString(), App.CommandLine.ClientIP, App.CommandLine.ConsolePort, App.CommandLine.AlarmPort,
                                        App.CommandLine.WorkstationName, App.CommandLine.SessionID, App.CommandLine.Citrix);
                            }
                        }

                        // A four-frame spinner at the start of the text marks each heartbeat: {/}
                        // becomes {-}, {-} becomes {\}, {\} becomes {|}, and {|} wraps to {/},
                        // with the background alternating between Lavender and LightGreen. Text
                        // without a leading '{' gets {/} added and turns LightGreen. Each frame
                        // also cuts the text at 'DT: ' and appends the current time.
                        if (localViewModel.StatusBarText.StartsWith(@"{"))
                        {
                            // Substring(3) drops the old three-character frame before the new one
                            // is prefixed; text that starts with '{' but matches no frame is left
                            // unchanged.
                            if (localViewModel.StatusBarText.StartsWith(@"{/}"))
                            {
                                oboText = @"{-}" + localViewModel.StatusBarText.Substring(3);
                                oboText = oboText.Substring(0, oboText.IndexOf("DT: "));
                                oboText = oboText + "DT: " + DateTime.Now.ToString();
                                localViewModel.StatusBarText = oboText;
                                localViewModel.StatusBarBackground = Brushes.Lavender;
                            }
                            else if (localViewModel.StatusBarText.StartsWith(@"{-}"))
                            {
                                oboText = @"{\}" + localViewModel.StatusBarText.Substring(3);
                                oboText = oboText.Substring(0, oboText.IndexOf("DT: "));
                                oboText = oboText + "DT: " + DateTime.Now.ToString();
                                localViewModel.StatusBarText = oboText;
                                localViewModel.StatusBarBackground = Brushes.LightGreen;
                            }
                            else if (localViewModel.StatusBarText.StartsWith(@"{\}"))
                            {
                                oboText = @"{|}" + localViewModel.StatusBarText.Substring(3);
                                oboText = oboText.Substring(0, oboText.IndexOf("DT: "));
                                oboText = oboText + "DT: " + DateTime.Now.ToString();
                                localViewModel.StatusBarText = oboText;
                                localViewModel.StatusBarBackground = Brushes.Lavender;
                            }
                            else if (localViewModel.StatusBarText.StartsWith(@"{|}"))
                            {
                                oboText = @"{/}" + localViewModel.StatusBarText.Substring(3);
                                oboText = oboText.Substring(0, oboText.IndexOf("DT: "));
                                oboText = oboText + "DT: " + DateTime.Now.ToString();
                                localViewModel.StatusBarText = oboText;
                                localViewModel.StatusBarBackground = Brushes.LightGreen;
                            }
                        }
                        else
                        {
                            oboText = @"{/}" + localViewModel.StatusBarText;
                            oboText = oboText.Substring(0, oboText.IndexOf("DT: "));
                            oboText = oboText + "DT: " + DateTime.Now.ToString();
                            localViewModel.StatusBarText = oboText;
                            localViewModel.StatusBarBackground = Brushes.LightGreen;
                        }

                        break;

                    case "RequestContactList":
                        // Contact list requests are ignored when the Citrix command-line flag is
                        // set; otherwise the list is sent now, or deferred until contacts finish
                        // loading.
                        if (!App.CommandLine.Citrix)
                        {
                            UpdatePrimaryStatusInStatusBar("Console requesting Contact List");
                            localViewModel.StatusBarBackground = Brushes.LightYellow;

                            thisMsgPage = new QuaveVik.Zalvero.Common.Objects.MsgPage();
                            thisMsgPageDALC = new QuaveVik.Zalvero.Common.DataAccess.MsgPageDALC();

                            messageID = "<0 contactListRequest>";   // Used for record counting in .Post event, not part of the json message?

                            WriteItSpecial("ProcessMessage", "Received Contact List Request from Console");

                            // SocketPaging modifications (Console gets a pushed Contact List from Paging)
                            SendContactListToConsole();
                        }   // End   if (!App.CommandLine.Citrix)

                        break;

                    // Builds NewPageParameters from the NewPage and NewCallData children. Every
                    // child read here except FD must exist: a missing node gives a null reference,
                    // and the outer catch drops the whole message, including the logging and
                    // paging steps that follow.
                    case "NewCall":
                        thisMsgPage = new QuaveVik.Zalvero.Common.Objects.MsgPage();
                        thisMsgPageDALC = new QuaveVik.Zalvero.Common.DataAccess.MsgPageDALC();

                        messageID = "<0 call#>";   // Used for record counting in .Post event, not part of the json message?

                        // With the Citrix flag set, the arrival is logged to the MSGPAGE file
                        // before parsing. The ID is the call number, two underscores, a time stamp
                        // in format yyyyMMddhhmmssffff (hh is the 12-hour clock) and a trailing R.
                        // GetEqual looks up that ID, and InsertOrUpdate writes the record with
                        // type PCliRcv and the current date and time.
                        if (App.CommandLine.Citrix)
                        {
                            thisMsgPage = new QuaveVik.Zalvero.Common.Objects.MsgPage();
                            thisMsgPageDALC = new QuaveVik.Zalvero.Common.DataAccess.MsgPageDALC(_quasaLin.DataFilePath(@"MSGPAGE"), _quasaLin.LoggedInID, true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, -1, " ");

                            try
                            {
                                node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/CallNumber");
                                messageID = node.InnerText + "_" + String.Format(@"_{0:yyyyMMddhhmmssffff}", DateTime.Now) + "R";     // CallNumber
                                thisMsgPage.MessageID = messageID;
                                thisMsgPageDALC.GetEqual(ref thisMsgPage);
                                thisMsgPage.MessageID = messageID;
                                thisMsgPage.MessageType = "PCliRcv";
                                thisMsgPage.MsgCreateDate = DateTime.Now.ToString(@"yyyyMMdd");
                                thisMsgPage.MsgCreateTime = DateTime.Now.ToString(@"HHmm");
                                thisMsgPage.MsgCreateSeconds = DateTime.Now.ToString(@"ss");
                                thisMsgPageDALC.InsertOrUpdate(thisMsgPage);
                            }
                            catch (Exception genEx)
                            {
                                // A logging failure only updates the status bar; parsing and
                                // paging continue.
                                UpdatePrimaryStatusInStatusBar(@"Failed to log incoming call page - " + genEx.Message);
                            }   // End   catch (Exception genEx)
                        }   // End   if (App.CommandLine.Citrix)

                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewPage/PageID");
                        // new Guid throws on a malformed PageID, and DateTime.Parse uses the
                        // current culture, so a date in an unexpected format also drops the
                        // message.
                        newPageParams.PageID = new Guid(node.InnerText);
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewPage/DateTime");
                        newPageParams.OriginationDateTime = DateTime.Parse(node.InnerText);    // The Date the Console knew it needed a page
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewPage/OriginatorName");
                        newPageParams.Originator = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewPage/PerformAutoPageTest");
                        // The numeric test type maps as follows: 1 becomes a Ping test and 2 an
                        // Aid test, both marked as new calls; any other number, including 0, is an
                        // ordinary page with IsNewCall false. Non-numeric text makes
                        // Convert.ToInt32 throw and drops the message.
                        switch (Convert.ToInt32(node.InnerText))    // This is an ENUM from Cmn: PagingAutoPageTestType, and we add case statements here to set the .AutomaticPageType and .IsNewCall properties
                        {
                            case 1:     // Paging.PagingAutoPageTestType.PingPending
                                newPageParams.AutomaticPageType = PagingAutoPageTestType.Ping;
                                newPageParams.IsNewCall = true;  // solves logging issue for paging test pages (log as new call)
                                break;
                            case 2:     // Paging.PagingAutoPageTestType.AidPending
                                newPageParams.AutomaticPageType = PagingAutoPageTestType.Aid;
                                newPageParams.IsNewCall = true;  // solves logging issue for paging test pages (log as new call)
                                break;
                            default:
                                newPageParams.AutomaticPageType = PagingAutoPageTestType.NotDefined;
                                newPageParams.IsNewCall = false;    // solves logging issue where sometimes it was logging "NewMessages" as a newcall
                                break;
                        }   // End   switch (Convert.ToInt32(node.InnerText))
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/CallNumber");
                        newPageParams.CallNumber = node.InnerText;

                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/CallReason");
                        newPageParams.CallReason = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/CallReasonText");
                        newPageParams.CallReasonText = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/JurisdictionCode");
                        newPageParams.CallJurisdictionCode = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/JurisdictionText");
                        newPageParams.CallJurisdictionText = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/SiteNumber");
                        newPageParams.CallSiteNumber = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/SRA");
                        newPageParams.CallSra = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/FD");
                        // FD is the one optional child: when absent it becomes an empty string,
                        // which FormatNewCallMessage2 then leaves out of the page.
                        if (node != null)
                        {
                            newPageParams.CallFD = node.InnerText;
                        }
                        else
                        {
                            newPageParams.CallFD = "";
                        }
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/Address");
                        newPageParams.CallAddress = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/City");
                        newPageParams.CallCity = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/State");
                        newPageParams.CallState = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/Location");
                        newPageParams.CallLocation = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/ZipCode");
                        newPageParams.CallZipCode = node.InnerText;

                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/IncludeCallNumber");
                        newPageParams.IncludeCallNumber = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/IncludeCallLinks");
                        newPageParams.IncludeCallLinks = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewCallData/IncludeCallNarratives");
                        newPageParams.IncludeCallNarratives = node.InnerText;

                        #region Logging incoming Call to MsgPage
                        // Second Citrix log write, now with the parsed details: the originator as
                        // officer, a subject of the form '(IP:endpoint)reason@address', Y or N for
                        // new call in Filler and the full XML in VarPortion. The same messageID is
                        // used, so this write targets the record created above. The file is closed
                        // and both objects dropped in finally.
                        if (App.CommandLine.Citrix)
                        {
                            try
                            {
                                thisMsgPage.MessageID = messageID;
                                thisMsgPageDALC.GetEqual(ref thisMsgPage);
                                thisMsgPage.MessageID = messageID;
                                thisMsgPage.MessageType = "PCliRcv";
                                thisMsgPage.MsgCreateDate = DateTime.Now.ToString(@"yyyyMMdd");
                                thisMsgPage.MsgCreateTime = DateTime.Now.ToString(@"HHmm");
                                thisMsgPage.MsgCreateSeconds = DateTime.Now.ToString(@"ss");
                                thisMsgPage.OfficerID = newPageParams.Originator;
                                thisMsgPage.Subject = "(IP:" + ((consoleReceiveEndpoint != null) ? consoleReceiveEndpoint.ToString() : null) + ")" + newPageParams.CallReason + "@" + newPageParams.CallAddress;
                                thisMsgPage.Filler = (newPageParams.IsNewCall) ? "Y" : "N";
                                thisMsgPage.VarPortion = xmlDoc.OuterXml.ToString();
                                thisMsgPageDALC.InsertOrUpdate(thisMsgPage);
                            }
                            catch (Exception genEx)
                            {
                                UpdatePrimaryStatusInStatusBar(@"Failed to log incoming details - " + genEx.Message);
                            }   // End   catch (Exception genEx)
                            finally
                            {
                                if (thisMsgPageDALC != null)
                                    thisMsgPageDALC.CloseFile();

                                thisMsgPage = null;
                                thisMsgPageDALC = null;
                            }   // End   finally
                        }   // End   if (App.CommandLine.Citrix)
                        #endregion Logging incoming Call to MsgPage

                        #region Message Handling
                        // The auto-page rules run even when logging failed; NewCallMessageHandler
                        // decides whether pages go out and how many.
                        NewCallMessageHandler(newPageParams);
                        #endregion Message Handling

                        break;  // End   case "NewCall":

                    // Pages the officers listed under RecipientList; a blank Unit gets a display
                    // name made of the weekday name and the short time.
                    case "NewPage":
                        #region Parse Out Parameters
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewPage/PageID");
                        newPageParams.PageID = new Guid(node.InnerText);
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewPage/DateTime");
                        newPageParams.OriginationDateTime = DateTime.Parse(node.InnerText);
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewPage/OriginatorName");
                        newPageParams.Originator = node.InnerText;
                        node = xmlDoc.SelectSingleNode(@"//ZalveroPager/NewPage/Unit");

                        if (!string.IsNullOrWhiteSpace(node.InnerText))
                        {
                            newPageParams.DisplayName = node.InnerText;
                        }
                        else
                        {
                            newPageParams.DisplayName = string.Format(@"{0} {1}", DateTime.Now.DayOfWeek, DateTime.Now.ToShortTimeString());
                        }

                        // Each Officer element must carry OfficerID and PorF attributes; a missing
                        // attribute throws and drops the whole message. Officers with no matching
                        // contact are skipped, so the page can go out with fewer recipients or
                        // none.
                        foreach (XmlNode thisOfficer in xmlDoc.SelectNodes(@"//ZalveroPager/RecipientList/Officer"))
                        {
                            string thisOfficerID = thisOfficer.Attributes.GetNamedItem("OfficerID").Value;
                            string thisPorF = thisOfficer.Attributes.GetNamedItem("PorF").Value;

                            ContactForPages thisContactID = OfficerIdToContactName(thisOfficerID, thisPorF);

                            if (thisContactID != null)
                                newPageParams.Recipients.Add(thisContactID);
                        }
                        #endregion Parse Out Parameters

                        // Dispatcher.Invoke runs SendPageFromConsole on the window's thread and
                        // waits for it, since that method sets window visibility; this handler is
                        // also reached from the UDP receive callback on a pool thread.
                        Dispatcher.Invoke(DispatcherPriority.Normal, () =>
                        {
                            SendPageFromConsole(newPageParams);
                        });

                        break;  // End   case "NewPage":
                    default:
                        break;
                }   // End   switch (messageType)

            }   // ENd   try
            catch (Exception genEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:(Socket Error) {1}", "Error Message", genEx.ToString());
            }   // End   catch (Exception genEx)
        }   // End   ProcessMessages(string xmlDatagram)

        /// <summary>
        /// Looks up one Settings record and returns either its whole VarPortion or, when field is
        /// given, one named part read through PageIncludesString. Only 'CRLF' is recognised; any
        /// other field name returns an empty string. Blank system and userID default to CMN and
        /// #AGENCY. A missing record or any exception also yields an empty string, and all three
        /// objects are disposed in finally.
        /// </summary>
        public string GetSettingNet(string settingID, string system, string userID, string agencyCode, string seqOrCode,
            Boolean noTerminate, string field)
        {
            string retVal = string.Empty;

            SettingsDALC thisSettingDALC = null;
            QuaveVik.Zalvero.Common.Objects.Settings thisSetting = null;
            QuaveVik.Zalvero.Common.Objects.PageIncludesString pageIncludesString = null;

            try
            {
                // The Settings path comes from _quasaLin, so _quasaLin must be set; otherwise the
                // exception is swallowed below and the setting reads as empty.
                thisSettingDALC = new SettingsDALC(_quasaLin.FullDB(@"SETTINGS", true, false, ""), " ", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, -1, " ");
                thisSetting = new QuaveVik.Zalvero.Common.Objects.Settings();

                if (thisSettingDALC != null)
                {
                    system = string.IsNullOrEmpty(system) ? "CMN" : system;
                    userID = string.IsNullOrEmpty(userID) ? "#AGENCY" : userID;
                    thisSetting.SettingID = settingID;
                    thisSetting.System = system.ToUpper();
                    thisSetting.UserID = userID;
                    thisSetting.AgencyCode = agencyCode;
                    thisSetting.SeqOrCode = seqOrCode;

                    if (thisSettingDALC.Get(ref thisSetting))
                    {
                        if (!string.IsNullOrEmpty(field))
                        {
                            pageIncludesString = new QuaveVik.Zalvero.Common.Objects.PageIncludesString();
                            pageIncludesString.tRecBuffer = thisSetting.VarPortion;

                            switch (field)
                            {
                                case "CRLF":
                                    retVal = pageIncludesString.CRLF;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            retVal = thisSetting.VarPortion;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Swallowing the error makes callers treat a read failure like an absent setting;
                // FormatNewCallMessage2 then falls back to LF line endings.
                retVal = string.Empty;
            }
            finally
            {
                if (thisSettingDALC != null)
                    thisSettingDALC.Dispose();

                if (thisSetting != null)
                    thisSetting.Dispose();

                if (pageIncludesString != null)
                    pageIncludesString.Dispose();
            }   // End    finally

            return retVal;
        }   // End   GetSettingNet(string settingID, string system, string userID, string agencyCode, string seqOrCode, Boolean noTerminate, string field)

        /// <summary>
        /// Disables itself before each attempt so a slow SetupListenerTCP does not start
        /// overlapping retries. SetupListenerTCP re-enables the timer on its own socket and general
        /// errors, so attempts repeat every five seconds until setup completes; the catches here
        /// cover exceptions that escape it.
        /// </summary>
        private void retryConsoleSocketResetTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                retryConsoleSocketResetTimer.Enabled = false;

                SetupListenerTCP();
            }
            catch (SocketException sockEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:(Console Message Socket Error on reset attempt) {1}", "Error Message", sockEx.ToString());
                UpdatePrimaryStatusInStatusBar("Paging (Socket) error on communications reset attempt...");
                localViewModel.StatusBarBackground = Brushes.Orange;
                // Re-enabling here keeps the five-second retry loop going when SetupListenerTCP
                // itself throws.
                retryConsoleSocketResetTimer.Enabled = true;
            }
            catch (Exception genEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:(Console Message General Error on reset attempt) {1}", "Error Message", genEx.ToString());
                UpdatePrimaryStatusInStatusBar("Paging (General) error on communications reset attempt...");
                localViewModel.StatusBarBackground = Brushes.Orange;
                retryConsoleSocketResetTimer.Enabled = true;
            }
        }   // End   private void retryConsoleSocketResetTimer_Elapsed(object sender, ElapsedEventArgs e)

        /// <summary>
        /// Completion callback for the UDP receive, run on a pool thread. It ends the pending
        /// receive, logs and processes the datagram, then starts the next receive. ProcessMessages
        /// traps its own errors, so a bad datagram does not break the chain; only a failure in
        /// EndReceive or BeginReceive does, and then the six-minute retry timer restarts it.
        /// </summary>
        protected void WaitForAlarmMessages(IAsyncResult ar)
        {
            try
            {
                byte[] data = alarmIntSocket.EndReceive(ar, ref alarmIntReceiveEndpoint);

                // The datagram text is logged before processing, so malformed messages still leave
                // a trace.
                WriteItSpecial(" ::WaitForAlarmMessages - ", "Alarm message received! = " + System.Text.Encoding.ASCII.GetString(data));

                ProcessMessages(data);
                // The next receive starts only after the datagram is processed, so datagrams on
                // this socket are handled one at a time.
                if (ar.IsCompleted) ar = alarmIntSocket.BeginReceive(new AsyncCallback(WaitForAlarmMessages), alarmIntSocket);
            }   // ENd   try
            catch (SocketException sockEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:(Alarm Message Socket Error) {1}", "Error Message", sockEx.ToString());
                UpdatePrimaryStatusInStatusBar("Paging *Alarm Interface* message (Socket) error communicating with Console.  Attempting to re-connect...   (Details in paging log)-1");
                localViewModel.StatusBarBackground = Brushes.Orange;
                retryAlarmBeginReceiveTimer.Enabled = true; // Try to fix after a console reboot. I.E. retry even if the error wasn't during a reset.
            }
            catch (Exception genEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:(Alarm Message General Error) {1}", "Error Message", genEx.ToString());
                UpdatePrimaryStatusInStatusBar("Paging *Alarm Interface* message (Socket) error communicating with Console.  Attempting to re-connect...   (Details in paging log)-1");
                localViewModel.StatusBarBackground = Brushes.Orange;
                retryAlarmBeginReceiveTimer.Enabled = true; // Try to fix after a console reboot. I.E. retry even if the error wasn't during a reset.
            }
        }   // End   protected void WaitForAlarmMessages(IAsyncResult ar)

        /// <summary>
        /// Disables itself first, then starts one new receive on the current alarm socket. A
        /// failure is logged and shown in orange but the timer stays disabled, so the alarm
        /// listener stays idle until SetupListenerTCP runs again, for example from the heartbeat
        /// loss path.
        /// </summary>
        private void retryAlarmBeginReceiveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                retryAlarmBeginReceiveTimer.Enabled = false;
                alarmIntSocket.BeginReceive(new AsyncCallback(WaitForAlarmMessages), alarmIntSocket);
            }
            catch (SocketException sockEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:(Alarm Interface Message Socket Error on re-connect attempt) {1}", "Error Message", sockEx.ToString());
                UpdatePrimaryStatusInStatusBar("Paging *Alarm Interface* (Socket) error on re-connect attempt...");
                localViewModel.StatusBarBackground = Brushes.Orange;
            }
            catch (Exception genEx)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:(Alarm Interface Message General Error on re-connect attempt) {1}", "Error Message", genEx.ToString());
                UpdatePrimaryStatusInStatusBar("Paging *Alarm Interface* (General) error on re-connect attempt...");
                localViewModel.StatusBarBackground = Brushes.Orange;
            }
        }   // End   private void retryAlarmBeginReceiveTimer_Elapsed(object sender, ElapsedEventArgs e)

        #region private/protected Methods
        /// <summary>
        /// Applies the MessageBusiness auto-page rules to a new call. If GetAutoPageContactIds
        /// returns true, at most one page goes out. Otherwise up to two go out: one for the
        /// non-exclusive auto-page contacts and one for manual contacts, the second only when its
        /// result is non-empty and differs from the first. Each page passes the same filter: at
        /// least one recipient, not a new call, an Aid test, or InitiatePage set. Exceptions after
        /// the first lookup propagate to ProcessMessages, which logs them.
        /// </summary>
        private void NewCallMessageHandler(NewPageParameters newPageParameters)
        {
            ContactParameters thisContactParams = new ContactParameters();
            // The contact parameters carry the application's current user credential and an empty
            // group ID, and are shared by every MessageBusiness instance created below.
            thisContactParams.User = App.myUserCredential;
            thisContactParams.GroupID = string.Empty;
            Boolean initiateNonExclusive = false;

            try
            {
                MessageBusiness thisMessageBus = new MessageBusiness(_quasaLin, thisContactParams);
                // The 'ignore no contacts specified' filter is applied below if appropriate
                initiateNonExclusive = thisMessageBus.GetAutoPageContactIds(ref newPageParameters, App.myUserCredential);

                if (thisMessageBus != null)
                    thisMessageBus.Dispose();
            }
            catch (Exception genEx)
            {
                string genEx_Message = @"GetAutoPageContactIds" + @" : Source : " + genEx.ToString() +
                    @"Error : " + genEx.Message.ToString();
                // A failed first lookup is written to the Windows event log under source
                // ZALVERO.MVVM.Core, and no page is sent for this call.
                System.Diagnostics.EventLog.WriteEntry("ZALVERO.MVVM.Core", genEx_Message, System.Diagnostics.EventLogEntryType.Error);
                return;
            }

            if (initiateNonExclusive)
            {
                initiateNonExclusive = false; // reset

                // Test for at least one contact specified (in addition to GOLD) or that no contacts are specified.
                // Do not exclude GOLD from final contact stream.
                // This filter is applied to new calls only. Test continues where no contacts are set to ring.
                if ((newPageParameters.Recipients.Count > 0 || !newPageParameters.IsNewCall || newPageParameters.AutomaticPageType == PagingAutoPageTestType.Aid) || newPageParameters.InitiatePage)
                {
                    newPageParameters.DisplayName = string.Format(@"Call {0}", newPageParameters.CallNumber);

                    // DisplayName and MessageText are rebuilt from the call fields just before
                    // each send, after the business call has filled Recipients through the ref
                    // parameter.
                    newPageParameters.MessageText = FormatNewCallMessage2(newPageParameters);

                    Dispatcher.Invoke(DispatcherPriority.Normal, () =>
                    {
                        SendPageFromConsole(newPageParameters);
                    });
                }   // End   if ((newPageParameters.Recipients.Count > 0 || !newPageParameters.IsNewCall || newPageParameters.AutomaticPageType == PagingAutoPageTestType.Aid) || newPageParameters.InitiatePage)
            }   // End   if (initiateNonExclusive)
            else if (!initiateNonExclusive)
            {
                string resultNonExclusive = string.Empty;
                List<string> initiatedNonExclusives = new List<string>();

                // A fresh MessageBusiness is created for each lookup and disposed after it; the
                // instance used above was already disposed before this branch is reached.
                MessageBusiness thisMessageBus = new MessageBusiness(_quasaLin, thisContactParams);
                // The 'ignore no contacts specified' filter is applied below if appropriate
                resultNonExclusive = thisMessageBus.GetNonExclusiveAutoPageContactIds(ref newPageParameters, App.myUserCredential);

                // Test for at least one contact specified (in addition to GOLD) or that no contacts are specified.
                // Do not exclude GOLD from final contact stream.
                // This filter is applied to new calls only. Test continues where no contacts are set to ring.
                if ((newPageParameters.Recipients.Count > 0 || !newPageParameters.IsNewCall || newPageParameters.AutomaticPageType == PagingAutoPageTestType.Aid) || newPageParameters.InitiatePage)
                {
                    newPageParameters.DisplayName = string.Format(@"Call {0}", newPageParameters.CallNumber);

                    newPageParameters.MessageText = FormatNewCallMessage2(newPageParameters);

                    // Invoke waits until SendPageFromConsole returns, so this send completes
                    // before the manual lookup below changes the same newPageParameters object by
                    // reference.
                    Dispatcher.Invoke(DispatcherPriority.Normal, () =>
                    {
                        SendPageFromConsole(newPageParameters);
                    });
                    // The auto-page result is recorded only when its page was sent, so the manual
                    // step below pages again unless it yields that same result.
                    initiatedNonExclusives.Add(resultNonExclusive);

                }   // End   if ((newPageParameters.Recipients.Count > 0 || !newPageParameters.IsNewCall || newPageParameters.AutomaticPageType == PagingAutoPageTestType.Aid) || newPageParameters.InitiatePage)

                if (thisMessageBus != null)
                    thisMessageBus.Dispose();

                // Do the same for any manual recipients
                MessageBusiness thisMessageBus2 = new MessageBusiness(_quasaLin, thisContactParams);
                // The 'ignore no contacts specified' filter is applied below if appropriate
                resultNonExclusive = thisMessageBus2.GetNonExclusiveManualPageContactIds(ref newPageParameters, App.myUserCredential);

                // If two contact group callbacks arrive in a row, the second must not cancel out the first,
                // so a result that was already initiated above is not paged again.
                if (!string.IsNullOrEmpty(resultNonExclusive) && (!initiatedNonExclusives.Contains(resultNonExclusive)))
                {
                    // Test for at least one contact specified (in addition to GOLD) or that no contacts are specified.
                    // Do not exclude GOLD from final contact stream.
                    if ((newPageParameters.Recipients.Count > 0 || !newPageParameters.IsNewCall || newPageParameters.AutomaticPageType == PagingAutoPageTestType.Aid) || newPageParameters.InitiatePage)
                    {
                        newPageParameters.DisplayName = string.Format(@"Call {0}", newPageParameters.CallNumber);

                        newPageParameters.MessageText = FormatNewCallMessage2(newPageParameters);

                        Dispatcher.Invoke(DispatcherPriority.Normal, () =>
                        {
                            SendPageFromConsole(newPageParameters);
                        });
                    }   // End   if ((newPageParameters.Recipients.Count > 0 || !newPageParameters.IsNewCall || newPageParameters.AutomaticPageType == PagingAutoPageTestType.Aid) || newPageParameters.InitiatePage)
                }   // End   if (!string.IsNullOrEmpty(resultNonExclusive))

                if (thisMessageBus2 != null)
                    thisMessageBus2.Dispose();
            }   // End   else if (!initiateNonExclusive)
        }   // End   private void NewCallMessageHandler(NewPageParameters newPageParameters)


        /// <summary>
        /// Sends every contact's ID, OfficerID and PorF as one framed XML message once loading is
        /// done, then clears the request flag. If contacts are still loading, it sets the flag
        /// instead, and OnDataContextChanged checks that flag and sends the list if loading has
        /// finished by then. An exception clears the flag, so a failed send is not replayed.
        /// </summary>
        private void SendContactListToConsole()
        {
            try
            {
                if (localViewModel.contactsAndGroupsLoaded)
                {
                    //*229  If one Console fails while this is sending data, soon the Console has some massive
                    //      buffer stack and no memory left.  We need to tell it to throw away anything if it
                    //      doesn't have that buffer open.  Added additional variable
                    //      "localViewModel.consoleRequestedContactList" to make the send a one-time thing.
                    ContactListXml contactList = new ContactListXml();
                    foreach (ContactForPages cInA in App.dataContacts)
                    {
                        contactList.ContactListAddItem(cInA.ID, cInA.OfficerID, cInA.PorF);
                    }

                    WriteItSpecial("SendContactListToConsole", "DataContacts Count-" + App.dataContacts.Count.ToString());

                    // SocketPaging modifications (Console gets a pushed Contact List from Paging)
                    consoleSocket.SendMessage(msgStartDelimiter + contactList.GetXmlString() + msgEndDelimiter);
                    localViewModel.consoleRequestedContactList = false;
                }
                else
                {
                    WriteItSpecial("SendContactListToConsole", "List Requested but async method not finished loading yet");
                    localViewModel.consoleRequestedContactList = true;
                }

            }
            catch (Exception genEx)
            {
                localViewModel.consoleRequestedContactList = false;
                WriteItSpecial("SendContactListToConsole", " Error- " + genEx.ToString());
            }
        }   // End   private void SendContactListToConsole()

        /// <summary>
        /// Linear search through App.dataContacts for the first contact whose OfficerID and PorF
        /// both equal the given values, compared as ordinal, case-sensitive strings. No match is
        /// logged as a warning and returns null, which the NewPage path skips.
        /// </summary>
        private ContactForPages OfficerIdToContactName(string thisOfficerID, string thisPorF)
        {
            foreach (ContactForPages thisContact in App.dataContacts)
            {
                if (thisContact.OfficerID == thisOfficerID)
                    if (thisContact.PorF == thisPorF)
                        return thisContact;
            }

            TS.TraceEvent(TraceEventType.Warning, 1, "No matching Contact found for OfficerId: {0}", thisOfficerID);
            return null;
        }   // End   private ContactForPages OfficerIdToContactName(string thisOfficerID, string thisPorF)

        private string FormatNewCallMessage1(NewPageParameters newPageParameters)
        {
            WriteItSpecial("FormatNewCallMessage1", "Start of Method");

            string useCrLf = string.Empty;
            WriteItSpecial("FormatNewCallMessage1", @"useCrLf = GetSettingNet('PageInclud', 'MPS', '#AGENCY', '', '', true, 'CRLF').Trim();");
            useCrLf = GetSettingNet(@"PageInclud", @"MPS", @"#AGENCY", @"", @"", true, @"CRLF").Trim();
            WriteItSpecial("FormatNewCallMessage1", "useCrLf = " + useCrLf);

            StringBuilder messageBuilder = new StringBuilder();
            if (useCrLf.ToUpper() == "Y")
            {
                messageBuilder.Append(string.Format(@"Call Date: {0} " + "\r\n", newPageParameters.OriginationDateTime));
                messageBuilder.Append(string.Format(@"From Dispatcher: {0} " + "\r\n", newPageParameters.Originator));
                messageBuilder.Append(string.Format(@"Call Number:     {0} " + "\r\n", newPageParameters.CallNumber));
                messageBuilder.Append(string.Format(@"Call Reason: {0} ({1}) " + "\r\n", newPageParameters.CallReason, newPageParameters.CallReasonText));
                messageBuilder.Append(string.Format(@"Address:  {0} " + "\r\n", newPageParameters.CallAddress));
                messageBuilder.Append(string.Format(@"Location: {0} " + "\r\n", newPageParameters.CallLocation));
                messageBuilder.Append(string.Format(@"Jurisdiction: {0} " + "\r\n", newPageParameters.CallJurisdictionCode));
                messageBuilder.Append(string.Format(@"Site/SRA: {0}/{1} " + "\r\n", newPageParameters.CallSiteNumber, newPageParameters.CallSra));
            }
            else
            {
                messageBuilder.Append(string.Format(@"Call Date: {0} " + "\n", newPageParameters.OriginationDateTime));
                messageBuilder.Append(string.Format(@"From Dispatcher: {0} " + "\n", newPageParameters.Originator));
                messageBuilder.Append(string.Format(@"Call Number:     {0} " + "\n", newPageParameters.CallNumber));
                messageBuilder.Append(string.Format(@"Call Reason: {0} ({1}) " + "\n", newPageParameters.CallReason, newPageParameters.CallReasonText));
                messageBuilder.Append(string.Format(@"Address:  {0} " + "\n", newPageParameters.CallAddress));
                messageBuilder.Append(string.Format(@"Location: {0} " + "\n", newPageParameters.CallLocation));
                messageBuilder.Append(string.Format(@"Jurisdiction: {0} " + "\n", newPageParameters.CallJurisdictionCode));
                messageBuilder.Append(string.Format(@"Site/SRA: {0}/{1} " + "\n", newPageParameters.CallSiteNumber, newPageParameters.CallSra));
            }

            WriteItSpecial("FormatNewCallMessage1", messageBuilder.ToString());

            return (messageBuilder.ToString());
        }   // End   private string FormatNewCallMessage1(NewPageParameters newPageParameters)

        //CR-00095: 2016 Paging Pool Format
        private string FormatNewCallMessage2(NewPageParameters newPageParameters)
        {
            // Builds the page text one field per line, ending each line with CRLF when the
            // PageInclud CRLF setting is Y in any letter case, and with LF otherwise, including
            // when reading the setting fails. The reason text and then the date and time always
            // come first; district, location, address, city, call number, links and narratives
            // follow only when non-blank.
            StringBuilder messageBuilder = new StringBuilder();

            WriteItSpecial("FormatNewCallMessage2", "Start of Method");

            string useCrLf = string.Empty;
            WriteItSpecial("FormatNewCallMessage2", @"useCrLf = GetSettingNet('PageInclud', 'MPS', '#AGENCY', '', '', true, 'CRLF').Trim();");
            useCrLf = GetSettingNet(@"PageInclud", @"MPS", @"#AGENCY", @"", @"", true, @"CRLF").Trim();
            WriteItSpecial("FormatNewCallMessage2", "useCrLf = " + useCrLf);

            // Both branches must stay identical except for the line ending; a field added to one
            // has to be added to the other.
            if (useCrLf.ToUpper() == "Y")
            {
                messageBuilder.Append(string.Format(@"{0}" + "\r\n", newPageParameters.CallReasonText));
                messageBuilder.Append(string.Format(@"{0} {1}" + "\r\n", newPageParameters.OriginationDateTime.ToShortDateString(),
                    newPageParameters.OriginationDateTime.ToString(@"h:mmtt")));
                if (!string.IsNullOrWhiteSpace(newPageParameters.CallFD))
                {
                    messageBuilder.Append(string.Format(@"District: {0}" + "\r\n", newPageParameters.CallFD));
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.CallLocation))
                {
                    messageBuilder.Append(string.Format(@"{0}" + "\r\n", newPageParameters.CallLocation));
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.CallAddress))
                {
                    messageBuilder.Append(string.Format(@"{0}" + "\r\n", newPageParameters.CallAddress));
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.CallJurisdictionText))
                {
                    // The city line joins the jurisdiction text, state and zip: ' Springfield ',
                    // 'me' and '12345' give 'Springfield, Maine 12345', since ME is compared after
                    // upper-casing and trimming, while state 'NH' gives 'Springfield, NH 12345'.
                    // The zip is added only when a state is present; with no state, the line is
                    // just the trimmed jurisdiction.
                    string city = newPageParameters.CallJurisdictionText.Trim();
                    if (!string.IsNullOrWhiteSpace(newPageParameters.CallState))
                    {
                        if (newPageParameters.CallState.ToUpper().Trim() == "ME")
                        {
                            city += ", Maine";
                        }
                        else
                        {
                            city += ", " + newPageParameters.CallState.Trim();
                        }
                        if (!string.IsNullOrWhiteSpace(newPageParameters.CallZipCode))
                        {
                            city += (" " + newPageParameters.CallZipCode.Trim());
                        }
                    }
                    messageBuilder.Append(string.Format(@"{0}" + "\r\n", city.Trim()));
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.IncludeCallNumber))
                {
                    messageBuilder.Append(string.Format(@"{0}" + "\r\n", newPageParameters.IncludeCallNumber));
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.IncludeCallLinks))
                {
                    // Call links are comma-separated; each non-blank piece gets its own line
                    // without trimming, so 'a, b' yields 'a' and ' b'.
                    string[] links = newPageParameters.IncludeCallLinks.Split(',');
                    foreach (string link in links)
                    {
                        if (!string.IsNullOrWhiteSpace(link))
                        {
                            messageBuilder.Append(string.Format(@"{0}" + "\r\n", link));
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.IncludeCallNarratives))
                {
                    messageBuilder.Append(string.Format(@"{0}" + "\r\n", newPageParameters.IncludeCallNarratives));
                }
            }
            else
            {
                messageBuilder.Append(string.Format(@"{0}" + "\n", newPageParameters.CallReasonText));
                // The date uses the current culture's short date pattern and the time the fixed
                // h:mmtt pattern, for example 3:05PM.
                messageBuilder.Append(string.Format(@"{0} {1}" + "\n", newPageParameters.OriginationDateTime.ToShortDateString(),
                    newPageParameters.OriginationDateTime.ToString(@"h:mmtt")));
                if (!string.IsNullOrWhiteSpace(newPageParameters.CallFD))
                {
                    messageBuilder.Append(string.Format(@"District: {0}" + "\n", newPageParameters.CallFD));
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.CallLocation))
                {
                    messageBuilder.Append(string.Format(@"{0}" + "\n", newPageParameters.CallLocation));
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.CallAddress))
                {
                    messageBuilder.Append(string.Format(@"{0}" + "\n", newPageParameters.CallAddress));
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.CallJurisdictionText))
                {
                    string city = newPageParameters.CallJurisdictionText.Trim();
                    if (!string.IsNullOrWhiteSpace(newPageParameters.CallState))
                    {
                        if (newPageParameters.CallState.ToUpper().Trim() == "ME")
                        {
                            city += ", Maine";
                        }
                        else
                        {
                            city += ", " + newPageParameters.CallState.Trim();
                        }
                        if (!string.IsNullOrWhiteSpace(newPageParameters.CallZipCode))
                        {
                            city += (" " + newPageParameters.CallZipCode.Trim());
                        }
                    }
                    messageBuilder.Append(string.Format(@"{0}" + "\n", city.Trim()));
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.IncludeCallNumber))
                {
                    messageBuilder.Append(string.Format(@"{0}" + "\n", newPageParameters.IncludeCallNumber));
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.IncludeCallLinks))
                {
                    string[] links = newPageParameters.IncludeCallLinks.Split(',');
                    foreach (string link in links)
                    {
                        if (!string.IsNullOrWhiteSpace(link))
                        {
                            messageBuilder.Append(string.Format(@"{0}" + "\n", link));
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(newPageParameters.IncludeCallNarratives))
                {
                    messageBuilder.Append(string.Format(@"{0}" + "\n", newPageParameters.IncludeCallNarratives));
                }
            }

            WriteItSpecial("FormatNewCallMessage2", messageBuilder.ToString());

            return (messageBuilder.ToString());
        }   // End   private string FormatNewCallMessage2(NewPageParameters newPageParameters)

        /// <summary>
        /// Attaches the context menu and makes the tray icon visible; the icon itself must already
        /// be assigned, which OnWindowLoaded does just before calling this.
        /// </summary>
        private void UseNotify()
        {
            TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}", "Info Message", "Paging.ClientII - UseNotify()");   //*229

            notifyIcon.ContextMenuStrip = contextMenuStrip;
            notifyIcon.Text = "Paging";

            notifyIcon.Visible = true;
        }   // End   private void UseNotify()

        /// <summary>
        /// Prefixes the window tag and forwards to App.WriteItSpecial, the diagnostic writer used
        /// throughout this window alongside the trace source.
        /// </summary>
        private void WriteItSpecial(String thisMethod, String thisText)
        {
            String thisForm = " :: (MainWindow) - ";
            App.WriteItSpecial(thisForm, thisMethod, thisText);
        }
        #endregion Private/Protected methods
        #endregion

        #region Implementation of IEventBoardSubscriber
        /// <summary>
        /// Routes events posted to the event board to the handler for their argument type: data,
        /// connect, sent or error. Any other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientDataReceivedEventArgs)
                this.OnTCPClientMessageReceived(sender, e as QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientDataReceivedEventArgs);

            else if (e is QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientConnectedEventArgs)
                this.OnTCPClientConnected(sender, e as QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientConnectedEventArgs);

            else if (e is QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientDataSentEventArgs)
                this.OnTCPClientDataSent(sender, e as QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientDataSentEventArgs);

            else if (e is QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientErrorEventArgs)
                this.OnTCPClientError(sender, e as QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientErrorEventArgs);
        }   // End   public void EventBoard_EventPosted(object sender, System.EventArgs e)
        #endregion // #endregion - Implementation of IEventBoardSubscriber

        #region TCP Client

        /// <summary>
        /// Socket errors are only logged; recovery comes from the heartbeat loss path, which
        /// reopens the link after 190 seconds of silence while the heartbeat timer runs.
        /// </summary>
        private void OnTCPClientError(object sender, QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientErrorEventArgs e)
        {
            TS.TraceEvent(TraceEventType.Error, 1, "{0}:[{1}] {2}", "Error Message", "SocketError-", e.Error);
        }   // End   private void OnTCPClientError(object sender, QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientErrorEventArgs e)

        private void OnTCPClientDataSent(object sender, QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientDataSentEventArgs e)
        {
            WriteItSpecial("Paging Client Socket Data Sent to ", e.RemoteAddress);
        }   // En   private void OnTCPClientDataSent(object sender, QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientDataSentEventArgs e)

        /// <summary>
        /// A successful connect counts as a heartbeat and starts the heartbeat timer. A failed or
        /// lost connection stops it, which also halts heartbeat sends and the loss-recovery path
        /// until a later connect or processed message restarts it.
        /// </summary>
        private void OnTCPClientConnected(object sender, QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientConnectedEventArgs e)
        {
            if (e.IsConnected)
            {
                ResetHeartBeatTimer();
                WriteItSpecial("Paging Client Socket Connected to ", e.RemoteAddress);
            }
            else
            {
                heartbeatTimer.Enabled = false;
                WriteItSpecial("Paging Client Socket NOT Connected to ", e.RemoteAddress);
            }
        }   // End   private void OnTCPClientConnected(object sender, QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientConnectedEventArgs e)

        /// <summary>
        /// Incoming TCP data is passed on unchanged; ProcessMessages strips any framing delimiters
        /// left in it before parsing.
        /// </summary>
        private void OnTCPClientMessageReceived(object sender, QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientDataReceivedEventArgs e)
        {
            ProcessMessages(e.DataReceived);
        }   // End   private void OnTCPClientMessageReceived(object sender, QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs.TcpClientDataReceivedEventArgs e)
        #endregion // #region TCP Client
    }   // End   public partial class MainWindow : Window, IEventBoardSubscriber
}   // End   namespace Zalvero.Mvvm.Paging.ClientII
