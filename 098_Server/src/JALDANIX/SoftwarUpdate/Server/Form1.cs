#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Runtime;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using QuaveVik.Zalvero.MobileUpdate.Library;
#endregion

namespace JALDANIX.SoftwarUpdate.Server
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBoxSessionCount;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnClient;
        private System.Windows.Forms.ColumnHeader columnAddress;
        private System.Windows.Forms.ColumnHeader columnStart;
        private System.Windows.Forms.ColumnHeader columnEnd;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textAddress;
        private System.Windows.Forms.ColumnHeader Complete;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxShared;
        private System.Windows.Forms.Button buttonClearCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxDownloadCount;
        private string m_softwareUpdatesFolderName;	//holds folder path
        private int m_completedDownloads;
        private bool StopRefresh = false;	//set to true to stop refreshing form, false to start refreshing form
        private System.Windows.Forms.Timer timerForceGarbageCollection;
        private System.Windows.Forms.Button buttonStopRefresh;
        private System.Windows.Forms.Button buttonOutputGrid;
        private System.Windows.Forms.Label label4;
        private Watcher FileWatcherServerStop;
        private Watcher FileWatcherZSchedule;
        private static TextBox textBoxScheduler1;

		/// The socket for the connection

    Socket Sock;

		/// Our logging facility
		static Log Logging;

		/// Ip address, port, packet length
		/// must be large enough to accommodate mobile radio link

    string m_sIPAddress = "127.0.0.1";
    int m_iPort = 9012;
    /// <summary>
    /// With the default MaxCount of 40, one 1048576-byte block per session comes to about 40 MB.
    /// </summary>
    int m_iBlockLength = 1048576;
				//This could take up 40mb if the file requested was large
				//and all the sessions were at once


		/// List of the currently connected sessions

    ArrayList Sessions = new ArrayList();

		/// Mutex used with the above list

    Mutex ArrayMutex = new Mutex(false);

		/// sockets
    int MaxCount = 40;

		/// Constructor
        public Form1()
        {
            // Logging must exist before LoadConfiguration, which sets Logging.Enabled and button2.
            // The scheduler box must be created before GetScheduler writes to it. The listener
            // starts only after the config has supplied the address, port and MaxCount.
            InitializeComponent();
            Connection.InitializeThread();
            Logging = new Log();
            Logging.Initialize("Server.log", Log.Level.LOW);
            Logging.Enabled = false;
            LoadConfiguration();
            textBoxFolder.Text = m_softwareUpdatesFolderName;				//set base folder
            // DirectoryInfo.FullName keeps the trailing backslash that LoadConfiguration appends,
            // so "Shared\\" can be joined directly.
            textBoxShared.Text = m_softwareUpdatesFolderName + "Shared\\";	//set shared folder
            ListenSession.Base = m_softwareUpdatesFolderName;
            CreateSchedTextBox();
            GetStartingCount();
            GetScheduler();
            Logging.Send(Log.Level.LOW, "Starting the listener...");
            // Accepted connections are posted to the form (ListenCallback), which needs its handle by then.
            CreateHandle();
            StartListening();
            SetFormMaxWidth();
            FileWatcherServerStop = new Watcher(Path.GetDirectoryName(Application.ExecutablePath) + "\\config\\UpdateServer.stp");
            FileWatcherZSchedule = new Watcher(textBoxShared.Text + "ZSchedule.txt");
            // Watchers only report changes, so a stop file already present at startup is picked up
            // here.
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\config\\UpdateServer.stp") == true)
            {
                GlobalFuncs.StopProcessing = true;
            }

        }

		//add in the scheduler TextBox
		private void CreateSchedTextBox()
		{
			textBoxScheduler1				= new System.Windows.Forms.TextBox();
			textBoxScheduler1.Location		= new System.Drawing.Point(642, 57);
			textBoxScheduler1.Name			= "textBoxScheduler";
			textBoxScheduler1.ReadOnly		= true;
			textBoxScheduler1.Size			= new System.Drawing.Size(126, 20);
			textBoxScheduler1.TabIndex		= 7;
			textBoxScheduler1.Text			= "None";
			textBoxScheduler1.Visible		= true;
            this.Controls.Add(textBoxScheduler1);
		}

		/// updates the schedule text displayed
		public static void updateSchedText(string newText)
		{
			string sourceText = newText;
			// "Immediately" and "None" pass through as they are. Any other text must parse as a
			// date, and a time already past is shown as "Immediately".
			if(newText != "Immediately" && newText != "None")
			{
				DateTime sched = Convert.ToDateTime(newText);
				System.DateTime currTime = System.DateTime.Now;
				if(sched < currTime)
				{
					newText = "Immediately";
				}
				else
				{
					newText = sched.ToString("MM/dd/yyyy HH:mm");
				}
			}
			if(textBoxScheduler1.InvokeRequired)
			{
                // The marshalled call re-runs this method with the text as it was received, so
                // the "MM/dd/yyyy HH:mm" output is never parsed again.
                updateSchedTextDelegate updateSchedText = new updateSchedTextDelegate(Form1.updateSchedText);
				textBoxScheduler1.Invoke(updateSchedText, new object[]{sourceText});
			}
			else
			{
				textBoxScheduler1.Text = newText;
			}
		}

		/// Event handlers for watching the Z Schedule file in the shared folder
		public static void FileWatcherZSchedule_OnChanged(object source, FileSystemEventArgs e)
		{
			WatcherChangeTypes EventType = e.ChangeType;
			if ( EventType == WatcherChangeTypes.Deleted )   //  Z-Schedule file is gone so set time field to blank
			{
				updateSchedText("None");
			}
			else
			{
                FileSystemEventArgs arg = e;
				//sleep 1 second then go refresh the field
				//this prevents us from trying to read while another
				//thread is writing to the file.
				System.Threading.Thread.Sleep(1000);
				StreamReader srZSchedule = new StreamReader(arg.FullPath);
				string line = srZSchedule.ReadLine();
				srZSchedule.Close();
				if (line != null)
				{
					updateSchedText(line.Trim());
				}
			}
		}
		public static void FileWatcherZSchedule_OnRenamed(object source, RenamedEventArgs e)
		{
            RenamedEventArgs arg = e;
            // A rename to ZSchedule.txt is the new schedule arriving; a rename to any other name
            // means the old file is on its way out.
            if (arg.Name == "ZSchedule.txt") //  Z-schedule file has been renamed and rescheduled
            {
                //sleep 1 second then go refresh the field
                //this prevents us from trying to read while another
                //thread is writing to the file.
                System.Threading.Thread.Sleep(1000);
                StreamReader srZSchedule = new StreamReader(arg.FullPath);
                string line = srZSchedule.ReadLine();
                if (line != null)
                {
                    updateSchedText(line.Trim());
                }
                srZSchedule.Close();
            }
            else // the old file name is to be deleted give no time until the new file shows up
            {
                updateSchedText("None");
            }
		}

		/// Event handlers for watching the server stop file in the config folder
		public static void FileWatcherServerStop_OnChanged(object source, FileSystemEventArgs e)
		{
			WatcherChangeTypes EventType = e.ChangeType;
			// Every change type except Deleted, creation included, sets the stop flag.
			if ( EventType == WatcherChangeTypes.Deleted )   
			{
				// StopProcessing file is gone so set field to false
				GlobalFuncs.StopProcessing = false;
			}
			else
			{
				// StopProcessing file has shown up, stop processing
				GlobalFuncs.StopProcessing = true;
			}
		}
		public static void FileWatcherServerStop_OnRenamed(object source, RenamedEventArgs e)
		{
            RenamedEventArgs arg = e;
            // Renaming away from UpdateServer.stp lifts the stop; any other rename is taken as the
            // stop file arriving.
            if (arg.OldName == "UpdateServer.stp")
                GlobalFuncs.StopProcessing = false;
			else
				GlobalFuncs.StopProcessing = true;
		}

		/// Set the forms max width later resies will go no wider than designated
		private void SetFormMaxWidth()
		{
			//Set maximum size to allow for resize of forms to desired maxium size	
			this.MaximumSize = new System.Drawing.Size(this.Size.Width, 2000);
		}
		/// config file loader
		
		private void LoadConfiguration()

		/// Configures the server
		
		{
            try
            {
                // The relative path resolves against the current working directory, not the
                // executable's folder, so the server must be started from its own folder for this
                // file to be found.
                StreamReader r = new StreamReader("config\\SoftwareUpdate.cfg");
                DirectoryInfo dirInfo = null;

                // 1) Line 1 is the base folder
                string folder = r.ReadLine().Trim();
                // The base folder always ends in a backslash, because later paths are built by
                // plain concatenation.
                if (folder.Substring(folder.Length - 1, 1) != "\\")
                {
                    folder += "\\";
                }
                if (folder.Substring(1, 2) == ":\\")				// is drive full path
                {
                    dirInfo = new DirectoryInfo(folder);
                }
                else if (folder.Substring(0, 2) == "\\\\")	// is UNC
                {
                    dirInfo = new DirectoryInfo(folder);
                }
                else	// is relative path
                {
                    dirInfo = new DirectoryInfo(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + folder);
                }
                m_softwareUpdatesFolderName = dirInfo.FullName;

                // 2) Line 2 is the ip address to bind on
                m_sIPAddress = r.ReadLine().Trim();

                // 3) Line 3 is the port
                m_iPort = Convert.ToInt32(r.ReadLine().Trim());

				// 4) Line 4 is the BlockLength
                m_iBlockLength = Convert.ToInt32(r.ReadLine().Trim());

				// 5) Max of 10,000,000 bytes (10,000,000 / blocklength == the number of sessions to queue up)
                MaxCount = 10000000 / m_iBlockLength + 1;
                
                //6) Line 5 is the form title - add the file version to the end
                this.Text = r.ReadLine().Trim() + " " + Application.ProductVersion;

                //7) Line 6 is logging on/off
                if (r.ReadLine().Trim() == "LogEnabled=true")
                {
                    Logging.Enabled = true;
                    button2.Text = "Stop Logging";
                }
                else{
                    Logging.Enabled = false;
                    button2.Text = "Start Logging";
                }
                r.Close();
            }

            catch (Exception exc)
            {
                // Any config failure lands here, including a missing file, too few lines, or a
                // non-numeric port or block length.
                MessageBox.Show("There is a problem with the application configuration file: SoftwareUpdate.cfg" + System.Environment.NewLine + exc.Message + System.Environment.NewLine + "Please fix it, then start the application again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, 0);
                System.Environment.Exit(1);
            }
		}

		/// Clean up connections
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// Pairs with Connection.InitializeThread in the constructor and runs after the form's
			// own components are disposed.
			Connection.TerminateThread();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.textBoxFolder = new System.Windows.Forms.TextBox();
			this.textBoxSessionCount = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnClient = new System.Windows.Forms.ColumnHeader();
			this.columnAddress = new System.Windows.Forms.ColumnHeader();
			this.columnStart = new System.Windows.Forms.ColumnHeader();
			this.columnEnd = new System.Windows.Forms.ColumnHeader();
			this.columnStatus = new System.Windows.Forms.ColumnHeader();
			this.Complete = new System.Windows.Forms.ColumnHeader();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textAddress = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxShared = new System.Windows.Forms.TextBox();
			this.buttonClearCount = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxDownloadCount = new System.Windows.Forms.TextBox();
			this.timerForceGarbageCollection = new System.Windows.Forms.Timer(this.components);
			this.buttonStopRefresh = new System.Windows.Forms.Button();
			this.buttonOutputGrid = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBoxFolder
			// 
			this.textBoxFolder.AcceptsTab = true;
			this.textBoxFolder.CausesValidation = false;
			this.textBoxFolder.Location = new System.Drawing.Point(126, 7);
			this.textBoxFolder.Name = "textBoxFolder";
			this.textBoxFolder.ReadOnly = true;
			this.textBoxFolder.Size = new System.Drawing.Size(358, 20);
			this.textBoxFolder.TabIndex = 0;
			// 
			// textBoxSessionCount
			// 
			this.textBoxSessionCount.Location = new System.Drawing.Point(642, 8);
			this.textBoxSessionCount.Name = "textBoxSessionCount";
			this.textBoxSessionCount.ReadOnly = true;
			this.textBoxSessionCount.Size = new System.Drawing.Size(40, 20);
			this.textBoxSessionCount.TabIndex = 1;
			this.textBoxSessionCount.Text = "0";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(500, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(155, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Concurrent Sessions:";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label2.Location = new System.Drawing.Point(24, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Base Folder";
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnClient,
            this.columnAddress,
            this.columnStart,
            this.columnEnd,
            this.columnStatus,
            this.Complete});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(24, 126);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(744, 252);
			this.listView1.TabIndex = 99;
			this.listView1.TabStop = false;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			// 
			// columnClient
			// 
			this.columnClient.Text = "Agency (Folder)";
			this.columnClient.Width = 116;
			// 
			// columnAddress
			// 
			this.columnAddress.Text = "Client";
			this.columnAddress.Width = 130;
			// 
			// columnStart
			// 
			this.columnStart.Text = "Start Time";
			this.columnStart.Width = 136;
			// 
			// columnEnd
			// 
			this.columnEnd.Text = "End Time";
			this.columnEnd.Width = 136;
			// 
			// columnStatus
			// 
			this.columnStatus.Text = "Status";
			this.columnStatus.Width = 245;
			// 
			// Complete
			// 
			this.Complete.Text = "Result";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(24, 53);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(128, 24);
			this.button1.TabIndex = 5;
			this.button1.Text = "Check Folder Time";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(688, 6);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(80, 24);
			this.button2.TabIndex = 2;
			this.button2.Text = "Start Logging";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// textBox1
			// 
			this.textBox1.AcceptsTab = true;
			this.textBox1.CausesValidation = false;
			this.textBox1.Location = new System.Drawing.Point(156, 56);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(328, 20);
			this.textBox1.TabIndex = 6;
			// 
			// textAddress
			// 
			this.textAddress.AcceptsTab = true;
			this.textAddress.CausesValidation = false;
			this.textAddress.Location = new System.Drawing.Point(503, 30);
			this.textAddress.Name = "textAddress";
			this.textAddress.ReadOnly = true;
			this.textAddress.Size = new System.Drawing.Size(265, 20);
			this.textAddress.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label3.Location = new System.Drawing.Point(24, 31);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 18);
			this.label3.TabIndex = 11;
			this.label3.Text = "Shared Folder";
			// 
			// textBoxShared
			// 
			this.textBoxShared.AcceptsTab = true;
			this.textBoxShared.CausesValidation = false;
			this.textBoxShared.Location = new System.Drawing.Point(126, 30);
			this.textBoxShared.Name = "textBoxShared";
			this.textBoxShared.ReadOnly = true;
			this.textBoxShared.Size = new System.Drawing.Size(358, 20);
			this.textBoxShared.TabIndex = 3;
			this.textBoxShared.TextChanged += new System.EventHandler(this.textBoxShared_TextChanged);
			// 
			// buttonClearCount
			// 
			this.buttonClearCount.Location = new System.Drawing.Point(24, 90);
			this.buttonClearCount.Name = "buttonClearCount";
			this.buttonClearCount.Size = new System.Drawing.Size(112, 23);
			this.buttonClearCount.TabIndex = 8;
			this.buttonClearCount.Text = "Clear Count ";
			this.buttonClearCount.Click += new System.EventHandler(this.buttonClearCount_Click);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label5.Location = new System.Drawing.Point(148, 93);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(340, 22);
			this.label5.TabIndex = 15;
			this.label5.Text = "Approximate Count of Clients that completed Download:";
			// 
			// textBoxDownloadCount
			// 
			this.textBoxDownloadCount.Location = new System.Drawing.Point(494, 92);
			this.textBoxDownloadCount.Name = "textBoxDownloadCount";
			this.textBoxDownloadCount.ReadOnly = true;
			this.textBoxDownloadCount.Size = new System.Drawing.Size(40, 20);
			this.textBoxDownloadCount.TabIndex = 9;
			// 
			// timerForceGarbageCollection
			// 
			this.timerForceGarbageCollection.Enabled = true;
			this.timerForceGarbageCollection.Interval = 60000;
			this.timerForceGarbageCollection.Tick += new System.EventHandler(this.timerForceGarbageCollection_Tick);
			// 
			// buttonStopRefresh
			// 
			this.buttonStopRefresh.Location = new System.Drawing.Point(688, 96);
			this.buttonStopRefresh.Name = "buttonStopRefresh";
			this.buttonStopRefresh.Size = new System.Drawing.Size(80, 24);
			this.buttonStopRefresh.TabIndex = 11;
			this.buttonStopRefresh.Text = "Stop Refresh";
			this.buttonStopRefresh.Click += new System.EventHandler(this.buttonStopRefresh_Click);
			// 
			// buttonOutputGrid
			// 
			this.buttonOutputGrid.Location = new System.Drawing.Point(635, 96);
			this.buttonOutputGrid.Name = "buttonOutputGrid";
			this.buttonOutputGrid.Size = new System.Drawing.Size(47, 24);
			this.buttonOutputGrid.TabIndex = 10;
			this.buttonOutputGrid.Text = "Print";
			this.buttonOutputGrid.Click += new System.EventHandler(this.buttonOutputGrid_Click);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label4.Location = new System.Drawing.Point(500, 57);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 20);
			this.label4.TabIndex = 21;
			this.label4.Text = "Scheduler:";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(781, 390);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.buttonOutputGrid);
			this.Controls.Add(this.buttonStopRefresh);
			this.Controls.Add(this.textBoxDownloadCount);
			this.Controls.Add(this.textBoxShared);
			this.Controls.Add(this.textAddress);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.textBoxSessionCount);
			this.Controls.Add(this.textBoxFolder);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.buttonClearCount);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Closed += new System.EventHandler(this.Form1_Closed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// The main entry point for the application.
		[STAThread]
		static void Main()
		{
			// this will catch all unhandled exceptions that make it to the top of the chain
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomainUnhandledExceptionEvent);

			Application.Run(new Form1());
		}

		/// Callback used to log unused exceptions
		private static void AppDomainUnhandledExceptionEvent(object sender, UnhandledExceptionEventArgs args)
		{
			try 
			{
				// this will catch all unhandled exceptions that make it to the top of the chain
				Exception e = (Exception) args.ExceptionObject;
				// The handler swallows its own failures so that logging trouble can never throw
				// from here.
				Logging.Send(Log.Level.CRITICAL, e.ToString());
			} catch {}
		}

		/// Starts a listener going
		private void StartListening()
		{
			try
			{
				IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(m_sIPAddress), m_iPort);
				textAddress.Text = m_sIPAddress + ", port:" + m_iPort.ToString();
        // An IPv6 literal contains colons, and the socket's address family must match the endpoint
        // or Bind fails.
        if (m_sIPAddress.Contains(":"))
        {
          Sock = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
        }
        else
        {
          Sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        }
        Sock.Bind(endPoint);
        Sock.Listen(MaxCount);
        Sock.BeginAccept( new AsyncCallback(ListenCallback), Sock);
			}
			catch(Exception e)
			{
				Logging.Send(Log.Level.CRITICAL, e.ToString());
				throw e;
			}
		}

		/// This will allow us to call ourselves back while looking "like" a callback from
		/// the underlying sockets system.  This works like thunkinig in OLE
		
		private void ListenCallback(IAsyncResult ar)
		
		{
			// Accept completions arrive off the UI thread, and AcceptConnection touches listView1
			// and the session list, so the work is posted to the form's thread.
			AcceptConnectionDelegate Connection = new AcceptConnectionDelegate( AcceptConnection);
			this.BeginInvoke( Connection,  new object [] { ar } );
		}

		/// Shouldn't be called except through the above; sets up a new session.        
		/// This is pretty complicated, but what it all boils down to is that:
		
		/// 1) If there is a new connection -- 
		///    i)   we add a node to the displayed tree
		///    ii)  we then create a new session
		///
		
		/// We're also responsible for keeping taking down a few things that are only going
		/// to be in the way once a session is closed:
		
		/// 1) Stop listening for a request (which will come through the
		///    parent if one is posted)
		/// 2) Close the socket
		
		///

		private void AcceptConnection(IAsyncResult ar)
		{
			try
			{
				Socket clientSock = Sock.EndAccept( ar );
				ArrayMutex.WaitOne(); 
				ArrayList a = Sessions;
				if (a.Count < MaxCount && clientSock != null)
				{
                    //limit size of List to improve performance
                    string[] items = new string[5];	// reused in below line.
                    int num = this.listView1.Items.Count;
                    // Past 120 rows, up to 50 finished rows (the ones carrying the sixth "DONE"
                    // sub-item) are dropped, and rows still running are kept. Example: 121 rows
                    // with 60 finished leaves 71, plus the new row.
                    if (num > 120)
                    {
                        int j = 0;
                        foreach (ListViewItem item in listView1.Items)
                        {
                            if (item.SubItems.Count == 6)
                            {
                                listView1.Items.Remove(item);
                                j++;
                            }
                            if (j == 50)
                                break;
                        }
                    }
                    ListViewItem lvi = new ListViewItem(items);
					this.listView1.Items.Add(lvi);
                    num = this.listView1.Items.Count;
                    this.listView1.EnsureVisible(num-1);
                    
					ListenSession ls = new ListenSession(clientSock, new ListenSession.ListUpdateDelegate(this.ListUpdateCallback), lvi, Logging, m_iBlockLength);
					
					a.Add(ls);
				
				}
				else		// close this connection
				{
					// A refused connection is closed at once; it is never added to Sessions.
					clientSock.Close();
					Logging.Send(Log.Level.MEDIUM, "Exceeded MaxCount requests!");
				}
				ArrayMutex.ReleaseMutex();
        // Accept is re-armed after every connection, accepted or refused, so exactly one accept is
        // pending at a time. AcceptConnection reads the Sock field, not the async state, so
        // passing null is harmless.
        Sock.BeginAccept( new AsyncCallback( this.ListenCallback), null);
			}
			catch(Exception e)
			{
                Logging.Send(Log.Level.CRITICAL, "Accept Exception:" + e.ToString());
				throw e;
			}

		}

		/// Takes a session down (for whatever reason)
		
		private void Remove(ListenSession s)
		{
			// The "DONE" sub-item marks the row as finished. Trimming in AcceptConnection relies
			// on it, and ListUpdate stops changing the row once it is there.
			s.ListItem.SubItems.Add("DONE");
			s.End();
			ArrayMutex.WaitOne();
			this.Sessions.Remove(s);
			this.textBoxSessionCount.Text = this.Sessions.Count.ToString();
			ArrayMutex.ReleaseMutex();
		}

		/// Callback used to log status the listview
		private void ListUpdateCallback(ListViewItem item, int index, string val, object state)
		{
            //upon checksum failure or successful download:
			if (index == 100)	// special GUID value (message authenticated)
			{
				// need to search existing sessions and find any others from same GUID/IP address and mark them all as failures
				ArrayMutex.WaitOne();
                int i;
				// Every other session already holding the same registration id is marked failed
				// and completed. The updates are posted, so they run on the UI thread after the
				// mutex is released.
				for ( i = 0; i < Sessions.Count; ++i)
				{
					ListenSession ls = (ListenSession) Sessions[i];
                    if (ls.m_RegID != null)
					if (ls.m_RegID == val)	// this is a match
                    {
						Logging.Send(Log.Level.MEDIUM, "Checksum fail on file with regid=" + val);
                        ListenSession.ListUpdateDelegate del2 = new ListenSession.ListUpdateDelegate(this.ListUpdate);
						this.BeginInvoke(del2, new object[] { ls.ListItem, 4, "Checksum fail", ls });
						this.BeginInvoke(del2, new object[] { ls.ListItem, 0, "COMPLETE", ls });
					}
				}
				ArrayMutex.ReleaseMutex();

				// now store the for future matches
				ListenSession rls = (ListenSession) state;
				// The id is stored only after the scan, so the reporting session never matches
				// itself.
				rls.m_RegID = val;
			}
			else
			{
                ListenSession.ListUpdateDelegate del = new ListenSession.ListUpdateDelegate(this.ListUpdate);
				this.BeginInvoke(del, new object [] { item, index, val, state });
			}
		}

		/// Mirrors the above delegate
		private void ListUpdate(ListViewItem item, int index, string val, object state)
		{
			// While refresh is stopped only display updates are dropped; completions and
			// download-count events are still processed.
			if (this.StopRefresh == false)
			{
				this.textBoxSessionCount.Text = this.Sessions.Count.ToString();
			}
			// Index 66 carries the registration id in val, and sub-item 1 is the Client column.
			if ( index == 66 )	// detect new upd package download request
			{
				ProcessNewUpdateComplete(item.SubItems[1].Text, val);
                return;  // update complete... nothing to see here...
			}
			if ( val == "COMPLETE" )	// detect completion string value
			{
				Remove((ListenSession) state);
			}
			else 
			{
                // Rows that already have a Result sub-item are left unchanged.
                if (this.StopRefresh == false && item.SubItems.Count < 6)
                    item.SubItems[index] = new ListViewItem.ListViewSubItem(item, val);
			}
		}

		/// Allows the user to select a folder, and then checks the deep modification
		/// time on that folder - thus showing the last modification that has been made
		/// to any of the files underneath recursively within that folder.  This is shown
		/// in the text box provided
		
		private void button1_Click(object sender, System.EventArgs e)
		{
			string output = null;
			OpenFolderDialog of = new OpenFolderDialog();
			
			string folder;

			folder = of.GetFolder();
			string time;

			// Attempt to open folder and check its modification time
			try
			{
				time = GetDeepFolderTime(folder);
			}
			catch
			{
				output = @"Folder:" + folder + @" could not be opened.";
				return;
			}

			// Show the modification time
			output = folder + @": " + time;
			
			// Put the text into the text box
			textBox1.Text = output;
		}

		/// Checks the modification time of an individual folder
		
		private DateTime GetFolderTime(DirectoryInfo dirInfo)
		{
			// The folder's own write time is the starting value. It is then raised to the latest
			// time of any file or subfolder, recursively, so deep trees are walked in full.
			DateTime TimeStamp = dirInfo.LastWriteTime;

			// Find the Write Time of each of the Files in this folder
			FileInfo[] files = dirInfo.GetFiles();
			DirectoryInfo[] folders;

			foreach(FileInfo info in files)
			{
				if (info.LastWriteTime > TimeStamp)
				{
					TimeStamp = info.LastWriteTime;
				}
			}
			
			// Recursively do this to each of the folders within this folder
			folders = dirInfo.GetDirectories();

			foreach(DirectoryInfo childFolder in folders)
			{
				DateTime temp = GetFolderTime(childFolder);
				if (temp > TimeStamp)
				{
					TimeStamp = temp;
				}
			}

			// Finally, return the latest time we found
			return TimeStamp;
		}
		
		/// Finds the last time an item was "Deep" modified under a path
		private string GetDeepFolderTime(string folder)
		{
			// Create a directory info for the folder
			DirectoryInfo info = new DirectoryInfo(folder);

			// The result is formatted in the current culture.
			return GetFolderTime(info).ToString();  // go get the current deep directory time
		}

		/// Toggles the logging off/on manually

		private void button2_Click(object sender, System.EventArgs e)
		{
			if (Logging.Enabled)
			{
				Logging.Enabled = false;
				button2.Text = "Start Logging";
                Logging.CloseLog();
			}
			else
			{
				Logging.Enabled = true;
				button2.Text = "Stop Logging";
			}
		}

        //method to clear the display count of client downloads
        private void buttonClearCount_Click(object sender, EventArgs e)
        {
            m_completedDownloads = 0;
            textBoxDownloadCount.Text = m_completedDownloads.ToString();
            try
            {
                // Deleting the log keeps the count at zero after a restart, since GetStartingCount
                // rebuilds it from this file.
                System.IO.FileInfo file = new System.IO.FileInfo(".\\Statistics.log");
                file.Delete();
            }
            catch
            {
            }
        }
        private void ProcessNewUpdateComplete(string ip, string regid)
        {
            m_completedDownloads++;
            textBoxDownloadCount.Text = m_completedDownloads.ToString();
            // One line per completed download: ip, tab, regid, tab, time. GetStartingCount counts
            // these lines on the next start.
            StreamWriter sw = File.AppendText(".\\Statistics.log");
            string L = ip + "\t" + regid + "\t" + DateTime.Now.ToString();
            sw.WriteLine(L);
            sw.Flush();
            sw.Close();
        }

        //method to get the count of registration ids to display - this is a count of clients that
        //have completed a download, we keep the registration ids in a log file so we can update the 
        //display count if the application is cycled.
        private void GetStartingCount()
        {
            try
            {
                string  line;
                StreamReader sr = new StreamReader(".\\Statistics.log");
                while ((line = sr.ReadLine()) != null)
                {
                    // Lines of 8 characters or fewer, blank lines among them, are not counted.
                    if (line.Length > 8)
                    {
                        m_completedDownloads++;
                    }
                }
                sr.Close();
            }
            catch
            {
            }

            // If the log is missing or unreadable, the count stays at 0.
            textBoxDownloadCount.Text = m_completedDownloads.ToString();
        }

		/// method to get the Scheduler and display it on the screen

		private void GetScheduler()

		{
			if ( System.IO.File.Exists(m_softwareUpdatesFolderName + "\\Shared\\zschedule.txt") == true )	//  Z-Schedule exists so proceed with update, otherwise return and don't update
			{
				StreamReader srZSchedule = new StreamReader(m_softwareUpdatesFolderName + "\\Shared\\zschedule.txt");
				string sSchedule = srZSchedule.ReadLine();
				srZSchedule.Close();
				if (sSchedule != null)
				{
					sSchedule = sSchedule.Trim();
					updateSchedText(sSchedule);
				}
			}
			else
			{
				// This runs on the UI thread during construction, so the text is set directly.
				textBoxScheduler1.Text = "None";
			}
		}

		/// method to log user closing the form

		private void Form1_Closed(object sender, System.EventArgs e)

		{
		    Logging.Send(Log.Level.MEDIUM, "Application closing.");			
		}

		/// method to force garbage collection to clean up memory - hack to stop memory leaks
		private void timerForceGarbageCollection_Tick(object sender, System.EventArgs e)
		{
			System.GC.Collect();
			// Passing true waits for the collection to finish before returning. The timer fires
			// every 60000 ms.
			System.GC.GetTotalMemory(true);
		}

		/// method to close the application and logfile etc..

		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try 
			{
				Application.Exit();
			} 
			catch (Exception ex) 
			{
				Logging.Send(Log.Level.CRITICAL, ex.ToString());
			}
		}

		/// method to resize the form

		private void Form1_Resize(object sender, System.EventArgs e)
        {
            // 180 pixels are reserved for the controls above the list and the window frame.
            this.listView1.Height = this.Size.Height - 180;
        }
		/// method allow for sorting by header on listview control
		private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Create an instance of a ListView column sorter and assign it to the ListView control.
			listView1.ListViewItemSorter = new CompareListViewItems(e.Column, true);
			// Each click installs a new sorter for the clicked column and sorts again.
			listView1.Sort();
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
		}

		/// method to stop refreshing the form and start again
		/// we have noticed performance issues here

		private void buttonStopRefresh_Click(object sender, System.EventArgs e)
		{
			if(this.buttonStopRefresh.Text == "Start Refresh")
			{
			StopRefresh = false;
			this.buttonStopRefresh.Text = "Stop Refresh";
			}
			else
			{
				StopRefresh = true;
				this.buttonStopRefresh.Text = "Start Refresh";
			}
		
		}

		/// Biulds a report off the listview box data

		/// Call this subroutine to write out the collection of items in our
		/// listview box to folder and file of our choice
		private void buttonOutputGrid_Click(object sender, System.EventArgs e)
		{
			writeGridOut();
		}

		private void writeGridOut()
		{
			string strPath = "";
			using (FolderBrowserDialog fbdlog = new FolderBrowserDialog())
			{
				// Set initial directory to Desktop
				fbdlog.RootFolder = Environment.SpecialFolder.Desktop;
				fbdlog.SelectedPath = Environment.CurrentDirectory;
				fbdlog.ShowNewFolderButton = true;
				fbdlog.Description = "Please select a location where your report will be written out to.";
				if (fbdlog.ShowDialog() == DialogResult.OK)
				{
					strPath = fbdlog.SelectedPath;
				}
				// A cancelled dialog leaves the path empty.
				if (strPath.Length < 1)
				{
					//the user most likley hit cancel on the dialogue
					MessageBox.Show("Please select a valid folder prior to submitting this request. \r Your request had been canceled.");
					return;
				}
			}//End Using dialogue
			strPath = strPath + @"\" + "ConnectionHistory.html";
			// An earlier report in the same folder is overwritten.
			if (System.IO.File.Exists(strPath)) 
			{
				System.IO.File.Delete(strPath);
			}
			try
			{
				//write to HTML format
				writeHTML(strPath);
			}
			catch
			{
				//HTML isn't the prone format...Code it again in .txt
				strPath = strPath + @"\" + "ConnectionHistory.txt";
				if (System.IO.File.Exists(strPath)) 
				{
					System.IO.File.Delete(strPath);
				}
				writeTxt(strPath);
			}
			if(MessageBox.Show("Results have been written out to \r" + strPath + "\r" + @"Would you like to view them now?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
							   {
								   // The file opens in whatever program the shell associates with
								   // its extension.
								   System.Diagnostics.Process.Start(@strPath);
							   }
			else
			{
			   MessageBox.Show("You can access this file at your convinience at \r" + strPath);
			}
		}

		/// Used to write out to text format
		private void writeTxt(string strPath)
		{
			// Tab-separated, with a header row of column titles; every line ends with a trailing
			// tab.
			System.IO.StreamWriter sw = new System.IO.StreamWriter(strPath);
			string tabs=""; 
			foreach(ColumnHeader col in listView1.Columns) 
			{ 
				tabs += col.Text + "\t"; 
			}
			sw.WriteLine(tabs);
			tabs = "";
			foreach (ListViewItem items in listView1.Items)
			{
				for(int i=0; i<items.SubItems.Count; i++) 
				{
					tabs += items.SubItems[i].Text + "\t"; 
				}
				sw.WriteLine(tabs);
				tabs="";
			}
			sw.Close();
		}

		/// Used to write results of listview to HTML format
		private void writeHTML(string htmlFileName)
		{
			FileInfo fi = new FileInfo(htmlFileName);
			// Rows alternate between a grey and a plain background, starting with grey.
			bool beven = true;
			string sLinetoWrite = "";
			using(StreamWriter charterApprovers = fi.CreateText())
			{
				charterApprovers.Write("<html>");
				charterApprovers.Write("<head>");
				charterApprovers.Write("<BR>&nbsp;<BR>");
				string sCaption = "UpdateServer Report as of " + System.DateTime.Now;
				charterApprovers.Write("<caption><i>" + sCaption + "</i></caption>");
				charterApprovers.Write("</head>");
				charterApprovers.Write("<body>");
				charterApprovers.Write("<BR>&nbsp;<BR>");
				charterApprovers.Write("<table>");
				charterApprovers.Write("<table width=\"80%\"; cellspacing=\"0 px\"; border=\"0 px\">");
				foreach (ColumnHeader account in listView1.Columns)
				{
					charterApprovers.Write("<th><font size=\"4\"><i>" + account.Text + "</i></th>");
				}
				charterApprovers.Write("</tr>");				
				// An empty list still produces a table, holding a single "No data" cell.
				if(listView1.Items.Count == 0)
				{
					charterApprovers.Write("<td><i>" + "No data" + "<i></td>");
				}
				foreach (ListViewItem user in listView1.Items)
				{
					charterApprovers.Write("<tr>");
					for(int i=0; i<user.SubItems.Count; i++) 
					{
						if(beven == true)
						{
							sLinetoWrite = "<td style=\"background-color:rgb(224,224,224)\";><font size = \"2\"><i>";
						}
						if(beven == false)
						{
							sLinetoWrite = "<td><font size = \"2\"><i>";
						}
						sLinetoWrite = sLinetoWrite + user.SubItems[i].Text + "</i></td>";
						charterApprovers.Write(sLinetoWrite);
					}
					charterApprovers.Write("</tr>");
					if(beven == true)
					{
						beven = false;
					}
					else
					{
						beven = true;
					}
				}
				charterApprovers.Write("</table>");
				charterApprovers.Write("</body>");
				charterApprovers.Write("</html>");
			}
		}

        private void textBoxShared_TextChanged(object sender, EventArgs e)
        {

        }

        private delegate void AcceptConnectionDelegate(IAsyncResult ar);
        private delegate void updateSchedTextDelegate(string newText);
	}
}
