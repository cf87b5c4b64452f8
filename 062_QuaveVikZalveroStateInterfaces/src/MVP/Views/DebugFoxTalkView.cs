    /*
     * Debug panel that connects to a FoxTalk server through a FoxTalkMessageManager, sends fixed
     * test frames from buttons, and shows a running log of socket events. Clicking Connect first
     * detaches and disconnects any earlier manager. It then builds a new one in SetUp, which reads
     * the encryption flag and protocol version from the "FOXTALKCON" settings, and calls DoConnect
     * with that version. The manager's four events all feed AddMessage, which appends to a
     * size-capped StringBuilder and pushes the text onto the UI thread. The send buttons only act
     * while a manager exists and its socket reports connected.
     */
    using System;
    using System.Diagnostics;
    using System.Text;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.ConfigProfilerExt;
    using QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs;
    using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;
    using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
    using QuaveVik.Zalvero.TraceListener;
    using QuaveVik.Zalvero.AsyncTcpClient;
    using QuaveVik.Zalvero.FoxTalkManager;
    using QuaveVik.Zalvero.FoxTalkManager.Events;

    namespace QuaveVik.Zalvero.State.Interfaces.MVP.Views
    {
        internal partial class DebugFoxTalkView : UserControl
        {
            #region Declarations

            private TextWriterTraceListenerWithTime _tracelistener;

            /// <summary>
            /// Controls the extra WriteTrace call in each event handler; the on-screen log is
            /// written either way.
            /// </summary>
            private bool _traceOn;

            /// <summary>
            /// Read again by SetUp on each Connect click, so edited settings take effect on the
            /// next connect.
            /// </summary>
            private SettingsConfig _settingsConfig;

            private ConfigFileType _configFileType;

            private string[] _disk;

            private string _deviceID;

            /// <summary>
            /// Null before the first Connect, and null again after CleanUp, which also runs when
            /// the socket reports disconnected. Every send handler checks for null first.
            /// </summary>
            private FoxTalkMessageManager _foxTalkMessageManager;

            /// <summary>
            /// Created only by the parameterized constructor, so AddMessage needs that constructor
            /// to have run.
            /// </summary>
            private StringBuilder sb = null;

            /// <summary>
            /// Starting capacity of the log buffer. AddMessage compares against this value, so
            /// this is the size at which the log clears itself.
            /// </summary>
            private const int DEFAULT_BUFFER_SIZE = 32767;

            /// <summary>
            /// Running count of message characters in sb. It leaves out the newline that AppendLine
            /// adds, so sb.Length is larger than this count.
            /// </summary>
            private int _currentIndex = 0;

            /// <summary>
            /// Set by SetUp from the "MajorVersion" setting, or to 1 when that setting is empty,
            /// and then passed to DoConnect.
            /// </summary>
            private uint _foxTalkMajorVersion;

            /// <summary>
            /// Set by SetUp from the "MinorVersion" setting, or to 0 when that setting is empty,
            /// and then passed to DoConnect.
            /// </summary>
            private uint _foxTalkMinorVersion;

            /// <summary>
            /// Sent as-is through SocketClient.Send by the Send Connect Message button.
            /// </summary>
            private const string _connectNoEncryptionSendMessage = "FF00AA550000002400014359000100000000FDE8000000004E4236344C46202055AA00FF";

            private const string _connectYesEncryptionSendMessage = "FF00AA550000002400014359000100000000FDE800000000594236344C46202055AA00FF";

            private const string _heartbeatSendMessage = "FF00AA55000000101B04485955AA00FF";

            private const string _ackSendMessage = "FF00AA55000000100001415955AA00FF";

            private const string _nackSendMessage = "FF00AA550000001000014E5955AA00FF";

            /// <summary>
            /// The M button logs this string's length as hex, parses it back, and then sends the
            /// string unchanged.
            /// </summary>
            private const string _testOFMMessage = "FF00AA550000015F00014D59<?xml version='1.0' encoding='utf-8'?><OFML><HDR><ID/><DAT/><!-- yyyymmddhhmmss --><REF/><MKE/><!-- FREE --><SUM/><!-- FREE FORMAT SQV --></HDR><TRN><!-- Encrypted? --><FRE>ABC123.SQV.LIC/123ABC.LIT/FM.*X000000023.LIY/2001.NCI/Y.NRQ/Y.VIN/VIN123456789.VMA/GMC.VYR/2011.OAN/OAN.TAB/TAB.TTL/TITLE.LEI/Y</FRE></TRN></OFML>55AA00FF";
            #endregion

            #region Constructor

            /// <summary>
            /// Only builds the controls; settings, trace listener and log buffer all keep their
            /// default values.
            /// </summary>
            public DebugFoxTalkView()
            {
                InitializeComponent();
            }

            /// <summary>
            /// Stores the dependencies and creates the log buffer. No connection is made until
            /// Connect is clicked.
            /// </summary>
            public DebugFoxTalkView(TextWriterTraceListenerWithTime tracelistener, bool traceOn, SettingsConfig settingsConfig, ConfigFileType configFileType, string[] disk, string deviceID)
            {
                InitializeComponent();

                _tracelistener = tracelistener;
                _traceOn = traceOn;
                _settingsConfig = settingsConfig;
                _configFileType = configFileType;
                _disk = disk;
                _deviceID = deviceID;

                //set up stringbuilder for trace
                sb = new StringBuilder(DEFAULT_BUFFER_SIZE);
            }
            #endregion

            #region Events

            private void buttonConnect_Click(object sender, EventArgs e)
            {
                // The old reference is kept because CleanUp sets the field to null. Detaching
                // handlers before DoDisconnect means events the old manager raises while closing
                // no longer reach this view, so they cannot clear the manager set up next.
                FoxTalkMessageManager oldManager = _foxTalkMessageManager;
                CleanUp();
                if (oldManager != null)
                {
                    try
                    {
                        oldManager.DoDisconnect();
                    }
                    catch (System.Exception ex)
                    {
                        // A failed disconnect is only traced, and the connect still goes ahead.
                        WriteTrace("ProtocolFoxTalk", "Connect", String.Format("{0}-{1}", "Exception", ex.ToString()), "Error");
                    }
                }
                // Must run before DoConnect, because it creates the manager and loads the version
                // numbers that DoConnect receives.
                SetUp();

                //connect the server
                _foxTalkMessageManager.DoConnect(_foxTalkMajorVersion, _foxTalkMinorVersion);
            }

            /// <summary>
            /// Builds a new manager each time. A "UseEncryption" value of Y or N (any case) sets
            /// the flag, empty or missing sets false, and any other value, such as "yes", leaves
            /// the manager's own default.
            /// </summary>
            private void SetUp()
            {
                //initialise foxtalkmessagemanager
                _foxTalkMessageManager = new FoxTalkMessageManager(_tracelistener, _traceOn, _settingsConfig, ConfigFileType.AppSettings, _disk, _deviceID);

                //subscribe to foxtalkmessagemanager event
                _foxTalkMessageManager.SocketConnected += OnSocketConnected;
                _foxTalkMessageManager.SocketError += OnSocketError;
                _foxTalkMessageManager.ReceiveMessageInfo += OnReceiveMessageInfo;
                _foxTalkMessageManager.SentMessageInfo += OnSentMessageInfo;

                string useEncryption = _settingsConfig.GetSetting("FOXTALKCON", "UseEncryption", SettingClassType.APPSETTING);

                if (string.IsNullOrEmpty(useEncryption) == false)
                {
                    switch (useEncryption.ToUpper())
                    {
                        case "Y":
                            _foxTalkMessageManager.UseEncryption = true;
                            break;

                        case "N":
                            _foxTalkMessageManager.UseEncryption = false;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    _foxTalkMessageManager.UseEncryption = false;
                }

                // Empty gives version 1. Text that is not an unsigned number makes
                // Convert.ToUInt32 throw, which is not caught here and leaves the new manager
                // subscribed but not connected.
                if (string.IsNullOrEmpty(_settingsConfig.GetSetting("FOXTALKCON", "MajorVersion", SettingClassType.APPSETTING)) == false)
                {
                    _foxTalkMajorVersion = Convert.ToUInt32(_settingsConfig.GetSetting("FOXTALKCON", "MajorVersion", SettingClassType.APPSETTING));
                }
                else
                {
                    _foxTalkMajorVersion = 1;
                }

                if (string.IsNullOrEmpty(_settingsConfig.GetSetting("FOXTALKCON", "MinorVersion", SettingClassType.APPSETTING)) == false)
                {
                    _foxTalkMinorVersion = Convert.ToUInt32(_settingsConfig.GetSetting("FOXTALKCON", "MinorVersion", SettingClassType.APPSETTING));
                }
                else
                {
                    _foxTalkMinorVersion = 0;
                }
            }

            /// <summary>
            /// This detaches the event handlers and drops the reference. It does not disconnect
            /// the manager.
            /// </summary>
            private void CleanUp()
            {
                if (_foxTalkMessageManager != null)
                {
                    _foxTalkMessageManager.SocketConnected -= OnSocketConnected;
                    _foxTalkMessageManager.SocketError -= OnSocketError;
                    _foxTalkMessageManager.ReceiveMessageInfo -= OnReceiveMessageInfo;
                    _foxTalkMessageManager.SentMessageInfo -= OnSentMessageInfo;
                    _foxTalkMessageManager = null;
                }
            }

            /// <summary>
            /// Keeps the manager and its handlers. If the manager then reports IsConnected false,
            /// OnSocketConnected drops it.
            /// </summary>
            private void buttonDisconnect_Click(object sender, EventArgs e)
            {
                //disconnect from the server
                try
                {
                    if (_foxTalkMessageManager != null)
                    {
                        _foxTalkMessageManager.DoDisconnect();
                    }
                }
                catch (System.Exception ex)
                {
                    WriteTrace("ProtocolFoxTalk", "Disconnect", String.Format("{0}-{1}", "Exception", ex.ToString()), "Error");
                }
            }

            private void WriteTrace(string className, string methodName, string traceMessage, string category)
            {
                if (_tracelistener != null)
                {
                    // Example: "ProtocolFoxTalk", "Disconnect" and "Exception-..." give
                    // "ProtocolFoxTalk : Disconnect:Exception-...".
                    string message = string.Format("{0} : {1}:{2}", className, methodName, traceMessage);

                    Trace.WriteLine(message, category);
                }
            }

            protected void OnSocketConnected(object sender, SocketConnectedEventArgs e)
            {
                // A disconnect report drops the manager, so the send buttons do nothing until
                // Connect is clicked again.
                if (e.IsConnected == false)
                {
                    CleanUp();
                }

                AddMessage("OnSocketConnected : " + e.RemoteAddress + " : " + e.IsConnected);
                if (_traceOn) { WriteTrace("Debug", "OnSocketConnected : ", e.RemoteAddress + " : " + e.IsConnected, "Information"); }
            }

            protected void OnSocketError(object sender, SocketErrorEventArgs e)
            {
                AddMessage("OnSocketError : " + e.Error);
                if (_traceOn) { WriteTrace("Debug", "OnSocketError : ", e.Error, "Information"); }
            }

            protected void OnSentMessageInfo(object sender, SentMessageInfoEventArgs e)
            {
                AddMessage("OnSentMessageInfo : " + e.ClientMessage);
                if (_traceOn) { WriteTrace("Debug", "OnSentMessageInfo : ", e.ClientMessage, "Information"); }
            }

            protected void OnReceiveMessageInfo(object sender, ReceiveMessageInfoEventArgs e)
            {
                AddMessage("OnReceiveMessageInfo : " + e.ClientMessage);
                if (_traceOn) { WriteTrace("Debug", "OnReceiveMessageInfo : ", e.ClientMessage, "Information"); }
            }

            /// <summary>
            /// Safe to call from any thread; the display update is marshalled onto the UI thread.
            /// When a message would push the count past DEFAULT_BUFFER_SIZE, the buffer is cleared and
            /// restarts with that message. Example: count 32700 plus a 100-character message gives
            /// 32800, which is over 32767, so the log now holds only that message and the count is
            /// 100.
            /// </summary>
            public void AddMessage(string message)
            {
                int lenLogMessageLine = message.Length;

                if (_currentIndex + lenLogMessageLine > DEFAULT_BUFFER_SIZE)
                {
                    // Setting Length to 0 empties the builder but keeps the capacity it has
                    // already allocated.
                    sb.Length = 0;
                    _currentIndex = 0;
                    sb.AppendLine(message);
                    _currentIndex += lenLogMessageLine;
                }
                else
                {
                    sb.AppendLine(message);
                    _currentIndex += lenLogMessageLine;
                }

                // Socket events can arrive on another thread. sb is updated on the calling thread
                // first, and Invoke then blocks that thread until the UI thread has shown the
                // text.
                if (textBoxInfo.InvokeRequired)
                {
                    object[] parameters = { sb.ToString() };

                    AddMessageDelegate @delegate = SetDisplayMessage;

                    Invoke(@delegate, parameters);
                }
                else
                {
                    SetDisplayMessage(sb.ToString());
                }
            }

            /// <summary>
            /// The parameter is not read; the text box is filled from sb directly, then the caret
            /// moves to the end so the newest line scrolls into view.
            /// </summary>
            private void SetDisplayMessage(string message)
            {
                textBoxInfo.Text = sb.ToString();
                textBoxInfo.SelectionStart = textBoxInfo.Text.Length;
                textBoxInfo.ScrollToCaret();
                textBoxInfo.Refresh();
            }

            private void buttonConnectMessage_Click(object sender, EventArgs e)
            {
                // When there is no manager, no socket or no connection, the click does nothing and
                // nothing is logged.
                if (_foxTalkMessageManager != null && _foxTalkMessageManager.SocketClient != null && _foxTalkMessageManager.SocketClient.IsConnected)
                {
                    _foxTalkMessageManager.SocketClient.Send(_connectNoEncryptionSendMessage);
                }
            }

            private void buttonSendHMessage_Click(object sender, EventArgs e)
            {
                if (_foxTalkMessageManager != null && _foxTalkMessageManager.SocketClient != null && _foxTalkMessageManager.SocketClient.IsConnected)
                {
                    _foxTalkMessageManager.SocketClient.Send(_heartbeatSendMessage);
                }
            }

            private void buttonSendAMessage_Click(object sender, EventArgs e)
            {
                if (_foxTalkMessageManager != null && _foxTalkMessageManager.SocketClient != null && _foxTalkMessageManager.SocketClient.IsConnected)
                {
                    _foxTalkMessageManager.SocketClient.Send(_ackSendMessage);
                }
            }

            private void buttonSendNMessage_Click(object sender, EventArgs e)
            {
                if (_foxTalkMessageManager != null && _foxTalkMessageManager.SocketClient != null && _foxTalkMessageManager.SocketClient.IsConnected)
                {
                    _foxTalkMessageManager.SocketClient.Send(_nackSendMessage);
                }
            }

            private void buttonSendMMessage_Click(object sender, EventArgs e)
            {
                // Example: a length of 350 gives "15E", which parses back to 350. Both lines are
                // logged even when not connected.
                string hexValue = _testOFMMessage.Length.ToString("X");

                AddMessage("Length converted to hex : " + hexValue);

                int numeralValue = int.Parse(hexValue, System.Globalization.NumberStyles.HexNumber);

                AddMessage("Hex converted to length : " + numeralValue.ToString());

                if (_foxTalkMessageManager != null && _foxTalkMessageManager.SocketClient != null && _foxTalkMessageManager.SocketClient.IsConnected)
                {
                    _foxTalkMessageManager.SocketClient.Send(_testOFMMessage);
                }
            }
            #endregion

            #region Delegates
            /// <summary>
            /// Has the same signature as SetDisplayMessage, so Invoke can run that method on the UI
            /// thread.
            /// </summary>
            private delegate void AddMessageDelegate(string message);
            #endregion
        }
    }
