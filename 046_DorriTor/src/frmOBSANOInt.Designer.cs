using Microsoft.VisualBasic.CompilerServices;
namespace DorriTor
{
	public partial class frmOBSANOInt : System.Windows.Forms.Form
	{
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOBSANOInt));
			this.wskZALVEROConnect = new AxMSWinsockLib.AxWinsock();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.txtIPAddress = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtIPPort = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.lblRequestQueue = new System.Windows.Forms.Label();
			this.lblRequest = new System.Windows.Forms.Label();
			this.lblQueryQueue = new System.Windows.Forms.Label();
			this.lblQuery = new System.Windows.Forms.Label();
			this.lblResultsQueue = new System.Windows.Forms.Label();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.Label6 = new System.Windows.Forms.Label();
			this.lblStatsErrors = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.lblStatsResults = new System.Windows.Forms.Label();
			this.lblStatsQueries = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.lblRequestsPending = new System.Windows.Forms.Label();
			this.Label10 = new System.Windows.Forms.Label();
			this.lblResults = new System.Windows.Forms.Label();
			this.lblResponseQueue = new System.Windows.Forms.Label();
			this.lblResponse = new System.Windows.Forms.Label();
			this.lblWarning = new System.Windows.Forms.Label();
			this.lblStateIntStatus = new System.Windows.Forms.Label();
			this.lbStateInt = new System.Windows.Forms.Label();
			this.MainMenu1 = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileCloseConnections = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOptionsValXML = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewQueueCounts = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewNAResponseTimes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewNCICResponseTimes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewWantedResponseTimes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewDMVResponseTimes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewCPUUsage = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTroubleshoot = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootRefreshQueues = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootRestartQueues = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootMultiLineDisplay = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTrace = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTraceAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTraceXML = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTraceWinsockConnection = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTraceTime = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTraceTimesAllTimes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTshootTraceTimesNCICTimes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTraceTimesNothingAvailableTimes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTraceTimesWantedTimes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTraceTimesDMVTimes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTraceTimesCPUUtilization = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTimes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTimesResetAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTimesResetNA = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTimesResetNCIC = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTimesResetWanted = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTShootTimesResetDMV = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.lblNAMinTime = new System.Windows.Forms.Label();
			this.Label9 = new System.Windows.Forms.Label();
			this.lblNAMaxTime = new System.Windows.Forms.Label();
			this.Label12 = new System.Windows.Forms.Label();
			this.lblNACurrentTime = new System.Windows.Forms.Label();
			this.Label14 = new System.Windows.Forms.Label();
			this.lblCPUThreadIdle = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.lblCPUThreadTotal = new System.Windows.Forms.Label();
			this.Label11 = new System.Windows.Forms.Label();
			this.lblCPUUsage = new System.Windows.Forms.Label();
			this.Label15 = new System.Windows.Forms.Label();
			this.lblNCICMin = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.lblNCICMax = new System.Windows.Forms.Label();
			this.Label16 = new System.Windows.Forms.Label();
			this.lblNCICCurrent = new System.Windows.Forms.Label();
			this.Label18 = new System.Windows.Forms.Label();
			this.lblWantedMin = new System.Windows.Forms.Label();
			this.Label20 = new System.Windows.Forms.Label();
			this.lblWantedMax = new System.Windows.Forms.Label();
			this.Label22 = new System.Windows.Forms.Label();
			this.lblWantedCurrent = new System.Windows.Forms.Label();
			this.Label24 = new System.Windows.Forms.Label();
			this.lblDMVMin = new System.Windows.Forms.Label();
			this.Label26 = new System.Windows.Forms.Label();
			this.lblDMVMax = new System.Windows.Forms.Label();
			this.Label28 = new System.Windows.Forms.Label();
			this.lblDMVCurrent = new System.Windows.Forms.Label();
			this.Label30 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtPollInterval = new System.Windows.Forms.TextBox();
			this.Label13 = new System.Windows.Forms.Label();
			this.Label17 = new System.Windows.Forms.Label();
			this.Label19 = new System.Windows.Forms.Label();
			this.Label21 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)this.wskZALVEROConnect).BeginInit();
			this.Panel1.SuspendLayout();
			this.MainMenu1.SuspendLayout();
			this.SuspendLayout();
			//
			//wskZALVEROConnect
			//
			this.wskZALVEROConnect.Enabled = true;
			this.wskZALVEROConnect.Location = new System.Drawing.Point(593, 7);
			this.wskZALVEROConnect.Name = "wskZALVEROConnect";
			this.wskZALVEROConnect.OcxState = ((System.Windows.Forms.AxHost.State)resources.GetObject("wskZALVEROConnect.OcxState"));
			this.wskZALVEROConnect.Size = new System.Drawing.Size(28, 28);
			this.wskZALVEROConnect.TabIndex = 0;
			//
			//TextBox1
			//
			this.TextBox1.Location = new System.Drawing.Point(12, 64);
			this.TextBox1.Multiline = true;
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextBox1.Size = new System.Drawing.Size(609, 177);
			this.TextBox1.TabIndex = 1;
			//
			//txtIPAddress
			//
			this.txtIPAddress.Location = new System.Drawing.Point(77, 32);
			this.txtIPAddress.MaxLength = 16;
			this.txtIPAddress.Name = "txtIPAddress";
			this.txtIPAddress.Size = new System.Drawing.Size(100, 20);
			this.txtIPAddress.TabIndex = 2;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(13, 35);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(61, 13);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "IP Address:";
			//
			//txtIPPort
			//
			this.txtIPPort.Location = new System.Drawing.Point(232, 32);
			this.txtIPPort.MaxLength = 5;
			this.txtIPPort.Name = "txtIPPort";
			this.txtIPPort.Size = new System.Drawing.Size(39, 20);
			this.txtIPPort.TabIndex = 4;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(187, 37);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(42, 13);
			this.Label2.TabIndex = 5;
			this.Label2.Text = "IP Port:";
			//
			//lblRequestQueue
			//
			this.lblRequestQueue.BackColor = System.Drawing.Color.Black;
			this.lblRequestQueue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRequestQueue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblRequestQueue.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblRequestQueue.Location = new System.Drawing.Point(541, 39);
			this.lblRequestQueue.Name = "lblRequestQueue";
			this.lblRequestQueue.Size = new System.Drawing.Size(40, 16);
			this.lblRequestQueue.TabIndex = 12;
			this.lblRequestQueue.Text = "0";
			//
			//lblRequest
			//
			this.lblRequest.Location = new System.Drawing.Point(453, 39);
			this.lblRequest.Name = "lblRequest";
			this.lblRequest.Size = new System.Drawing.Size(87, 16);
			this.lblRequest.TabIndex = 11;
			this.lblRequest.Text = "Request Queue: ";
			//
			//lblQueryQueue
			//
			this.lblQueryQueue.BackColor = System.Drawing.Color.Black;
			this.lblQueryQueue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblQueryQueue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblQueryQueue.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblQueryQueue.Location = new System.Drawing.Point(386, 39);
			this.lblQueryQueue.Name = "lblQueryQueue";
			this.lblQueryQueue.Size = new System.Drawing.Size(40, 16);
			this.lblQueryQueue.TabIndex = 10;
			this.lblQueryQueue.Text = "0";
			//
			//lblQuery
			//
			this.lblQuery.Location = new System.Drawing.Point(305, 39);
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Size = new System.Drawing.Size(75, 16);
			this.lblQuery.TabIndex = 9;
			this.lblQuery.Text = "Query Queue: ";
			//
			//lblResultsQueue
			//
			this.lblResultsQueue.BackColor = System.Drawing.Color.Black;
			this.lblResultsQueue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblResultsQueue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblResultsQueue.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblResultsQueue.Location = new System.Drawing.Point(247, 39);
			this.lblResultsQueue.Name = "lblResultsQueue";
			this.lblResultsQueue.Size = new System.Drawing.Size(40, 16);
			this.lblResultsQueue.TabIndex = 8;
			this.lblResultsQueue.Text = "0";
			//
			//Panel1
			//
			this.Panel1.Controls.Add(this.Label6);
			this.Panel1.Controls.Add(this.lblStatsErrors);
			this.Panel1.Controls.Add(this.Label4);
			this.Panel1.Controls.Add(this.lblStatsResults);
			this.Panel1.Controls.Add(this.lblStatsQueries);
			this.Panel1.Controls.Add(this.Label8);
			this.Panel1.Controls.Add(this.wskZALVEROConnect);
			this.Panel1.Controls.Add(this.lblRequestsPending);
			this.Panel1.Controls.Add(this.Label10);
			this.Panel1.Controls.Add(this.lblRequestQueue);
			this.Panel1.Controls.Add(this.lblRequest);
			this.Panel1.Controls.Add(this.lblQueryQueue);
			this.Panel1.Controls.Add(this.lblQuery);
			this.Panel1.Controls.Add(this.lblResultsQueue);
			this.Panel1.Controls.Add(this.lblResults);
			this.Panel1.Controls.Add(this.lblResponseQueue);
			this.Panel1.Controls.Add(this.lblResponse);
			this.Panel1.Controls.Add(this.lblWarning);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel1.Location = new System.Drawing.Point(0, 390);
			this.Panel1.Name = "Panel1";
			this.Panel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.Panel1.Size = new System.Drawing.Size(633, 65);
			this.Panel1.TabIndex = 6;
			//
			//Label6
			//
			this.Label6.Location = new System.Drawing.Point(291, 5);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(97, 16);
			this.Label6.TabIndex = 21;
			this.Label6.Text = "Queries Returned:";
			//
			//lblStatsErrors
			//
			this.lblStatsErrors.BackColor = System.Drawing.Color.Black;
			this.lblStatsErrors.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStatsErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblStatsErrors.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblStatsErrors.Location = new System.Drawing.Point(541, 4);
			this.lblStatsErrors.Name = "lblStatsErrors";
			this.lblStatsErrors.Size = new System.Drawing.Size(40, 16);
			this.lblStatsErrors.TabIndex = 20;
			this.lblStatsErrors.Text = "0";
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(447, 4);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(88, 16);
			this.Label4.TabIndex = 19;
			this.Label4.Text = "Errors Received:";
			//
			//lblStatsResults
			//
			this.lblStatsResults.BackColor = System.Drawing.Color.Black;
			this.lblStatsResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStatsResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblStatsResults.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblStatsResults.Location = new System.Drawing.Point(386, 4);
			this.lblStatsResults.Name = "lblStatsResults";
			this.lblStatsResults.Size = new System.Drawing.Size(40, 16);
			this.lblStatsResults.TabIndex = 18;
			this.lblStatsResults.Text = "0";
			//
			//lblStatsQueries
			//
			this.lblStatsQueries.BackColor = System.Drawing.Color.Black;
			this.lblStatsQueries.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStatsQueries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblStatsQueries.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblStatsQueries.Location = new System.Drawing.Point(247, 4);
			this.lblStatsQueries.Name = "lblStatsQueries";
			this.lblStatsQueries.Size = new System.Drawing.Size(40, 16);
			this.lblStatsQueries.TabIndex = 16;
			this.lblStatsQueries.Text = "0";
			//
			//Label8
			//
			this.Label8.Location = new System.Drawing.Point(166, 4);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(75, 17);
			this.Label8.TabIndex = 15;
			this.Label8.Text = "Queries Sent:";
			//
			//lblRequestsPending
			//
			this.lblRequestsPending.BackColor = System.Drawing.Color.Black;
			this.lblRequestsPending.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRequestsPending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblRequestsPending.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblRequestsPending.Location = new System.Drawing.Point(105, 4);
			this.lblRequestsPending.Name = "lblRequestsPending";
			this.lblRequestsPending.Size = new System.Drawing.Size(40, 16);
			this.lblRequestsPending.TabIndex = 14;
			this.lblRequestsPending.Text = "0";
			//
			//Label10
			//
			this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label10.Location = new System.Drawing.Point(3, 5);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(105, 16);
			this.Label10.TabIndex = 13;
			this.Label10.Text = "Requests Pending:";
			//
			//lblResults
			//
			this.lblResults.Location = new System.Drawing.Point(162, 39);
			this.lblResults.Name = "lblResults";
			this.lblResults.Size = new System.Drawing.Size(93, 16);
			this.lblResults.TabIndex = 7;
			this.lblResults.Text = "Results Queue: ";
			//
			//lblResponseQueue
			//
			this.lblResponseQueue.BackColor = System.Drawing.Color.Black;
			this.lblResponseQueue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblResponseQueue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblResponseQueue.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblResponseQueue.Location = new System.Drawing.Point(105, 39);
			this.lblResponseQueue.Name = "lblResponseQueue";
			this.lblResponseQueue.Size = new System.Drawing.Size(40, 16);
			this.lblResponseQueue.TabIndex = 6;
			this.lblResponseQueue.Text = "0";
			//
			//lblResponse
			//
			this.lblResponse.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblResponse.Location = new System.Drawing.Point(15, 39);
			this.lblResponse.Name = "lblResponse";
			this.lblResponse.Size = new System.Drawing.Size(93, 16);
			this.lblResponse.TabIndex = 5;
			this.lblResponse.Text = "Response Queue: ";
			//
			//lblWarning
			//
			this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblWarning.ForeColor = System.Drawing.Color.Red;
			this.lblWarning.Location = new System.Drawing.Point(21, 72);
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Size = new System.Drawing.Size(555, 16);
			this.lblWarning.TabIndex = 4;
			this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//lblStateIntStatus
			//
			this.lblStateIntStatus.BackColor = System.Drawing.Color.Black;
			this.lblStateIntStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStateIntStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblStateIntStatus.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblStateIntStatus.Location = new System.Drawing.Point(492, 37);
			this.lblStateIntStatus.Name = "lblStateIntStatus";
			this.lblStateIntStatus.Size = new System.Drawing.Size(129, 16);
			this.lblStateIntStatus.TabIndex = 1;
			this.lblStateIntStatus.Text = "Waiting For Connection";
			//
			//lbStateInt
			//
			this.lbStateInt.Location = new System.Drawing.Point(383, 37);
			this.lbStateInt.Name = "lbStateInt";
			this.lbStateInt.Size = new System.Drawing.Size(113, 16);
			this.lbStateInt.TabIndex = 0;
			this.lbStateInt.Text = "ZALVERO Connect Status: ";
			//
			//MainMenu1
			//
			this.MainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFile,
				this.mnuOptions,
				this.mnuView,
				this.mnuTroubleshoot,
				this.mnuHelp
			});
			this.MainMenu1.Location = new System.Drawing.Point(0, 0);
			this.MainMenu1.Name = "MainMenu1";
			this.MainMenu1.Size = new System.Drawing.Size(633, 24);
			this.MainMenu1.TabIndex = 7;
			this.MainMenu1.Text = "MenuStrip1";
			//
			//mnuFile
			//
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFileDisconnect,
				this.mnuFileCloseConnections
			});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(35, 20);
			this.mnuFile.Text = "&File";
			//
			//mnuFileDisconnect
			//
			this.mnuFileDisconnect.Name = "mnuFileDisconnect";
			this.mnuFileDisconnect.Size = new System.Drawing.Size(224, 22);
			this.mnuFileDisconnect.Text = "&Disconnect from ZALVEROStateInt";
			//
			//mnuFileCloseConnections
			//
			this.mnuFileCloseConnections.Name = "mnuFileCloseConnections";
			this.mnuFileCloseConnections.Size = new System.Drawing.Size(224, 22);
			this.mnuFileCloseConnections.Text = "&Close Connections and Exit";
			//
			//mnuOptions
			//
			this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuOptionsValXML });
			this.mnuOptions.Name = "mnuOptions";
			this.mnuOptions.Size = new System.Drawing.Size(56, 20);
			this.mnuOptions.Text = "&Options";
			//
			//mnuOptionsValXML
			//
			this.mnuOptionsValXML.Enabled = false;
			this.mnuOptionsValXML.Name = "mnuOptionsValXML";
			this.mnuOptionsValXML.Size = new System.Drawing.Size(195, 22);
			this.mnuOptionsValXML.Text = "&Validate XML Messages";
			//
			//mnuView
			//
			this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuViewQueueCounts,
				this.mnuViewNAResponseTimes,
				this.mnuViewNCICResponseTimes,
				this.mnuViewWantedResponseTimes,
				this.mnuViewDMVResponseTimes,
				this.mnuViewCPUUsage
			});
			this.mnuView.Name = "mnuView";
			this.mnuView.Size = new System.Drawing.Size(41, 20);
			this.mnuView.Text = "&View";
			//
			//mnuViewQueueCounts
			//
			this.mnuViewQueueCounts.Checked = true;
			this.mnuViewQueueCounts.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuViewQueueCounts.Name = "mnuViewQueueCounts";
			this.mnuViewQueueCounts.Size = new System.Drawing.Size(203, 22);
			this.mnuViewQueueCounts.Text = "Queue Counts";
			//
			//mnuViewNAResponseTimes
			//
			this.mnuViewNAResponseTimes.Checked = true;
			this.mnuViewNAResponseTimes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuViewNAResponseTimes.Name = "mnuViewNAResponseTimes";
			this.mnuViewNAResponseTimes.Size = new System.Drawing.Size(203, 22);
			this.mnuViewNAResponseTimes.Text = "NA Response Times";
			//
			//mnuViewNCICResponseTimes
			//
			this.mnuViewNCICResponseTimes.Checked = true;
			this.mnuViewNCICResponseTimes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuViewNCICResponseTimes.Name = "mnuViewNCICResponseTimes";
			this.mnuViewNCICResponseTimes.Size = new System.Drawing.Size(203, 22);
			this.mnuViewNCICResponseTimes.Text = "NCIC Response Times";
			//
			//mnuViewWantedResponseTimes
			//
			this.mnuViewWantedResponseTimes.Checked = true;
			this.mnuViewWantedResponseTimes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuViewWantedResponseTimes.Name = "mnuViewWantedResponseTimes";
			this.mnuViewWantedResponseTimes.Size = new System.Drawing.Size(203, 22);
			this.mnuViewWantedResponseTimes.Text = "Wanted Response Times";
			//
			//mnuViewDMVResponseTimes
			//
			this.mnuViewDMVResponseTimes.Checked = true;
			this.mnuViewDMVResponseTimes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuViewDMVResponseTimes.Name = "mnuViewDMVResponseTimes";
			this.mnuViewDMVResponseTimes.Size = new System.Drawing.Size(203, 22);
			this.mnuViewDMVResponseTimes.Text = "DMV Response Times";
			//
			//mnuViewCPUUsage
			//
			this.mnuViewCPUUsage.Checked = true;
			this.mnuViewCPUUsage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuViewCPUUsage.Name = "mnuViewCPUUsage";
			this.mnuViewCPUUsage.Size = new System.Drawing.Size(203, 22);
			this.mnuViewCPUUsage.Text = "CPU Usage";
			//
			//mnuTroubleshoot
			//
			this.mnuTroubleshoot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuTShootRefreshQueues,
				this.mnuTShootRestartQueues,
				this.mnuTShootMultiLineDisplay,
				this.mnuTShootTrace,
				this.mnuTShootTimes
			});
			this.mnuTroubleshoot.Name = "mnuTroubleshoot";
			this.mnuTroubleshoot.Size = new System.Drawing.Size(82, 20);
			this.mnuTroubleshoot.Text = "&Troubleshoot";
			//
			//mnuTShootRefreshQueues
			//
			this.mnuTShootRefreshQueues.Name = "mnuTShootRefreshQueues";
			this.mnuTShootRefreshQueues.Size = new System.Drawing.Size(192, 22);
			this.mnuTShootRefreshQueues.Text = "&Queue Status Refresh";
			//
			//mnuTShootRestartQueues
			//
			this.mnuTShootRestartQueues.Name = "mnuTShootRestartQueues";
			this.mnuTShootRestartQueues.Size = new System.Drawing.Size(192, 22);
			this.mnuTShootRestartQueues.Text = "&Restart Queues";
			//
			//mnuTShootMultiLineDisplay
			//
			this.mnuTShootMultiLineDisplay.Checked = true;
			this.mnuTShootMultiLineDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuTShootMultiLineDisplay.Name = "mnuTShootMultiLineDisplay";
			this.mnuTShootMultiLineDisplay.Size = new System.Drawing.Size(192, 22);
			this.mnuTShootMultiLineDisplay.Text = "&MultiLine Display";
			//
			//mnuTShootTrace
			//
			this.mnuTShootTrace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuTShootTraceAll,
				this.mnuTShootTraceXML,
				this.mnuTShootTraceWinsockConnection,
				this.mnuTShootTraceTime
			});
			this.mnuTShootTrace.Name = "mnuTShootTrace";
			this.mnuTShootTrace.Size = new System.Drawing.Size(192, 22);
			this.mnuTShootTrace.Text = "Trace ...";
			//
			//mnuTShootTraceAll
			//
			this.mnuTShootTraceAll.Name = "mnuTShootTraceAll";
			this.mnuTShootTraceAll.Size = new System.Drawing.Size(216, 22);
			this.mnuTShootTraceAll.Text = "&Trace All";
			//
			//mnuTShootTraceXML
			//
			this.mnuTShootTraceXML.Name = "mnuTShootTraceXML";
			this.mnuTShootTraceXML.Size = new System.Drawing.Size(216, 22);
			this.mnuTShootTraceXML.Text = "Trace &XML";
			//
			//mnuTShootTraceWinsockConnection
			//
			this.mnuTShootTraceWinsockConnection.Name = "mnuTShootTraceWinsockConnection";
			this.mnuTShootTraceWinsockConnection.Size = new System.Drawing.Size(216, 22);
			this.mnuTShootTraceWinsockConnection.Text = "Trace &Winsock Connections";
			//
			//mnuTShootTraceTime
			//
			this.mnuTShootTraceTime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuTShootTraceTimesAllTimes,
				this.mnuTshootTraceTimesNCICTimes,
				this.mnuTShootTraceTimesNothingAvailableTimes,
				this.mnuTShootTraceTimesWantedTimes,
				this.mnuTShootTraceTimesDMVTimes,
				this.mnuTShootTraceTimesCPUUtilization
			});
			this.mnuTShootTraceTime.Name = "mnuTShootTraceTime";
			this.mnuTShootTraceTime.Size = new System.Drawing.Size(216, 22);
			this.mnuTShootTraceTime.Text = "Trace &Times ...";
			//
			//mnuTShootTraceTimesAllTimes
			//
			this.mnuTShootTraceTimesAllTimes.Name = "mnuTShootTraceTimesAllTimes";
			this.mnuTShootTraceTimesAllTimes.Size = new System.Drawing.Size(228, 22);
			this.mnuTShootTraceTimesAllTimes.Text = "Trace All Times";
			//
			//mnuTshootTraceTimesNCICTimes
			//
			this.mnuTshootTraceTimesNCICTimes.Name = "mnuTshootTraceTimesNCICTimes";
			this.mnuTshootTraceTimesNCICTimes.Size = new System.Drawing.Size(228, 22);
			this.mnuTshootTraceTimesNCICTimes.Text = "Trace NCIC Times";
			//
			//mnuTShootTraceTimesNothingAvailableTimes
			//
			this.mnuTShootTraceTimesNothingAvailableTimes.Name = "mnuTShootTraceTimesNothingAvailableTimes";
			this.mnuTShootTraceTimesNothingAvailableTimes.Size = new System.Drawing.Size(228, 22);
			this.mnuTShootTraceTimesNothingAvailableTimes.Text = "Trace Nothing Available Times";
			//
			//mnuTShootTraceTimesWantedTimes
			//
			this.mnuTShootTraceTimesWantedTimes.Name = "mnuTShootTraceTimesWantedTimes";
			this.mnuTShootTraceTimesWantedTimes.Size = new System.Drawing.Size(228, 22);
			this.mnuTShootTraceTimesWantedTimes.Text = "Trace Wanted Times";
			//
			//mnuTShootTraceTimesDMVTimes
			//
			this.mnuTShootTraceTimesDMVTimes.Name = "mnuTShootTraceTimesDMVTimes";
			this.mnuTShootTraceTimesDMVTimes.Size = new System.Drawing.Size(228, 22);
			this.mnuTShootTraceTimesDMVTimes.Text = "Trace DMV Times";
			//
			//mnuTShootTraceTimesCPUUtilization
			//
			this.mnuTShootTraceTimesCPUUtilization.Name = "mnuTShootTraceTimesCPUUtilization";
			this.mnuTShootTraceTimesCPUUtilization.Size = new System.Drawing.Size(228, 22);
			this.mnuTShootTraceTimesCPUUtilization.Text = "Trace CPU Utilization";
			//
			//mnuTShootTimes
			//
			this.mnuTShootTimes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuTShootTimesResetAll,
				this.mnuTShootTimesResetNA,
				this.mnuTShootTimesResetNCIC,
				this.mnuTShootTimesResetWanted,
				this.mnuTShootTimesResetDMV
			});
			this.mnuTShootTimes.Name = "mnuTShootTimes";
			this.mnuTShootTimes.Size = new System.Drawing.Size(192, 22);
			this.mnuTShootTimes.Text = "Time Reset ...";
			//
			//mnuTShootTimesResetAll
			//
			this.mnuTShootTimesResetAll.Name = "mnuTShootTimesResetAll";
			this.mnuTShootTimesResetAll.Size = new System.Drawing.Size(204, 22);
			this.mnuTShootTimesResetAll.Text = "Reset &All Times";
			//
			//mnuTShootTimesResetNA
			//
			this.mnuTShootTimesResetNA.Name = "mnuTShootTimesResetNA";
			this.mnuTShootTimesResetNA.Size = new System.Drawing.Size(204, 22);
			this.mnuTShootTimesResetNA.Text = "Reset &Nothing Available";
			//
			//mnuTShootTimesResetNCIC
			//
			this.mnuTShootTimesResetNCIC.Name = "mnuTShootTimesResetNCIC";
			this.mnuTShootTimesResetNCIC.Size = new System.Drawing.Size(204, 22);
			this.mnuTShootTimesResetNCIC.Text = "Reset NCIC Response";
			//
			//mnuTShootTimesResetWanted
			//
			this.mnuTShootTimesResetWanted.Name = "mnuTShootTimesResetWanted";
			this.mnuTShootTimesResetWanted.Size = new System.Drawing.Size(204, 22);
			this.mnuTShootTimesResetWanted.Text = "Reset Wanted Response";
			//
			//mnuTShootTimesResetDMV
			//
			this.mnuTShootTimesResetDMV.Name = "mnuTShootTimesResetDMV";
			this.mnuTShootTimesResetDMV.Size = new System.Drawing.Size(204, 22);
			this.mnuTShootTimesResetDMV.Text = "Reset DMV Response";
			//
			//mnuHelp
			//
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuHelpAbout });
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(40, 20);
			this.mnuHelp.Text = "&Help";
			//
			//mnuHelpAbout
			//
			this.mnuHelpAbout.Name = "mnuHelpAbout";
			this.mnuHelpAbout.Size = new System.Drawing.Size(114, 22);
			this.mnuHelpAbout.Text = "&About";
			//
			//lblNAMinTime
			//
			this.lblNAMinTime.BackColor = System.Drawing.Color.Black;
			this.lblNAMinTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNAMinTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblNAMinTime.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblNAMinTime.Location = new System.Drawing.Point(480, 254);
			this.lblNAMinTime.Name = "lblNAMinTime";
			this.lblNAMinTime.Size = new System.Drawing.Size(40, 16);
			this.lblNAMinTime.TabIndex = 26;
			this.lblNAMinTime.Text = "0";
			//
			//Label9
			//
			this.Label9.Location = new System.Drawing.Point(417, 255);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(57, 15);
			this.Label9.TabIndex = 25;
			this.Label9.Text = "Min Time";
			//
			//lblNAMaxTime
			//
			this.lblNAMaxTime.BackColor = System.Drawing.Color.Black;
			this.lblNAMaxTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNAMaxTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblNAMaxTime.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblNAMaxTime.Location = new System.Drawing.Point(339, 254);
			this.lblNAMaxTime.Name = "lblNAMaxTime";
			this.lblNAMaxTime.Size = new System.Drawing.Size(40, 16);
			this.lblNAMaxTime.TabIndex = 24;
			this.lblNAMaxTime.Text = "0";
			//
			//Label12
			//
			this.Label12.Location = new System.Drawing.Point(273, 254);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(60, 16);
			this.Label12.TabIndex = 23;
			this.Label12.Text = "Max Time:";
			//
			//lblNACurrentTime
			//
			this.lblNACurrentTime.BackColor = System.Drawing.Color.Black;
			this.lblNACurrentTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNACurrentTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblNACurrentTime.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblNACurrentTime.Location = new System.Drawing.Point(207, 254);
			this.lblNACurrentTime.Name = "lblNACurrentTime";
			this.lblNACurrentTime.Size = new System.Drawing.Size(40, 16);
			this.lblNACurrentTime.TabIndex = 22;
			this.lblNACurrentTime.Text = "0";
			//
			//Label14
			//
			this.Label14.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label14.Location = new System.Drawing.Point(9, 254);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(99, 16);
			this.Label14.TabIndex = 21;
			this.Label14.Text = "Nothing Available";
			//
			//lblCPUThreadIdle
			//
			this.lblCPUThreadIdle.BackColor = System.Drawing.Color.Black;
			this.lblCPUThreadIdle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCPUThreadIdle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblCPUThreadIdle.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblCPUThreadIdle.Location = new System.Drawing.Point(480, 354);
			this.lblCPUThreadIdle.Name = "lblCPUThreadIdle";
			this.lblCPUThreadIdle.Size = new System.Drawing.Size(40, 16);
			this.lblCPUThreadIdle.TabIndex = 32;
			this.lblCPUThreadIdle.Text = "0";
			//
			//Label5
			//
			this.Label5.Location = new System.Drawing.Point(397, 355);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(77, 15);
			this.Label5.TabIndex = 31;
			this.Label5.Text = "Idle Threads:";
			//
			//lblCPUThreadTotal
			//
			this.lblCPUThreadTotal.BackColor = System.Drawing.Color.Black;
			this.lblCPUThreadTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCPUThreadTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblCPUThreadTotal.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblCPUThreadTotal.Location = new System.Drawing.Point(339, 354);
			this.lblCPUThreadTotal.Name = "lblCPUThreadTotal";
			this.lblCPUThreadTotal.Size = new System.Drawing.Size(40, 16);
			this.lblCPUThreadTotal.TabIndex = 30;
			this.lblCPUThreadTotal.Text = "0";
			//
			//Label11
			//
			this.Label11.Location = new System.Drawing.Point(248, 354);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(85, 16);
			this.Label11.TabIndex = 29;
			this.Label11.Text = "Total Threads:";
			//
			//lblCPUUsage
			//
			this.lblCPUUsage.BackColor = System.Drawing.Color.Black;
			this.lblCPUUsage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCPUUsage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblCPUUsage.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblCPUUsage.Location = new System.Drawing.Point(77, 354);
			this.lblCPUUsage.Name = "lblCPUUsage";
			this.lblCPUUsage.Size = new System.Drawing.Size(65, 16);
			this.lblCPUUsage.TabIndex = 28;
			this.lblCPUUsage.Text = "0";
			//
			//Label15
			//
			this.Label15.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label15.Location = new System.Drawing.Point(6, 354);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(85, 16);
			this.Label15.TabIndex = 27;
			this.Label15.Text = "CPU Usage:";
			//
			//lblNCICMin
			//
			this.lblNCICMin.BackColor = System.Drawing.Color.Black;
			this.lblNCICMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNCICMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblNCICMin.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblNCICMin.Location = new System.Drawing.Point(480, 276);
			this.lblNCICMin.Name = "lblNCICMin";
			this.lblNCICMin.Size = new System.Drawing.Size(40, 16);
			this.lblNCICMin.TabIndex = 38;
			this.lblNCICMin.Text = "0";
			//
			//Label7
			//
			this.Label7.Location = new System.Drawing.Point(417, 277);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(57, 15);
			this.Label7.TabIndex = 37;
			this.Label7.Text = "Min Time";
			//
			//lblNCICMax
			//
			this.lblNCICMax.BackColor = System.Drawing.Color.Black;
			this.lblNCICMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNCICMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblNCICMax.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblNCICMax.Location = new System.Drawing.Point(339, 276);
			this.lblNCICMax.Name = "lblNCICMax";
			this.lblNCICMax.Size = new System.Drawing.Size(40, 16);
			this.lblNCICMax.TabIndex = 36;
			this.lblNCICMax.Text = "0";
			//
			//Label16
			//
			this.Label16.Location = new System.Drawing.Point(273, 276);
			this.Label16.Name = "Label16";
			this.Label16.Size = new System.Drawing.Size(60, 16);
			this.Label16.TabIndex = 35;
			this.Label16.Text = "Max Time:";
			//
			//lblNCICCurrent
			//
			this.lblNCICCurrent.BackColor = System.Drawing.Color.Black;
			this.lblNCICCurrent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNCICCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblNCICCurrent.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblNCICCurrent.Location = new System.Drawing.Point(207, 276);
			this.lblNCICCurrent.Name = "lblNCICCurrent";
			this.lblNCICCurrent.Size = new System.Drawing.Size(40, 16);
			this.lblNCICCurrent.TabIndex = 34;
			this.lblNCICCurrent.Text = "0";
			//
			//Label18
			//
			this.Label18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label18.Location = new System.Drawing.Point(8, 276);
			this.Label18.Name = "Label18";
			this.Label18.Size = new System.Drawing.Size(100, 16);
			this.Label18.TabIndex = 33;
			this.Label18.Text = "NCIC Response:";
			//
			//lblWantedMin
			//
			this.lblWantedMin.BackColor = System.Drawing.Color.Black;
			this.lblWantedMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblWantedMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblWantedMin.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblWantedMin.Location = new System.Drawing.Point(480, 299);
			this.lblWantedMin.Name = "lblWantedMin";
			this.lblWantedMin.Size = new System.Drawing.Size(40, 16);
			this.lblWantedMin.TabIndex = 44;
			this.lblWantedMin.Text = "0";
			//
			//Label20
			//
			this.Label20.Location = new System.Drawing.Point(417, 300);
			this.Label20.Name = "Label20";
			this.Label20.Size = new System.Drawing.Size(57, 15);
			this.Label20.TabIndex = 43;
			this.Label20.Text = "Min Time";
			//
			//lblWantedMax
			//
			this.lblWantedMax.BackColor = System.Drawing.Color.Black;
			this.lblWantedMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblWantedMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblWantedMax.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblWantedMax.Location = new System.Drawing.Point(339, 299);
			this.lblWantedMax.Name = "lblWantedMax";
			this.lblWantedMax.Size = new System.Drawing.Size(40, 16);
			this.lblWantedMax.TabIndex = 42;
			this.lblWantedMax.Text = "0";
			//
			//Label22
			//
			this.Label22.Location = new System.Drawing.Point(273, 299);
			this.Label22.Name = "Label22";
			this.Label22.Size = new System.Drawing.Size(60, 16);
			this.Label22.TabIndex = 41;
			this.Label22.Text = "Max Time:";
			//
			//lblWantedCurrent
			//
			this.lblWantedCurrent.BackColor = System.Drawing.Color.Black;
			this.lblWantedCurrent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblWantedCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblWantedCurrent.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblWantedCurrent.Location = new System.Drawing.Point(207, 299);
			this.lblWantedCurrent.Name = "lblWantedCurrent";
			this.lblWantedCurrent.Size = new System.Drawing.Size(40, 16);
			this.lblWantedCurrent.TabIndex = 40;
			this.lblWantedCurrent.Text = "0";
			//
			//Label24
			//
			this.Label24.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label24.Location = new System.Drawing.Point(9, 299);
			this.Label24.Name = "Label24";
			this.Label24.Size = new System.Drawing.Size(100, 16);
			this.Label24.TabIndex = 39;
			this.Label24.Text = "Wanted Response:";
			//
			//lblDMVMin
			//
			this.lblDMVMin.BackColor = System.Drawing.Color.Black;
			this.lblDMVMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDMVMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDMVMin.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblDMVMin.Location = new System.Drawing.Point(480, 322);
			this.lblDMVMin.Name = "lblDMVMin";
			this.lblDMVMin.Size = new System.Drawing.Size(40, 16);
			this.lblDMVMin.TabIndex = 50;
			this.lblDMVMin.Text = "0";
			//
			//Label26
			//
			this.Label26.Location = new System.Drawing.Point(417, 323);
			this.Label26.Name = "Label26";
			this.Label26.Size = new System.Drawing.Size(57, 15);
			this.Label26.TabIndex = 49;
			this.Label26.Text = "Min Time";
			//
			//lblDMVMax
			//
			this.lblDMVMax.BackColor = System.Drawing.Color.Black;
			this.lblDMVMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDMVMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDMVMax.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblDMVMax.Location = new System.Drawing.Point(339, 322);
			this.lblDMVMax.Name = "lblDMVMax";
			this.lblDMVMax.Size = new System.Drawing.Size(40, 16);
			this.lblDMVMax.TabIndex = 48;
			this.lblDMVMax.Text = "0";
			//
			//Label28
			//
			this.Label28.Location = new System.Drawing.Point(273, 322);
			this.Label28.Name = "Label28";
			this.Label28.Size = new System.Drawing.Size(60, 16);
			this.Label28.TabIndex = 47;
			this.Label28.Text = "Max Time:";
			//
			//lblDMVCurrent
			//
			this.lblDMVCurrent.BackColor = System.Drawing.Color.Black;
			this.lblDMVCurrent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDMVCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDMVCurrent.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.lblDMVCurrent.Location = new System.Drawing.Point(207, 322);
			this.lblDMVCurrent.Name = "lblDMVCurrent";
			this.lblDMVCurrent.Size = new System.Drawing.Size(40, 16);
			this.lblDMVCurrent.TabIndex = 46;
			this.lblDMVCurrent.Text = "0";
			//
			//Label30
			//
			this.Label30.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label30.Location = new System.Drawing.Point(9, 322);
			this.Label30.Name = "Label30";
			this.Label30.Size = new System.Drawing.Size(100, 16);
			this.Label30.TabIndex = 45;
			this.Label30.Text = "DMV Response:";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(277, 37);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(65, 13);
			this.Label3.TabIndex = 52;
			this.Label3.Text = "Poll Interval:";
			//
			//txtPollInterval
			//
			this.txtPollInterval.Location = new System.Drawing.Point(349, 34);
			this.txtPollInterval.MaxLength = 2;
			this.txtPollInterval.Name = "txtPollInterval";
			this.txtPollInterval.Size = new System.Drawing.Size(31, 20);
			this.txtPollInterval.TabIndex = 51;
			//
			//Label13
			//
			this.Label13.Location = new System.Drawing.Point(118, 254);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(72, 16);
			this.Label13.TabIndex = 53;
			this.Label13.Text = "Current Time:";
			//
			//Label17
			//
			this.Label17.Location = new System.Drawing.Point(118, 323);
			this.Label17.Name = "Label17";
			this.Label17.Size = new System.Drawing.Size(72, 16);
			this.Label17.TabIndex = 54;
			this.Label17.Text = "Current Time:";
			//
			//Label19
			//
			this.Label19.Location = new System.Drawing.Point(118, 300);
			this.Label19.Name = "Label19";
			this.Label19.Size = new System.Drawing.Size(72, 16);
			this.Label19.TabIndex = 55;
			this.Label19.Text = "Current Time:";
			//
			//Label21
			//
			this.Label21.Location = new System.Drawing.Point(118, 276);
			this.Label21.Name = "Label21";
			this.Label21.Size = new System.Drawing.Size(72, 16);
			this.Label21.TabIndex = 56;
			this.Label21.Text = "Current Time:";
			//
			//frmOBSANOInt
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(633, 455);
			this.Controls.Add(this.Label21);
			this.Controls.Add(this.Label19);
			this.Controls.Add(this.Label17);
			this.Controls.Add(this.Label13);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.txtPollInterval);
			this.Controls.Add(this.lblDMVMin);
			this.Controls.Add(this.Label26);
			this.Controls.Add(this.lblDMVMax);
			this.Controls.Add(this.Label28);
			this.Controls.Add(this.lblDMVCurrent);
			this.Controls.Add(this.Label30);
			this.Controls.Add(this.lblWantedMin);
			this.Controls.Add(this.Label20);
			this.Controls.Add(this.lblWantedMax);
			this.Controls.Add(this.Label22);
			this.Controls.Add(this.lblWantedCurrent);
			this.Controls.Add(this.Label24);
			this.Controls.Add(this.lblNCICMin);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.lblNCICMax);
			this.Controls.Add(this.Label16);
			this.Controls.Add(this.lblNCICCurrent);
			this.Controls.Add(this.Label18);
			this.Controls.Add(this.lblCPUThreadIdle);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.lblCPUThreadTotal);
			this.Controls.Add(this.Label11);
			this.Controls.Add(this.lblCPUUsage);
			this.Controls.Add(this.Label15);
			this.Controls.Add(this.lblNAMinTime);
			this.Controls.Add(this.Label9);
			this.Controls.Add(this.lblNAMaxTime);
			this.Controls.Add(this.Label12);
			this.Controls.Add(this.lblNACurrentTime);
			this.Controls.Add(this.Label14);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.txtIPPort);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtIPAddress);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.lblStateIntStatus);
			this.Controls.Add(this.lbStateInt);
			this.Controls.Add(this.MainMenu1);
			this.Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
			this.MainMenuStrip = this.MainMenu1;
			this.Name = "frmOBSANOInt";
			this.Text = "DORRITOR Interface";
			((System.ComponentModel.ISupportInitialize)this.wskZALVEROConnect).EndInit();
			this.Panel1.ResumeLayout(false);
			this.MainMenu1.ResumeLayout(false);
			this.MainMenu1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
