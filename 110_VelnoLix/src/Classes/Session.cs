using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VelnoLix.Classes;
using VelnoLix.Events;
using VelnoLix.HelperClasses;
using VelnoLix.StateQueries;
using VelnoLix.TN3270_Terminal;

namespace VelnoLix.Classes
{
	public class Session
	{
		#region Enums

		/// <summary>
		/// The Enumeration containing Session States.
		/// </summary>
		public enum enumSessionStatus
		{
            /// <summary>
            /// Waiting for "X Wait"
            /// </summary>
			[Description("Connecting")]
			Connecting,

			/// <summary>
            /// Waiting for data to send to the State
			/// </summary>
			[Description("Processing")]
			Processing,

			/// <summary>
            /// Waiting to receive data from the ZALVERO Server
			/// </summary>
			[Description("Free")]
			Free,

			/// <summary>
            /// Session shut down.
			/// </summary>
			[Description("ShuttingDown")]
			ShuttingDown
		}

		/// <summary>
		/// 3270 Connection State
		/// </summary>
		public enum enum3270ConnectionStatus
		{
			/// <summary>
			/// Not Connected
			/// </summary>
			[Description("Not Connected")]
			NotConnected,

			/// <summary>
			/// Disconnected By State
			/// </summary>
			[Description("Disconnected By State")]
			DisconnectedByState,

			/// <summary>
			/// Connection Error
			/// </summary>
			[Description("Connection Error")]
			ConnectionError,

			/// <summary>
			/// Ready to send/receive Data
			/// </summary>
			[Description("Ready")]
			Ready,

			/// <summary>
			/// Waiting for State
			/// </summary>
			[Description("X Wait")]
			XWait,

			/// <summary>
			/// Unknown State
			/// </summary>
			[Description("Unknown Status")]
			UnknownStatus
		}
		#endregion

		#region Events

		/// <summary>
		/// Event raised when the request is complete.
		/// </summary>
		public event RequestCompletedEventHandler RequestCompleted;

		/// <summary>
		/// Event raised when additional data is returned from the Server.
		/// </summary>
		public event RequestUpdatedEventHandler RequestUpdated;

		/// <summary>
		/// Event raised when Session shutsdown
		/// </summary>
		public event SessionShutdownEventHandler SessionShutdown;
		#endregion

		#region Class Variables

		/// <summary>
		/// Copies of the screen are built here, indexed [row, col]. The terminal's Rows and Cols
		/// must stay within 88 and 132, because clearScreen, writeToScreen and
		/// copyTerminalScreenToReturnData index this array by the terminal's size.
		/// </summary>
		private char[,] strScreen = new char[88, 132]; // [rows, cols]
				
		private TnAction rwAction;
		private RW3270 rw3270Terminal;

		/// <summary>
		/// The session starts on the login parser, so a first Logon request keeps it if it accepts
		/// that type.
		/// </summary>
		private IParse currentParser = new parse_CT_Login();

		private string m_LastScreen = "none";

		private bool m_PrimaryLU;

		private string m_LUName = "";
		private string m_DeviceORI = "";
		private string m_LoginID = "";
		private string m_PassWord = "";
		/// <summary>
		/// This is in seconds. A new value applies from the next idle check.
		/// </summary>
		private int m_TimeOutTime = 120;

		private bool m_sendScreenKey = false;

		/// <summary>
		/// Session log file.
		/// </summary>
		private FileInfo logFile;

		/// <summary>
		/// Session Number
		/// </summary>
		public readonly int SessionNumber = -1;

		private Request m_Request;

		/// <summary>
		/// IP Address of State Server
		/// </summary>
		private string m_StateHostAddress;

		/// <summary>
		/// State Server Port Number.
		/// </summary>
		private int m_StateHostPort;

		private DateTime m_LastProcessedTime;

		/// <summary>
		/// Stores the reply we are building to return to the ZALVERO Main Server.
		/// </summary>
		private StringBuilder stateReply = new StringBuilder();

		private StringBuilder otherReply = new StringBuilder();

		/// <summary>
		/// Stores the Status of this Session.
		/// </summary>
		private enumSessionStatus m_SessionStatus;

		/// <summary>
		/// Stores the current status of the 3270 Client Connection.
		/// </summary>
		private enum3270ConnectionStatus m_TN3270ClientConnectionStatus;
				
		private int intNCICMessageSent          = Terminal_Constants.findBufferAddressFromRowAndColumn(24, 1);
		private string strNCICMessageSent       = "----------------  ROUTED TO NCIC  -----------------";
		private string strNCICMessageReceived   = "--------- RECEIVED FROM NCIC ---------";

		private int intNLETSMessageSent         = Terminal_Constants.findBufferAddressFromRowAndColumn(24, 1);
		private string strNLETSMessageSent      = "++++++++++ ROUTED TO NLETS ++++++++++";
		private string strNLETSMessageReceived  = "++++++ RECEIVED FROM NATIONAL LETS +++";

		#endregion

		#region Class Properties
		/// <summary>
		/// Time in seconds before Session becomes idle. Default is 120 Seconds.
		/// </summary>
		public int TimeOutTime
		{
			get { return m_TimeOutTime; }
			set { m_TimeOutTime = value; }
		}

		/// <summary>
		/// Current Status of the Session.
		/// </summary>
		public enumSessionStatus SessionStatus
		{
			get { return m_SessionStatus; }
		}

		/// <summary>
		/// Current Status of the 3270 Client
		/// </summary>
		public enum3270ConnectionStatus TN3270ClientConnectionStatus
		{
			get { return m_TN3270ClientConnectionStatus; }
		}

		/// <summary>
		/// LU Name returned by the State Server.
		/// </summary>
		public string LUName
		{
			get { return m_LUName; }
			set { m_LUName = value; }
		}

		/// <summary>
		/// DeviceORI being used.
		/// </summary>
		public string DeviceORI
		{
			get { return m_DeviceORI; }
			set { m_DeviceORI = value; }
		}

		/// <summary>
		/// LoginID for the Auto Login request.
		/// </summary>
		public string LoginID
		{
			get { return m_LoginID; }
			set { m_LoginID = value; }
		}

		/// <summary>
		/// Password for the Auto Login request.
		/// </summary>
		public string PassWord
		{
			get { return m_PassWord; }
			set { m_PassWord = value; }
		}

		/// <summary>
		/// The last time this session was used.
		/// </summary>
		public DateTime LastProcessedTime
		{
			get { return m_LastProcessedTime; }
		}
		#endregion

		/// <summary>
		/// Default Constructor. Used for testing.
		/// </summary>
		public Session()
		{
			// This constructor sets no log file and no host address or port.
			SessionNumber = (-1);
			startClient();
		}

		/// <summary>
		/// Create a new Session
		/// </summary>
		public Session(bool PrimaryLU, int TimeOutTime, string HostAddress, int HostPort, int sessionNumber, string LUName)
			: this(PrimaryLU, TimeOutTime, null, HostAddress, HostPort, sessionNumber, LUName)
		{
		}

		/// <summary>
		/// Create a new Session.
		/// </summary>
		public Session(bool PrimaryLU, int TimeOutTime, string HostAddress, int HostPort, int sessionNumber)
			: this(PrimaryLU, TimeOutTime, null, HostAddress, HostPort, sessionNumber, "")
		{
		}

		/// <summary>
		/// Create a new Session.
		/// </summary>
		public Session(bool PrimaryLU, int TimeOutTime, Request req, string HostAddress, int HostPort, int sessionNumber)
			: this(PrimaryLU, TimeOutTime, req, HostAddress, HostPort, sessionNumber, "")
		{
        }

		/// <summary>
		/// Create a new session.
		/// </summary>
		public Session(bool PrimaryLU, int TimeOutTime, Request req, string HostAddress, int HostPort, int sessionNumber, string LUName)
		{
			m_PrimaryLU = PrimaryLU;
			m_TimeOutTime = TimeOutTime;
			m_Request = req;
			m_StateHostAddress = HostAddress;
			m_StateHostPort = HostPort;
			m_LUName = LUName;
			SessionNumber = sessionNumber;

			// There is one log file per session in the startup folder; session 3 uses
			// ZALVERO_3270_Session_3.log.
			logFile = new FileInfo(Path.Combine(Application.StartupPath, string.Format("ZALVERO_3270_Session_{0}.log",this.SessionNumber)));

			startClient();
		}

		private void startClient()
		{
			m_SessionStatus = enumSessionStatus.Connecting;
			m_LastProcessedTime = DateTime.Now;
			updateStatus();

			rwAction = new TnAction();

			// Handlers are attached before connect so that events raised during the connection are
			// not missed.
			rwAction.CursorMoved += new TnAction.CursorMovedEventHandler(rwAction_CursorMoved);
			rwAction.DataAvailable += new TnAction.DataAvailableEventHandler(rwAction_DataAvailable);
			rwAction.ScreenChanged += new TnAction.ScreenChangedEventHandler(rwAction_ScreenChanged);
			rwAction.EndOfBlock += new TnAction.EndOfBlockEventHandler(rwAction_EndOfBlock);
			rwAction.SoundBeep += new TnAction.SoundBeepEventHandler(rwAction_SoundBeep);
			rwAction.StatusChanged += new TnAction.StatusChangedEventHandler(rwAction_StatusChanged);

			rw3270Terminal = new RW3270(2, rwAction, this.SessionNumber, m_LUName);
			rw3270Terminal.LUNameChanged += new LUNameChangedEventHandler(rw3270Terminal_LUNameChanged);

			rw3270Terminal.connect(m_StateHostAddress, m_StateHostPort);
			m_LastProcessedTime = DateTime.Now;
			// A request passed to the constructor is started as soon as the connection is opened;
			// otherwise the session is Free.
			if (m_Request == null)
			{
				this.m_SessionStatus = Session.enumSessionStatus.Free;
				updateStatus();
			}
			else // if we have a request when we start up we should process it.
			{
				NewRequest(m_Request);
			}
		}

		public void CheckIdleTimeout()
		{
			if (this.m_SessionStatus == enumSessionStatus.Free)
			{
				// Check to see if we have had an Idle Session
				DateTime CheckTime = DateTime.Now.AddSeconds((-1) * m_TimeOutTime);
				if (m_LastProcessedTime < CheckTime)
				{
                	// Primary LUs get their screen cleared
                	// Secondary LUs are shut down
					if (m_PrimaryLU)
					{
						// A primary LU stays open: its screen is cleared and the timer restarted,
						// so it is checked again one timeout later.
						rw3270Terminal.clear();
						m_LastProcessedTime = DateTime.Now;
					}
					else
					{
						Shutdown(enmSessionShutdownReason.IdleTimeOut, "Session was Idle too long");
					}
				}
			}
		}

		/// <summary>
		/// Shuts the session down if it has been processing longer than the given time.
		/// </summary>
		/// <param name="hungTimeout">Seconds before a processing session counts as hung.</param>
		public void CheckHungSession(int hungTimeout)
		{
			if (m_SessionStatus == enumSessionStatus.Processing)
			{
				// Check to see if we have had a Hung Session
				DateTime CheckTime = DateTime.Now.AddSeconds((-1) * hungTimeout);
				// Only sessions in Processing are checked. The time since the last request started
				// or completed is compared against hungTimeout seconds.
				if (m_LastProcessedTime < CheckTime)
				{
					// The reply is completed before Shutdown, because Shutdown cancels the
					// request.
					if (m_Request != null)
					{
						stateReply.AppendLine("   Session was hung at the State Server.");
						stateReply.AppendLine("   Please retry later.");
						stateReply.AppendLine("");

						if (m_Request.RequestType == enmRequestType.Logon)
						{
							stateReply.AppendLine("LOGON FAILED");
						}
						else
						{
							stateReply.AppendFormat("Original Request: {0}", m_Request.OriginalRequest);
						}

						CompleteRequest();
					}
					Shutdown(enmSessionShutdownReason.SessionHung, "Session was Hung");
				}
			}
		}

		public void Shutdown( enmSessionShutdownReason enmShutDownReason, string shutDownReason )
		{
			// The status is set before anything else, so the idle and hung checks skip this
			// session while it closes.
			m_SessionStatus = enumSessionStatus.ShuttingDown;
			if (m_Request != null)
			{
				// Data is put back to the original request before Cancel, so whatever gets the
				// cancelled request sees what was first asked.
				m_Request.Data = m_Request.OriginalRequest;
				m_Request.Cancel();
			}
			updateStatus();

			// After this, rw3270Terminal and currentParser are null, so a shut-down session cannot
			// take another request.
			DisconnectConnection();

			m_SessionStatus = enumSessionStatus.ShuttingDown;
			updateStatus();

			if( SessionShutdown != null )
			{
				SessionShutdown( this, new SessionShutdownEventArgs( enmShutDownReason, shutDownReason ) );
			}
		}
		private void DisconnectConnection()
		{
			if (rw3270Terminal != null)
			{
				// Removing with a new delegate works because delegates compare equal by target and
				// method.
				rw3270Terminal.LUNameChanged -= new LUNameChangedEventHandler(rw3270Terminal_LUNameChanged);
				rw3270Terminal.disconnect();
				rw3270Terminal = null;
			}

			if (rwAction != null)
			{
				rwAction.CursorMoved -= new TnAction.CursorMovedEventHandler(rwAction_CursorMoved);
				rwAction.DataAvailable -= new TnAction.DataAvailableEventHandler(rwAction_DataAvailable);
				rwAction.ScreenChanged -= new TnAction.ScreenChangedEventHandler(rwAction_ScreenChanged);
				rwAction.EndOfBlock -= new TnAction.EndOfBlockEventHandler(rwAction_EndOfBlock);
				rwAction.SoundBeep -= new TnAction.SoundBeepEventHandler(rwAction_SoundBeep);
				rwAction.StatusChanged -= new TnAction.StatusChangedEventHandler(rwAction_StatusChanged);

				rwAction = null;
			}

			currentParser = null;
		}

		#region Request/Reply Functions
		/// <summary>
		/// Start a new request.
		/// </summary>
		/// <param name="req"></param>
		public void NewRequest(Request req)
		{
			bool GoodRequest = false;
			
			req.LUName = this.m_LUName;
			req.SessionNumber = this.SessionNumber;
			m_Request = req;
			this.m_Request.RequestCompleted += new RequestCompletedEventHandler(Request_RequestCompleted);

			stateReply = new StringBuilder();
			m_SessionStatus = enumSessionStatus.Processing;
			m_LastProcessedTime = DateTime.Now;
			updateStatus();

			// A parser serves the new request only if it accepts the new request type. Otherwise
			// a fresh one is chosen below; for an unsupported type the current one stays for later
			// screens. A kept parser carries state from the last request, hence resetClass.
			if( currentParser!= null && currentParser.willHandleRequest(m_Request.RequestType))
			{
				GoodRequest = true;
			}
			else
			{
				switch( m_Request.RequestType )
				{
					case enmRequestType.Plate:
						currentParser = new parse_CT_Registration_Driver();
						GoodRequest = true;
						break;

					case enmRequestType.Person:
						currentParser = new parse_CT_Registration_Driver();
						GoodRequest = true;
						break;

					case enmRequestType.Other:
						GoodRequest = false;
						break;

					case enmRequestType.Logon:
						currentParser = new parse_CT_Login();
						GoodRequest = true;
						break;

					case enmRequestType.Boat:
						currentParser = new parse_CT_Vehicle_Wanted_Missing();
						GoodRequest = true;
						break;

					case enmRequestType.BoatStolen:
						currentParser = new parse_CT_Vehicle_Wanted_Missing();
						GoodRequest = true;
						break;

					case enmRequestType.Wanted:
						currentParser = new parse_CT_Vehicle_Wanted_Missing();
						GoodRequest = true;
						break;

					case enmRequestType.Unknown:
						GoodRequest = false;
						break;

					default:
						GoodRequest = false;
						break;
				}
			}

			if (!GoodRequest)
			{
				stateReply.AppendLine("Can not handle this type of Request: ");
				stateReply.AppendFormat("   Request Type   : {0}", m_Request.RequestType.ToString());
				stateReply.AppendLine();
				stateReply.AppendFormat("   Correlation ID : {0}", m_Request.CorrelationID);
				stateReply.AppendLine();
				stateReply.AppendFormat("   Device ORI     : {0}", m_Request.DeviceORI);
				stateReply.AppendLine();
				stateReply.AppendFormat("   Request Data   : {0}", m_Request.OriginalRequest);
				stateReply.AppendLine();
				stateReply.AppendLine();

				// Unsupported request types are answered at once with the message key "ERR" and
				// never reach the host.
				this.CompleteRequest("ERR");
			}
			else
			{
				m_LastScreen = currentParser.ScreenName;
				currentParser.resetClass();

				currentParser.parseRequestFields(m_Request.Data);

				// A parser with an AID key needs a blank screen, so the screen is cleared and the
				// key is typed when the cleared screen arrives. Otherwise the data goes straight
				// into the fields of the current screen.
				if (currentParser.AID_KEY != 0)
				{
					m_sendScreenKey = true;
					rw3270Terminal.clear();
				}
				else
				{
					enterRequestDataOnScreen();
				}

				updateStatus();
			}
		}
		#endregion

		#region Set Login ID and PassWord functions
		/// <summary>
		/// Sets the credentials used for Auto Login.
		/// </summary>
		/// <param name="loginID"></param>
		/// <param name="passWord"></param>
		public void setLoginIDandPassWord(string loginID, string passWord)
		{
			m_LoginID = loginID;
			m_PassWord = passWord;
		}
		#endregion

		private void Request_RequestCompleted(object sender, RequestCompletedEventArgs e)
		{
			((Request)sender).RequestCompleted -= new RequestCompletedEventHandler(Request_RequestCompleted);

			if (RequestCompleted != null)
			{
				RequestCompleted(sender, e);
			}

			m_LastProcessedTime = DateTime.Now;
			m_SessionStatus = enumSessionStatus.Free;
			updateStatus();
		}

		private void Request_RequestUpdated(object sender, RequestUpdatedEventArgs e)
		{
			if (RequestUpdated != null)
			{
				RequestUpdated(sender, e);
			}
		}

		private void rwAction_StatusChanged(object sender, StatusChangedEventArgs e)
		{
			if (e.Status == RWTnAction_Fields.CONNECTION_ERROR)
			{
				m_TN3270ClientConnectionStatus = enum3270ConnectionStatus.ConnectionError;

				// The request is completed with the error text before Shutdown cancels it.
				if (m_Request != null)
				{
					stateReply.AppendLine("   There was an error with the connection to the State Server.");
					stateReply.AppendLine("   Please retry later.");

					CompleteRequest();
				}

				Shutdown(enmSessionShutdownReason.ConnectionError, "Connection Error");
			}
			else if (e.Status == RWTnAction_Fields.DISCONNECTED_BY_REMOTE_HOST)
			{
				m_TN3270ClientConnectionStatus = enum3270ConnectionStatus.DisconnectedByState;
				// Screen fields are emptied once the host drops the connection.
				rw3270Terminal.Fields.Clear();

				if (m_Request != null)
				{
					stateReply.AppendLine("   Session lost connection to the State Server.");
					stateReply.AppendLine("   Please retry later.");

					CompleteRequest();
				}

				Shutdown(enmSessionShutdownReason.RemoteHostDisconnected, "Disconnected by Remote Host");
			}
			else if (e.Status == RWTnAction_Fields.READY)
			{
				m_TN3270ClientConnectionStatus = enum3270ConnectionStatus.Ready;
				updateStatus();
			}
			else if (e.Status == RWTnAction_Fields.X_WAIT)
			{
				m_TN3270ClientConnectionStatus = enum3270ConnectionStatus.XWait;
				updateStatus();
			}
			else
			{
				m_TN3270ClientConnectionStatus = enum3270ConnectionStatus.UnknownStatus;
				updateStatus();
			}
		}

		private void rwAction_CursorMoved(object sender, CursorMovedEventArgs e)
		{
        }

		private void rwAction_SoundBeep(object sender, SoundBeepEventArgs e)
		{
		}

		/// <summary>
		/// rwAction_DataAvailable
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rwAction_DataAvailable(object sender, DataAvailableEventArgs e)
		{
		}

		private void rwAction_ScreenChanged(object sender, ScreenChangedEventArgs e)
		{
			StringBuilder tempMsg = new StringBuilder();
			lock (otherReply)
			{
				if (otherReply.Length > 0)
				{
					tempMsg.AppendFormat("Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
					tempMsg.AppendLine("");
					tempMsg.AppendLine("ScreenChanged (current otherReply)");
					tempMsg.AppendLine("");
					tempMsg.AppendLine("----------");
					tempMsg.Append(otherReply.ToString());
					tempMsg.AppendLine("----------");
					tempMsg.AppendLine("");
					tempLog(tempMsg.ToString());
				}
			}

			if( preProcessScreen() )
			{
				// Screen was processed by preprocessScreen.
			}
			else
			{
				currentParser.setRequestState(rw3270Terminal.Fields);

				switch (currentParser.parserState)
				{
					case Terminal_Constants.ParserState.LOGINBAD:
						// The login error text is read from the field at row 1, column 1.
						int ErrorMsgLoc = Terminal_Constants.findBufferAddressFromRowAndColumn(1, 1);
						string ErrMsg = new string(rw3270Terminal.getField(ErrorMsgLoc).DisplayChars);

						stateReply.AppendLine("LOGON FAILED");
						stateReply.Append(ErrMsg.Trim());
						currentParser.parserState = Terminal_Constants.ParserState.PARSING_COMPLETE;

						// We failed with the UserID and PassWord we tried to Autologin with, make sure we clear them out.
						m_LoginID = "";
						m_PassWord = "";
						break;

					case Terminal_Constants.ParserState.LOGINGOOD:
						int LUMsgLoc = Terminal_Constants.findBufferAddressFromRowAndColumn(3, 1);
						string LUMsg = new string(rw3270Terminal.getField(LUMsgLoc).DisplayChars);

						stateReply.AppendLine("LOGON ACCEPTED");
						stateReply.Append(LUMsg.Trim());
						currentParser.parserState = Terminal_Constants.ParserState.PARSING_COMPLETE;

						// Only use AutoLogin info if we logged in with the same User Name.
						if (currentParser.queryFieldList.getData("User_Name").Trim().ToUpper() == m_Request.StateUserName.Trim().ToUpper())
						{
							m_LoginID = m_Request.StateUserName;
							m_PassWord = currentParser.queryFieldList.getData("PassWord").Trim();
						}
						break;

					case Terminal_Constants.ParserState.READY_TO_ENTER_DATA:
						enterRequestDataOnScreen();
						break;

					case Terminal_Constants.ParserState.PROBLEM_ENTERING_DATA:
						findBadDataOnScreen();
						break;

					// Screens are appended in arrival order. A multi-page reply builds up in
					// stateReply until the parser reports PARSING_COMPLETE.
					case Terminal_Constants.ParserState.WAIT_FOR_MORE_DATA:
						stateReply.Append(copyTerminalScreenToReturnData().ToString());
						break;

					case Terminal_Constants.ParserState.MORE_DATA_AVAILABLE:
						stateReply.Append(copyTerminalScreenToReturnData().ToString());
						currentParser.getNextScreen(rw3270Terminal);
						break;

					case Terminal_Constants.ParserState.PARSING_COMPLETE:
						stateReply.Append(copyTerminalScreenToReturnData().ToString());
						break;

					case Terminal_Constants.ParserState.LOGIN:
						break;
				}

				// This is checked after the switch, so a login result, which sets PARSING_COMPLETE
				// itself, completes in the same event.
				if (currentParser.parserState == Terminal_Constants.ParserState.PARSING_COMPLETE)
				{
					CompleteRequest();
				}
			}
			tempMsg = new StringBuilder();
			lock (otherReply)
			{
				if (otherReply.Length > 0)
				{
					tempMsg.AppendFormat("Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
					tempMsg.AppendLine("");
					tempMsg.AppendLine("ScreenChanged (after otherReply)");
					tempMsg.AppendLine("");
					tempMsg.AppendLine("----------");
					tempMsg.Append(otherReply.ToString());
					tempMsg.AppendLine("----------");
					tempMsg.AppendLine("");
					tempLog(tempMsg.ToString());
				}
			}
		}

		private void rwAction_EndOfBlock(object sender, EndOfBlockEventArgs e)
		{
			string sendMessage = "";
			StringBuilder tempMsg = new StringBuilder();
			lock (otherReply)
			{
				// If we have extra data collected, return it as an update
				if (otherReply.Length > 0)
				{
					sendMessage = otherReply.ToString();

					tempMsg.AppendFormat("Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
					tempMsg.AppendLine("");
					tempMsg.AppendLine("EndOfBlock");
					tempMsg.AppendLine("");
					tempMsg.AppendLine("----------");
					tempMsg.Append(sendMessage);
					tempMsg.AppendLine("----------");
					tempMsg.AppendLine("");
					tempLog(tempMsg.ToString());

					// The collected data is sent once per end of block, and the buffer is replaced
					// so it is not sent again. The send happens outside the lock.
					otherReply = new StringBuilder();
				}
			}

			if (sendMessage.Length > 0)
			{
				sendRequestUpdate(sendMessage, "rwAction_EndOfBlock");
			}
		}

		private void rw3270Terminal_LUNameChanged(object sender, LUNameChangedEventArgs e)
		{
			// The event carries a client number; changes meant for other sessions are ignored.
			if (e.ClientNumber == this.SessionNumber)
			{
				m_LUName = e.LUName;
				updateStatus();
			}
		}

		private void CompleteRequest()
		{
			// The message key comes from the parser, so this overload needs a current parser.
			CompleteRequest(currentParser.getMessageKey(m_Request.RequestType));
		}

		/// <summary>
		/// Completes the active request with the reply built so far.
		/// </summary>
		/// <param name="messageKey"></param>
		private void CompleteRequest(string messageKey)
		{
			// this will complete the active request.
			this.m_Request.MessageKey = messageKey;
			this.m_Request.LUName = this.m_LUName;
			this.m_Request.SessionNumber = this.SessionNumber;
			this.m_Request.CompleteRequest(stateReply.ToString());
		}

		private void enterRequestDataOnScreen()
		{
			bool AddedData = false;
			
			// Query fields are matched to screen fields by start address. Protected fields are
			// unprotected so data can be written into them.
			foreach (QueryField qf in currentParser.queryFieldList)
			{
				if (qf.hasData())
				{
					foreach (RW3270Field rw3270Field in rw3270Terminal.Fields)
					{
						if (rw3270Field.getBegin() == qf.Address)
						{
							if (rw3270Field.isProtected())
							{
								rw3270Field.isProtected(false);
							}
							rw3270Field.Data = qf.Data;
							AddedData = true;
						}
					}
				}
			}
			// Enter is pressed only if some data was placed. Otherwise nothing is sent and the
			// session stays in Processing.
			if (AddedData)
			{
				rw3270Terminal.enter();
			}
		}

		private StringBuilder copyTerminalScreenToReturnData()
		{
			StringBuilder strReturn = new StringBuilder();

			// The buffer is blanked first so that characters from an earlier screen never show
			// through where the current fields leave gaps.
			clearScreen();

			if (rw3270Terminal.Fields != null)
			{
				foreach (RW3270Field rwField in rw3270Terminal.Fields)
				{
					writeToScreen(rwField);
				}
			}

			for (int r = 0; r < rw3270Terminal.Rows; r++)
			{
				for (int c = 0; c < rw3270Terminal.Cols; c++)
				{
					strReturn.Append(strScreen[r, c]);
				}
				strReturn.AppendLine();
			}

			return strReturn;
		}

		private void writeToScreen(RW3270Field rwField)
		{
			int col;
			// A flat buffer address becomes a row and a column. With 80 columns, address 165 gives
			// row 2, column 5, and text that runs past the last column carries on at column 0 of
			// the next row.
			int row = Math.DivRem(rwField.getBegin(), rw3270Terminal.Cols, out col);

			foreach (char c in rwField.DisplayChars)
			{
				strScreen[row, col] = c;
				col++;
				if (col >= rw3270Terminal.Cols)
				{
					row++;
					col = 0;
				}
			}
		}

		private void clearScreen()
		{
			for (int r = 0; r < rw3270Terminal.Rows; r++)
			{
				for (int c = 0; c < rw3270Terminal.Cols; c++)
				{
					strScreen[r, c] = ' ';
				}
			}
		}

		/// <summary>
		/// Handles screens that the current parser should not process.
		/// </summary>
		/// <returns>true if the screen was handled here.</returns>
		private bool preProcessScreen()
		{
			bool markAsBad = false;

			// This is the second half of the AID-key path started in NewRequest. The cleared
			// screen arrives with no fields, so the parser's ScreenKey is typed and sent. The flag
			// is reset first so that a later empty screen is not typed into again.
			if (rw3270Terminal.Fields.Count == 0 && m_sendScreenKey)
			{
				 m_sendScreenKey = false;
				foreach (char fakeKey in currentParser.ScreenKey.ToCharArray())
				{
					rw3270Terminal.type(fakeKey);
				}
				rw3270Terminal.enter();
				return true;
			}

			if (rw3270Terminal.Fields != null)
			{
				// Fields are checked in order, and the first routed or received banner ends the
				// scan. Routed banners are swallowed without reaching the parser. Received banners
				// start collecting a forwarded reply.
				foreach (RW3270Field rwField in rw3270Terminal.Fields)
				{
					// We did a check for hiding the set chunk message
					if (rwField.fieldContainsString(strNCICMessageSent))
					{
						return true;
					}
					else if (rwField.fieldContainsString(strNLETSMessageSent))
					{
						return true;
					}
					else if (rwField.fieldContainsString(strNCICMessageReceived))
					{
						// Check for wanted record by FBI Number or SOC NO
						startNCICReply();
						return true;
					}
					else if (rwField.fieldContainsString(strNLETSMessageReceived))
					{
						// Check for wanted record by FBI Number or SOC NO
						startNLETSReply();
						return true;
					}

					// These host messages mark the screen as an error screen, so the parser
					// handles it even if it does not own it.
					if (rwField.fieldContainsString("CICSP200 Transaction '") && rwField.fieldContainsString("' is not recognized."))
					{
						// failed blacklist test, try again
						markAsBad = true;
					}
					// This is where we make sure the Registration User Exits haven't locked us up
					if (rwField.fieldContainsString("CICSP200 Transaction '"))
					{
						markAsBad = true;
					}
					if (rwField.fieldContainsString("DFHTP4104"))
					{
						markAsBad = true;
					}
					if (rwField.fieldContainsString("DFHTP4104"))
					{
						markAsBad = true;
					}
					if (rwField.fieldContainsString("DFHTP4108"))
					{
						markAsBad = true;
					}
					// This is where we make sure the Vehicle User Exit hasn't locked us up
					if (rwField.fieldContainsString("DFHAC2001"))
					{
						markAsBad = true;
					}
					// The host has no free LU. The request is answered with a retry message and
					// the session is shut down.
					if (rwField.fieldContainsString("No LUs available now, please try later"))
					{
						// Session limit reached, Add a fake message and shutdown the session.
						if (m_Request != null)
						{
							stateReply.AppendLine("   No LUs are currently available.");
							stateReply.AppendLine("   Please retry later.");
							stateReply.AppendLine("");

							if (m_Request.RequestType == enmRequestType.Logon)
							{
								stateReply.AppendLine("LOGON FAILED");
							}
							else
							{
								stateReply.AppendFormat("Original Request: {0}", m_Request.OriginalRequest);
							}

							CompleteRequest();
						}
						
						Shutdown(enmSessionShutdownReason.MaxSessions, "Max Sessions reached");
						return true;
					}
				}
			}
			
			
			// Host error screens return false before the ownership check. The parser therefore
			// always sees them, and collected forwarded data is not flushed.
			if (markAsBad)
			{
				// if we got a blacklist type of message
				return false;
			}
			else
			{
				// A screen the parser owns first flushes any collected forwarded message as an
				// update, then goes to the parser. Any other screen is appended only while a
				// forwarded reply is being collected; otherwise it is dropped. Returning true
				// keeps the parser from seeing it.
				if (currentParser.ownsCurrentScreen(rw3270Terminal.Fields))
				{
					// We own this screen, so send off any extra data left over like a set chunk.
					lock (otherReply)
					{
						if (otherReply.Length > 0)
						{
							sendRequestUpdate(otherReply.ToString(), "preProcessScreen");

							otherReply = new StringBuilder();
						}
					}
					return false;
				}
				else
				{
					// We don't own this screen, so add it to any extra data we are collecting.
					lock (otherReply)
					{
						if (otherReply.Length > 0)
						{
							// Only a reply already under way grows; a stray screen with nothing
							// being collected is dropped.
							otherReply.Append(copyTerminalScreenToReturnData().ToString());
						}
					}
					return true;
				}
			}
		}

		private void startNCICReply()
		{
			// we are going to make this look like the output screen so the normal parser can handle it.

			string replyLine = string.Empty;
			foreach (RW3270Field field in rw3270Terminal.Fields)
			{
				string tempLine = new string(field.DisplayChars).Trim();
				if (m_LUName.Length > 0 && tempLine.Contains(m_LUName))
				{
					// The reference is the text after the LU name and after the next "LH", up to
					// any further "LH". A field without "LH" after the LU name is skipped. There
					// is no break, so the last matching field wins.
					string[] afterLU = tempLine.Split(new string[] { m_LUName }, StringSplitOptions.None)[1].Split(new string[] { "LH" }, StringSplitOptions.None);
					if (afterLU.Length > 1)
					{
						replyLine = afterLU[1];
					}
				}
			}

			if (replyLine.Length > 0)
			{
				StringBuilder tempMsg = new StringBuilder();
				lock (otherReply)
				{
					// We have existing info, so send off what we have, re-set the class, and continue.
					tempMsg.AppendFormat("Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
					tempMsg.AppendLine("");
					tempMsg.AppendLine("startNCICReply (current otherReply)");
					tempMsg.AppendLine("");
					tempMsg.AppendLine("----------");
					tempMsg.Append(otherReply.ToString());
					tempMsg.AppendLine("----------");
					tempMsg.AppendLine("");
					tempLog(tempMsg.ToString());

					// Any forwarded message still being collected is sent as its own update, so
					// two forwarded messages are never merged.
					if (otherReply.Length > 0)
					{
						sendRequestUpdate(otherReply.ToString(), "startNCICReply");
					}

					otherReply = new StringBuilder();
					// This header names the forwarded message. A reference of "ABC" on LU "LU01"
					// gives "NCIC.REPLY.*ABC..LU01.TXT".
					otherReply.AppendFormat("NCIC.REPLY.*{0}..{1}.TXT", replyLine, this.m_LUName);
					otherReply.AppendLine();
					otherReply.Append(copyTerminalScreenToReturnData().ToString());

					tempMsg = new StringBuilder();
					tempMsg.AppendFormat("Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
					tempMsg.AppendLine("");
					tempMsg.AppendLine("startNCICReply (after otherReply)");
					tempMsg.AppendLine("");
					tempMsg.AppendLine("----------");
					tempMsg.Append(otherReply.ToString());
					tempMsg.AppendLine("----------");
					tempMsg.AppendLine("");
					tempLog(tempMsg.ToString());
				}
			}
		}

		private void startNLETSReply()
		{
			// we are going to make this look like the output screen so the normal parser can handle it.

			string replyLine = string.Empty;
			foreach (RW3270Field field in rw3270Terminal.Fields)
			{
				string tempLine = new string(field.DisplayChars).Trim();
				if (tempLine.StartsWith("*") && replyLine == string.Empty)
				{
					// Only the first field starting with "*" and containing "LH" is used; a field
					// without "LH" is skipped.
					string[] afterStar = tempLine.Split(new string[] { "LH" }, StringSplitOptions.None);
					if (afterStar.Length > 1)
					{
						replyLine = afterStar[1];
						break;
					}
				}
			}

			if (replyLine.Length > 0)
			{
				StringBuilder tempMsg = new StringBuilder();
				lock (otherReply)
				{
					// We have existing info, so send off what we have, re-set the class, and continue.
					tempMsg.AppendFormat("Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
					tempMsg.AppendLine("");
					tempMsg.AppendLine("startNLETSReply (current otherReply)");
					tempMsg.AppendLine("");
					tempMsg.AppendLine("----------");
					tempMsg.Append(otherReply.ToString());
					tempMsg.AppendLine("----------");
					tempMsg.AppendLine("");
					tempLog(tempMsg.ToString());

					if (otherReply.Length > 0)
					{
						sendRequestUpdate(otherReply.ToString(), "startNLETSReply");
					}

					otherReply = new StringBuilder();
					otherReply.AppendFormat("NLETS.REPLY.*{0}..{1}.TXT", replyLine, this.m_LUName);
					otherReply.AppendLine();
					otherReply.Append(copyTerminalScreenToReturnData().ToString());

					tempMsg = new StringBuilder();
					tempMsg.AppendFormat("Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
					tempMsg.AppendLine("");
					tempMsg.AppendLine("startNLETSReply (after otherReply)");
					tempMsg.AppendLine("");
					tempMsg.AppendLine("----------");
					tempMsg.Append(otherReply.ToString());
					tempMsg.AppendLine("----------");
					tempMsg.AppendLine("");
					tempLog(tempMsg.ToString());
				}
			}
		}

		/// <summary>
		/// Raises RequestUpdated with the given data.
		/// </summary>
		/// <param name="strData"></param>
		/// <param name="callingFunction"></param>
		private void sendRequestUpdate(string strData, string callingFunction)
		{
			StringBuilder tempMsg = new StringBuilder();
			tempMsg.AppendFormat("Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
			tempMsg.AppendLine("");
			tempMsg.AppendFormat("sendRequestUpdate ({0})", callingFunction);
			tempMsg.AppendLine("");
			tempMsg.AppendLine("");
			tempMsg.AppendLine("----------");
			tempMsg.Append(strData);
			tempMsg.AppendLine("----------");
			tempMsg.AppendLine("");
			if (this.RequestUpdated != null)
			{
				// m_Request is never set back to null after completion. Forwarded messages that
				// arrive while the session is Free therefore carry the client number of the last
				// request.
				if (m_Request != null)
				{
					this.RequestUpdated(this, new RequestUpdatedEventArgs(strData, m_Request.ZALVEROClientNumber));
					tempMsg.AppendLine("Sent with ZALVEROClientNumber");
				}
				else
				{
					this.RequestUpdated(this, new RequestUpdatedEventArgs(strData));
					tempMsg.AppendLine("Sent without ZALVEROClientNumber");
				}
			}
			tempMsg.AppendLine("");

			tempLog(tempMsg.ToString());
		}

		private void findBadDataOnScreen()
		{
			if (rw3270Terminal.Fields != null)
			{
				stateReply.AppendLine("There were errors with the following fields/data:");
				foreach (RW3270Field rwField in rw3270Terminal.Fields)
				{
					// Bold fields are taken to be the ones the host rejected.
					if (rwField.Bold)
					{
						stateReply.Append("    ");
						stateReply.Append(rwField.DisplayChars);
						stateReply.AppendLine("");
					}
				}

				if (m_Request != null)
				{
					stateReply.AppendLine("");
					stateReply.AppendFormat("Original Request: {0}", m_Request.OriginalRequest);
					
					CompleteRequest();
				}
			}
		}

		private void updateStatus()
		{
			// General Status
			frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.StateServerStatus, "Connected");
			
			// Session Status
			VelnoLix.HelperClasses.frmStatusMessageHelper.updateSession(this.SessionNumber, m_LUName, m_SessionStatus.ToString(), m_TN3270ClientConnectionStatus.ToString(), m_LastProcessedTime, m_LastScreen);

		}

		/// <summary>
		/// Formats a debug message.
		/// </summary>
		/// <param name="Msg"></param>
		private void tempLog(string Msg)
		{
			StringBuilder logMessage = new StringBuilder();
			logMessage.AppendLine("");
			logMessage.AppendLine("========================================================");
			logMessage.AppendLine("");
			logMessage.AppendLine(Msg);
			logMessage.AppendLine("");
			logMessage.AppendLine("========================================================");
			logMessage.AppendLine("");
		}
	}
}
