/*
 * Runs a Windows Forms window that hosts three AsyncServer TCP listeners, all framed by <AVLMSG>
 * tags: IPv4 and IPv6 listeners for vehicle units, and an IPv4 listener for map clients. Unit
 * messages arrive on socket threads, are queued under a lock, and are drained in arrival order by
 * a 150 ms timer. Each drained position is rebroadcast to clients, shown in the unit list and
 * saved to history unless SQL is configured. The list views hold all unit and client state, and
 * every change to them is marshalled onto the UI thread. A one-minute timer ages out disconnected
 * units, and flag files in a watched directory close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Timers;
using System.Reflection;
using System.Net.Sockets;

using QuaveVik.Zalvero.AVL.Tools;
using QuaveVik.Zalvero.AVL.Tools.BtrieveAccess;
using QuaveVik.Zalvero.AVL.Tools.DTO;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket;
using QuaveVik.Zalvero.AVL.Tools.DBHelper;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;

using QuaveVik.Zalvero.AVL.Tools.DTO.Settings;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Globalization;

namespace QuaveVik.Zalvero.AVL.Server
{
    /// <summary>
    /// The form owns the listeners, timers and watcher for its whole life. lvAVLUnits also serves
    /// as the registry of known units: each row is keyed by the remote endpoint text in column 0
    /// and keeps the unit's last raw message in its Tag.
    /// </summary>
    public class AVLServer : Form
    {
        static double sendInterval = 150000.0;
        /// <summary>
        /// Flag names are appended straight to the watched directory in checkForZalveroDown and
        /// compared with created file names in shutdownWatcher_OnCreated, so the directory string
        /// must already end with a path separator.
        /// </summary>
        private const string _zalveroDownFile = "ZalveroDown.flg";
        private const string _zalveroUpdateFile = "ZalveroUpdat.flg";
        private const string _zalveroShutFile = "ZalveroShut.flg";
        /// <summary>
        /// Wildcard given to the FileSystemWatcher as its Filter, so only files that match the flag
        /// pattern raise Created events.
        /// </summary>
        private const string _zalveroFlagFile = "Zalvero*.flg";

        /// <summary>
        /// These locks wrap calls from socket threads into the list-view helpers. Those helpers
        /// re-post themselves with BeginInvoke when called off the UI thread, so a lock is held
        /// only while the call is queued, not while the list actually changes.
        /// </summary>
        private static readonly object _listViewLockAVL = new object();
        private static readonly object _listViewLockClient = new object();
        private static readonly object _listViewLockStatusLog = new object();

        /// <summary>
        /// Each delegate matches the signature of the helper that re-posts itself through
        /// BeginInvoke or Invoke, so the call resumes on the UI thread with the same arguments.
        /// </summary>
        private delegate void SetLabelCallback(Control lblText, string text);
        private delegate void SetCallBackUpdateClientLV(string IPAddress);
        private delegate void SetCallBackUpdateStatusLogLV(string LogMessage);
        private delegate void SetCallBackDeleteClientLVItem(string RemoteEndPoint);
        private delegate void SetCallBackUpdateAVLListView(string IPAddress, string UnitID, string Latitude, string Longitude, DateTime GISDateTime, string AVLDataString, string MapData);
        private delegate void SetCallBackDeleteAVLListItem(string RemoteEndPoint);
        private delegate string SetCallBackGetUnitPositionList();
        private delegate void SetCallBackRemoveDisconnectedUnits();

        /// <summary>
        /// Built from the ZalveroExeRunningPath environment variable. Its Disk(15) value supplies
        /// the flag directory, and its Disk(2) value feeds the workstation lookup and the settings
        /// window.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// All three servers share one set of event handlers, which tell them apart only by
        /// ServerName. The names assigned in StartServer must match the switch cases exactly, or
        /// their events fall through every case.
        /// </summary>
        private AsyncServer _serverAVL = new AsyncServer();

        private AsyncServer _serverIPv6AVL = new AsyncServer();

        /// <summary>
        /// Listens for map clients. Unit positions and OU/REMOVE notices are broadcast to every
        /// connection it holds, and data the clients send is not processed.
        /// </summary>
        private AsyncServer _serverClient = new AsyncServer();

        /// <summary>
        /// Settings are stored per client-server ID. In StartServer, AVLWksSetAccess first maps
        /// this workstation to that ID, and AVLSettingsAccess then loads each listener's XML
        /// setting under it.
        /// </summary>
        private QuaveVik.Zalvero.AVL.Tools.BtrieveAccess.AVLSettings AVLSettingsAccess = new AVLSettings();

        private QuaveVik.Zalvero.AVL.Tools.BtrieveAccess.AVLWksSet AVLWksSetAccess = new AVLWksSet();

        /// <summary>
        /// Reports this interface's state: Down from the constructor, Active once StartServer is
        /// asked to start the AVL side, and InActive from StopServer.
        /// </summary>
        private QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller _interfacePoller;

        private System.Timers.Timer _sendTimer = new System.Timers.Timer(sendInterval);	//(2.5 * 60 * 1000)


        /// <summary>
        /// Checks once a minute for disconnected units to age out. removeDisconnectedUnitTime is in
        /// minutes, starts at 180, and can be replaced by a positive MobileRemoveTime setting.
        /// </summary>
        private System.Timers.Timer _removeUnitTimer = new System.Timers.Timer(60 * 1000);	//One min
        private int removeDisconnectedUnitTime = 180;

        //For Process Loop

        private List<ServerDataReceivedEventArgs> _serverAVLSocketBuffer = new List<ServerDataReceivedEventArgs>();
        /// <summary>
        /// Guards _serverAVLSocketBuffer, the first-in-first-out list of unit messages.
        /// onServerDataReceived adds to it on socket threads, and OnTimerTick removes from index 0.
        /// </summary>
        private object _serverAVLbufferLock = new object();

        /// <summary>
        /// Drains the queue every 150 ms. It stays disabled until StartServer brings up an AVL
        /// listener.
        /// </summary>
        private System.Timers.Timer _serverAVLBufferTimer = new System.Timers.Timer(150);
        /// <summary>
        /// Btrieve history file, used only while bUseSQLConnection is false. It is null until first
        /// opened and is set back to null after any failed save, so the next position opens it
        /// again.
        /// </summary>
        private BtrAVLHist AVLHistAccess;
        /// <summary>
        /// Changed only when StartServer finds a DB connection setting. Otherwise it stays false,
        /// which keeps the local history path active.
        /// </summary>
        private bool bUseSQLConnection = false;
        /// <summary>
        /// Set by checkForZalveroDown when a down or update flag already exists, so AVLServer_Load
        /// closes the form before any listener starts.
        /// </summary>
        private bool _closeOnLoad = false;
        /// <summary>
        /// Kept in a field so the watcher stays referenced for the life of the form and keeps
        /// raising Created events.
        /// </summary>
        private FileSystemWatcher _shutdownWatcher;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Columns by SubItems index: 0 endpoint text, 1 unit, 2 latitude, 3 longitude, 4 satellite
        /// time, 5 map status, 6 last receive time in MM/dd/yyyy HH:mm:ss. RemoveInactiveUnits and
        /// DeleteAVLListItem read columns 5 and 6 by these fixed positions.
        /// </summary>
        private System.Windows.Forms.ListView lvAVLUnits;
        /// <summary>
        /// One row per connected map client, keyed by the remote endpoint text.
        /// </summary>
        private System.Windows.Forms.ListView lvClients;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblClientStatus;
        private System.Windows.Forms.Label lblAVLStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileStartServerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileStopServerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem troubleshootMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpAboutMenuItem;
        /// <summary>
        /// Text aimed at this label never changes it; SetLabelText appends the text to lvStatusLog
        /// instead.
        /// </summary>
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ToolStripMenuItem dBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purgeDataToolStripMenuItem;
        /// <summary>
        /// Timestamped log of server errors and status text. Rows are only ever added to it.
        /// </summary>
        private System.Windows.Forms.ListView lvStatusLog;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblAVLIPv6Status;

        public AVLServer()
        {

            // Must run first, because the handler wiring and header creation below use the list
            // views and labels it creates.
            InitializeComponent();
            //Add Event Handlers for Sockets
            _serverAVL.ServerError += new ServerErrorEventHandler(onServerError);
            // The same handler set is attached to every server. Each handler switches on
            // e.ServerName to choose the label, list view or queue it updates.
            _serverAVL.ServerListening += new ServerListeningEventHandler(onServerListening);
            _serverAVL.ServerDataReceived += new ServerDataReceivedEventHandler(onServerDataReceived);
            _serverAVL.ServerClientConnected += new ClientConnectedEventHandler(onClientConnectedToServer);
            _serverAVL.ServerClientDisConnected += new ClientDisConnectedEventHandler(onClientDisConnectedFromServer);
            _serverAVL.ServerListenerError += new ServerErrorEventHandler(OnServerListenerError);

            _serverIPv6AVL.ServerError += new ServerErrorEventHandler(onServerError);
            _serverIPv6AVL.ServerListening += new ServerListeningEventHandler(onServerListening);
            _serverIPv6AVL.ServerDataReceived += new ServerDataReceivedEventHandler(onServerDataReceived);
            _serverIPv6AVL.ServerClientConnected += new ClientConnectedEventHandler(onClientConnectedToServer);
            _serverIPv6AVL.ServerClientDisConnected += new ClientDisConnectedEventHandler(onClientDisConnectedFromServer);
            _serverIPv6AVL.ServerListenerError += new ServerErrorEventHandler(OnServerListenerError);

            _serverClient.ServerError += new ServerErrorEventHandler(onServerError);
            _serverClient.ServerListening += new ServerListeningEventHandler(onServerListening);
            _serverClient.ServerDataReceived += new ServerDataReceivedEventHandler(onServerDataReceived);
            _serverClient.ServerClientConnected += new ClientConnectedEventHandler(onClientConnectedToServer);
            _serverClient.ServerClientDisConnected += new ClientDisConnectedEventHandler(onClientDisConnectedFromServer);
            _serverClient.ServerListenerError += new ServerErrorEventHandler(OnServerListenerError);

            // The timers are wired here but none is enabled. StartServer turns on the buffer and
            // removal timers once settings load.
            _serverAVLBufferTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerTick);
            _sendTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnSendTimerTick);
            _removeUnitTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnRemoveUnitTimerTick);
            // The column order set here fixes the SubItems indices used throughout the class.
            CreateHeadersForAVLListView();
            CreateHeadersForClientListView();
            CreateHeadersForStatusLogListView();

            // The environment variable's value is passed unchanged; if the variable is unset, null
            // is passed.
            _quasaLin = new QuasaLin(System.Environment.GetEnvironmentVariable("ZalveroExeRunningPath"));
            // Runs before the form loads, so a flag that already exists sets _closeOnLoad in time
            // for AVLServer_Load.
            checkForZalveroDown(_quasaLin.Disk(15).Trim(), _zalveroFlagFile);


            //Interface Poller
            _interfacePoller = new InterfacePoller(_quasaLin);
            _interfacePoller.InterfaceType = enInterfaceType.enitAVLServer;
            using (AssemblyInfo assemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
            {
                // The version reported is the file version of this executing assembly.
                _interfacePoller.InterfaceVersion = assemblyInfo.FileVersion;
            }
            // Status reads as down until StartServer marks the AVL side active. The poller's own
            // timer starts only after this first value is set.
            _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enDown);
            _interfacePoller.StartTimer();
        }

        /// <summary>
        /// A listener failure shows on the matching status label. A ServerName outside the three
        /// known names changes nothing.
        /// </summary>
        private void OnServerListenerError(object sender, ServerErrorEventArgs e)
        {
            string serverName = e.ServerName;
            switch (serverName)
            {
                case "AVL Server":
                    SetLabelText(lblAVLStatus, "Error-" + e.ErrorMsg);
                    break;
                case "AVL IPv6 Server":
                    SetLabelText(lblAVLIPv6Status, "Error-" + e.ErrorMsg);
                    break;
                case "Client Server":
                    SetLabelText(lblClientStatus, "Error-" + e.ErrorMsg);
                    break;
            }
        }

        void OnSendTimerTick(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// The timer is paused while a pass runs and resumed in finally, so a thrown exception is
        /// logged without stopping later passes. Called from here, RemoveInactiveUnits posts itself
        /// to the UI thread, so the pause covers the posting rather than the scan itself.
        /// </summary>
        private void OnRemoveUnitTimerTick(object sender, ElapsedEventArgs e)
        {
            _removeUnitTimer.Enabled = false;
            try
            {
                RemoveInactiveUnits();
            }
            catch (System.Exception ex)
            {
                ErrorLog.LogError("AVLServer", "OnRemoveTimerTick", "Error", ex.ToString());
            }
            finally
            {
                _removeUnitTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Scans only rows marked Disconnected and decides, row by row, whether to drop the row or
        /// announce it to map clients as OU. Rows are visited from last to first, so removing one
        /// does not shift the rows still to be visited. With the default 180 minutes, a row last
        /// received 200 minutes ago is removed and broadcast as REMOVE. A row last received 30
        /// minutes ago stays and is broadcast as OU again on every tick until it ages out.
        /// </summary>
        private void RemoveInactiveUnits()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SetCallBackRemoveDisconnectedUnits(RemoveInactiveUnits));
                return;
            }
            // removeTime is the current time minus the configured minutes. Disconnected rows whose
            // last receive time is earlier than this are removed.
            DateTime removeTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(removeDisconnectedUnitTime));

            for (int i = lvAVLUnits.Items.Count - 1; i > -1; i--)
            {
                DateTime lastGPSTime;
                string statusLast = lvAVLUnits.Items[i].SubItems[5].Text.Trim();	//MapStatus
                if (statusLast == "Disconnected")
                {
                    AVLData aVlData = new AVLData();
                    // A non-empty Tag holds the unit's last raw message, so the notice keeps the
                    // unit's last position. A row that connected but never sent a position has an
                    // empty Tag, so its notice is built from the endpoint and unit columns alone.
                    if (lvAVLUnits.Items[i].Tag.ToString().Trim() != string.Empty)
                    {
                        aVlData.receiveData(lvAVLUnits.Items[i].Tag.ToString());
                    }
                    else
                    {
                        aVlData.clientIP = lvAVLUnits.Items[i].Text;
                        aVlData.unitID = lvAVLUnits.Items[i].SubItems[1].Text;	//UnitID
                        aVlData.unitStatus = "REMOVE";
                    }
                    // UpdateAVLListView writes column 6 with this same format and the current
                    // culture, so the value parses back. Text that fails to parse leads to
                    // removal.
                    if (DateTime.TryParseExact(lvAVLUnits.Items[i].SubItems[6].Text, "MM/dd/yyyy HH:mm:ss", CultureInfo.CurrentCulture, DateTimeStyles.None, out lastGPSTime))	//Last Recv Date/Time
                    {
                        if (statusLast == "Disconnected")
                        {
                            if (lastGPSTime < removeTime)
                            {
                                aVlData.unitStatus = "REMOVE";
                            }
                            else
                            {	//Coming Online
                                aVlData.unitStatus = "OU";
                            }
                        }
                    }
                    else
                    {	//should never happen
                        aVlData.unitStatus = "REMOVE";
                    }

                    if (aVlData.unitStatus == "REMOVE")
                    {
                        lvAVLUnits.Items[i].Remove();
                    }

                    // Rows with no unit ID are dropped without notifying map clients.
                    if (!string.IsNullOrEmpty(aVlData.unitID.Trim()))
                    {	//Send OU/REMOVE
                        _serverClient.SendAsyncBroadcast(System.Text.Encoding.ASCII.GetBytes(aVlData.buildData()));
                    }
                }
            }
        }

        /// <summary>
        /// Returns every row's Tag, each preceded by '|'. Two units give
        /// "|&lt;msgA&gt;|&lt;msgB&gt;", and an empty list gives an empty string. It uses
        /// synchronous Invoke because the caller needs the result, so a pool thread blocks here
        /// until the UI thread runs it. A null Tag adds an empty segment.
        /// </summary>
        private string GetUnitPositionList()
        {
            if (lvAVLUnits.InvokeRequired)
            {
                return (string)lvAVLUnits.Invoke(new SetCallBackGetUnitPositionList(GetUnitPositionList));
            }
            string unitPositionList = string.Empty;
            for (int i = 0; i < lvAVLUnits.Items.Count; i++)
            {
                unitPositionList = unitPositionList + "|" + lvAVLUnits.Items[i].Tag?.ToString();
            }
            return unitPositionList;
        }


        /// <summary>
        /// Widths scale with the list's font size in points: a 9-point font gives the IP column 117
        /// pixels and the Unit column 72. The column order defines the SubItems indices read
        /// elsewhere.
        /// </summary>
        private void CreateHeadersForAVLListView()
        {
            //Add Columns for Unit(s)
            lvAVLUnits.Columns.Add("IP Address", (int)(13 * lvAVLUnits.Font.SizeInPoints), HorizontalAlignment.Center);
            lvAVLUnits.Columns.Add("Unit", (int)(8 * lvAVLUnits.Font.SizeInPoints), HorizontalAlignment.Center);
            lvAVLUnits.Columns.Add("Latitude", (int)(13 * lvAVLUnits.Font.SizeInPoints), HorizontalAlignment.Center);
            lvAVLUnits.Columns.Add("Longitude", (int)(14 * lvAVLUnits.Font.SizeInPoints), HorizontalAlignment.Center);
            lvAVLUnits.Columns.Add("Satelite Date/Time", (int)(15 * lvAVLUnits.Font.SizeInPoints), HorizontalAlignment.Center);
            lvAVLUnits.Columns.Add("Status", (int)(8 * lvAVLUnits.Font.SizeInPoints), HorizontalAlignment.Center);
            lvAVLUnits.Columns.Add("Last Recv Date/Time", (int)(15 * lvAVLUnits.Font.SizeInPoints), HorizontalAlignment.Center);
        }

        private void CreateHeadersForClientListView()
        {
            //Add Columns for Client(s)
            lvClients.Columns.Add("IP Address", (int)(13 * lvClients.Font.SizeInPoints), HorizontalAlignment.Center);
        }

        private void CreateHeadersForStatusLogListView()
        {
            //Add Columns for Status Log
            lvStatusLog.Columns.Add("DateTime", (int)(15 * lvStatusLog.Font.SizeInPoints), HorizontalAlignment.Center);
            lvStatusLog.Columns.Add("Description", (int)(60 * lvStatusLog.Font.SizeInPoints), HorizontalAlignment.Center);

        }

        /// <summary>
        /// Drains the whole queue on each tick, in arrival order. The timer is stopped first so a
        /// slow pass cannot overlap the next tick, and it is restarted in finally. The lock is held
        /// only to take one item off the front, so socket threads can keep appending while an item
        /// is processed. If processing throws, the remaining items stay queued for the next tick.
        /// </summary>
        private void OnTimerTick(Object source, ElapsedEventArgs e)
        {
            _serverAVLBufferTimer.Enabled = false;	//freeze timer at start of function  
            try
            {
                while (true)
                {
                    ServerDataReceivedEventArgs item;
                    lock (_serverAVLbufferLock)
                    {
                        if (_serverAVLSocketBuffer.Count == 0) break;
                        item = _serverAVLSocketBuffer[0];
                        _serverAVLSocketBuffer.RemoveAt(0);
                    }
                    ProcessAVLServerDataReceived(item.ReceivedMsg, item.RemoteEndPoint);
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.LogError(" AVLServer serverAVLbuffer timer error " + ex.TargetSite.DeclaringType.Name, ex.TargetSite.Name, ex.GetType().ToString(), ex.ToString());
            }
            finally
            {
                _serverAVLBufferTimer.Enabled = true;
            }

        }

        /// <summary>
        /// Looks for the client row by exact endpoint first. If that fails, it matches on the text
        /// before the first ':', so a reconnect from the same IPv4 host reuses its row. With a row
        /// "H:4100", a new "H:4200" matches and the row's text becomes "H:4200". Empty endpoints
        /// are ignored after marshalling.
        /// </summary>
        private void UpdateClientListView(string IPAddress)
        {
            //Synchronize Access to GUI from ASyncSocket's Thread Pool
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetCallBackUpdateClientLV(UpdateClientListView), new object[] { IPAddress });
                return;
            }
            bool Found = false;
            int foundIndex = 0;
            if (string.IsNullOrEmpty(IPAddress))
            {
                return;
            }
            for (int i = 0; i < lvClients.Items.Count; i++)
            {
                if (lvClients.Items[i].Text == IPAddress)
                {
                    Found = true;
                    foundIndex = i;
                    break;
                }
            }

            if (!Found)
            {
                string[] IPadd = IPAddress.Split(new char[] { ':' });
                for (int i = 0; i < lvClients.Items.Count; i++)
                {
                    if (lvClients.Items[i].Text.Split(new char[] { ':' })[0] == IPadd[0])
                    {
                        Found = true;
                        foundIndex = i;
                        break;
                    }
                }
            }

            if (Found)
            {
                if (IPAddress != string.Empty)
                {
                    lvClients.Items[foundIndex].Text = IPAddress;
                }
            }
            else
            {
                //Populate the ListView
                lvClients.Items.Add(IPAddress);
            }

        }
        private void UpdateStatusLogListView(string LogMessage)
        {
            //Synchronize Access to GUI from ASyncSocket's Thread Pool
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetCallBackUpdateStatusLogLV(UpdateStatusLogListView), new object[] { LogMessage });
                return;
            }
            if (string.IsNullOrEmpty(LogMessage))
            {
                return;
            }
            ListViewItem LItem = new ListViewItem();
            // The designer sorts this list ascending on item text, and the yyyy/MM/dd HH:mm:ss
            // format keeps that sort in time order.
            LItem.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            LItem.SubItems.Add(LogMessage);

            lvStatusLog.Items.Add(LItem);

        }

        /// <summary>
        /// Removes the client row only on an exact endpoint match. There is no host-only fallback
        /// as in UpdateClientListView, so an unmatched endpoint is only logged as a warning.
        /// </summary>
        private void DeleteClientListItem(string RemoteEndPoint)
        {
            //Synchronize Access to GUI from ASyncSocket's Thread Pool
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetCallBackDeleteClientLVItem(DeleteClientListItem), new object[] { RemoteEndPoint });
                return;
            }
            bool Found = false;
            int foundIndex = 0;
            for (int i = 0; i < lvClients.Items.Count; i++)
            {
                if (lvClients.Items[i].Text == RemoteEndPoint)
                {
                    Found = true;
                    foundIndex = i;
                    break;
                }
            }
            if (Found)
            {
                lvClients.Items[foundIndex].Remove();
            }
            else
            {
                ErrorLog.LogError("AVLServer", "DeleteClientListItem", "Warning", "Unable to find item to delete: " + RemoteEndPoint);
            }
        }
        /// <summary>
        /// Creates or refreshes the row for a unit endpoint. The empty-endpoint check runs before
        /// marshalling, so such calls never reach the UI thread. Matching tries the exact endpoint
        /// first, then the host part. For IPv4 the host is the text before the first ':'. When the
        /// text contains "]:", as IPv6 endpoints do, the host is the text before the last ':', so
        /// "[H]:5000" and "[H]:5012" share the host "[H]".
        /// </summary>
        private void UpdateAVLListView(string IPAddress, string UnitID, string Latitude, string Longitude, DateTime GISDateTime, string AVLDataString, string MapStatus)
        {
            if (string.IsNullOrEmpty(IPAddress))
            {
                return;
            }
            //Synchronize Access to GUI from ASyncSocket's Thread Pool
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetCallBackUpdateAVLListView(UpdateAVLListView), new object[] { IPAddress, UnitID, Latitude, Longitude, GISDateTime, AVLDataString, MapStatus });
                return;
            }
            bool Found = false;
            bool isDiffSocket = false;
            int foundIndex = 0;
            for (int i = 0; i < lvAVLUnits.Items.Count; i++)
            {
                if (lvAVLUnits.Items[i].Text == IPAddress)
                {
                    Found = true;
                    foundIndex = i;
                    break;
                }
            }
            if (!Found)
            {
                if (!IPAddress.Contains("]:"))
                {	//Not IPv6
                    string[] IPadd = IPAddress.Split(new char[] { ':' });
                    for (int i = 0; i < lvAVLUnits.Items.Count; i++)
                    {
                        if (lvAVLUnits.Items[i].Text.Split(new char[] { ':' })[0] == IPadd[0])
                        {
                            Found = true;
                            isDiffSocket = true;
                            foundIndex = i;
                            break;
                        }
                    }
                }
                else
                {	//IPv6
                    string IPadd = IPAddress.Remove(IPAddress.LastIndexOf(":"));
                    string IPaddOld = string.Empty;
                    for (int i = 0; i < lvAVLUnits.Items.Count; i++)
                    {
                        IPaddOld = lvAVLUnits.Items[i].Text.Remove(lvAVLUnits.Items[i].Text.LastIndexOf(":"));
                        if (IPaddOld == IPadd)
                        {
                            Found = true;
                            isDiffSocket = true;
                            foundIndex = i;
                            break;
                        }
                    }

                }
            }
            // A host-only match means the unit reconnected on a new socket. The old socket is
            // deleted through both AVL servers because the row text alone does not show which
            // listener holds it.
            if (isDiffSocket)
            {	//A new connection was established with the 'old' client, we need to so destroy the socket
                ErrorLog.LogError("AVLServer", "UpdateAVLListView", "Warning", "Deleting Socket: " + lvAVLUnits.Items[foundIndex].Text + " New Socket: " + IPAddress);
                _serverAVL.DeleteClient(lvAVLUnits.Items[foundIndex].Text);
                _serverIPv6AVL.DeleteClient(lvAVLUnits.Items[foundIndex].Text);
            }
            // Connect events call this with empty fields. Reconnecting from a known host therefore
            // blanks the row's unit, position, status and Tag until the next position message
            // arrives.
            if (Found)
            {
                if (IPAddress != string.Empty)
                {
                    lvAVLUnits.Items[foundIndex].Text = IPAddress;
                }
                lvAVLUnits.Items[foundIndex].SubItems[1].Text = UnitID;		//UnitID
                lvAVLUnits.Items[foundIndex].SubItems[2].Text = Latitude;		//Latitude
                lvAVLUnits.Items[foundIndex].SubItems[3].Text = Longitude;	//Longitude
                lvAVLUnits.Items[foundIndex].SubItems[4].Text = GISDateTime.ToString();	//SatTime
                lvAVLUnits.Items[foundIndex].SubItems[5].Text = MapStatus;	//Map Status
                // Written in the fixed format that RemoveInactiveUnits parses back to age the row.
                // Column 4 uses the default ToString and is only displayed.
                lvAVLUnits.Items[foundIndex].SubItems[6].Text = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");	//Serv Received Time
                lvAVLUnits.Items[foundIndex].Tag = AVLDataString;		//Used to send mobile to map

            }
            else
            {
                //Populate the ListViewNew Lat/Lon from Bus,Eg GIS (GSP/WiFi) Time,Mobile/Vehicle internal clock time map status
                ListViewItem LItem = new ListViewItem();
                LItem.Text = IPAddress;
                // The raw message kept in Tag is what ProcessUnitRequest returns to terminals, and
                // what OU/REMOVE notices are rebuilt from.
                LItem.Tag = AVLDataString;		//Used to send mobile to map
                LItem.SubItems.Add(UnitID);		//UnitID
                LItem.SubItems.Add(Latitude);		//Latitude
                LItem.SubItems.Add(Longitude);		//Longitude
                LItem.SubItems.Add(GISDateTime.ToString()); //SatTime
                LItem.SubItems.Add(MapStatus);	//Map Status
                LItem.SubItems.Add(DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"));	//Serv Received Time
                lvAVLUnits.Items.Add(LItem);
            }
        }

        /// <summary>
        /// A disconnect does not remove the row. The row is marked Disconnected in column 5 so
        /// RemoveInactiveUnits can age it out later. If the unit had sent a position, that last
        /// message is rebroadcast with status OU, so map clients keep its final location.
        /// </summary>
        private void DeleteAVLListItem(string RemoteEndPoint)
        {
            //Synchronize Access to GUI from ASyncSocket's Thread Pool
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetCallBackDeleteAVLListItem(DeleteAVLListItem), new object[] { RemoteEndPoint });
                return;
            }
            bool Found = false;
            int foundIndex = 0;
            for (int i = 0; i < lvAVLUnits.Items.Count; i++)
            {
                if (lvAVLUnits.Items[i].Text == RemoteEndPoint)
                {
                    Found = true;
                    foundIndex = i;
                    break;
                }
            }
            if (Found)
            {
                AVLData aVlData = new AVLData();
                if (lvAVLUnits.Items[foundIndex].Tag.ToString().Trim() != string.Empty)
                {	//Retain Last Position
                    aVlData.receiveData(lvAVLUnits.Items[foundIndex].Tag.ToString());
                    aVlData.unitStatus = "OU";	//Off Duty			
                    _serverClient.SendAsyncBroadcast(System.Text.Encoding.ASCII.GetBytes(aVlData.buildData()));
                }
                lvAVLUnits.Items[foundIndex].SubItems[5].Text = "Disconnected";
                lvAVLUnits.Refresh();
            }
            else
            {
                ErrorLog.LogError("AVLServer", "DeleteAVLListItem", "Warning", "Unable to find item to delete: " + RemoteEndPoint);
            }
        }

        /// <summary>
        /// Calls from other threads are re-posted to the UI thread. Text meant for lblStatus goes
        /// into the status log instead of onto the label, and an empty string adds no log entry
        /// because UpdateStatusLogListView drops it.
        /// </summary>
        private void SetLabelText(Control lblControl, string text)
        {
            //Synchronize Access to GUI from ASyncSocket's Thread Pool
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetLabelCallback(SetLabelText), new object[] { lblControl, text });
                return;
            }
            if (lblControl == lblStatus)
            {
                UpdateStatusLogListView(text); //Log It Now
            }
            else
            {
                lblControl.Text = text;
            }

        }
        /// <summary>
        /// Called on the UI thread from the menu handlers, so SetLabelText runs directly. Stopping
        /// the buffer timer first means no new drain pass starts while the listeners close. The
        /// history file is closed only on the Btrieve path, and it is opened again when positions
        /// are next saved.
        /// </summary>
        private void StopServer()
        {
            _serverAVLBufferTimer.Enabled = false;
            _sendTimer.Enabled = false;
            lvAVLUnits.Items.Clear();
            lvClients.Items.Clear();
            SetLabelText(lblAVLStatus, "Stopped");
            SetLabelText(lblAVLIPv6Status, "Stopped");
            SetLabelText(lblClientStatus, "Stopped");
            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISInActive);
            }
            if (!bUseSQLConnection && AVLHistAccess != null)
            {
                AVLHistAccess.CloseRecord();
                AVLHistAccess = null;
            }
            if (_serverAVL != null)
            {
                _serverAVL.ServerClose();
            }
            if (_serverIPv6AVL != null)
            {
                _serverIPv6AVL.ServerClose();
            }
            if (_serverClient != null)
            {
                _serverClient.ServerClose();
            }
            lvAVLUnits.Items.Clear();
            lvClients.Items.Clear();
        }

        /// <summary>
        /// Starts the requested listeners from settings stored under this workstation's
        /// client-server ID; if no ID is found, nothing starts, including the removal timer. Each
        /// listener's address comes from an XML AVLIPConfig setting. An empty setting falls back to
        /// the Program.initial* values, and a stored setting overwrites those values for later
        /// calls. A listener starts only when it ends up with a non-empty address. Its port goes
        /// through int.Parse, so a non-numeric port throws to the caller.
        /// </summary>
        private void StartServer(bool bStartAVLSvr, bool bStartClientSvr)
        {
            SetLabelText(lblStatus, "");
            string wksSettingTxt = AVLWksSetAccess.LoadSetting(QuaveVik.Zalvero.AVL.Tools.Utility.WorkStation.getID(_quasaLin.Disk(2).Trim()), AVLSettingConstants.AVLCurrentClientServerID);
            if (wksSettingTxt != "")
            {
                if (bStartAVLSvr)
                {
                    //Start AVL IPv4 Server
                    AVLIPConfig AVLSvrIPSetting;
                    string AVLIPv4SvrIPv4 = AVLSettingsAccess.LoadSetting(wksSettingTxt, AVLSettingConstants.AVLSvrServerIPAddress);
                    if (string.IsNullOrEmpty(AVLIPv4SvrIPv4))
                    {
                        AVLSvrIPSetting = new AVLIPConfig();
                        if (!string.IsNullOrEmpty(Program.initialServerIP))
                        {
                            AVLSvrIPSetting.IPAddress = Program.initialServerIP;
                            AVLSvrIPSetting.IPPort = Program.initialServerPort;
                        }
                    }
                    else
                    {
                        AVLSvrIPSetting = (AVLIPConfig)new XMLHelper().Deserialize(AVLIPv4SvrIPv4, typeof(AVLIPConfig));
                        if (!string.IsNullOrEmpty(AVLSvrIPSetting.IPAddress))
                        {
                            Program.initialServerIP = AVLSvrIPSetting.IPAddress;
                        }
                        if (!string.IsNullOrEmpty(AVLSvrIPSetting.IPPort))
                        {
                            Program.initialServerPort = AVLSvrIPSetting.IPPort;
                        }
                    }
                    if (!string.IsNullOrEmpty(AVLSvrIPSetting.IPAddress))
                    {
                        _serverAVL.ServerName = "AVL Server";
                        _serverAVL.ListenIPAddress = AVLSvrIPSetting.IPAddress;
                        _serverAVL.ListenPort = int.Parse(AVLSvrIPSetting.IPPort);
                        _serverAVL.ListenAddressFamily = AddressFamily.InterNetwork;//IPv4
                        _serverAVL.MsgStartDelim = "<AVLMSG>";
                        _serverAVL.MsgEndDelim = "</AVLMSG>";
                        _serverAVL.ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        // The buffer timer runs once either AVL listener starts, because both
                        // listeners feed the same queue.
                        _serverAVLBufferTimer.Enabled = true;
                    }
                    //Start AVL IPv6 Server
                    AVLIPConfig AVLIPv6SvrIPSetting;
                    string AVLIPv4SvrIPv6 = AVLSettingsAccess.LoadSetting(wksSettingTxt, AVLSettingConstants.AVLSvrServerIPv6Address);
                    if (string.IsNullOrEmpty(AVLIPv4SvrIPv6))
                    {
                        AVLIPv6SvrIPSetting = new AVLIPConfig();
                        if (!string.IsNullOrEmpty(Program.initialServerIPv6))
                        {
                            AVLIPv6SvrIPSetting.IPAddress = Program.initialServerIPv6;
                            // The IPv6 fallback uses Program.initialServerPort, the same port the
                            // IPv4 listener falls back to, and a stored IPv6 port overwrites that
                            // value.
                            AVLIPv6SvrIPSetting.IPPort = Program.initialServerPort;
                        }
                    }
                    else
                    {
                        AVLIPv6SvrIPSetting = (AVLIPConfig)new XMLHelper().Deserialize(AVLIPv4SvrIPv6, typeof(AVLIPConfig));
                        if (!string.IsNullOrEmpty(AVLIPv6SvrIPSetting.IPAddress))
                        {
                            Program.initialServerIPv6 = AVLIPv6SvrIPSetting.IPAddress;
                        }
                        if (!string.IsNullOrEmpty(AVLIPv6SvrIPSetting.IPPort))
                        {
                            Program.initialServerPort = AVLIPv6SvrIPSetting.IPPort;
                        }
                    }
                    if (!string.IsNullOrEmpty(AVLIPv6SvrIPSetting.IPAddress))
                    {
                        _serverIPv6AVL.ServerName = "AVL IPv6 Server";
                        _serverIPv6AVL.ListenIPAddress = AVLIPv6SvrIPSetting.IPAddress;
                        _serverIPv6AVL.ListenPort = int.Parse(AVLIPv6SvrIPSetting.IPPort);
                        _serverIPv6AVL.ListenAddressFamily = AddressFamily.InterNetworkV6;//IPv6
                        _serverIPv6AVL.MsgStartDelim = "<AVLMSG>";
                        _serverIPv6AVL.MsgEndDelim = "</AVLMSG>";
                        _serverIPv6AVL.ServerStartListening(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                        _serverAVLBufferTimer.Enabled = true;
                    }
                    // Active is reported whenever AVL start was requested, whether or not either
                    // listener received an address.
                    if (_interfacePoller != null)
                    {
                        _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);	//Active
                    }
                }

                // The client listener always binds with AddressFamily.InterNetwork.
                if (bStartClientSvr)
                {
                    //Start Map IP Server (listen for Clients)
                    AVLIPConfig AVLSvrIPSetting;
                    string AVLMapSvrIPaddress = AVLSettingsAccess.LoadSetting(wksSettingTxt, AVLSettingConstants.AVLSvrMapIPSetting);
                    if (AVLMapSvrIPaddress == "")
                    {
                        AVLSvrIPSetting = new AVLIPConfig();
                        if (!string.IsNullOrEmpty(Program.initialClientIP))
                        {
                            AVLSvrIPSetting.IPAddress = Program.initialClientIP;
                            AVLSvrIPSetting.IPPort = Program.initialClientPort;
                        }
                    }
                    else
                    {
                        AVLSvrIPSetting = (AVLIPConfig)new XMLHelper().Deserialize(AVLMapSvrIPaddress, typeof(AVLIPConfig));
                        if (!string.IsNullOrEmpty(AVLSvrIPSetting.IPAddress))
                        {
                            Program.initialClientIP = AVLSvrIPSetting.IPAddress;
                        }
                        if (!string.IsNullOrEmpty(AVLSvrIPSetting.IPPort))
                        {
                            Program.initialClientPort = AVLSvrIPSetting.IPPort;
                        }
                    }
                    if (!string.IsNullOrEmpty(AVLSvrIPSetting.IPAddress))
                    {
                        _serverClient.ServerName = "Client Server";
                        _serverClient.ListenIPAddress = AVLSvrIPSetting.IPAddress;
                        _serverClient.ListenPort = int.Parse(AVLSvrIPSetting.IPPort);
                        _serverClient.MsgStartDelim = "<AVLMSG>";
                        _serverClient.MsgEndDelim = "</AVLMSG>";
                        _serverClient.ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }
                }

                // The storage choice is read only when both sides start together, as from Load and
                // the Start menu. The client-only restart from onServerError leaves
                // bUseSQLConnection and AVLHistAccess as they were.
                if (bStartClientSvr)
                {	//At Least one of theses needs to be active 
                    if (bStartAVLSvr)
                    {	//Need to know if we save to DB
                        string wksSettingSentSQLConnTxt = AVLWksSetAccess.LoadSetting(QuaveVik.Zalvero.AVL.Tools.Utility.WorkStation.getID(_quasaLin.Disk(2).Trim()), wksSettingTxt, AVLSettingConstants.AVLSvrDBConnection);
                        AVLDBConfig AVLSvrDBConnectionSetting;
                        if (wksSettingSentSQLConnTxt == "")
                        {
                            AVLSvrDBConnectionSetting = new AVLDBConfig();
                        }
                        else
                        {
                            AVLSvrDBConnectionSetting = (AVLDBConfig)new XMLHelper().Deserialize(wksSettingSentSQLConnTxt, typeof(AVLDBConfig));
                            // Only an exact "Y" selects SQL; any other value keeps local Btrieve
                            // history. An empty setting leaves the flag unchanged.
                            bUseSQLConnection = (AVLSvrDBConnectionSetting.UseSQLConnection == "Y");
                            if (!bUseSQLConnection)
                            {
                                // ProcessAVLServerDataReceived also opens this file on demand when
                                // it is null, so opening it here only moves the open ahead of the
                                // first position.
                                AVLHistAccess = new BtrAVLHist();	//open the file once
                            }
                        }
                    }
                }
                //Start removal timer
                string wksMobileDisconnectionTimeTxt = AVLSettingsAccess.LoadSetting(wksSettingTxt, AVLSettingConstants.AVLMobDiscTimes);
                if (!string.IsNullOrEmpty(wksMobileDisconnectionTimeTxt.Trim()))
                {
                    AVLMobileDisconnectTimes AVLSvrMobileDisonnectTimeSetting = (AVLMobileDisconnectTimes)new XMLHelper().Deserialize(wksMobileDisconnectionTimeTxt, typeof(AVLMobileDisconnectTimes));
                    int iTime = 0;
                    // MobileRemoveTime is in minutes and is used only when it parses to a positive
                    // integer. "30" gives 30, while "0" or "abc" keeps the current value, which is
                    // 180 unless an earlier start changed it.
                    if (int.TryParse(AVLSvrMobileDisonnectTimeSetting.MobileRemoveTime, out iTime) && iTime > 0)
                    {	//in minutes
                        removeDisconnectedUnitTime = iTime;
                    }
                }
                // Enabled on every start that found a client-server ID, including the client-only
                // restart.
                _removeUnitTimer.Enabled = true;
            }
        }

        #region Socket Events

        //Used When Server Error Occurs
        protected void onServerError(object sender, ServerErrorEventArgs e)
        {
            // Every server error goes to the status log. Only the client listener is recovered, by
            // closing it and calling StartServer(false, true), which rereads its settings. Errors
            // from the AVL listeners are only logged.
            lock (_listViewLockStatusLog)
            {
                UpdateStatusLogListView("Error-" + e.ErrorMsg);
            }
            string serverName = e.ServerName;
            switch (serverName)
            {
                case "AVL Server":
                    break;
                case "AVL IPv6 Server":
                    break;
                case "Client Server":
                    _serverClient.ServerClose();
                    StartServer(false, true);
                    break;
            }
        }
        /// <summary>
        /// Turns the listening flag into status-label text for the server that raised the event.
        /// </summary>
        protected void onServerListening(object sender, ServerListeningEventArgs e)
        {
            string ListeningMsg;
            if (e.IsListening)
            {
                ListeningMsg = "Listening";
            }
            else
            {
                ListeningMsg = "Not Listening";
            }
            string serverName = e.ServerName;
            switch (serverName)
            {
                case "AVL Server":
                    SetLabelText(lblAVLStatus, ListeningMsg);
                    break;
                case "AVL IPv6 Server":
                    SetLabelText(lblAVLIPv6Status, ListeningMsg);
                    break;
                case "Client Server":
                    SetLabelText(lblClientStatus, ListeningMsg);
                    break;
            }
        }
        /// <summary>
        /// Only the two AVL listeners enqueue messages, so data sent by map clients is dropped.
        /// Queueing keeps parsing, history saves and UI updates off the socket threads, and lets
        /// one timer handle messages in order.
        /// </summary>
        protected void onServerDataReceived(object sender, ServerDataReceivedEventArgs e)
        {
            string serverName = e.ServerName;
            switch (serverName)
            {
                case "AVL Server":
                    lock (_serverAVLbufferLock) { _serverAVLSocketBuffer.Add(e); }
                    break;

                case "AVL IPv6 Server":
                    lock (_serverAVLbufferLock) { _serverAVLSocketBuffer.Add(e); }
                    break;
            }
        }
        /// <summary>
        /// Runs on the buffer timer's thread. A message with no MSGTYPE is treated as an AVL
        /// Position. Positions are rebroadcast raw to every map client before any parsing, so
        /// clients still get them if later steps fail. Map status comes from CALL and STATUS: an
        /// empty CALL gives Available, a non-empty CALL gives On Call, and STATUS "LO" overrides
        /// either with Logged Off. Any exception is logged and the message is dropped.
        /// </summary>
        protected void ProcessAVLServerDataReceived(string receivedMsg, string RemoteEndPoint)
        {
            try
            {
                string strMsg = GetField("MSGTYPE", receivedMsg);
                if (string.IsNullOrEmpty(strMsg))
                {
                    strMsg = "AVL Position";	//to be compatible with old versions
                }

                switch (strMsg)
                {
                    case "Unit Request":
                        ProcessUnitRequest(receivedMsg, RemoteEndPoint);
                        break;
                    case "AVL Position":
                        _serverClient.SendAsyncBroadcast(System.Text.Encoding.ASCII.GetBytes(receivedMsg));

                        string strMDecLat = GetField("DECLAT", receivedMsg);
                        string strMDecLon = GetField("DECLON", receivedMsg);
                        string strMLatHDDD = GetField("LAT", receivedMsg);
                        string strMLonHDDD = GetField("LON", receivedMsg);
                        string strGspSpeed = GetField("SPEED", receivedMsg);
                        string strBearing = GetField("BEARING", receivedMsg);
                        string strUnitID = GetField("UNITID", receivedMsg);
                        string strIPadd = RemoteEndPoint;
                        string strHDop = GetField("HDOP", receivedMsg);
                        string strVDop = GetField("VDOP", receivedMsg);
                        string strPDop = GetField("PDOP", receivedMsg);
                        string strAlt = GetField("ALT", receivedMsg);
                        string strCall = GetField("CALL", receivedMsg);			//Call Sign, Not Unit ID
                        string strStatus = GetField("STATUS", receivedMsg);
                        string strMapStatus = string.Empty;
                        if (string.IsNullOrEmpty(strCall))
                        {
                            strMapStatus = "Available";
                        }
                        else
                        {
                            strMapStatus = "On Call";
                        }
                        if (strStatus.Trim() == "LO")
                        {
                            strMapStatus = "Logged Off";
                        }

                        // A missing or unparsable DATETIME falls back to the server clock. The
                        // time is then split into yyyyMMdd and HHmmss strings for the history
                        // record.
                        if (!DateTime.TryParse(GetField("DATETIME", receivedMsg), out DateTime dtGPSTime))
                            dtGPSTime = DateTime.Now;
                        string strGPSDateValue = dtGPSTime.ToString("yyyyMMdd");	// yyyymmdd
                        string strGPSTimeValue = dtGPSTime.ToString("HHmmss");	//HHmmss;
                        string strCurrentDateValue = DateTime.Now.ToString("yyyyMMdd");	// yyyymmdd
                        string strCurrentTimeValue = DateTime.Now.ToString("HHmmss");	//HHmmss;

                        lock (_listViewLockAVL)
                        {
                            UpdateAVLListView(strIPadd, strUnitID, strMDecLat, strMDecLon, dtGPSTime, receivedMsg, strMapStatus);
                        }
                        // History is saved locally only when SQL was not selected. A non-zero
                        // result from SaveRecord, or any exception, closes the file and nulls the
                        // field, so the next position opens it again.
                        if (!bUseSQLConnection)
                        {	//Save Any GPS Reading History    
                            try
                            {
                                if (AVLHistAccess == null)
                                    AVLHistAccess = new BtrAVLHist();
                                if (AVLHistAccess.SaveRecord(
                                        "", strGPSDateValue, strGPSTimeValue, strUnitID, strMDecLat, strMDecLon, strBearing, strGspSpeed, strIPadd, strHDop, strVDop, strPDop, strAlt, strCall, strStatus) != 0)
                                {
                                    AVLHistAccess.CloseRecord();
                                    AVLHistAccess = null;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                ErrorLog.LogError("AVLServer", "ProcessAVLServerDataReceived Data Access", "Error: ", ex.ToString());
                                if (AVLHistAccess != null)
                                {
                                    AVLHistAccess.CloseRecord();
                                    AVLHistAccess = null;
                                }
                            }
                        }
                        break;
                    default:
                        ErrorLog.LogError("AVLServer", "ProcessAVLServerDataReceived", "Warning", "Unknown Message Type: " + strMsg);
                        break;
                }
            }// End of Try
            catch (System.Exception ex)
            {
                ErrorLog.LogError("AVLServer", "ProcessAVLServerDataReceived", "Error: ", ex.ToString());
            }

        }
        /// <summary>
        /// Answers a terminal's request for all known units. In each stored message, AVLMSG is
        /// renamed to AVLINTMSG so its tags cannot be taken for the outer delimiters. The list then
        /// goes inside MDATA with a trailing '|': "|&lt;AVLMSG&gt;X&lt;/AVLMSG&gt;" becomes
        /// &lt;MDATA&gt;|&lt;AVLINTMSG&gt;X&lt;/AVLINTMSG&gt;|&lt;/MDATA&gt;. GetUnitPositionList
        /// blocks this thread until the UI thread builds the list.
        /// </summary>
        private void ProcessUnitRequest(string receivedMsg, string RemoteEndPoint)
        {

            //Terminal Wants to get ALL the known units
            string terminalresponse = GetUnitPositionList().Replace("AVLMSG", "AVLINTMSG");	//These are formated sent 
                                                                                             //Build complete xml setence
            terminalresponse = "<AVLMSG><MSGVER>1.0</MSGVER><MSGTYPE>Unit Reply</MSGTYPE><MDATA>" + terminalresponse + "|</MDATA></AVLMSG>";
            // The reply goes through both AVL servers because the endpoint string alone does not
            // show which listener holds the requesting socket.
            _serverAVL.SendAsyncToCLient(RemoteEndPoint, System.Text.Encoding.Default.GetBytes(terminalresponse));
            _serverIPv6AVL.SendAsyncToCLient(RemoteEndPoint, System.Text.Encoding.Default.GetBytes(terminalresponse));
        }

        /// <summary>
        /// Finds the first &lt;name&gt; and &lt;/name&gt; pair by plain text search, without XML
        /// parsing or unescaping. "&lt;LAT&gt;" cannot match inside "&lt;DECLAT&gt;" because the
        /// '&lt;' is part of the search. For "&lt;LAT&gt;4512.3&lt;/LAT&gt;", the start is 0 and
        /// moves past the 5-character tag to 5; the end tag is at 11, giving "4512.3". A missing
        /// tag, or an empty element such as "&lt;LAT&gt;&lt;/LAT&gt;", returns an empty string.
        /// </summary>
        private string GetField(string xmlField, string xmlData)
        {
            int startPos = xmlData.IndexOf("<" + xmlField + ">");
            int endPos = xmlData.IndexOf("</" + xmlField + ">");
            if (startPos == -1 || endPos == -1)
                return "";

            startPos = startPos + xmlField.Length + 2;
            if (endPos > startPos)
                return xmlData.Substring(startPos, endPos - startPos);
            return "";
        }
        //Received when a client has successfully connected to the server
        protected void onClientConnectedToServer(object sender, ClientConnectedEventArgs e)
        {
            // An AVL connection gets a placeholder row with empty unit fields and the current
            // time, so the unit is listed before its first position. A client connection adds or
            // refreshes a row in lvClients.
            string serverName = e.ServerName;
            switch (serverName)
            {
                case "AVL Server":
                    lock (_listViewLockAVL)
                    {
                        UpdateAVLListView(e.RemoteEndPoint, "", "", "", DateTime.Now, "", "");
                    }
                    break;
                case "AVL IPv6 Server":
                    lock (_listViewLockAVL)
                    {
                        UpdateAVLListView(e.RemoteEndPoint, "", "", "", DateTime.Now, "", "");
                    }
                    break;
                case "Client Server":
                    lock (_listViewLockClient)
                    {
                        UpdateClientListView(e.RemoteEndPoint);
                    }
                    break;
            }
        }

        //Received when a client has lost connection with the server
        protected void onClientDisConnectedFromServer(object sender, ClientDisConnectedEventArgs e)
        {
            // An AVL disconnect only marks the row Disconnected and leaves its removal to the
            // timer. A client disconnect removes the row at once.
            string serverName = e.ServerName;
            switch (serverName)
            {
                case "AVL Server":
                    lock (_listViewLockAVL)
                    {
                        DeleteAVLListItem(e.RemoteEndPoint);
                    }
                    break;
                case "AVL IPv6 Server":
                    lock (_listViewLockAVL)
                    {
                        DeleteAVLListItem(e.RemoteEndPoint);
                    }
                    break;
                case "Client Server":
                    lock (_listViewLockClient)
                    {
                        DeleteClientListItem(e.RemoteEndPoint);
                    }
                    break;
            }
        }

        #endregion


        #region MenuClick

        private void fileStartServerMenuItem_Click(object sender, EventArgs e)
        {
            StartServer(true, true);//default configuration Start Both
        }

        private void fileStopServerMenuItem_Click(object sender, EventArgs e)
        {
            StopServer();
        }

        private void fileExitMenuItem_Click(object sender, EventArgs e)
        {
            // The listeners are closed before the message loop ends.
            StopServer();
            Application.Exit();
        }

        private void configSettingsMenuItem_Click(object sender, EventArgs e)
        {
            // Settings edited in this window are read only by StartServer, so changes take effect
            // on the next start.
            AVLServerConfig avlSvrCfg = new AVLServerConfig(_quasaLin.Disk(2).Trim());
            avlSvrCfg.Show();
        }

        private void purgeDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PurgeData pData = new PurgeData();
            pData.Show();
        }

        private void lblStatus_Click(object sender, EventArgs e)
        {
            SetLabelText(lblStatus, "");
        }

        #endregion

        private void AVLServer_Load(object sender, EventArgs e)
        {
            // A flag present at startup closes the form before any listener starts.
            if (_closeOnLoad)
            {
                this.Close();
                return;
            }
            StartServer(true, true);//default configuration Start Both
        }

        /// <summary>
        /// If either flag already exists, the form is marked to close on load. After that, a
        /// watcher on the same directory catches flags created later. Only Created events are
        /// handled, so a matching file that is renamed or changed in place does not close the form.
        /// </summary>
        private void checkForZalveroDown(string watcherPath, string filterFile)
        {
            //NOTE: if the file exists before the watcher is created, the application does not shut down

            // if the file does exist, go ahead and shut down
            if (File.Exists(watcherPath + _zalveroDownFile))
            {
                _closeOnLoad = true;
            }
            // if the file does exist, go ahead and shut down
            if (File.Exists(watcherPath + _zalveroUpdateFile))
            {
                _closeOnLoad = true;
            }

            FileSystemWatcher shutdownWatcher = new FileSystemWatcher() { Path = watcherPath };
            shutdownWatcher.Created += new FileSystemEventHandler(shutdownWatcher_OnCreated);
            shutdownWatcher.EnableRaisingEvents = true;
            shutdownWatcher.Filter = filterFile;
            _shutdownWatcher = shutdownWatcher;
        }

        /// <summary>
        /// Watcher events arrive on a pool thread, so Close is posted to the UI thread. A down or
        /// update flag closes the form. Names are compared exactly after trimming, so their case
        /// must match the constants.
        /// </summary>
        private void shutdownWatcher_OnCreated(object sender, FileSystemEventArgs e)
        {
            switch (e.Name.Trim())
            {
                case _zalveroDownFile:
                case _zalveroUpdateFile:
                    this.BeginInvoke(new MethodInvoker(this.Close));
                    break;
                case _zalveroShutFile:
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuaveVik.Zalvero.AVL.Server.AVLServer));
            this.lvAVLUnits = new System.Windows.Forms.ListView();
            this.lvClients = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblClientStatus = new System.Windows.Forms.Label();
            this.lblAVLStatus = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileStartServerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileStopServerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.troubleshootMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purgeDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpAboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lvStatusLog = new System.Windows.Forms.ListView();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAVLIPv6Status = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvAVLUnits
            // 
            this.lvAVLUnits.AllowColumnReorder = true;
            this.lvAVLUnits.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lvAVLUnits.FullRowSelect = true;
            this.lvAVLUnits.Location = new System.Drawing.Point(18, 97);
            this.lvAVLUnits.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvAVLUnits.MultiSelect = false;
            this.lvAVLUnits.Name = "lvAVLUnits";
            this.lvAVLUnits.Size = new System.Drawing.Size(888, 255);
            this.lvAVLUnits.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvAVLUnits.TabIndex = 1;
            this.lvAVLUnits.UseCompatibleStateImageBehavior = false;
            this.lvAVLUnits.View = System.Windows.Forms.View.Details;
            // 
            // lvClients
            // 
            this.lvClients.AllowColumnReorder = true;
            this.lvClients.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lvClients.FullRowSelect = true;
            this.lvClients.Location = new System.Drawing.Point(18, 402);
            this.lvClients.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvClients.MultiSelect = false;
            this.lvClients.Name = "lvClients";
            this.lvClients.Size = new System.Drawing.Size(162, 141);
            this.lvClients.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvClients.TabIndex = 3;
            this.lvClients.UseCompatibleStateImageBehavior = false;
            this.lvClients.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 72);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(163, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Connected AVL Units";
            // 
            // label2
            // 
            this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 377);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Connected Clients";
            // 
            // lblClientStatus
            // 
            this.lblClientStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.lblClientStatus.AutoSize = true;
            this.lblClientStatus.Location = new System.Drawing.Point(286, 377);
            this.lblClientStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClientStatus.Name = "lblClientStatus";
            this.lblClientStatus.Size = new System.Drawing.Size(70, 20);
            this.lblClientStatus.TabIndex = 6;
            this.lblClientStatus.Text = "Stopped";
            // 
            // lblAVLStatus
            // 
            this.lblAVLStatus.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lblAVLStatus.AutoSize = true;
            this.lblAVLStatus.Location = new System.Drawing.Point(626, 72);
            this.lblAVLStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAVLStatus.Name = "lblAVLStatus";
            this.lblAVLStatus.Size = new System.Drawing.Size(70, 20);
            this.lblAVLStatus.TabIndex = 7;
            this.lblAVLStatus.Text = "Stopped";
            // 
            // label3
            // 
            this.label3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(178, 377);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "Client Status";
            // 
            // label4
            // 
            this.label4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(527, 72);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "AVL Status";
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.configMenuItem,
            this.troubleshootMenuItem,
            this.dBToolStripMenuItem,
            this.helpMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.menuStrip1.Size = new System.Drawing.Size(926, 35);
            this.menuStrip1.TabIndex = 10;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileStartServerMenuItem,
            this.fileStopServerMenuItem,
            this.fileExitMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(50, 29);
            this.fileMenuItem.Text = "&File";
            // 
            // fileStartServerMenuItem
            // 
            this.fileStartServerMenuItem.Name = "fileStartServerMenuItem";
            this.fileStartServerMenuItem.Size = new System.Drawing.Size(189, 30);
            this.fileStartServerMenuItem.Text = "&Start Server";
            this.fileStartServerMenuItem.Click += new System.EventHandler(this.fileStartServerMenuItem_Click);
            // 
            // fileStopServerMenuItem
            // 
            this.fileStopServerMenuItem.Name = "fileStopServerMenuItem";
            this.fileStopServerMenuItem.Size = new System.Drawing.Size(189, 30);
            this.fileStopServerMenuItem.Text = "Sto&p Server";
            this.fileStopServerMenuItem.Click += new System.EventHandler(this.fileStopServerMenuItem_Click);
            // 
            // fileExitMenuItem
            // 
            this.fileExitMenuItem.Name = "fileExitMenuItem";
            this.fileExitMenuItem.Size = new System.Drawing.Size(189, 30);
            this.fileExitMenuItem.Text = "E&xit";
            this.fileExitMenuItem.Click += new System.EventHandler(this.fileExitMenuItem_Click);
            // 
            // configMenuItem
            // 
            this.configMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configSettingsMenuItem});
            this.configMenuItem.Name = "configMenuItem";
            this.configMenuItem.Size = new System.Drawing.Size(102, 29);
            this.configMenuItem.Text = "&Configure";
            // 
            // configSettingsMenuItem
            // 
            this.configSettingsMenuItem.Name = "configSettingsMenuItem";
            this.configSettingsMenuItem.Size = new System.Drawing.Size(161, 30);
            this.configSettingsMenuItem.Text = "&Settings";
            this.configSettingsMenuItem.Click += new System.EventHandler(this.configSettingsMenuItem_Click);
            // 
            // troubleshootMenuItem
            // 
            this.troubleshootMenuItem.Name = "troubleshootMenuItem";
            this.troubleshootMenuItem.Size = new System.Drawing.Size(130, 29);
            this.troubleshootMenuItem.Text = "&Troubleshoot";
            // 
            // dBToolStripMenuItem
            // 
            this.dBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.purgeDataToolStripMenuItem});
            this.dBToolStripMenuItem.Name = "dBToolStripMenuItem";
            this.dBToolStripMenuItem.Size = new System.Drawing.Size(47, 29);
            this.dBToolStripMenuItem.Text = "DB";
            // 
            // purgeDataToolStripMenuItem
            // 
            this.purgeDataToolStripMenuItem.Name = "purgeDataToolStripMenuItem";
            this.purgeDataToolStripMenuItem.Size = new System.Drawing.Size(185, 30);
            this.purgeDataToolStripMenuItem.Text = "Purge Data";
            this.purgeDataToolStripMenuItem.Click += new System.EventHandler(this.purgeDataToolStripMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpAboutMenuItem});
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(61, 29);
            this.helpMenuItem.Text = "&Help";
            // 
            // helpAboutMenuItem
            // 
            this.helpAboutMenuItem.Name = "helpAboutMenuItem";
            this.helpAboutMenuItem.Size = new System.Drawing.Size(147, 30);
            this.helpAboutMenuItem.Text = "&About";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(40, 563);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(56, 20);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Text = "Status";
            this.lblStatus.Click += new System.EventHandler(this.lblStatus_Click);
            // 
            // lvStatusLog
            // 
            this.lvStatusLog.AllowColumnReorder = true;
            this.lvStatusLog.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lvStatusLog.FullRowSelect = true;
            this.lvStatusLog.Location = new System.Drawing.Point(216, 402);
            this.lvStatusLog.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvStatusLog.MultiSelect = false;
            this.lvStatusLog.Name = "lvStatusLog";
            this.lvStatusLog.Size = new System.Drawing.Size(690, 141);
            this.lvStatusLog.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvStatusLog.TabIndex = 12;
            this.lvStatusLog.UseCompatibleStateImageBehavior = false;
            this.lvStatusLog.View = System.Windows.Forms.View.Details;
            // 
            // label5
            // 
            this.label5.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(540, 377);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 20);
            this.label5.TabIndex = 13;
            this.label5.Text = "Status Log";
            // 
            // label6
            // 
            this.label6.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(249, 72);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 20);
            this.label6.TabIndex = 15;
            this.label6.Text = "AVL IPv6 Status";
            // 
            // lblAVLIPv6Status
            // 
            this.lblAVLIPv6Status.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lblAVLIPv6Status.AutoSize = true;
            this.lblAVLIPv6Status.Location = new System.Drawing.Point(391, 72);
            this.lblAVLIPv6Status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAVLIPv6Status.Name = "lblAVLIPv6Status";
            this.lblAVLIPv6Status.Size = new System.Drawing.Size(70, 20);
            this.lblAVLIPv6Status.TabIndex = 14;
            this.lblAVLIPv6Status.Text = "Stopped";
            // 
            // AVLServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 605);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblAVLIPv6Status);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lvStatusLog);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblAVLStatus);
            this.Controls.Add(this.lblClientStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvClients);
            this.Controls.Add(this.lvAVLUnits);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AVLServer";
            this.Text = "AVL Server";
            this.Load += new System.EventHandler(this.AVLServer_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //-------------------------End Windows Form Designer------------------------//
        #endregion
    }
}
