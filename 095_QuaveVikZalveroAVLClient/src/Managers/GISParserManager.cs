using System;
using System.Linq;
using System.Timers;
using QuaveVik.Zalvero.AVL.Client.BoardEvents;
using QuaveVik.Zalvero.AVL.Client.ClientEventArgs;
using QuaveVik.Zalvero.AVL.Tools;
using QuaveVik.Zalvero.AVL.Tools.DTO;
using QuaveVik.Zalvero.AVL.Tools.DTO.Settings;
using QuaveVik.Zalvero.AVL.Tools.Parsers;
using QuaveVik.Zalvero.EventTools.EventBoard;
using T = QuaveVik.Zalvero.AVL.Tools;
using CD_SP = QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort;
using SP_Args = QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.EventArgs;
using CD_USB = QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.USBDevice;
using USB_Args = QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.USBDevice.EventArgs;
using CD_Client = QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ClientSocket;
using Client_Args = QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ClientSocket.EventArgs;

namespace QuaveVik.Zalvero.AVL.Client.Managers
{
	/// <summary>
	/// Collects parser events into the latest GPS values and posts at most one
	/// UnitLocationUpdateEventArgs per second to the event board. Status text and colors are raised
	/// as events for the screen.
	/// </summary>
	public class GISParserManager : IEventBoardSubscriber
	{

		#region Private Declarations
		/// <summary>
		/// Raw chunks go in through PreParse; InitialParse, run from the 25 ms timer, raises the
		/// value events handled below.
		/// </summary>
		private NmeaInterpreter _nmeaInterpreter;

		private double _currentHDOP;
		private double _maximumAllowedHDOP;

		private bool _bPositionUpdated = false;
		private bool _bHaveFix = false;

		#region AVLGPSData members
		private double _decimalLatitude = 0;
		private double _decimalLongitude = 0;
		private double _speed = 0;
		/// <summary>
		/// Each Specified flag marks whether its value came from the parser since the last reset. A
		/// speed, heading or altitude of 0 with the flag false means the value was not received.
		/// </summary>
		private bool _speedSpecified = false;
		private double _heading = 0;
		private bool _headingSpecified = false;
		private double _altitude = 0;
		private bool _altitudeSpecified = false;
		/// <summary>
		/// MinValue together with _timeStampSpecified false means no time was received.
		/// </summary>
		private DateTime _sampleDateTime = DateTime.MinValue;
		private bool _timeStampSpecified = false;
		#endregion

		private double _numSatellitesReceived = 0;

		private CD_SP.ExtSerialPort _testSerialPort;
		private CD_USB.UsbDevice _testUsbDevice;
		private CD_Client.AsyncClient _testIpAddress;

		private string _ipAddress;
		private Int32 _ipPort;

		private bool _bClientConnected = false;
		private DateTime _lastConnectionTryTime;
		private string _clientSocketBuffer;
		private Timer _bufferTimer;
		private Timer _gisTimer;

		private EventBoard _eventBoard;

		private string _portName = String.Empty;
		private string _baudRate = String.Empty;
		private string _dataBits = String.Empty;
		private string _stopBits = String.Empty;
		private string _parity = String.Empty;

		private string _vDOP = "";
		private string _hDOP = "";
		private string _pDOP = "";
		private string _latitude = "";
		private string _longitude = "";
		private string _satelliteFixType = "";
		private string _inputType = string.Empty;

		private string _localPort = "";
		private string _localIPAddress = "";

		/// <summary>
		/// Guards _clientSocketBuffer.
		/// </summary>
		private object _bufferLock = new object();

		private object _timerLock = new object();
		private bool _bReceiving = false;
		#endregion

		#region Event declarations

		/// <summary>
		///  GISParserManager Update Description EventHandler
		///  - passes a label name and the text to show on it
		/// </summary>
		public event GISParserManagerUpdateTextEventHandler GISParserManagerUpdateDescription;
		/// <summary>
		/// OnGISParserManagerUpdateDescription event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="labelName"></param>
		/// <param name="labelText"></param>
		protected void OnGISParserManagerUpdateDescription(object sender, string labelName, string labelText)
		{
			// With no subscribers the text is dropped and no event args are built.
			if (GISParserManagerUpdateDescription != null)
			{
				GISParserManagerUpdateTextEventArgs e = new GISParserManagerUpdateTextEventArgs();
				e.labelName = labelName;
				e.labelText = labelText;
				this.GISParserManagerUpdateDescription(sender, e);
			}
		}

		public event GISParserManagerUpdateTextAndColorEventHandler GISParserManagerUpdateTextAndColor;
		protected void OnGISParserManagerUpdateTextAndColor(object sender, string labelName, string labelText, string labelColor)
		{
			if (GISParserManagerUpdateTextAndColor != null)
			{
				GISParserManagerUpdateTextAndColorEventArgs e = new GISParserManagerUpdateTextAndColorEventArgs();
				e.labelName = labelName;
				e.labelText = labelText;
				e.labelTextColor = labelColor;
				this.GISParserManagerUpdateTextAndColor(sender, e);
			}
		}

		#endregion
		public GISParserManager()
		{
		}

		private void OnTimerTick(Object source, ElapsedEventArgs e)
		{
			// System.Timers.Timer raises Elapsed on pool threads. Disabling it here stops a second
			// parse from starting when InitialParse takes longer than 25 ms. The finally block
			// turns it back on while receiving, even when parsing throws.
			_bufferTimer.Enabled = false;
			try
			{
				// parses incoming buffers
				_nmeaInterpreter.InitialParse();
			}
			catch (Exception ex)
			{
				ErrorLog.LogError(" GISParserManager buffer timer error " + ex.TargetSite.DeclaringType.Name, ex.TargetSite.Name, ex.GetType().ToString(), ex.ToString());
			}
			finally
			{
				lock (_timerLock)
				{
					if (_bReceiving) _bufferTimer.Enabled = true;
				}
			}

		}

		private void OnGisTimerTick(Object source, ElapsedEventArgs e)
		{
			// Same pattern as the buffer timer, so a slow post cannot overlap the next one-second
			// tick.
			_gisTimer.Enabled = false;
			try
			{
				// gets GIS and if valid posts event to send to server 
				AVLData avlData = GetCurrentAVLData();
				// Null means one of the gates in GetCurrentAVLData failed, so nothing is posted
				// for this second.
				if (avlData != null)
				{
					_eventBoard.PostEvent(this, new UnitLocationUpdateEventArgs(avlData));

					avlData = null; ;
				}
			}
			catch (Exception ex)
			{
				ErrorLog.LogError(" GISParserManager GIStimer error " + ex.TargetSite.DeclaringType.Name, ex.TargetSite.Name, ex.GetType().ToString(), ex.ToString());
			}
			finally
			{
				lock (_timerLock)
				{
					if (_bReceiving) _gisTimer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Checks to see if enough updates have been made to send an AVLData object to the server
		/// if so, returns an AVLData object with the GIS data information
		/// else returns null 
		/// </summary>
		/// <returns></returns>
		private AVLData GetCurrentAVLData()
		{
			// Three gates in order: a fix, a fresh decimal position, then HDOP at or below the
			// limit. If any gate fails, the method returns null and the stored values are kept, so
			// later parser events keep adding to them until every gate passes. Example: with a
			// limit of 2.5, an HDOP of 3.1 returns null, while 2.5 is sent because the comparison
			// is inclusive.
			if (_bHaveFix)
			{
				// have a current fix, wait for a good position update
				if (_bPositionUpdated)
				{
					// we have an updated position, make sure currentHDOP is below maximum
					if (_currentHDOP <= _maximumAllowedHDOP)
					{
						// create an avldata object and send back to allow update to be sent to server
						AVLData avlData = new AVLData();

						avlData.latitude = _latitude;
						avlData.longitude = _longitude;
						avlData.decimalLatitude = _decimalLatitude;
						avlData.decimalLongitude = _decimalLongitude;
						avlData.heading = _heading;
						avlData.headingSpecified = _headingSpecified;
						avlData.speed = _speed;
						avlData.speedSpecified = _speedSpecified;
						avlData.altitude = _altitude;
						avlData.altitudeSpecified = _altitudeSpecified;

						avlData.HDOP = _hDOP;
						avlData.PDOP = _pDOP;
						avlData.VDOP = _vDOP;

						avlData.timeStampSpecified = _timeStampSpecified;
						avlData.sampleDateTime = _sampleDateTime;

						// This clears _bHaveFix as well as the values. After each post, no update
						// goes out until the parser raises FixObtained again and a new decimal
						// position arrives.
						resetGISValues();

						return avlData;
					}
					else
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// resets global members holding AVLData values to 0 after they've 
		/// been sent to server
		/// </summary>
		private void resetGISValues()
		{
			_bHaveFix = false;
			_bPositionUpdated = false;

			// After a reset the HDOP is 0, which passes any non-negative limit until
			// OnHDOPReceived sets a new value.
			_currentHDOP = 0;
			_vDOP = "";
			_hDOP = "";
			_pDOP = "";
			_latitude = "";
			_longitude = "";
			_decimalLatitude = 0;
			_decimalLongitude = 0;
			_speed = 0;
			_speedSpecified = false;
			_heading = 0;
			_headingSpecified = false;
			_altitude = 0;
			_altitudeSpecified = false;

			_timeStampSpecified = false;
			_sampleDateTime = DateTime.MinValue;
		}

		#region Startup/Shutdown methods
		/// <summary>
		/// Creates NMEAParser and adds event handlers
		/// </summary>
		public void StartUpGISParserManager()
		{
			_nmeaInterpreter = new NmeaInterpreter();
			_nmeaInterpreter.HDOPReceived += new NmeaInterpreter.HDOPReceivedEventHandler(OnHDOPReceived);
			_nmeaInterpreter.BearingReceived += new NmeaInterpreter.BearingReceivedEventHandler(OnBearingReceived);
			_nmeaInterpreter.DateTimeChanged += new NmeaInterpreter.DateTimeChangedEventHandler(OnDateTimeChanged);
			_nmeaInterpreter.FixLost += new NmeaInterpreter.FixLostEventHandler(OnFixLost);
			_nmeaInterpreter.FixObtained += new NmeaInterpreter.FixObtainedEventHandler(OnFixObtained);
			_nmeaInterpreter.PDOPReceived += new NmeaInterpreter.PDOPReceivedEventHandler(OnPDOPReceived);
			_nmeaInterpreter.PositionReceived += new NmeaInterpreter.PositionReceivedEventHandler(OnPositionReceived);
			_nmeaInterpreter.DecimalPositionReceived += new NmeaInterpreter.DecimalPositionReceivedEventHandler(OnDecimalPositionReceived);
			_nmeaInterpreter.SatelliteReceived += new NmeaInterpreter.SatelliteReceivedEventHandler(OnSatelliteReceived);
			_nmeaInterpreter.SpeedReceived += new NmeaInterpreter.SpeedReceivedEventHandler(OnSpeedReceived);
			_nmeaInterpreter.VDOPReceived += new NmeaInterpreter.VDOPReceivedEventHandler(OnVDOPReceived);
			_nmeaInterpreter.AltitudeReceived += new NmeaInterpreter.AltitudeReceivedEventHandler(OnAltitudeReceived);
			_nmeaInterpreter.SatelliteFixReceived += new NmeaInterpreter.SatelliteFixEventHandler(OnSatelliteFixReceived);
			_nmeaInterpreter.NumSatellitesReceived += new NmeaInterpreter.NumSatellitesInViewEventHandler(OnNumSatellitesReceived);

			// The timers are created disabled; the Start methods enable them. This method must run
			// before any Start method or data handler, because those use the timers and
			// _nmeaInterpreter.
			_bufferTimer = new Timer(25);
			_gisTimer = new Timer(1000);
			_bufferTimer.Elapsed += new ElapsedEventHandler(OnTimerTick);
			_gisTimer.Elapsed += new ElapsedEventHandler(OnGisTimerTick);
		}

		/// <summary>
		///  Shuts down GIS usage
		/// </summary>
		public void ShutDownGISParserManager()
		{
			if (_testSerialPort != null)
			{
				// Removing a newly built delegate works because delegates compare equal when their
				// target and method match.
				_testSerialPort.DisplayData -= new SP_Args.DisplayDataEventHandler(OnDisplayData);
				_testSerialPort.ComError -= new SP_Args.CommPortErrorEventHandler(OnSerialCommError);

				_testSerialPort = null;
			}

			if (_testUsbDevice != null)
			{
				_testUsbDevice.DisplayData -= new USB_Args.DisplayDataEventHandler(OnDisplayUSBData);
				_testUsbDevice = null;
			}

			if (_testIpAddress != null)
			{
				_testIpAddress.ClientSocketConnected -= new Client_Args.ClientSocketConnectedEventHandler(onClientConnected);
				_testIpAddress.ClientSocketDataReceived -= new Client_Args.ClientSocketDataReceivedEventHandler(onClientDataReceived);
				_testIpAddress.ClientSocketDisConnected -= new Client_Args.ClientSocketDisConnectedEventHandler(onClientDisConnected);
				_testIpAddress.ClientSocketError -= new Client_Args.ClientSocketErrorEventHandler(onClientError);
				_testIpAddress = null;
			}

			// The timers are disposed before the interpreter is released, because their ticks call
			// into it.
			if (_bufferTimer != null)
			{
				_bufferTimer.Elapsed -= new ElapsedEventHandler(OnTimerTick);
				_bufferTimer.Dispose(); ;
				_bufferTimer = null;
			}

			if (_gisTimer != null)
			{
				_gisTimer.Elapsed -= new ElapsedEventHandler(OnGisTimerTick);
				_gisTimer.Dispose(); ;
				_gisTimer = null;
			}

			if (_nmeaInterpreter != null)
			{
				// remove event handlers
				_nmeaInterpreter.HDOPReceived -= new NmeaInterpreter.HDOPReceivedEventHandler(OnHDOPReceived);
				_nmeaInterpreter.BearingReceived -= new NmeaInterpreter.BearingReceivedEventHandler(OnBearingReceived);
				_nmeaInterpreter.DateTimeChanged -= new NmeaInterpreter.DateTimeChangedEventHandler(OnDateTimeChanged);
				_nmeaInterpreter.FixLost -= new NmeaInterpreter.FixLostEventHandler(OnFixLost);
				_nmeaInterpreter.FixObtained -= new NmeaInterpreter.FixObtainedEventHandler(OnFixObtained);
				_nmeaInterpreter.PDOPReceived -= new NmeaInterpreter.PDOPReceivedEventHandler(OnPDOPReceived);
				_nmeaInterpreter.PositionReceived -= new NmeaInterpreter.PositionReceivedEventHandler(OnPositionReceived);
				_nmeaInterpreter.DecimalPositionReceived -= new NmeaInterpreter.DecimalPositionReceivedEventHandler(OnDecimalPositionReceived);
				_nmeaInterpreter.SatelliteReceived -= new NmeaInterpreter.SatelliteReceivedEventHandler(OnSatelliteReceived);
				_nmeaInterpreter.SpeedReceived -= new NmeaInterpreter.SpeedReceivedEventHandler(OnSpeedReceived);
				_nmeaInterpreter.VDOPReceived -= new NmeaInterpreter.VDOPReceivedEventHandler(OnVDOPReceived);
				_nmeaInterpreter.AltitudeReceived -= new NmeaInterpreter.AltitudeReceivedEventHandler(OnAltitudeReceived);
				_nmeaInterpreter.SatelliteFixReceived -= new NmeaInterpreter.SatelliteFixEventHandler(OnSatelliteFixReceived);
				_nmeaInterpreter.NumSatellitesReceived -= new NmeaInterpreter.NumSatellitesInViewEventHandler(OnNumSatellitesReceived);
				_nmeaInterpreter = null;
			}
		}

		/// <summary>
		///  Starts com port usage
		///  - opens the com port, 
		///  - turns on the timers that parse and send the GPS data
		/// </summary>
		/// <param name="comPortSetting"></param>
		/// <param name="clientLocalSettings"></param>
		/// <param name="maxHDOP"></param>
		public void StartReceivingData(AVLComPortConfig comPortSetting, AVLLocalClientSettings clientLocalSettings, string maxHDOP)
		{
			_inputType = "SERIAL";
			// Double.Parse uses the current culture and throws on empty or non-numeric text. That
			// happens before any device is created or subscribed.
			_maximumAllowedHDOP = Double.Parse(maxHDOP);

			_testSerialPort = new CD_SP.ExtSerialPort();
			_testSerialPort.DisplayData += new SP_Args.DisplayDataEventHandler(OnDisplayData);
			_testSerialPort.ComError += new SP_Args.CommPortErrorEventHandler(OnSerialCommError);

			OpenSerialPort(comPortSetting);

			// The timers are enabled only after OpenPort, so parsing and posting begin once the
			// port is set up.
			_bReceiving = true;
			_bufferTimer.Enabled = true;
			_gisTimer.Enabled = true;

			if (clientLocalSettings.UseNMEAParsing == "T")
			{
			}
		}

		/// <summary>
		///  Starts USB device usage
		///  - opens the USB device, 
		///  - turns on the timers that parse and send the GPS data
		/// </summary>
		/// <param name="USBSetting"></param>
		/// <param name="clientLocalSettings"></param>
		/// <param name="maxHDOP"></param>
		public void StartReceivingDataUSB(AVLUSBConfig USBSetting, AVLLocalClientSettings clientLocalSettings, string maxHDOP)
		{
			_inputType = "USB";
			_maximumAllowedHDOP = Double.Parse(maxHDOP);

			_testUsbDevice = new CD_USB.UsbDevice();
			_testUsbDevice.DisplayData += new USB_Args.DisplayDataEventHandler(OnDisplayUSBData);
			_testUsbDevice.VendorID = USBSetting.ManufacturerID;
			_testUsbDevice.ProductID = USBSetting.ProductID;

			_testUsbDevice.OpenUsbDevice();

			_bReceiving = true;
			_bufferTimer.Enabled = true;
			_gisTimer.Enabled = true;

			if (clientLocalSettings.UseNMEAParsing == "T")
			{
			}
		}

		/// <summary>
		///     Start reading data from an IP address
		/// </summary>
		/// <param name="IPSetting"></param>
		/// <param name="clientLocalSettings"></param>
		/// <param name="maxHDOP"></param>
		public void StartReceivingDataIP(AVLIPConfig IPSetting, AVLLocalClientSettings clientLocalSettings, string maxHDOP)
		{
			_inputType = "IP";
			_maximumAllowedHDOP = Double.Parse(maxHDOP);

			_testIpAddress = new CD_Client.AsyncClient();
			_testIpAddress.ClientSocketError += new Client_Args.ClientSocketErrorEventHandler(onClientError);
			_testIpAddress.ClientSocketConnected += new Client_Args.ClientSocketConnectedEventHandler(onClientConnected);
			_testIpAddress.ClientSocketDataReceived += new Client_Args.ClientSocketDataReceivedEventHandler(onClientDataReceived);
			_testIpAddress.ClientSocketDisConnected += new Client_Args.ClientSocketDisConnectedEventHandler(onClientDisConnected);

			_ipAddress = IPSetting.IPAddress;
			_ipPort = Convert.ToInt32(IPSetting.IPPort);

			StartClientConnection();

			_bReceiving = true;
			_bufferTimer.Enabled = true;
			_gisTimer.Enabled = true;
			if (clientLocalSettings.UseNMEAParsing == "T")
			{
			}
		}

		/// <summary>
		/// Closes rcv-ing data
		/// </summary>
		public void StopReceivingData()
		{

			// Only the device matching the last Start call is closed. If no Start method ran,
			// nothing is closed, but the timers are still dereferenced, so StartUpGISParserManager
			// must have run.
			if (_inputType == "SERIAL")
			{
				CloseSerialPort();
			}
			if (_inputType == "USB")
			{
				CloseUSBDevice();
			}
			if (_inputType == "IP")
			{
				// Passing false means the client is stopped only while _bClientConnected is true,
				// and that flag is cleared by the error and disconnect handlers.
				StopClientConnection(false);
			}

			lock (_timerLock)
			{
				_bReceiving = false;
				_bufferTimer.Enabled = false;
				_gisTimer.Enabled = false;
			}
		}
		#endregion

		#region USB Methods
		private void OnDisplayUSBData(object sender, USB_Args.DisplayDataEventArgs e)
		{
			string tempData = "";

			// Anything other than Incoming, Opened or Closed is shown as a com error with its
			// message.
			if (e.MsgType == CD_SP.Enums.MessageType.Incoming)
			{
				tempData = e.Msg;

				if (Program.bLogErrors)
				{
					// put data on screen
					OnGISParserManagerUpdateDescription(this, "lblSerialStatus", tempData);

					// log it to the error file
					ErrorLog.LogError("serial", "currentdata", "Debug", tempData);
				}

				if (Program.bLogGPSData)
				{
					// put data in the log file used by others
					LogGPSData(tempData);
				}

				// send reply to parser
				_nmeaInterpreter.PreParse(tempData);
			}
			else
				if (e.MsgType == CD_SP.Enums.MessageType.Opened)
				{
					OnGISParserManagerUpdateDescription(this, "lblSerialStatus", "Open");
				}
				else
					if (e.MsgType == CD_SP.Enums.MessageType.Closed)
					{
						OnGISParserManagerUpdateDescription(this, "lblSerialStatus", "Closed");
					}
					else
						OnGISParserManagerUpdateDescription(this, "lblDesc", "Com Error- " + e.Msg);
		}

		private void CloseUSBDevice()
		{
			_testUsbDevice.CloseDevice();
		}

		#endregion

		#region IP Address Methods
		protected void onClientError(object sender, Client_Args.ClientSocketErrorEventArgs e)
		{
			_bClientConnected = false;

			OnGISParserManagerUpdateDescription(sender, "lblDesc", "Client error- " + e.ClientExceptionMessage.ToString());
			OnGISParserManagerUpdateDescription(sender, "lblConnectStatus", "Error");
		}

		protected void onClientConnected(object sender, Client_Args.ClientSocketConnectedEventArgs e)
		{
			_bClientConnected = true;
			_localIPAddress = e.LocalIPAddress;
			_localPort = e.LocalPort.ToString();

			OnGISParserManagerUpdateDescription(sender, "lblConnectStatus", "Connected");
		}

		protected void onClientDisConnected(object sender, Client_Args.ClientSocketDisConnectedEventArgs e)
		{
			_bClientConnected = false;
			OnGISParserManagerUpdateDescription(sender, "lblConnectStatus", "DisConnected");
		}

		protected void onClientDataReceived(object sender, Client_Args.ClientSocketDataReceivedEventArgs e)
		{
			OnGISParserManagerUpdateDescription(sender, "lblDesc", "Client msg: " + e.ClientDataReceived);


			// buffer the incoming data
			lock (_bufferLock)
			{
				// _clientSocketBuffer starts as null. In C#, null plus a string gives the string,
				// so the first chunk needs no special case. The lock keeps concurrent appends from
				// losing data.
				_clientSocketBuffer = _clientSocketBuffer + e.ClientDataReceived;

				// send buffered data to parser
				_nmeaInterpreter.PreParse(_clientSocketBuffer);
				_clientSocketBuffer = null;
			}
		}

		private void StartClientConnection()
		{
			// Set up the client delimeters
			_testIpAddress.MsgStartDelim = "<AVLMSG>";
			_testIpAddress.MsgEndDelim = "</AVLMSG>";

			// set the host selection
			_testIpAddress.RemoteHostIP = _ipAddress;
			_testIpAddress.RemoteHostPort = _ipPort;

			// set the retry timer
			_lastConnectionTryTime = DateTime.Now;

			// start the client
			_testIpAddress.StartClient();
		}

		private void StopClientConnection(bool forceClose)
		{
			// close the client if it's connected or forceClose specified
			if (_bClientConnected || forceClose)
			{
				// When forceClose is true, StopClient is called even when no connection is
				// recorded.
				_testIpAddress.StopClient();
			}
		}
		#endregion

		#region Serial Port methods
		public void SetUpEventBoard(EventBoard refEventBoard)
		{
			_eventBoard = refEventBoard;
			// This registers the manager on the board; the posts from OnGisTimerTick go through
			// this same board.
			_eventBoard.AddSubscriber(this);
		}

		/// <summary>
		/// This is required by IEventBoardSubscriber; events posted by others are ignored.
		/// </summary>
		public void EventBoard_EventPosted(object sender, EventArgs e) { }

		/// <summary>
		/// Sets serial port parameters and opens it for communication
		/// </summary>
		/// <param name="comPortSetting"></param>
		private void OpenSerialPort(AVLComPortConfig comPortSetting)
		{
			_portName = comPortSetting.ComPort;
			_baudRate = comPortSetting.BaudRate;
			_dataBits = comPortSetting.NumDataBits;
			_stopBits = comPortSetting.NumStopBits;
			_parity = comPortSetting.Parity;

			_testSerialPort.PortName = _portName;
			_testSerialPort.BaudRate = _baudRate;
			_testSerialPort.DataBits = _dataBits;
			_testSerialPort.StopBits = _stopBits;
			_testSerialPort.Parity = _parity;
			_testSerialPort.OpenPort();
		}
		/// <summary>
		/// closes the serial port
		/// </summary>
		private void CloseSerialPort()
		{
			_testSerialPort.ClosePort();
		}

		/// <summary>
		/// Handles error on serial port - closes it and resets port and then re-opens it
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSerialCommError(object sender, SP_Args.CommPortErrorEventArgs e)
		{
			// The port is closed before the settings are applied again and it is reopened. The
			// values come from the fields saved in OpenSerialPort, so that method must have run
			// first.
			_testSerialPort.ClosePort();

			ErrorLog.LogError("GISParserManager", "OnSerialCommError", e.PortName, e.ErrorMsg);

			_testSerialPort.PortName = _portName;
			_testSerialPort.BaudRate = _baudRate;
			_testSerialPort.DataBits = _dataBits;
			_testSerialPort.StopBits = _stopBits;
			_testSerialPort.Parity = _parity;
			_testSerialPort.OpenPort();

		}

		/// <summary>
		/// Handles incoming messages from the serial port (actual gps unit and test source)
		/// - Passes incoming data to parser
		/// - logs messages to file and updates display if Debug flag set
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDisplayData(object sender, SP_Args.DisplayDataEventArgs e)
		{
			string tempData = "";

			if (e.MsgType == CD_SP.Enums.MessageType.Incoming)
			{
				tempData = e.Msg;

				if (Program.bLogErrors)
				{
					// put data on screen
					OnGISParserManagerUpdateDescription(this, "lblSerialStatus", tempData);

					// log it to the error file
					ErrorLog.LogError("serial", "currentdata", "Debug", tempData);
				}

				// Empty chunks are not written to the GPS log but are still passed to the parser.
				if (Program.bLogGPSData && !String.IsNullOrEmpty(tempData))
				{
					// put data in the log file used by others
					LogGPSData(tempData);
				}

				// send reply to parser
				_nmeaInterpreter.PreParse(tempData);
			}
			else
				if (e.MsgType == CD_SP.Enums.MessageType.Opened)
				{
					OnGISParserManagerUpdateDescription(this, "lblSerialStatus", "Open");
				}
				else
					if (e.MsgType == CD_SP.Enums.MessageType.Closed)
					{
						OnGISParserManagerUpdateDescription(this, "lblSerialStatus", "Closed");
					}
					else
						OnGISParserManagerUpdateDescription(this, "lblDesc", "Com Error- " + e.Msg);

		}

		#endregion

		#region VGI GPS Data processing methods

		public void SubmitTestData(string gpsTestData)
		{
			if (Program.bLogErrors)
			{
				// put data on screen
				OnGISParserManagerUpdateDescription(this, "lblSerialStatus", gpsTestData);

				// log it to the error file
				ErrorLog.LogError("Test", "testdata", "Debug", gpsTestData);
			}

			if (Program.bLogGPSData)
			{
				// put data in the log file used by others	
				LogGPSData(gpsTestData);
			}

			// send reply to parser
			_nmeaInterpreter.PreParse(gpsTestData);
		}

		/// <summary>
		/// Creates or opens a file and appends the data passed in.
		/// </summary>
		/// <param name="currentData"></param>
		private void LogGPSData(string currentData)
		{
			// The file is opened in append mode and closed for every line, so each line is flushed
			// as it is written. The file sits next to the executable.
			using (System.IO.StreamWriter ss = new System.IO.StreamWriter(System.Windows.Forms.Application.StartupPath + @"\GPSLog.Log", true))
			{
				ss.WriteLine(currentData);
			}
		}

		/// <summary>
		/// VDOPRecieve event handler.
		/// </summary>
		/// <param name="value"></param>
		void OnVDOPReceived(double value)
		{
			// ToString uses the current culture, so the decimal separator sent for the DOP values
			// follows the machine settings.
			_vDOP = value.ToString();
		}

		/// <summary>
		/// BearingReceived event handler.
		/// </summary>
		/// <remarks>Sets the heading and marks it as specified</remarks>
		void OnBearingReceived(double bearing)
		{
			// The flag lets a heading of 0 be sent as a real value.
			_heading = bearing;
			_headingSpecified = true;
		}

		/// <summary>
		/// DateTimeChanged event handler
		/// 
		/// </summary>
		/// <param name="dateTimeChanged"></param>
		/// <remarks>Set the TimeStampSpecified property to true</remarks>
		void OnDateTimeChanged(DateTime dateTimeChanged)
		{
			_sampleDateTime = dateTimeChanged;
			_timeStampSpecified = true;
		}

		/// <summary>
		/// AltitudeReceived event handler.
		/// </summary>
		/// <remarks>Remember to set the AltitudeSpecified property to true so it sends</remarks>
		void OnAltitudeReceived(double altitude)
		{
			_altitude = altitude;
			_altitudeSpecified = true;
		}

		/// <summary>
		/// SpeedReceived event handler.
		/// </summary>
		/// <remarks>Sets the speed and marks it as specified so it is sent</remarks>
		void OnSpeedReceived(double speed)
		{
			_speed = speed;
			_speedSpecified = true;
		}

		/// <summary>
		/// SatelliteFixType event handler.
		/// </summary>
		/// <remarks>Updates the satellite fix display when the fix type changes</remarks>
		void OnSatelliteFixReceived(string satelliteFixType)
		{
			// The label changes only when the raw text differs, but the switch trims it. "3D "
			// after "3D" counts as a change yet shows the same label.
			if (_satelliteFixType != satelliteFixType)
			{
				_satelliteFixType = satelliteFixType;

				switch (satelliteFixType.Trim())
				{
					case "3D":
						OnGISParserManagerUpdateTextAndColor(this, "lblSatelliteFix", "3D Fix", "Green");
						break;
					case "2D":
						OnGISParserManagerUpdateTextAndColor(this, "lblSatelliteFix", "2D Fix", "YELLOW");
						break;
					default:
						OnGISParserManagerUpdateTextAndColor(this, "lblSatelliteFix", "NO Fix", "RED");
						break;
				}
			}
		}

		/// <summary>
		/// NumSatellitesInView EventHandler
		/// </summary>
		void OnNumSatellitesReceived(double numSatellitesReceived)
		{
			// The label is raised only on change. Because the field starts at 0, a first report of
			// 0 satellites does not update it.
			if (_numSatellitesReceived != numSatellitesReceived)
			{
				_numSatellitesReceived = numSatellitesReceived;
				OnGISParserManagerUpdateDescription(this, "lblNumSatellitesInView", numSatellitesReceived.ToString());
			}
		}

		void OnSatelliteReceived(int pseudoRandomCode, int azimuth, int elevation, int signalToNoiseRatio)
		{
		}

		/// <summary>
		/// PDOPReceived event handler.
		/// </summary>
		/// <param name="value"></param>
		void OnPDOPReceived(double value)
		{
			_pDOP = value.ToString();
		}

		/// <summary>
		/// FixLost event handler.
		/// </summary>
		/// <remarks>Set the received fix variable to false so we'll know not to send our
		/// the next PositionReceived event</remarks>
		void OnFixLost()
		{
			// Clearing the flag makes GetCurrentAVLData return null until FixObtained sets it
			// again.
			_bHaveFix = false;
			OnGISParserManagerUpdateTextAndColor(this, "lblSatelliteFix", "No Fix", "Red");
		}

		/// <summary>
		/// FixObtained event handler.
		/// </summary>
		/// <remarks>Set the received fix variable to true so we'll know to send our
		/// the next PositionReceived event</remarks>
		void OnFixObtained()
		{
			_bHaveFix = true;
		}

		/// <summary>
		/// HDOPReceived event handler.
		/// </summary>
		/// <param name="value"></param>
		void OnHDOPReceived(double value)
		{
			_currentHDOP = value;
			_hDOP = value.ToString();
		}

		/// <summary>
		/// DecimalPositionReceived event handler.
		/// </summary>
		/// <remarks>Marks the position as updated so it will be sent to the server</remarks>
		void OnDecimalPositionReceived(double decimalLatitude, double decimalLongitude)
		{
			_decimalLatitude = decimalLatitude;
			_decimalLongitude = decimalLongitude;
			// Only this handler marks the position as fresh. A string-only position from
			// OnPositionReceived never triggers a send on its own.
			_bPositionUpdated = true;
		}

		/// <summary>
		/// PositionReceived event handler.
		/// </summary>
		void OnPositionReceived(string latitude, string longitude)
		{
			// The text forms are stored to go with the next send, but they are not checked or
			// counted as an update.
			_latitude = latitude;
			_longitude = longitude;

			// do not set position updated to true here. Will do it in decimal position recieved above when we get SPEED/BEARING since we want speed and bearing with the packet
		}
		#endregion
	}
}
